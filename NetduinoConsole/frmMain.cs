using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using PelvaTro.CommandLibrary;
using PelvaTro.CommandLibrary.Messaging;
using System.IO;

namespace NetduinoConsole
{
    public partial class frmMain : Form
    {
        #region Constants

        const string DEFAULT_FILTER = "ccf files (*.ccf)|*.ccf|All files (*.*)|*.*";
        const string DEFAULT_APPLICATION_REGISTRY_KEY = @"HKEY_CURRENT_USER\Software\Netduino Command Console";
        #endregion

        #region Globals

        private ProjectConfig _config = null;
        private OpertaionState _state;

        private RecentHistory _history = null;
        private CommandEngine _cmd = null;
        private string _configPath;
        private string[] _loadParameters = null;
        bool _runnable = false;
        bool _initialized = false;
        bool _configLoaded = false;
        private bool _pinging = false;
        private bool _preventExpand = false;
        private bool _panelLocked = true;

        private DateTime _lastMouseDown = DateTime.Now;
        private DateTime _lastPingTime = DateTime.Now;

        private bool _settingsChanged = false;
        private int _instanceId = 0;

        private Color _lvMessagesColor1 = Color.White;
		private Color _lvMessagesColor2 = ColorTranslator.FromHtml("#DFECF5");
		private Color _lvMessagesCurrentColor;

        private Color _lvStatusColor1 = Color.White;
		private Color _lvStatusColor2 = ColorTranslator.FromHtml("#DFECF5");
		private Color _lvStatusCurrentColor;
        #endregion

        #region Main Form

        public frmMain(string[] loadParameters)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();

            statusBar.ImageList = lstImages;
            statusBar.Items["siStatus"].ImageKey = "StatusDisposed";
            
            toolBar.ImageList = lstImages;
            menuBar.ImageList = lstImages;
            
            btnInitialize.ImageKey = "Initialize";
            mnuInitialize.Image = lstImages.Images["Initialize"];

            btnStart.ImageKey = "Start";
            mnuStart.Image = lstImages.Images["Start"];

            btnStop.ImageKey = "Stop";
            mnuStop.Image = lstImages.Images["Stop"];

            btnPing.ImageKey = "Ping";
            mnuPing.Image = lstImages.Images["Ping"];

            btnDebug.Image = lstImages.Images["Debug"];

            btnConnect.ImageKey = "Connect";
            mnuConnect.Image = lstImages.Images["Connect"];

            mnuProjectSettings.Image = btnProjectSettings.Image;

            mnuExit.Image = lstImages.Images["Close"];
            mnuSave.Image = lstImages.Images["Save"];
            mnuSaveAs.Image = lstImages.Images["SaveAs"];
            mnuRefreshConsole.Image = lstImages.Images["Refresh"];
            btnRefresh.ImageKey = "Refresh";
            mnuUpload.Image = lstImages.Images["Upload"];
            btnUpload.ImageKey = "Upload";
            mnuNew.Image = lstImages.Images["New"];
            mnuOpen.Image = lstImages.Images["Open"];
            mnuDeploy.Image = lstImages.Images["SD"];
            btnDeploy.ImageKey = "SD";

            dlgSave.Filter = DEFAULT_FILTER;
            dlgOpen.Filter = DEFAULT_FILTER;

            _history = new RecentHistory();
            // Recent project history is kept in the registry under the application's per-user key.
            _history.Key = DEFAULT_APPLICATION_REGISTRY_KEY + @"\Config Recent History";
            _loadParameters = loadParameters;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Set the UI size and location based on the user settings
            this.Location = new Point(Properties.Settings.Default.frmMainLeft, Properties.Settings.Default.frmMainTop);
            this.Width = Properties.Settings.Default.frmMainWidth;
            this.Height = Properties.Settings.Default.frmMainHeight;
            this.DockRight.Panel1Collapsed = !Properties.Settings.Default.ShowComponent;
            this.DockRight.Panel2Collapsed = !Properties.Settings.Default.ShowStreaming;
            // The whole right column is hidden only when both the component and streaming panels
            // are hidden.
            this.Center_DockRight.Panel2Collapsed = !Properties.Settings.Default.ShowComponent && !Properties.Settings.Default.ShowStreaming;
            this.mnuStreamActivity.Checked = Properties.Settings.Default.ShowStreaming;
            this.mnuComponentProperties.Checked = Properties.Settings.Default.ShowComponent;
            this.DockLeft_CenterwithDockRight.Panel1Collapsed = !Properties.Settings.Default.ShowExplorer;
            this.mnuProjectExplorer.Checked = Properties.Settings.Default.ShowExplorer;
            this.ContainerMainUpperLower.Panel2Collapsed = !Properties.Settings.Default.ShowLog;
            this.mnuLogActivity.Checked = Properties.Settings.Default.ShowLog;
            this.tabLogging.SelectedIndex = Properties.Settings.Default.StatusTabIndex;
            // Places the splitter so the lower log panel keeps its saved height. E.g. Height 600,
            // LogHeight 150, SplitterWidth 4 gives 446.
            this.ContainerMainUpperLower.SplitterDistance = this.ContainerMainUpperLower.Height - Properties.Settings.Default.LogHeight - this.ContainerMainUpperLower.SplitterWidth;
            // Works out to ExplorerWidth itself, e.g. width 900 and ExplorerWidth 200 give 900 -
            // 700 = 200.
            this.DockLeft_CenterwithDockRight.SplitterDistance = DockLeft_CenterwithDockRight.Width - (DockLeft_CenterwithDockRight.Width - Properties.Settings.Default.ExplorerWidth);
            // Keeps the right column at its saved width, e.g. width 1000, ComponentWidth 250,
            // SplitterWidth 4 gives 746.
            this.Center_DockRight.SplitterDistance = Center_DockRight.Width - Properties.Settings.Default.ComponentWidth - Center_DockRight.SplitterWidth;
            this.pnlComponentLayout.Controls.Clear();
            
            // Starts in Stopped so RefreshConsole sets the buttons for a project that is not
            // running.
            _state = OpertaionState.Stopped;
            RefreshConsole();
            // Called directly with null arguments to size the list columns once before the form is
            // shown.
            frmMain_Resize(this, null);
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Only the first argument is used, as the path of a project configuration to open at
            // startup; any further arguments are ignored.
            if (_loadParameters.Length > 0)
            {
                // Get project config if specified
                try
                {
                    _configPath = _loadParameters[0];
                    _config = LoadConfigFile(_configPath);
                    // change main window title to include project name
                    this.Text = CommandSupport.GetAppName() + " - " + _config.ProjectName;

                    RefreshConsole();
                    // Lets the console repaint with the loaded project before an auto-connect
                    // blocks the UI thread in its wait loops.
                    Application.DoEvents();
                    if (Properties.Settings.Default.AutoConnect)
                        btnConnect_Click(this, null);
                }
                catch (Exception loadEx)
                {
                    MessageBox.Show(this, "Unable to open project configuration. " + loadEx.Message, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            int totalColumnWidths = 0;
            // Every column but the last is summed. The last column is widened to fill the rest of
            // the form and is never narrowed. E.g. form width 800 with other columns totalling 500
            // gives at least 270 for the log list (30 margin) and 260 for messages (40 margin).
            // Each list needs at least one column.
            for (int i = 0; i < lvLogging.Columns.Count - 1; i++)
            {
                totalColumnWidths = totalColumnWidths + lvLogging.Columns[i].Width;
            }
            if (lvLogging.Columns[lvLogging.Columns.Count - 1].Width < this.Width - totalColumnWidths - 30)
            {
                lvLogging.Columns[lvLogging.Columns.Count - 1].Width = this.Width - totalColumnWidths - 30;
            }

            totalColumnWidths = 0;
            for (int i = 0; i < lvMessages.Columns.Count - 1; i++)
            {
                totalColumnWidths = totalColumnWidths + lvMessages.Columns[i].Width;
            }
            if (lvMessages.Columns[lvMessages.Columns.Count - 1].Width < this.Width - totalColumnWidths - 40)
            {
                lvMessages.Columns[lvMessages.Columns.Count - 1].Width = this.Width - totalColumnWidths - 40;
            } 
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_state == OpertaionState.Running || (_cmd != null && _cmd.IsConnected))
            {
                switch (MessageBox.Show(this, "The project is currently running/connected. Stop/disconnect project before closing?", "Exit Console", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        // btnConnect_Click then takes its disconnect branch, which stops the
                        // controller itself when it is not yet Stopped.
                        if (_state == OpertaionState.Running) 
                            btnStop_Click(this, null);
                        Thread.Sleep(500);      // give time for Stop to run before disconnecting
                        Application.DoEvents();
                        btnConnect_Click(this, null);
                        break;
                    case DialogResult.No:
                        e.Cancel = false;
                        break;
                }

                // Dispose command object if not cancelling
                if (!(e.Cancel || _cmd == null))
                {
                    _cmd.Dispose();
                    _cmd = null;
                }
            }

            // This second prompt is independent of the first, so either one can cancel the close.
            if (_settingsChanged)
            {
                switch (MessageBox.Show(this, "The project settings have been changed. Changes will be lost. Save settings?", "Exit Console", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        SaveConfigFile(false);
                        break;
                    case DialogResult.No:
                        e.Cancel = false;
                        break;
                }
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Save current window size and location to user settings
            Properties.Settings.Default.frmMainLeft = this.Location.X;
            Properties.Settings.Default.frmMainTop = this.Location.Y;
            Properties.Settings.Default.frmMainWidth = this.Width;
            Properties.Settings.Default.frmMainHeight = this.Height;
            Properties.Settings.Default.ShowStreaming = this.mnuStreamActivity.Checked;
            Properties.Settings.Default.ShowComponent = this.mnuComponentProperties.Checked;
            Properties.Settings.Default.ShowExplorer = this.mnuProjectExplorer.Checked;
            Properties.Settings.Default.ShowLog = this.mnuLogActivity.Checked;
            Properties.Settings.Default.StatusTabIndex = this.tabLogging.SelectedIndex;
            // Sizes are saved only for visible panels, so a hidden panel keeps its last visible
            // size for the next session.
            if (!this.Center_DockRight.Panel2Collapsed)
                Properties.Settings.Default.ComponentWidth = this.Center_DockRight.Panel2.Width;
            if (!this.DockLeft_CenterwithDockRight.Panel1Collapsed)
                Properties.Settings.Default.ExplorerWidth = this.DockLeft_CenterwithDockRight.Panel1.Width;
            if (!this.ContainerMainUpperLower.Panel2Collapsed)
                Properties.Settings.Default.LogHeight = this.ContainerMainUpperLower.Panel2.Height;
            // Without Save the layout changes are kept only for this run.
            Properties.Settings.Default.Save();
        }

        #endregion

        #region Toolbar and Menu Actions

        /// <summary>
        /// Show Project Settings dialog window
        /// </summary>

        private void btnProjectSettings_Click(object sender, EventArgs e)
        {
            frmProjectSettings frmProject = new frmProjectSettings(_config, _configPath, null);
            frmProject.StartPosition = FormStartPosition.CenterParent;
            frmProject.ShowDialog(this);
            // The configuration is written only when the dialog reports a change. A running or
            // initialized project keeps its old settings until it is initialized again.
            if (frmProject.ProjectSettingsChanged)
            {
                // Save the updated details
                SaveConfigFile(false);

                if (_state != OpertaionState.Stopped)
                {
                    MessageBox.Show(this, "Settings will not take effect until project is re-initialized", "Apply Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (frmProject.ProjectReordered)
                {
                    // After a reorder the layout panel and the project tree's child nodes are
                    // cleared so no controls or nodes from the old order remain.
                    pnlComponentLayout.Controls.Clear();
                    tvProject.Nodes[0].Nodes.Clear();
                }
                RefreshConsole();
            }
            frmProject.Dispose();
        }

        /// <summary>
        /// Initializes components for project.
        /// </summary>
        private void btnInitialize_Click(object sender, EventArgs e)
        {
            try
            {
                LogStatus(MessageStatusType.Information, "Initializing Component Controls...");
                // Component controls are initialized on the UI thread first. Controller plugins
                // are started only when every control succeeded.
                if (!InitializeComponents())
                {
                    LogStatus(MessageStatusType.Critical, "One or more Component Controls did not initilize. Check the Status Logs for more details.");
                    RefreshConsole();
                    return;
                }
                LogStatus(MessageStatusType.Information, "Component Controls initialized.");
                RefreshConsole();
                LogStatus(MessageStatusType.Information, "Initializing Controller Plugins...");

                // Plugin initialization runs on a separate thread, so the catch below covers only
                // the component step and the thread start, not errors raised inside the plugin
                // work.
                Thread thrd = new Thread(new ThreadStart(_cmd.InitializeControllerPlugins));
                thrd.Start();       // start in content of another thread

            }
            catch (Exception ex)
            {
                LogStatus(MessageStatusType.Critical, "Initialization failed. " + ex.Message);
                RefreshConsole();
            }
        }

        /// <summary>
        /// Starts all loggers, triggers and actions for project.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                LogStatus(MessageStatusType.Information, "Starting Component Controls...");
                // Plugins are started only when every component control started.
                if (!StartComponents())
                {
                    LogStatus(MessageStatusType.Critical, "One or more Component Controls did not start. Check the Status Logs for more details.");
                    RefreshConsole();
                    return;
                }
                LogStatus(MessageStatusType.Information, "Component Controls started.");
                RefreshConsole();
                LogStatus(MessageStatusType.Information, "Starting Controller Plugins...");

                Thread thrd = new Thread(new ThreadStart(_cmd.StartEngine));
                thrd.Start();       // start in content of another thread
            }
            catch (Exception ex)
            {
                LogStatus(MessageStatusType.Critical, "Start failed. " + ex.Message);
                RefreshConsole();
            }
        }

        /// <summary>
        /// Stops operational loops of all triggers, loggers and actions for project. Controls are not disposed.
        /// </summary>

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                LogStatus(MessageStatusType.Information, "Stopping Component Controls...");
                // Plugins are stopped only when every component control stopped; on failure the
                // engine is left running.
                if (!StopComponents())
                {
                    LogStatus(MessageStatusType.Critical, "One or more Component Controls did not stop. Check the Status Logs for more details.");
                    RefreshConsole();
                    return;
                }
                LogStatus(MessageStatusType.Information, "Component Controls stopped.");
                RefreshConsole();
                LogStatus(MessageStatusType.Information, "Stopping Controller Plugins...");

                Thread thrd = new Thread(new ThreadStart(_cmd.StopEngine));
                thrd.Start();       // start in content of another thread
            }
            catch (Exception ex)
            {
                LogStatus(MessageStatusType.Critical, "Stop failed. " + ex.Message);
                RefreshConsole();
            }
        }

        /// <summary>
        /// Sends a ping request to the controller.
        /// </summary>

        private void btnPing_Click(object sender, System.EventArgs e)
        {
            btnPing.Enabled = false;
            _lastPingTime = DateTime.Now;
            _pinging = true;
            Thread thrd = new Thread(new ThreadStart(_cmd.SendPingMessage));
            thrd.Start();       
            int count = Environment.TickCount + 10000;      // Ping timeout of 10 seconds

            // Wait until responce is received or wait times out
            while (_pinging && Environment.TickCount < count) 
            {
                System.Windows.Forms.Application.DoEvents();
            }
            if (_pinging)
            {
                // btnConnect_Click passes the string "Connect" as sender, so during a connect a
                // ping timeout throws and the connect attempt reports it as an error. From the
                // button or menu it is only logged as a warning.
                if (sender.ToString()=="Connect")
                {
                    btnPing.Enabled = true;
                    throw new Exception("Ping response timeout. Controller is not responding.");
                }
                ControllerResponse result = new ControllerResponse();
                result.SourceId = CommandEngine.ENGINE_IDENTIFIER;
                result.MessageContent = "Ping response timeout.";
                result.StatusType = MessageStatusType.Warning;
                LogMessage(result);
            }
            btnPing.Enabled = true;
        }

        private void btnDebug_Click(object sender, EventArgs e)
        {
            btnDebug.Checked = !btnDebug.Checked;
            // The button always toggles, but the setting is sent only while connected, so a change
            // made while disconnected does not reach the controller.
            if (_cmd.IsConnected)
                _cmd.SendSetMessage(this, "Debug", btnDebug.Checked.ToString());
        }

        /// <summary>
        /// Connects form to Command Controller and sends controller an event
        /// refresh message.
        /// </summary>

        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            int count;

            // This handler toggles: when connected it disconnects, otherwise it connects. Other
            // handlers call it for either purpose.
            if (_cmd.IsConnected)
            {
                try
                {
                    // disconnecting from comm port
                    this.Cursor = Cursors.WaitCursor;
                    // The controller must reach Stopped before the port is closed. The wait
                    // allows RequestTimeout seconds, e.g. 5 gives 5000 ms.
                    if (_state != OpertaionState.Stopped)          // if controller is not stopped, then stop the controller
                    {
                        btnStop_Click(this, null);
                        count = Environment.TickCount + Properties.Settings.Default.RequestTimeout * 1000;
                        while (Environment.TickCount < count)
                        {
                            if(_cmd.EngineState != OpertaionState.Stopped)
                                Thread.Sleep(100);
                            else
                                break;  // if controller caught STOP request in time

                            System.Windows.Forms.Application.DoEvents();
                        }
                        // Returns without a message and leaves the connection open when the engine
                        // has not stopped within the timeout.
                        if (_cmd.EngineState != OpertaionState.Stopped) return;    //if controller won't stop within timeout, then don't disconnect the comm port
                    }

                    // The disconnect runs on its own thread, so the UI thread only polls
                    // IsConnected and pumps messages until it turns false or the timeout passes.
                    Thread thrd = new Thread(new ThreadStart(_cmd.Disconnect));
                    thrd.Start();       // disconnect in content of another thread

                    count = Environment.TickCount + Properties.Settings.Default.RequestTimeout * 1000;
                    while (Environment.TickCount < count)
                    {
                        if (!_cmd.IsConnected)
                            break;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if(_cmd.IsConnected) throw new Exception("Disconnect response timed out.");
                    // A new connection has to be initialized again, so the flag is reset only
                    // after the disconnect is confirmed.
                    _initialized = false;
                    RefreshConsole();

                }
                catch (Exception controllerEx)
                {
                    MessageBox.Show(this, "Error disconnecting from controller. " + controllerEx.Message, "Disconnect from controller", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // opening comm port

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // disconnected, open connection

                    _cmd.Connect();			// pings the controller
                    // Connect returns before the link is up, so IsConnected is polled for up to 10
                    // seconds.
                    count = Environment.TickCount + 10000;      // Connect timeout of 10 seconds
                    while (Environment.TickCount < count)
                    {
                        if(_cmd.IsConnected) break;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if(!_cmd.IsConnected)
                        throw new Exception("Connect response timed oout.");

                    RefreshConsole();
                    // Auto-initialize runs only after a successful ping, because a ping timeout
                    // throws here and skips it.
                    btnPing_Click("Connect", null);            // send ping waits for reply
                    if (Properties.Settings.Default.AutoInit)
                        btnInitialize_Click(this, null);
                }
                catch (Exception controllerEx)
                {
                    MessageBox.Show(this, "Error connecting to controller. " + controllerEx.Message, "Connect to controller", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshConsole();
        }

        private void btnDeploy_Click(object sender, EventArgs e)
        {
            mnuDeploy_Click(this, null);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            mnuUpload_Click(this, null);
        }

        private void mnuUpload_Click(object sender, EventArgs e)
        {
            frmUpload frm = new frmUpload(_config);
            frm.ShowDialog(this);
            // Nothing is sent when no files were chosen.
            if (frm.Files.Count > 0)
            {
                foreach (string file in frm.Files)
                {
                    if (frm.DestinationType == FileDestinationType.ControllerPlugin)
                    {
                        // Plugin destinations receive the whole file as one byte array, addressed
                        // by DestinationId and carrying only the file name.
                        _cmd.SendStream(Path.GetFileName(file), frm.DestinationId, CommandSupport.FileToByteArray(file));
                    }
                    else
                    {
                        // Other destinations receive the file under DestinationPath joined with
                        // the original file name.
                        _cmd.SendFile(file, Path.Combine(frm.DestinationPath, Path.GetFileName(file)));
                    }
                }
            }
            frm.Dispose();
        }
        #endregion
    }

}
