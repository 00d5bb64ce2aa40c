/*
 * Manages the loaded project for the main form: it reads a config file into a CommandEngine,
 * creates each component's control by reflection, places the controls on the layout panel and
 * mirrors components and parameters into the project tree. RefreshConsole is the central refresh;
 * it enables buttons and menus from _configLoaded, _runnable, _initialized, _state and the
 * connection, then calls RefreshComponents. RefreshComponents creates the missing tree nodes and
 * loads a control for every component whose InstanceId is 0. LoadConfigFile resets those ids to 0
 * and _instanceId to 0, so the next refresh numbers the components 1, 2, 3 and so on.
 * LoadConfigFile returns the config but does not set _config, which RefreshConsole and
 * RefreshComponents read. The logging helpers add rows to the two list views in alternating
 * colors.
 */
namespace NetduinoConsole
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using PelvaTro.CommandLibrary; //add this using PelvaTro.CommandLibrary to gain direct access to the CommandEngine classes
    using PelvaTro.CommandLibrary.Messaging; //add this using PelvaTro.CommandLibrary.Messaging to gain direct access to the Controller[Request|Response] classes
    using GlacialComponents.Controls;
    using NetduinoConsole.Properties;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Loads the component's assembly from its path, creates the named class through its
        /// parameterless constructor, registers it with the engine under the next id and adds it to
        /// the panel as a BaseComponentControl. The id is stamped on the ComponentInfo before the
        /// closing RefreshConsole runs. That refresh reaches RefreshComponents, which skips this
        /// component because its InstanceId is no longer 0.
        /// </summary>
        private void LoadComponentControl(ComponentInfo componentInfo)
        {
            try
            {
                // The counter rises before anything can fail, so a failed load still uses up an
                // id. After a config load the first component gets 1 and the second gets 2.
                _instanceId++;

                ComponentInstance instance = new ComponentInstance();
                instance.InstanceId = _instanceId;

                Assembly asmb = Assembly.LoadFrom(componentInfo.Assembly);
                // If the class name is not found, GetType returns null and CreateInstance throws.
                // The catch below rewraps that exception.
                object classObject = Activator.CreateInstance(asmb.GetType(componentInfo.Classname));

                // These subscriptions route edits to the component's parameter collection to this
                // form's handlers.
                componentInfo.Parameters.OnParameterCollectionChanged += Parameters_OnParameterCollectionChanged;
                componentInfo.Parameters.OnParameterItemAdded += Parameters_OnParameterItemAdded;
                componentInfo.Parameters.OnParameterItemRemoved += Parameters_OnParameterItemRemoved;

                instance.ObjectInstance = classObject;
                instance.ObjectClassType = asmb.GetType(componentInfo.Classname);

                // Registering the instance first lets GetComponentInstance find it by id from the
                // mouse-up handler and from RefreshComponents.
                _cmd.ComponentInstances.Add(instance);
                componentInfo.InstanceId = instance.InstanceId;

                // Each parameter records its owner's id, so it can be traced back to its
                // component.
                foreach (ComponentParameter parameter in componentInfo.Parameters)
                    parameter.ParentComponentId = componentInfo.InstanceId;

                // The cast throws InvalidCastException unless the loaded class derives from
                // BaseComponentControl. The catch below handles it like any other failure.
                var componentContainer = (BaseComponentControl)classObject;
                componentContainer.InstanceId = _instanceId;
                componentContainer.CommandCenter = _cmd;
                componentContainer.ComponentParameters = componentInfo.Parameters;
                componentContainer.ComponentTitle = componentInfo.Alias;
                // The Tag holds the instance id. GetComponentControl and the removal pass in
                // RefreshComponents read it back with Convert.ToInt16.
                componentContainer.Tag = componentInfo.InstanceId;
                componentContainer.Enabled = componentInfo.Enabled;
                componentContainer.Location = new Point(componentInfo.LocationX, componentInfo.LocationY);
                componentContainer.MouseUp += OnComponent_MouseUp;

                pnlComponentLayout.Controls.Add(componentContainer);

                // Loaded is the state that RefreshComponents shows with the yellow icon.
                componentInfo.ComponentControlState = OpertaionState.Loaded;

                RefreshConsole();
            }
            catch (Exception ex)
            {
                // Only the inner message is kept, prefixed with the assembly name and alias.
                throw new Exception("Error creating an instance of " + componentInfo.Assemblyname + ". (" + componentInfo.Alias + ") " + ex.Message);
            }
        }

        /// <summary>
        /// Runs when a left mouse button is released on a component control. It finds the tree node
        /// whose component owns the sender, selects that node, brings the control to the front and
        /// copies its position into the ComponentInfo so a later save keeps it. Releases of other
        /// buttons are ignored.
        /// </summary>
        private void OnComponent_MouseUp(object sender, MouseEventArgs args)
        {
            if (args.Button != MouseButtons.Left)
                return;

            foreach (TreeNode n in tvProject.Nodes[0].Nodes)
            {
                var component = (ComponentInfo)n.Tag;
                var obj = (BaseComponentControl)GetComponentInstance(component.InstanceId).ObjectInstance;

                if (obj != sender)
                    continue;

                tvProject.SelectedNode = n;

                // Child index 0 is the top of the panel's z-order.
                pnlComponentLayout.Controls.SetChildIndex(obj, 0);

                component.LocationX = obj.Location.X;
                component.LocationY = obj.Location.Y;

                // The grid is refreshed only when it shows this component, so it picks up the new
                // LocationX and LocationY.
                if (pgComponent.SelectedObject == component)
                    pgComponent.Refresh();

                break;
            }
        }

        private ProjectConfig LoadConfigFile(string configPath)
        {
            // Any existing engine is dropped before the new config is read.
            if (_cmd != null)
            {
                _cmd = null;
                _configLoaded = false;
            }

            var config = ProjectConfig.DeSerialize(configPath);

            // Each parameter collection's change events are wired before the engine is built on
            // the config.
            foreach (ComponentInfo c in config.Components)
                c.Parameters.WireChangedEvent();

            _cmd = new CommandEngine(ref config);
            _cmd.OnControllerResponseReceived += Engine_OnControllerResponseReceived;
            _cmd.OnCommandMessageSent += Engine_OnCommandMessageSent;
            _cmd.OnStatusReceived += Engine_OnStatusReceived;
            _cmd.OnStateChanged += Engine_OnStateChanged;

            _cmd.OnInitializeResponse += Engine_OnInitializeResponse;
            _cmd.OnStartResponse += Engine_OnStartResponse;
            _cmd.OnStopResponse += Engine_OnStopResponse;
            _cmd.OnStreamProcessAdded += Engine_OnStreamProcessAdded;

            // These flags are what RefreshConsole uses to enable connecting, deploying and the
            // project menus.
            _runnable = true;
            _configLoaded = true;

            // Controls and tree nodes from the previous project are removed before the new
            // components get ids, which start again at 1 and would match the old nodes.
            pnlComponentLayout.Controls.Clear();
            tvProject.Nodes[0].Nodes.Clear();

            // The history is saved right away. RefreshRecentHistory reloads it into the Recent
            // menu.
            _history.Add(configPath);
            _history.Save();

            // An InstanceId of 0 marks a component as having no control yet. The next
            // RefreshComponents calls LoadComponentControl for each such component, and with
            // _instanceId back at 0 they are numbered again from 1.
            foreach (ComponentInfo component in config.Components)
            {
                component.InstanceId = 0;
                component.ComponentControlState = OpertaionState.Stopped;
                component.ControllerPluginState = OpertaionState.Stopped;
            }
            _instanceId = 0;

            _state = OpertaionState.Stopped;

            LogStatus(MessageStatusType.Information, "Configuration Loaded.");

            return config;
        }

        /// <summary>
        /// The engine, config and flags are cleared before RefreshConsole runs, so that call
        /// disables the project buttons and skips RefreshComponents. The panel, tree, logs and grid
        /// are cleared afterwards, and the title is reset here because RefreshConsole only sets it
        /// while a config is loaded.
        /// </summary>
        private void UnloadProject()
        {
            _cmd = null;
            _config = null;
            _configPath = "";

            _configLoaded = false;
            _runnable = false;
            RefreshConsole();

            pnlComponentLayout.Controls.Clear();
            tvProject.Nodes[0].Nodes.Clear();
            lvLogging.Items.Clear();
            lvMessages.Items.Clear();
            UpdateStatus();
            pgComponent.SelectedObject = null;

            Text = "Netduino Console";
        }

        /// <summary>
        /// Writes the list view as CSV: a header of column texts, then one line per item from its
        /// subitems, with the first subitem being the item text. Values are not quoted, so commas
        /// inside them become spaces; for example "a,b" is written as "a b". The file is then
        /// opened through the shell with its associated program.
        /// </summary>
        private void ExportListview(ListView lv, string filePath)
        {
            var sb = new StringBuilder();

            string line = "";
            foreach (ColumnHeader c in lv.Columns)
                line += c.Text + ",";
            // This trims the trailing comma. With no columns the line is empty, and Substring(0,
            // -1) throws.
            line = line.Substring(0, line.Length - 1);
            sb.Append(line + Environment.NewLine);

            foreach (ListViewItem i in lv.Items)
            {
                line = "";
                foreach (ListViewItem.ListViewSubItem s in i.SubItems)
                    line += s.Text.Replace(",", " ") + ",";
                line = line.Substring(0, line.Length - 1);
                sb.Append(line + Environment.NewLine);
            }
            
            CommandSupport.StringToFile(sb.ToString(), filePath, false);

            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filePath));
        }

        /// <summary>
        /// Serializes _config to _configPath and returns true on success. When no path exists yet,
        /// Prompt is forced on and the default path is the application folder plus ProjectName.ccf.
        /// </summary>
        private bool SaveConfigFile(bool Prompt)
        {
            try
            {
                if (_configPath == "")
                {
                    Prompt = true;
                    _configPath = CommandSupport.GetAppPath() + "\\" + _config.ProjectName + ".ccf";
                }

                if (Prompt)
                {
                    dlgSave.InitialDirectory = CommandSupport.GetAppPath();
                    dlgSave.Filter = DEFAULT_FILTER;
                    dlgSave.FileName = _config.ProjectName + ".ccf";

                    // On cancel the method returns false, but the default path set above stays in
                    // _configPath.
                    DialogResult result = dlgSave.ShowDialog(this);
                    if (result != DialogResult.OK)
                        return false;

                    _configPath = dlgSave.FileName;
                }

                try
                {
                    ProjectConfig.Serialize(_config, _configPath);
                }
                catch (Exception x)
                {
                    // Serialization errors are rewrapped with a prefix and then reach the outer
                    // catch.
                    throw new Exception("Error serializing config file. " + x.Message);
                }

                _settingsChanged = false;
                _runnable = true;
                return true;
            }
            catch (Exception x)
            {
                // On failure the user is warned, and the project is marked changed and not
                // runnable, which disables connecting until a save succeeds.
                MessageBox.Show(this, "Save config file failed. " + Environment.NewLine + x.Message, "Save Config File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _settingsChanged = true;
                _runnable = false;
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the Recent menu from the reloaded history. Each entry gets one item, and each
        /// item is handled by mnuRecent_Click.
        /// </summary>
        private void RefreshRecentHistory()
        {
            _history.Refresh();
            mnuRecent.DropDownItems.Clear();
            foreach (string longFormName in _history.GetValues())            
                mnuRecent.DropDownItems.AddRange(new ToolStripItem[] { new ToolStripMenuItem(longFormName, null, mnuRecent_Click) });            
        }

        private void RefreshConsole()
        {
            RefreshRecentHistory();

            // The engine receives the current timeout and packet size settings on every refresh.
            if (_configLoaded && _cmd != null)
            {
                _cmd.RequestTimeout = Settings.Default.RequestTimeout;
                _cmd.StreamMaxPacketSize = Settings.Default.StreamMaxPacketSize;

                foreach (ComponentInfo component in _config.Components)
                {
                    // Components that have a registered instance but no control on the panel get
                    // their control added back, disabled. A component whose id has no instance is
                    // left for RefreshComponents to load.
                    bool found = false;

                    // Every panel child is cast to BaseComponentControl, so the panel must hold
                    // only component controls.
                    foreach (BaseComponentControl c in pnlComponentLayout.Controls)
                    {
                        if (c.InstanceId == component.InstanceId)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        ComponentInstance instance = GetComponentInstance(component.InstanceId);
                        if (instance != null)
                        {
                            var c = (BaseComponentControl)instance.ObjectInstance;
                            c.ComponentTitle = component.Alias;
                            c.Tag = component.InstanceId;
                            c.Enabled = false;
                            pnlComponentLayout.Controls.Add(c);
                        }
                    }
                }
            }

            mnuCloseProject.Enabled = _configLoaded;
            
            btnConnect.Enabled = _runnable;
            mnuConnect.Enabled = _runnable;

            picUnlock.Enabled = _configLoaded;

            mnuDeploy.Enabled = _configLoaded;
            btnDeploy.Enabled = _configLoaded;

            btnUpload.Enabled = (_cmd != null && _cmd.IsConnected);
            mnuUpload.Enabled = (_cmd != null && _cmd.IsConnected);

            // Initialize is offered once per connection and again after a Stop. Start then needs
            // initialization and no run already in progress.
            btnInitialize.Enabled = (_runnable && !_initialized && (_cmd != null && _cmd.IsConnected));
            mnuInitialize.Enabled = (_runnable && !_initialized && (_cmd != null && _cmd.IsConnected));

            // Start additionally requires _initialized and a state other than Running.
            btnStart.Enabled = (_runnable && _initialized && (_cmd != null && _cmd.IsConnected) && (_state != OpertaionState.Running));
            mnuStart.Enabled = (_runnable && _initialized && (_cmd != null && _cmd.IsConnected) && (_state != OpertaionState.Running));

            btnStop.Enabled = _state == OpertaionState.Running;
            mnuStop.Enabled = _state == OpertaionState.Running;

            btnPing.Enabled = (_runnable && (_cmd != null && _cmd.IsConnected));
            mnuPing.Enabled = (_runnable && (_cmd != null && _cmd.IsConnected));

            btnDebug.Enabled = _configLoaded;
            btnDebug.Checked = (_config != null && _config.DebugMode);

            mnuProjectSettings.Enabled = _configLoaded;
            btnProjectSettings.Enabled = _configLoaded;

            // Component properties can be edited only while the state is Stopped.
            pgComponent.Enabled = _state == OpertaionState.Stopped;

            if (_configLoaded)
                Text = "Netduino Console - " + _config.ProjectName;

            if (_cmd != null)
            {
                if (_cmd.IsConnected)
                {
                    mnuConnect.Text = "&Disconnect from Controller";
                    btnConnect.ToolTipText = "Disconnect from Controller";
                }
                else
                {
                    mnuConnect.Text = "&Connect to Controller";
                    btnConnect.ToolTipText = "Connect to Controller";
                }
            }

            // Connect2 is the image for a runnable, connected project, and Connect is used
            // otherwise.
            if (_runnable && _cmd != null && _cmd.IsConnected)
            {
                btnConnect.ImageKey = "Connect2";
            }
            else
            {
                btnConnect.ImageKey = "Connect";
            }

            UpdateStatus();

            // RefreshComponents reads _config, so it runs only when a config is loaded.
            if (_configLoaded)
                RefreshComponents();
        }

        /// <summary>
        /// First pass: for each config component, finds or creates its tree node, updates the
        /// node's text, icon and parameter child nodes, loads the control if needed and places it
        /// at the saved location. Second pass: removes nodes and controls whose component has left
        /// the config.
        /// </summary>
        private void RefreshComponents()
        {
            TreeNode root = tvProject.Nodes[0];

            foreach (ComponentInfo c in _config.Components)
            {
                TreeNode componentNode = null;
                foreach (TreeNode t in root.Nodes)
                {
                    // Nodes are matched to components by InstanceId.
                    if (((ComponentInfo)t.Tag).InstanceId == c.InstanceId)
                    {
                        componentNode = t;
                        break;
                    }
                }

                // A new node has no Tag until the end of this pass. The grid check below guards
                // against that null.
                if (componentNode == null)
                {
                    componentNode = new TreeNode();
                    root.Nodes.Add(componentNode);
                    componentNode.Parent.Expand();
                    componentNode.EnsureVisible();
                }

                if (componentNode.Text != c.Alias)
                    componentNode.Text = c.Alias;

                // A disabled component shows component_disabled whatever its state. For example, a
                // disabled Running component is not shown green. A state not listed here gives an
                // empty key.
                string imageKey = "";
                if (!c.Enabled)
                    imageKey = "component_disabled";
                else if (c.ComponentControlState == OpertaionState.Initialized)
                    imageKey = "component_blue";
                else if (c.ComponentControlState == OpertaionState.Loaded)
                    imageKey = "component_yellow";
                else if (c.ComponentControlState == OpertaionState.Running)
                    imageKey = "component_green";
                else if (c.ComponentControlState == OpertaionState.Stopped)
                    imageKey = "component_red";

                if (componentNode.ImageKey != imageKey)
                    componentNode.ImageKey = imageKey;

                if (componentNode.SelectedImageKey != imageKey)
                    componentNode.SelectedImageKey = imageKey;

                // A grid showing this node's component follows it to the config's object, which
                // Project Settings replaces when it saves.
                if (componentNode.Tag != null && pgComponent.SelectedObject == componentNode.Tag)
                {
                    pgComponent.SelectedObject = c;
                    pgComponent.Refresh();
                }

                if (c.Parameters != null)
                {
                    foreach (ComponentParameter parameter in c.Parameters)
                    {
                        TreeNode parameterNode = null;
                        // Parameter nodes are matched by Name, so two parameters with the same
                        // name share one node.
                        foreach (TreeNode t in componentNode.Nodes)
                        {
                            if (((ComponentParameter)t.Tag).Name == parameter.Name)
                            {
                                parameterNode = t;
                                break;
                            }
                        }

                        if (parameterNode == null)
                        {
                            parameterNode = new TreeNode();
                            parameterNode.Tag = parameter;
                            componentNode.Nodes.Add(parameterNode);
                            parameterNode.Parent.Expand();
                            parameterNode.EnsureVisible();
                        }

                        if (parameterNode.ImageKey != "Parameter")
                            parameterNode.ImageKey = "Parameter";

                            if (parameterNode.SelectedImageKey != "Parameter")
                            parameterNode.SelectedImageKey = "Parameter";

                        // The node text takes the form "Name: Value", for example "Rate: 10".
                        if (parameterNode.Text != parameter.Name + " - " + parameter.Value)
                            parameterNode.Text = parameter.Name + ": " + parameter.Value;

                        if (pgComponent.SelectedObject == parameterNode.Tag)
                            pgComponent.Refresh();
                    }
                }

                // The Tag is set only after the checks above, so the grid comparison at the top
                // used the node's previous object.
                componentNode.Tag = c;

                // An id of 0 means the component has no control yet. The line after this one then
                // moves the control to the location stored in the config.
                if (c.InstanceId == 0)
                    LoadComponentControl(c);

                ((BaseComponentControl)GetComponentInstance(c.InstanceId).ObjectInstance).Location = new Point(c.LocationX, c.LocationY);
            }

            // Second pass: drops tree nodes and panel controls whose ComponentInfo is no longer in
            // the config. Components are compared by reference. The pass runs over a copy of the
            // nodes, since each removal shifts the collection.
            foreach (TreeNode node in new System.Collections.ArrayList(root.Nodes))
            {
                ComponentInfo nodeTagInfo = null;

                foreach (ComponentInfo c in _config.Components)
                {
                    // The match is by reference, so an equal copy of a ComponentInfo does not
                    // count as present.
                    if (node != null && c == node.Tag)
                    {
                        nodeTagInfo = c;
                        break;
                    }
                }

                if (nodeTagInfo == null)
                {
                    if (node != null)
                    {
                        node.Remove();

                        foreach (Control c in pnlComponentLayout.Controls)
                        {
                            // The panel control is found through the id held in its Tag, the same
                            // way GetComponentControl finds it.
                            if (Convert.ToInt16(c.Tag) == ((ComponentInfo)node.Tag).InstanceId)
                            {
                                pnlComponentLayout.Controls.Remove(c);
                                break;
                            }
                        }
                    }
                }
            }

            // The root node carries the whole config as its Tag.
            if (_configLoaded)
                tvProject.Nodes[0].Tag = _config;
        }

        /// <summary>
        /// Sets status bar item 0 to show the connection and item 3 to show the project state.
        /// While connected, a state not listed in the switch, such as Loaded, leaves item 3
        /// unchanged. While disconnected with no config loaded, item 3 is also left unchanged.
        /// </summary>
        private void UpdateStatus()
        {
            if (_cmd != null)
            {
                if (_cmd.IsConnected)
                {
                    statusBar.Items[0].ImageKey = "Connected";
                    statusBar.Items[0].Text = @"Connection: Online";

                    switch (_state)
                    {
                        case OpertaionState.Initialized:
                            statusBar.Items[3].ImageKey = "StatusInitialized";
                            statusBar.Items[3].Text = @"Configuration Loaded... Initialized!";
                            break;
                        case OpertaionState.Running:
                            statusBar.Items[3].ImageKey = "StatusStarted";
                            statusBar.Items[3].Text = @"Configuration Loaded... Running!";
                            break;
                        case OpertaionState.Stopped:
                            statusBar.Items[3].ImageKey = "StatusStopped";
                            statusBar.Items[3].Text = @"Configuration Loaded... Stopped!";
                            break;
                    }
                }
                else
                {
                    statusBar.Items[0].ImageKey = "Disconnected";
                    statusBar.Items[0].Text = @"Connection: Offline";

                    if (_configLoaded)
                    {
                        statusBar.Items[3].ImageKey = "StatusDisposed";
                        statusBar.Items[3].Text = @"Configuration Loaded... Ready!";
                    }
                }
            }
            else
            {
                statusBar.Items[0].ImageKey = "Disconnected";
                statusBar.Items[0].Text = @"Connection: Offline";

                statusBar.Items[3].ImageKey = "component_disabled";
                statusBar.Items[3].Text = @"No Configuration Loaded...";
            }
        }

        /// <summary>
        /// Returns the first parameter with an exactly matching name, or null if there is none.
        /// </summary>
        private ComponentParameter GetComponentParameter(ComponentInfo component, string parameterName)
        {
            foreach (ComponentParameter p in component.Parameters)
            {
                if (p.Name == parameterName)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Returns the first component with the given id, or null when no config is loaded or no
        /// component matches. Before the controls are loaded, every component has id 0.
        /// </summary>
        private ComponentInfo GetComponentInfo(int instanceId)
        {
            if (_config == null)
                return null;

            foreach (ComponentInfo c in _config.Components)
            {
                if (c.InstanceId == instanceId)
                    return c;
            }

            return null;
        }

        /// <summary>
        /// Finds the panel control whose Tag converts to the id. Every child is cast to
        /// BaseComponentControl along the way.
        /// </summary>
        private BaseComponentControl GetComponentControl(int instanceId)
        {
            foreach (BaseComponentControl c in pnlComponentLayout.Controls)
            {
                if (c.Tag != null && Convert.ToInt16(c.Tag) == instanceId)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Searches the engine's registered instances and returns null if none matches. This
        /// requires _cmd to be non-null.
        /// </summary>
        private ComponentInstance GetComponentInstance(int instanceId)
        {
            foreach (ComponentInstance i in _cmd.ComponentInstances)
            {
                if (i.InstanceId == instanceId)
                    return i;
            }
            return null;
        }

        /// <summary>
        /// Each stream activity row carries its StreamProcess as its Tag, and rows are matched on
        /// that process's ProccessId.
        /// </summary>
        private GLItem GetProcessItem(int processId)
        {
            foreach (GLItem i in lvStreamActivity.Items)
            {
                if (((StreamProcess)i.Tag).ProccessId == processId)
                {
                    return i;
                }
            }

            return null;
        }

        /// <summary>
        /// Logs with "Console" as the source.
        /// </summary>
        private void LogStatus(MessageStatusType statusType, string message)
        {
            LogStatus(statusType, message, "Console");
        }

        private void LogStatus(MessageStatusType statusType, string message, string source)
        {
            var li = new ListViewItem();
            // The image key is the enum member's name, so the image list needs a key for each
            // MessageStatusType name.
            li.ImageKey = Enum.GetName(typeof(MessageStatusType), statusType);
            li.Text = Enum.GetName(typeof(MessageStatusType), statusType);
            li.SubItems.Add(source);
            // Timestamps use a 12-hour clock with AM or PM.
            li.SubItems.Add(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt"));
            li.SubItems.Add(message);

            // The row color toggles between the two status colors, so consecutive rows alternate.
            _lvStatusCurrentColor = _lvStatusCurrentColor == _lvStatusColor1 ? _lvStatusColor2 : _lvStatusColor1;

            li.BackColor = _lvStatusCurrentColor;

            lvLogging.Items.Add(li);
            li.EnsureVisible();
        }

        /// <summary>
        /// Adds a row for a controller response with its type, status, source, destination, time
        /// and content. The response itself is kept in the row's Tag, and row colors alternate the
        /// same way as the status log.
        /// </summary>
        private void LogMessage(ControllerResponse response)
        {
            var li = new ListViewItem();
            li.ImageKey = "Import";
            li.Text = Enum.GetName(typeof(ControllerResponseType), response.ResponseType);
            li.SubItems.Add(Enum.GetName(typeof(MessageStatusType), response.StatusType));
            li.SubItems.Add(_cmd.GetResponseSource(response));
            li.SubItems.Add(_cmd.GetResponseDestination(response.ResponseType, response.SourceId));
            li.SubItems.Add(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt"));
            li.SubItems.Add(response.MessageContent);
            li.Tag = response;

            _lvMessagesCurrentColor = _lvMessagesCurrentColor == _lvMessagesColor1 ? _lvMessagesColor2 : _lvMessagesColor1;

            li.BackColor = _lvMessagesCurrentColor;

            lvMessages.Items.Add(li);
            li.EnsureVisible();
        }
    }
}
