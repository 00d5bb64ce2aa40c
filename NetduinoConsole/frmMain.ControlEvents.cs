/*
 * Event handlers for the main window: project menu commands (new, open, recent, close, save), view
 * toggles for the docked panes, deployment to the controller, the stream-activity and log context
 * menus, the project tree and property grid, and component layout locking. Most handlers read and
 * replace shared form state (_config, _configPath, _cmd, _state) and then call RefreshConsole or
 * SaveConfigFile to bring the display and file up to date. Before another project is loaded, a
 * running engine must be confirmed and stopped, and a starting engine is stopped without asking.
 * The tree's click handlers share _lastMouseDown and _preventExpand, which stop a double click
 * from also expanding or collapsing a node.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using PelvaTro.CommandLibrary;
using System.Threading;
using GlacialComponents.Controls;

namespace NetduinoConsole
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Creates an empty project file, makes it the current project, then opens the project
        /// settings dialog so the user can fill it in.
        /// </summary>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            // The Projects folder sits under the user's Personal folder in a folder named after
            // the app. It is created if missing so that the dialog's InitialDirectory exists.
            string projectFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), CommandSupport.GetAppName() + "\\Projects");
            if (!Directory.Exists(projectFolder))
                Directory.CreateDirectory(projectFolder);

            dlgSave.InitialDirectory = projectFolder;
            dlgSave.FileName = "NewProject.ccf";
            dlgSave.Title = "New Project";

            // Only Yes continues, after stopping the engine. No and Cancel both return and leave
            // the current project as it is.
            if (_cmd != null && _cmd.EngineState == OpertaionState.Running)
            {
                switch (MessageBox.Show(this, "The project of the current configuration is currently running. Continue?", "New Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        btnStop_Click(this, null);
                        break;
                    case DialogResult.No:
                        return;
                }
            }
            else if (_cmd != null && _cmd.EngineState == OpertaionState.Starting)
            {
                btnStop_Click(this, null);
            }

            // The current project is unloaded before the save dialog is shown, whether or not the
            // user then confirms a file name.
            if (_configLoaded)
                UnloadProject();

            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                _configPath = dlgSave.FileName;
                // The new configuration starts with an empty component list and takes the chosen
                // file name, without extension, as its project name.
                _config = new ProjectConfig();
                _config.ProjectName = Path.GetFileNameWithoutExtension(dlgSave.FileName);
                _config.Components = new List<ComponentInfo>();

                try
                {
                    // The file is written first. The path then goes into the recent-file history,
                    // and _config is replaced by what LoadConfigFile returns for that same file.
                    ProjectConfig.Serialize(_config, dlgSave.FileName);
                    _state = OpertaionState.Stopped;
                    _history.Add(_configPath);
                    _history.Save();
                    _config = LoadConfigFile(dlgSave.FileName);
                }
                catch (Exception ex)
                {
                    // A failed save is only reported. Execution carries on below.
                    MessageBox.Show(this, "Error saving config file. " + ex.Message, "New Project", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // These two steps run whether or not the save succeeded.
                _runnable = false;
                btnProjectSettings_Click(this, null);
            }
        }

        /// <summary>
        /// Opens a chosen project file with the same running/starting engine handling as New
        /// Project. It loads the file into _config, puts the project name in the window title and
        /// refreshes the console.
        /// </summary>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            string projectFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), CommandSupport.GetAppName() + "\\Projects");
            if (!Directory.Exists(projectFolder))
                Directory.CreateDirectory(projectFolder);

            dlgOpen.InitialDirectory = projectFolder;
            dlgOpen.Filter = DEFAULT_FILTER;
            dlgOpen.Title = "Open Project";

            if (_cmd != null && _cmd.EngineState == OpertaionState.Running)
            {
                switch (MessageBox.Show(this, "The project of the current configuration is currently running. Continue?", "Open Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        btnStop_Click(this, null);
                        break;
                    case DialogResult.No:
                        return;
                }
            }
            else if (_cmd != null && _cmd.EngineState == OpertaionState.Starting)
            {
                btnStop_Click(this, null);
            }

            // The try covers both the dialog and the load. _configPath is assigned before
            // LoadConfigFile runs, so a failed load leaves it holding the chosen file's path.
            try
            {
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                {
                    _configPath = dlgOpen.FileName;
                    _config = LoadConfigFile(_configPath);
                    this.Text = CommandSupport.GetAppName() + " - " + _config.ProjectName;
                    RefreshConsole();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open project configuration. " + ex.Message, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Unloads the current project. The user is asked first when _state is Running or _cmd
        /// reports a connection. Cancel aborts. Yes stops the engine. No goes straight to
        /// unloading.
        /// </summary>
        private void mnuCloseProject_Click(object sender, EventArgs e)
        {
            if (_state == OpertaionState.Running || (_cmd != null && _cmd.IsConnected))
            {
                switch (MessageBox.Show(this, "The project is currently running. Stop project before closing?", "Unload Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        // StopEngine runs on a separate thread so the UI thread is not blocked.
                        // UnloadProject below is called at once, without waiting for that thread.
                        Thread stopThread = new Thread(new ThreadStart(_cmd.StopEngine));
                        stopThread.Start();
                        break;
                }
            }
            else if (_cmd != null && _cmd.EngineState == OpertaionState.Starting)
            {
                btnStop_Click(this, null);
            }

            UnloadProject();
        }

        /// <summary>
        /// Handler shared by the recent-file menu items. The clicked item's text is the
        /// configuration file path itself.
        /// </summary>
        private void mnuRecent_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            string configFile = menuItem.Text;

            // A missing file is reported before any engine prompt, so a stale history entry never
            // stops a running project.
            if (!File.Exists(configFile))
            {
                MessageBox.Show(this, "Configuration file not found.", "Load Project", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (_cmd != null && _cmd.EngineState == OpertaionState.Running)
            {
                switch (MessageBox.Show(this, "The project of the current configuration is currently running. Continue?", "Load Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        btnStop_Click(this, null);
                        break;
                    case DialogResult.No:
                        return;
                }
            }
            else if (_cmd != null && _cmd.EngineState == OpertaionState.Starting)
            {
                btnStop_Click(this, null);
            }

            // Unlike the other paths here, the previous project is unloaded inside the try, just
            // before the new path and configuration are assigned.
            try
            {
                UnloadProject();
                _configPath = configFile;
                _config = LoadConfigFile(configFile);
                this.Text = CommandSupport.GetAppName() + " - " + _config.ProjectName;
                RefreshConsole();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open project configuration. " + ex.Message, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Save passes false and Save As passes true to SaveConfigFile. Any exception from it is
        /// shown in a message box rather than propagated.
        /// </summary>
        private void mnuSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveConfigFile(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Configuration could not be saved. " + ex.Message, "Save Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SaveConfigFile(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Configuration could not be saved. " + ex.Message, "Save Configuration As...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// DockRight holds the component properties in Panel1 and stream activity in Panel2. The
        /// right side of Center_DockRight collapses only when both are hidden.
        /// </summary>
        private void mnuStreamActivity_Click(object sender, EventArgs e)
        {
            mnuStreamActivity.Checked = !mnuStreamActivity.Checked;
            DockRight.Panel2Collapsed = !mnuStreamActivity.Checked;
            DockRight.Panel1Collapsed = !mnuComponentProperties.Checked;
            Center_DockRight.Panel2Collapsed = !mnuComponentProperties.Checked && !mnuStreamActivity.Checked;
            // The splitter is placed so the right dock is ComponentWidth wide, e.g. a width of
            // 1000 and a ComponentWidth of 250 give a distance of 750.
            Center_DockRight.SplitterDistance = Center_DockRight.Width - Properties.Settings.Default.ComponentWidth;
        }

        private void mnuComponentProperties_Click(object sender, EventArgs e)
        {
            // Both DockRight panels are recomputed from both menu check states, so the panes stay
            // consistent whichever toggle was used.
            mnuComponentProperties.Checked = !mnuComponentProperties.Checked;
            DockRight.Panel1Collapsed = !mnuComponentProperties.Checked;
            DockRight.Panel2Collapsed = !mnuStreamActivity.Checked;
            Center_DockRight.Panel2Collapsed = !mnuComponentProperties.Checked && !mnuStreamActivity.Checked;
            Center_DockRight.SplitterDistance = Center_DockRight.Width - Properties.Settings.Default.ComponentWidth;
        }

        private void mnuProjectExplorer_Click(object sender, EventArgs e)
        {
            mnuProjectExplorer.Checked = !mnuProjectExplorer.Checked;
            // The explorer width is saved only while the panel is visible, so hiding it keeps the
            // last visible width for when it is shown again.
            if (!DockLeft_CenterwithDockRight.Panel1Collapsed)
                Properties.Settings.Default.ExplorerWidth = DockLeft_CenterwithDockRight.Panel1.Width;
            DockLeft_CenterwithDockRight.Panel1Collapsed = !mnuProjectExplorer.Checked;
            // W - (W - ExplorerWidth) reduces to ExplorerWidth, e.g. 1000 - (1000 - 200) = 200, so
            // the explorer reopens at its saved width.
            DockLeft_CenterwithDockRight.SplitterDistance = DockLeft_CenterwithDockRight.Width - (DockLeft_CenterwithDockRight.Width - Properties.Settings.Default.ExplorerWidth);
        }

        private void mnuLogActivity_Click(object sender, EventArgs e)
        {
            mnuLogActivity.Checked = !mnuLogActivity.Checked;
            // The log height is remembered only while the log pane is visible.
            if (!ContainerMainUpperLower.Panel2Collapsed)
                Properties.Settings.Default.LogHeight = ContainerMainUpperLower.Panel2.Height;
            ContainerMainUpperLower.Panel2Collapsed = !mnuLogActivity.Checked;
            // The splitter sits LogHeight above the bottom, e.g. a height of 700 and a LogHeight
            // of 150 give 550.
            ContainerMainUpperLower.SplitterDistance = ContainerMainUpperLower.Height - Properties.Settings.Default.LogHeight;
        }

        /// <summary>
        /// Shows the deploy dialog, telling it streaming is possible only when the engine is
        /// stopped and connected. If the dialog requests it, a settings file and then every
        /// component's controller library are sent to the device.
        /// </summary>
        private void mnuDeploy_Click(object sender, EventArgs e)
        {
            bool canStream = _cmd.EngineState == OpertaionState.Stopped && _cmd.IsConnected;
            frmDeploySettings deploySettings = new frmDeploySettings(_config, canStream);
            deploySettings.ShowDialog();

            if (deploySettings.StreamSettings)
            {
                // The settings file is plain "Key:Value" lines, one per setting, sent as ASCII
                // bytes.
                StringBuilder settings = new StringBuilder();
                settings.AppendLine("ProjectName:" + _config.ProjectName);
                settings.AppendLine("ProjectDescription:" + _config.ProjectDescription);
                settings.AppendLine("Debug:" + _config.DebugMode.ToString());
                settings.AppendLine("ConnectionType:" + _config.ConnectionType.ToString());
                settings.AppendLine("ConnectionString:" + _config.ControllerConnectionString);

                try
                {
                    // Paths are built under "\SD". The settings file goes to
                    // \SD\NetduinoConsole.cfg, and a library such as C:\x\Foo.dll goes to
                    // \SD\<ProjectName>\Foo.dll.
                    string root = "\\SD";
                    string projectFolder = Path.Combine(root, _config.ProjectName);
                    _cmd.SendFile(Encoding.ASCII.GetBytes(settings.ToString()), Path.Combine(root, "NetduinoConsole.cfg"));
                    Thread.Sleep(100);

                    foreach (ComponentInfo component in _config.Components)
                    {
                        // Each library waits until the previous stream has finished. DoEvents
                        // keeps processing window messages while it waits, so the UI stays
                        // responsive.
                        while (_cmd.IsStreaming)
                            Application.DoEvents();

                        string library = component.ControllerPluginLibrary;
                        string target = Path.Combine(projectFolder, Path.GetFileName(library));
                        _cmd.SendFile(library, target);
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops the loop, so files sent before it stay on the device and
                    // the remaining ones are skipped.
                    MessageBox.Show(this, "Some or all of the project files could not be written. " + ex.Message, "Deploy Controller Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// The console is refreshed after the options dialog closes so that changed options are
        /// reflected.
        /// </summary>
        private void mnuOptions_Click(object sender, EventArgs e)
        {
            frmOptions options = new frmOptions();
            options.StartPosition = FormStartPosition.CenterParent;
            options.ShowDialog(this);
            RefreshConsole();
        }

        /// <summary>
        /// Relies on the context menu, which enables this item only with a selection whose status
        /// is neither " Queued" nor " Sending...".
        /// </summary>
        private void mnuResendStream_Click(object sender, EventArgs e)
        {
            GLItem item = (GLItem)lvStreamActivity.SelectedItems[0];
            ((ProgressBar)item.SubItems[1].Control).Value = 0;
            // Status strings start with a space and are compared literally elsewhere, so they must
            // be written exactly as shown.
            item.SubItems[2].Text = " Queued";
            _cmd.ResendStream((StreamProcess)item.Tag);
        }

        private void mnuCancelStream_Click(object sender, EventArgs e)
        {
            // Enabled only when the selected stream's status is exactly " Sending...". The Tag
            // holds its StreamProcess.
            _cmd.CancelStream((StreamProcess)((GLItem)lvStreamActivity.SelectedItems[0]).Tag);
        }

        private void mnuClearSentStreams_Click(object sender, EventArgs e)
        {
            // Iterates from the end so removing an item does not shift the indices still to be
            // visited.
            for (int i = lvStreamActivity.Items.Count - 1; i >= 0; i--)
            {
                // Only items whose status is exactly " Sent Successfully" are removed.
                if (lvStreamActivity.Items[i].SubItems[2].Text == " Sent Successfully")
                    lvStreamActivity.Items.Remove(lvStreamActivity.Items[i]);
                lvStreamActivity.Refresh();
            }
        }

        private void mnuClearNonPendingStreams_Click(object sender, EventArgs e)
        {
            for (int i = lvStreamActivity.Items.Count - 1; i >= 0; i--)
            {
                // Every status other than exactly " Queued" is removed, including " Sending...".
                if (lvStreamActivity.Items[i].SubItems[2].Text != " Queued")
                    lvStreamActivity.Items.Remove(lvStreamActivity.Items[i]);
                lvStreamActivity.Refresh();
            }
        }

        private void mnuClearSelectedStream_Click(object sender, EventArgs e)
        {
            lvStreamActivity.Items.Remove((GLItem)lvStreamActivity.SelectedItems[0]);
            lvStreamActivity.Refresh();
        }

        private void cmnuClearStatus_Click(object sender, EventArgs e)
        {
            lvLogging.Items.Clear();
        }

        private void cmnuClearMessages_Click(object sender, EventArgs e)
        {
            lvMessages.Items.Clear();
        }

        private void cmnuExportMessages_Click(object sender, EventArgs e)
        {
            // dlgSave is also used by New Project. Its Title, Filter and FileName are overwritten
            // here, and New Project resets the title, file name and initial directory but not the
            // filter.
            dlgSave.Title = "Export Messages";
            dlgSave.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            dlgSave.FileName = "MessageActivity.csv";
            DialogResult result = dlgSave.ShowDialog(this);
            if (result == DialogResult.OK)
                ExportListview(lvMessages, dlgSave.FileName);
        }

        private void cmnuExportStatus_Click(object sender, EventArgs e)
        {
            dlgSave.Title = "Export Status";
            dlgSave.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            dlgSave.FileName = "StatusActivity.csv";
            DialogResult result = dlgSave.ShowDialog(this);
            if (result == DialogResult.OK)
                ExportListview(lvLogging, dlgSave.FileName);
        }

        private void cmnuStreamActivity_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every item needs a connected _cmd. Resend and Clear Selected need a selection that
            // is neither queued nor sending, Cancel needs one that is sending, and the bulk clears
            // need at least one item.
            mnuResendStream.Enabled = _cmd != null && _cmd.IsConnected && lvStreamActivity.SelectedItems.Count > 0 && ((GLItem)lvStreamActivity.SelectedItems[0]).SubItems[2].Text != " Queued" && ((GLItem)lvStreamActivity.SelectedItems[0]).SubItems[2].Text != " Sending...";
            mnuCancelStream.Enabled = _cmd != null && _cmd.IsConnected && lvStreamActivity.SelectedItems.Count > 0 && ((GLItem)lvStreamActivity.SelectedItems[0]).SubItems[2].Text == " Sending...";
            mnuClearSelectedStream.Enabled = _cmd != null && _cmd.IsConnected && lvStreamActivity.SelectedItems.Count > 0 && ((GLItem)lvStreamActivity.SelectedItems[0]).SubItems[2].Text != " Queued" && ((GLItem)lvStreamActivity.SelectedItems[0]).SubItems[2].Text != " Sending...";
            mnuClearSentStreams.Enabled = _cmd != null && _cmd.IsConnected && lvStreamActivity.Items.Count > 0;
            mnuClearNonPendingStreams.Enabled = _cmd != null && _cmd.IsConnected && lvStreamActivity.Items.Count > 0;
        }

        /// <summary>
        /// Shared column-click handler. Each click flips between descending and ascending, and
        /// sorts with a ColumnSorter built from the column index, the order and the column's Tag
        /// string.
        /// </summary>
        private void lv_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView listView = (ListView)sender;

            if (listView.Sorting == SortOrder.Descending)
                listView.Sorting = SortOrder.Ascending;
            else
                listView.Sorting = SortOrder.Descending;

            // Every column that can be clicked needs a non-null Tag, since ToString is called on
            // it.
            listView.ListViewItemSorter = new ColumnSorter(e.Column, listView.Sorting, listView.Columns[e.Column].Tag.ToString());
            listView.Sort();

            // Rows are re-striped after sorting. _lvMessagesCurrentColor keeps its value between
            // calls, so the first row's color depends on where the previous striping ended.
            foreach (ListViewItem item in listView.Items)
            {
                _lvMessagesCurrentColor = _lvMessagesCurrentColor == _lvMessagesColor1 ? _lvMessagesColor2 : _lvMessagesColor1;
                item.BackColor = _lvMessagesCurrentColor;
            }
        }

        private void lvStreamActivity_MouseUp(object sender, MouseEventArgs e)
        {
            // Shows the selected stream's StreamProcess in the property grid.
            if (lvStreamActivity.SelectedItems.Count > 0)
                pgComponent.SelectedObject = (StreamProcess)((GLItem)lvStreamActivity.SelectedItems[0]).Tag;
            lvStreamActivity.Refresh();
        }

        private void tvProject_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                // Exact type comparison, so only these three types, and not subclasses of them,
                // are shown in the grid. Anything else clears it.
                if (e.Node.Tag.GetType() == typeof(ComponentParameter) || e.Node.Tag.GetType() == typeof(ComponentInfo) || e.Node.Tag.GetType() == typeof(ProjectConfig))
                    pgComponent.SelectedObject = e.Node.Tag;
                else
                    pgComponent.SelectedObject = null;
            }
            else
            {
                pgComponent.SelectedObject = null;
            }

            // The grid is disabled whenever nothing is selected in it.
            pgComponent.Enabled = pgComponent.SelectedObject != null;
        }

        private void tvProject_MouseDown(object sender, MouseEventArgs e)
        {
            // If this press comes less than the system double-click time after the previous one,
            // e.g. 300 ms against 500 ms, _preventExpand makes the next expand or collapse be
            // cancelled.
            int elapsed = (int)DateTime.Now.Subtract(_lastMouseDown).TotalMilliseconds;
            _preventExpand = elapsed < SystemInformation.DoubleClickTime;
            _lastMouseDown = DateTime.Now;
        }

        /// <summary>
        /// A single click on a component node brings its control to the top of the layout panel,
        /// or, if no control is found, adds the matching instance's control from _cmd by
        /// InstanceId.
        /// </summary>
        private void tvProject_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            if (e.Node == null)
                return;

            ComponentInfo info = node.Tag as ComponentInfo;
            if (info == null)
                return;

            BaseComponentControl componentControl = GetComponentControl(info.InstanceId);
            if (componentControl != null)
            {
                // Child index 0 is the top of the z-order, so the control is drawn above the
                // others.
                pnlComponentLayout.Controls.SetChildIndex(componentControl, 0);
            }
            else
            {
                foreach (ComponentInstance instance in _cmd.ComponentInstances)
                {
                    if (instance.InstanceId == info.InstanceId)
                    {
                        Control control = (Control)instance.ObjectInstance;
                        pnlComponentLayout.Controls.Add(control);
                    }
                }
            }
        }

        /// <summary>
        /// A double click on a component node opens its settings. A double click on a parameter
        /// node opens the parameter editor and applies the new value.
        /// </summary>
        private void tvProject_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;

            if (node.Tag is ComponentInfo)
            {
                frmProjectSettings settings = new frmProjectSettings(_config, _configPath, (ComponentInfo)node.Tag);
                settings.ShowDialog();

                // Changes are saved at once. A project that is not stopped only shows a notice,
                // since the engine keeps its old settings until re-initialized.
                if (settings.ProjectSettingsChanged)
                {
                    SaveConfigFile(false);
                    if (_state != OpertaionState.Stopped)
                        MessageBox.Show(this, "Settings will not take effect until project is re-initialized", "Apply Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RefreshConsole();
                }
                settings.Dispose();
            }
            else if (node.Tag is ComponentParameter)
            {
                frmEditParameter editor = new frmEditParameter();
                editor.Parameter = (ComponentParameter)node.Tag;
                editor.ShowDialog();

                if (editor.SettingsChanged)
                {
                    // A parameter node's parent is expected to carry the ComponentInfo. The new
                    // value is applied to the live component object found by that InstanceId.
                    object componentObject = CommandSupport.GetComponentObjectInstance(((ComponentInfo)node.Parent.Tag).InstanceId, _cmd.ComponentInstances);
                    ((ComponentInfo)node.Parent.Tag).Parameters[editor.Parameter.Name].UpdateValue(componentObject, editor.Parameter.Value);

                    // The value is also applied to the configuration's ComponentInfo, and the
                    // component control is then told through ParameterChanged.
                    ComponentInfo info = GetComponentInfo(((ComponentInfo)node.Parent.Tag).InstanceId);
                    ComponentParameter parameter = GetComponentParameter(info, editor.Parameter.Name);
                    info.Parameters[editor.Parameter.Name].UpdateValue(this, editor.Parameter.Value);
                    ((IComponentControl)componentObject).ParameterChanged(info.ControllerPluginLibrary, new ParameterChangedEventArgs(parameter, null));
                }
            }
        }

        private void tvProject_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // The flag is consumed by one expand or collapse, so a later click behaves normally.
            e.Cancel = _preventExpand;
            _preventExpand = false;
        }

        private void tvProject_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = _preventExpand;
            _preventExpand = false;
        }

        /// <summary>
        /// The pane close icons call the menu handlers, so the menu check marks and pane state stay
        /// in sync.
        /// </summary>
        private void picCloseExplorer_Click(object sender, EventArgs e)
        {
            mnuProjectExplorer_Click(this, null);
        }

        private void picHideProperties_Click(object sender, EventArgs e)
        {
            mnuComponentProperties_Click(this, null);
        }

        private void picHideLogging_Click(object sender, EventArgs e)
        {
            mnuLogActivity_Click(this, null);
        }

        private void picHideStreamActivity_Click(object sender, EventArgs e)
        {
            mnuStreamActivity_Click(this, null);
        }

        /// <summary>
        /// Toggles layout locking. Unlocking shows the grid background and allows moving
        /// components. Locking disables moving, copies each control's position into its
        /// ComponentInfo and saves the project.
        /// </summary>
        private void picUnlock_Click(object sender, EventArgs e)
        {
            _panelLocked = !_panelLocked;

            if (_panelLocked)
            {
                picUnlock.Image = Properties.Resources.LockControls;
                EnableMoveComponents(false);
                pnlComponentLayout.BackgroundImage = null;

                foreach (ComponentInfo info in _config.Components)
                {
                    // Each component is expected to have an instance whose object is a
                    // BaseComponentControl.
                    info.LocationX = ((BaseComponentControl)GetComponentInstance(info.InstanceId).ObjectInstance).Location.X;
                    info.LocationY = ((BaseComponentControl)GetComponentInstance(info.InstanceId).ObjectInstance).Location.Y;
                    // The grid is refreshed only when it shows this component, so it displays the
                    // new coordinates.
                    if (pgComponent.SelectedObject == info)
                        pgComponent.Refresh();
                }

                SaveConfigFile(false);
            }
            else
            {
                picUnlock.Image = Properties.Resources.UnlockControls;
                pnlComponentLayout.BackgroundImage = Properties.Resources.Grid;
                EnableMoveComponents(true);
            }
        }

        /// <summary>
        /// Validates edits made in the property grid, then saves and refreshes the components.
        /// Alias must be non-blank and unique among components with a different InstanceId, and the
        /// library name must be non-blank.
        /// </summary>
        private void pgComponent_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                if (pgComponent.SelectedObject.GetType() == typeof(ComponentInfo))
                {
                    ComponentInfo info = (ComponentInfo)pgComponent.SelectedObject;

                    if (e.ChangedItem.Label == "Alias")
                    {
                        if (info.Alias.Trim().Length == 0)
                        {
                            // An invalid value is put back to its old value before throwing, so
                            // the catch reports it and nothing is saved.
                            info.Alias = e.OldValue.ToString();
                            throw new Exception("ComponentAlias cannot be blank.");
                        }

                        foreach (ComponentInfo other in _config.Components)
                        {
                            if (other.InstanceId != info.InstanceId && other.Alias == info.Alias)
                            {
                                info.Alias = e.OldValue.ToString();
                                throw new Exception("ComponentAlias must be unique");
                            }
                        }
                    }
                    else if (e.ChangedItem.Label == "ControllerLibraryName")
                    {
                        // The grid label "ControllerLibraryName" corresponds to the
                        // ControllerPluginLibrary property.
                        if (info.ControllerPluginLibrary.Trim().Length == 0)
                        {
                            info.ControllerPluginLibrary = e.OldValue.ToString();
                            throw new Exception("ControllerLibraryName cannot be blank.");
                        }
                    }
                }

                // Other selected types, such as ProjectConfig or ComponentParameter, reach this
                // point without validation.
                SaveConfigFile(false);
                RefreshComponents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Settings cannot be saved. " + ex.Message, "Modify Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The rejected property is reselected so the user can correct it.
                e.ChangedItem.Select();
            }
        }

        /// <summary>
        /// Stretches the last column of the stream list to fill the panel.
        /// </summary>
        private void Center_DockRight_Panel2_Resize(object sender, EventArgs e)
        {
            if (lvStreamActivity.Columns.Count == 0)
                return;

            int width = 0;
            for (int i = 0; i < lvStreamActivity.Columns.Count - 1; i++)
                width += lvStreamActivity.Columns[i].Width;

            // Everything not used by the other columns goes to the last one, less a 5-pixel
            // margin, e.g. a 600-pixel panel with columns of 150 and 200 gives 245.
            lvStreamActivity.Columns[lvStreamActivity.Columns.Count - 1].Width = Center_DockRight.Panel2.Width - width - 5;
        }
    }
}
