/*
 * Connects the main console form to the command engine and the component controls it hosts.
 * Initialize, start and stop walk the configured components in order and record each one's state,
 * while the parameter handlers keep the project tree in step and push changes back to the engine.
 * Engine events return controller responses, sent messages, status reports and stream activity.
 * These handlers route each response to the component named by its source ID, update the stream
 * activity list through Invoke, and add entries to the message and status logs. The fields
 * `_config` and `_cmd` are read by almost every method here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using PelvaTro.CommandLibrary;
using Messaging = PelvaTro.CommandLibrary.Messaging;
using GlacialComponents.Controls;
using WinFormsDragMove;

namespace NetduinoConsole
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Matches `AddStreamProcessItem` so `Engine_OnStreamProcessAdded` can pass it to
        /// `lvStreamActivity.Invoke`.
        /// </summary>
        delegate void AddStreamProcess(GLItem item);
        /// <summary>
        /// Matches `UpdateStreamProcessItem`, which every stream response handler passes to
        /// `lvStreamActivity.Invoke`.
        /// </summary>
        delegate void UpdateStreamProcess(GLItem item);

        /// <summary>
        /// Turns drag-moving on or off for every configured component, enabled or not, and shows a
        /// hand cursor while moving is allowed.
        /// </summary>
        private void EnableMoveComponents(Boolean enable)
        {
            // Each listed instance must be both a `BaseComponentControl` and a `Control`, or the
            // casts below throw `InvalidCastException`.
            foreach (ComponentInfo info in _config.Components)
            {
                ((BaseComponentControl)this.GetComponentInstance(info.InstanceId).ObjectInstance).EnableDragMove(enable);
                // The instance is looked up again for each cast, so all three calls reach the same
                // object only if the lookup is stable.
                if (enable == true)
                { ((Control)this.GetComponentInstance(info.InstanceId).ObjectInstance).Cursor = Cursors.Hand; }
                else
                { ((Control)this.GetComponentInstance(info.InstanceId).ObjectInstance).Cursor = Cursors.Default; }
            }
        }

        /// <summary>
        /// Calls `Initialize` on each enabled component in configuration order and marks it
        /// Initialized. It never returns false; a failure throws instead.
        /// </summary>
        private Boolean InitializeComponents()
        {
            foreach (ComponentInfo info in _config.Components)
            {
                // Disabled components are skipped and keep their previous `ComponentControlState`.
                if (info.Enabled == true)
                {
                    // The live object comes from the engine's `ComponentInstances`, matched by the
                    // configuration's `InstanceId`.
                    Object instance = CommandSupport.GetComponentObjectInstance(info.InstanceId, _cmd.ComponentInstances);
                    IComponentControl icc = (IComponentControl)instance;

                    // Throwing here ends the loop. Components earlier in the list stay Initialized
                    // and later ones are left untouched.
                    if(icc.Initialize() == false)
	                {
		                throw new Exception("Component Control unnable to initialize");
	                }

                    ((Control)instance).Enabled = true;
                    // The state is set only after `Initialize` returned true.
                    info.ComponentControlState = OpertaionState.Initialized;
                }
            }

            // Reached only when every enabled component initialized.
            return true;
        }

        /// <summary>
        /// Same walk as `InitializeComponents`, but it calls `Start` and marks each enabled
        /// component Running. The first failure throws and leaves later components unstarted.
        /// </summary>
        private Boolean StartComponents()
        {
            foreach (ComponentInfo info in _config.Components)
            {
                if (info.Enabled == true)
                {
                    Object instance = CommandSupport.GetComponentObjectInstance(info.InstanceId, _cmd.ComponentInstances);
                    IComponentControl icc = (IComponentControl)instance;

                    // A false result from `Start` throws, so the components already marked Running
                    // stay as they are.
                    if (icc.Start() == false)
                    {
                        throw new Exception("Component Control unnable to start");
                    }

                    ((Control)instance).Enabled = true;
                    info.ComponentControlState = OpertaionState.Running;
                }
            }

            // Reached only when every enabled component started.
            return true;
        }

        /// <summary>
        /// Same walk again with `Stop`, marking each enabled component Stopped. The first failure
        /// throws and leaves later components in their prior state.
        /// </summary>
        private Boolean StopComponents()
        {
            foreach (ComponentInfo info in _config.Components)
            {
                if (info.Enabled == true)
                {
                    Object instance = CommandSupport.GetComponentObjectInstance(info.InstanceId, _cmd.ComponentInstances);
                    IComponentControl icc = (IComponentControl)instance;

                    if (icc.Stop() == false)
                    {
                        throw new Exception("Component Control unnable to stop");
                    }

                    ((Control)instance).Enabled = true;
                    // This runs only after `Stop` returned true for this component.
                    info.ComponentControlState = OpertaionState.Stopped;
                }
            }

            // Reached only when every enabled component stopped.
            return true;
        }

        /// <summary>
        /// Forwards a parameter change made in a component to the engine as a set message, then
        /// refreshes the components.
        /// </summary>
        void Parameters_OnParameterCollectionChanged(object sender, ParameterChangedEventArgs args)
        {
            // Changes raised by the form itself are ignored, so this handler does not resend them
            // or refresh.
            if (sender != this)
            {
                foreach (ComponentInfo info in _config.Components)
                {
                    Object instance = CommandSupport.GetComponentObjectInstance(info.InstanceId, _cmd.ComponentInstances);

                    // The change is sent only when the sender matches a configured component and
                    // the engine is not Stopped. Otherwise nothing is sent, but the refresh below
                    // still runs.
                    if (instance == sender && _cmd.EngineState != OpertaionState.Stopped)
                    {
                        _cmd.SendSetMessage(instance, args.Parameter.Name, args.Parameter.Value);
                        // Only the first matching component gets the message.
                        break;
                    }
                }

                // Runs whether or not a message was sent.
                RefreshComponents();
            }
        }

        /// <summary>
        /// Adds a tree node for a new parameter under each top-level project node whose
        /// `ComponentInfo` has the parameter's `ParentComponentId`.
        /// </summary>
        void Parameters_OnParameterItemAdded(object sender, ParameterChangedEventArgs args)
        {
            // Only children of the first root node are searched; deeper levels are not.
            foreach (TreeNode node in tvProject.Nodes[0].Nodes)
            {
                if (node.Tag is ComponentInfo && ((ComponentInfo)node.Tag).InstanceId == args.Parameter.ParentComponentId)
                {
                    // The node is tagged with the parameter so `Parameters_OnParameterItemRemoved`
                    // can find it again.
                    TreeNode pnode = new TreeNode();
                    pnode.Tag = args.Parameter;
                    // The node is added before `pnode.Parent` is used below, because `Parent`
                    // stays null until the node is in a collection.
                    node.Nodes.Add(pnode);
                    pnode.ImageKey = "Parameter";
                    pnode.SelectedImageKey = "Parameter";
                    // The label shows a snapshot, for example "Speed - 10". It is not updated here
                    // when the value changes later.
                    pnode.Text = args.Parameter.Name + " - " + args.Parameter.Value.ToString();
                    pnode.Parent.Expand();
                    pnode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Removes the tree node tagged with the given parameter from under its owning component
        /// node.
        /// </summary>
        void Parameters_OnParameterItemRemoved(object sender, ParameterChangedEventArgs args)
        {
            foreach (TreeNode node in tvProject.Nodes[0].Nodes)
            {
                if (node.Tag is ComponentInfo && ((ComponentInfo)node.Tag).InstanceId == args.Parameter.ParentComponentId)
                {
                    foreach (TreeNode pnode in node.Nodes)
                    {
                        // Tags are compared with `==` against the parameter object carried in the
                        // event.
                        if (pnode.Tag is ComponentParameter && (ComponentParameter)pnode.Tag == args.Parameter)
                        {
                            node.Nodes.Remove(pnode);
                            // Stops after the first match, so a duplicate node for the same
                            // parameter stays in place.
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Dispatches a controller response by its `ResponseType`, then logs it. Component
        /// responses are routed by `SourceId`, and stream responses update `lvStreamActivity`.
        /// </summary>
        void Engine_OnControllerResponseReceived(Messaging.ControllerResponse response)
        {
            // For a value change, the content is split into name and value. The component's
            // parameter is updated, and the component is then told of the change.
            if (response.ResponseType == Messaging.ControllerResponseType.ValueChangedResponse)
            {
                IComponentControl icc=null;
                ComponentInstance instance = null;
                try
                {
                    instance = this.GetComponentInstance(response.SourceId);
                    // A missing instance becomes an exception, so the catch below logs it as
                    // Critical instead of letting it escape the handler.
                    if (instance == null) throw new Exception("Component instance " + response.SourceId.ToString() + " was not found loaded in the ComponentInstance collection.");

                    String name = "";
                    String value = "";
                    // Content "Speed" + delimiter + "42" gives name "Speed" and value "42".
                    // Content without a delimiter gives the whole text as the name and an empty
                    // value. Parts after the second are ignored.
                    String[] parts = response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER);
                    if (parts.Length > 0) name = parts[0];
                    if (parts.Length > 1) value = parts[1];

                    icc = ((IComponentControl)instance.ObjectInstance);
                    ComponentInfo info = this.GetComponentInfo(instance.InstanceId);
                    // `UpdateValue` is given the response's source ID along with the new value.
                    info.Parameters[name].UpdateValue(response.SourceId, value);
                    // The plugin library is passed as the sender, so
                    // `Parameters_OnParameterCollectionChanged` does not filter this event out as
                    // coming from the form.
                    icc.ParameterChanged(info.ControllerPluginLibrary, new ParameterChangedEventArgs(info.Parameters[name], null));
                }
                catch (Exception ex)
                {
                    // Any failure is logged as a Critical message from the engine. The message
                    // names the component's class when the instance was found, and otherwise the
                    // raw source ID.
                    Messaging.ControllerResponse errResponse = new Messaging.ControllerResponse();
                    errResponse.SourceId = CommandEngine.ENGINE_IDENTIFIER;
                    errResponse.MessageContent = "Failed to send Parameter Change notification to component " + (instance != null ? instance.ObjectClassType.ToString() : response.SourceId.ToString()) + ". " + ex.Message;
                    errResponse.StatusType = MessageStatusType.Critical;
                    LogMessage(errResponse);
                }
            }
            else if (response.ResponseType == Messaging.ControllerResponseType.ExecuteResponse)
            {
                IComponentControl icc = null;
                ComponentInstance instance = null;
                try
                {
                    instance = this.GetComponentInstance(response.SourceId);
                    if (instance == null) throw new Exception("Component instance " + response.SourceId.ToString() + " was not found loaded in the ComponentInstance collection.");

                    String name = "";
                    String value = "";
                    String[] parts = response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER);
                    if (parts.Length > 0) name = parts[0];
                    if (parts.Length > 1) value = parts[1];

                    icc = ((IComponentControl)instance.ObjectInstance);
                    icc.ExecuteResponse(name, value, response.StatusType==MessageStatusType.Fail);
                }
                catch (Exception ex)
                {
                    Messaging.ControllerResponse errResponse = new Messaging.ControllerResponse();
                    errResponse.SourceId = CommandEngine.ENGINE_IDENTIFIER;
                    errResponse.MessageContent = "Failed to send Execute response notification to component " + (instance != null ? instance.ObjectClassType.ToString() : response.SourceId.ToString()) + ". " + ex.Message;
                    errResponse.StatusType = MessageStatusType.Critical;
                    LogMessage(errResponse);
                }
            }
            else if (response.ResponseType == Messaging.ControllerResponseType.QueryResponse)
            {
                IComponentControl icc = null;
                ComponentInstance instance = null;
                try
                {
                    instance = this.GetComponentInstance(response.SourceId);
                    if (instance == null) throw new Exception("Component instance " + response.SourceId.ToString() + " was not found loaded in the ComponentInstance collection.");

                    String name = "";
                    String value = "";
                    String[] parts = response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER);
                    if (parts.Length > 0) name = parts[0];
                    if (parts.Length > 1) value = parts[1];

                    icc = ((IComponentControl)instance.ObjectInstance);
                    icc.ExecuteResponse(name, value, response.StatusType == MessageStatusType.Fail);
                }
                catch (Exception ex)
                {
                    Messaging.ControllerResponse errResponse = new Messaging.ControllerResponse();
                    errResponse.SourceId = CommandEngine.ENGINE_IDENTIFIER;
                    errResponse.MessageContent = "Failed to send Execute response notification to component " + (instance != null ? instance.ObjectClassType.ToString() : response.SourceId.ToString()) + ". " + ex.Message;
                    errResponse.StatusType = MessageStatusType.Critical;
                    LogMessage(errResponse);
                }

            }
            else if (response.ResponseType == Messaging.ControllerResponseType.PingResponse)
            {
                // Adds the round trip to the logged text, measured from `_lastPingTime`. A ping
                // sent 120 ms earlier appends ", 120ms".
                response.MessageContent += ", " + ((int)DateTime.Now.Subtract(_lastPingTime).TotalMilliseconds).ToString() + "ms";
                // Clears `_pinging` so another ping can be issued.
                _pinging = false;
            }
            else if (response.ResponseType == Messaging.ControllerResponseType.BeginStreamReponse)
            {
                try
                {
                    // For all stream responses, the first delimited field of the content is the
                    // stream ID. Non-numeric text makes `Convert.ToInt32` throw, and the catch
                    // only writes it to the debug output.
                    Int32 id = Convert.ToInt32(response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER)[0]);
                    GLItem item = GetProcessItem(id);
                    if (item != null)
                    {
                        item.SubItems[2].Text = " Sending...";
                        // `Invoke` runs the update on the thread that owns `lvStreamActivity` and
                        // waits for it to finish.
                        this.lvStreamActivity.Invoke(new UpdateStreamProcess(UpdateStreamProcessItem), new object[] { item });
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }
            else if (response.ResponseType == Messaging.ControllerResponseType.ReceiveStreamResponse)
            {
                try
                {
                    Int32 id = Convert.ToInt32(response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER)[0]);
                    GLItem item = GetProcessItem(id);
                    if (item != null)
                    {
                        // The engine's current stream supplies the byte position. When there is
                        // none, the handler returns at once and nothing is logged.
                        StreamProcess s = _cmd.CurrentStream;
                        if (s == null) return;

                        System.Windows.Forms.ProgressBar p = ((System.Windows.Forms.ProgressBar)item.SubItems[1].Control);
                        // The bar's maximum is the stream length set in
                        // `Engine_OnStreamProcessAdded`. With length 1000 and byte index 250, the
                        // bar shows a quarter. A value outside Minimum..Maximum throws and is only
                        // written to debug output.
                        p.Value = s.CurrentByteIndex;

                        this.lvStreamActivity.Invoke(new UpdateStreamProcess(UpdateStreamProcessItem), new object[] { item });
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }

                // Leaves before the logging below, so each received chunk updates the progress bar
                // without adding a log entry.
                return;
            }
            else if (response.ResponseType == Messaging.ControllerResponseType.EndStreamResponse)
            {
                try
                {
                    Int32 id = Convert.ToInt32(response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER)[0]);
                    GLItem item = GetProcessItem(id);
                    if (item != null)
                    {
                        System.Windows.Forms.ProgressBar p = ((System.Windows.Forms.ProgressBar)item.SubItems[1].Control);
                        // Fills the bar completely, whatever byte position was last reported.
                        p.Value = p.Maximum;
                        item.SubItems[2].Text = " Sent Successfully";
                        this.lvStreamActivity.Invoke(new UpdateStreamProcess(UpdateStreamProcessItem), new object[] { item });
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }
            else if (response.ResponseType == Messaging.ControllerResponseType.CancelStreamResponse)
            {
                try
                {
                    Int32 id = Convert.ToInt32(response.MessageContent.Split(CommandEngine.CONTENT_DELIMITER)[0]);
                    GLItem item = GetProcessItem(id);
                    if (item != null)
                    {
                        item.SubItems[2].Text = " Cancelled";
                        this.lvStreamActivity.Invoke(new UpdateStreamProcess(UpdateStreamProcessItem), new object[] { item });
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }

            // Every response type except `ReceiveStreamResponse` reaches the log, including
            // unmatched types and ones whose handling failed.
            this.LogMessage(response);
            // Lets the form process pending window messages before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on the list's UI thread through `Invoke`. It appends the row and repaints.
        /// </summary>
        private void AddStreamProcessItem(GLItem item)
        {
            this.lvStreamActivity.Items.Add(item);
            this.lvStreamActivity.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Replaces every row whose `Tag` is the same stream object as the updated item. No `break`
        /// is used, so duplicate rows are all replaced.
        /// </summary>
        private void UpdateStreamProcessItem(GLItem item)
        {
            for (Int32 i = 0; i < this.lvStreamActivity.Items.Count; ++i)
            {
                if (this.lvStreamActivity.Items[i].Tag == item.Tag)
                {
                    this.lvStreamActivity.Items[i] = item;
                    this.lvStreamActivity.Refresh();

                    // If the property grid is showing this stream, it is refreshed too so the grid
                    // shows current values.
                    if (this.pgComponent.SelectedObject == item.Tag)
                    {
                        this.pgComponent.Refresh();
                    }

                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Records each outgoing command in `lvMessages` as a "Request" row. The row holds the type
        /// name, sending assembly, destination, local timestamp and content.
        /// </summary>
        void Engine_OnCommandMessageSent(object sender, CommandMessage message)
        {
            // ContinueStreamCommand messages are kept out of the log; stream activity appears in
            // lvStreamActivity instead.
            if (message.MessageType != CommandMessageType.ContinueStreamCommand)
            {
                ListViewItem li = new ListViewItem();
                li.ImageKey = "Export";
                li.Text = Enum.GetName(typeof(CommandMessageType), message.MessageType);
                li.SubItems.Add("Request");
                // The source is the sender's assembly name. The engine's own assembly is shown as
                // "Command Engine".
                String source = sender.GetType().Assembly.GetName().Name;
                if (source == "CommandLibrary") source = "Command Engine";
                li.SubItems.Add(source);
                li.SubItems.Add(this._cmd.GetMessageDestination(message));
                // Uses a 12-hour clock with AM/PM, for example "03/07/2024 02:05:09 PM".
                li.SubItems.Add(DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt"));
                li.SubItems.Add(message.MessageContent);

                // Flips between the two colors on each logged row so adjacent rows differ.
                this._lvMessagesCurrentColor = (this._lvMessagesCurrentColor == _lvMessagesColor1) ? _lvMessagesColor2 : _lvMessagesColor1;
                li.BackColor = this._lvMessagesCurrentColor;

                lvMessages.Items.Add(li);
                li.EnsureVisible();
            }
        }

        /// <summary>
        /// Builds a readable source name for a status report, then writes it to the status log.
        /// </summary>
        void Engine_OnStatusReceived(MessageStatusType status, String message, Object source)
        {
            String src = "Unknown";

            // A component is named "Assemblyname (Alias)". Its instance ID is found by matching
            // the object reference, and its configuration entry is then found by that ID.
            if (source is IComponentControl)
            {
                Int32 instanceId = 0;
                foreach (ComponentInstance instance in this._cmd.ComponentInstances)
                {
                    if (instance.ObjectInstance == source)
                    {
                        instanceId = instance.InstanceId;
                        break;
                    }
                }

                // An ID of 0 means no match was found, so a component whose `InstanceId` is 0
                // would also stay "Unknown".
                if (instanceId != 0)
                {
                    foreach (ComponentInfo info in this._config.Components)
                    {
                        if (info.InstanceId == instanceId)
                        {
                            src = info.Assemblyname + " (" + info.Alias + ")";
                            break;
                        }
                    }
                }
            }
            else
            {
                // Only an exact `CommandEngine` type gets the friendly name; subclasses fall
                // through to their assembly name. A null source throws `NullReferenceException`
                // here.
                if (source.GetType() == typeof(CommandEngine))
                {
                    src = "Command Engine";
                }
                else
                {
                    src = source.GetType().Assembly.GetName().Name;
                }
            }

            LogStatus(status, message, src);
        }

        /// <summary>
        /// Stores the engine state before refreshing the console, so `RefreshConsole` sees the new
        /// state.
        /// </summary>
        void Engine_OnStateChanged(OpertaionState state)
        {
            this._state = state;
            this.RefreshConsole();
        }

        /// <summary>
        /// Records whether plugin initialization succeeded and reports the result.
        /// </summary>
        void Engine_OnInitializeResponse(Boolean success)
        {
            this._initialized = success;

            if (!_initialized)
            {
                LogStatus(MessageStatusType.Warning, "One or more Controller Plugins did not initialize. Check Message Logs for details.");
                RefreshConsole();
            }
            else
            {
                LogStatus(MessageStatusType.Information, "Controller Plugins have been initialized.");
                RefreshConsole();

                // With the AutoStart setting on, a successful initialization starts the controller
                // straight away, using the Start button's handler with null event args.
                if (NetduinoConsole.Properties.Settings.Default.AutoStart == true) btnStart_Click(this, null);
            }
        }

        /// <summary>
        /// Reports the start result. `RefreshConsole` runs on success and on failure.
        /// </summary>
        void Engine_OnStartResponse(Boolean success)
        {
            if (!success)
            {
                LogStatus(MessageStatusType.Warning, "One or more Controller Plugins did not start. Check Message Logs for details.");
            }
            else
            {
                LogStatus(MessageStatusType.Information, "Controller has been started.");
            }

            RefreshConsole();
        }

        /// <summary>
        /// Reports the stop result. `_initialized` is cleared only on a successful stop.
        /// </summary>
        void Engine_OnStopResponse(Boolean success)
        {
            if (!success)
            {
                LogStatus(MessageStatusType.Warning, "One or more Controller Plugins did not stop. Check Message Logs for details.");
            }
            else
            {
                // A stopped plugin has let go of its pins, so it is initialized again before Start.
                _initialized = false;
                LogStatus(MessageStatusType.Information, "Controller has been stopped.");
            }

            RefreshConsole();
        }

        /// <summary>
        /// Creates a row for a newly queued stream, holding the stream name, a progress bar and a
        /// status column that starts at " Queued".
        /// </summary>
        void Engine_OnStreamProcessAdded(StreamProcess stream)
        {
            GLItem item = new GLItem();
            item.Text = stream.Name;
            GLSubItem stat = new GLSubItem();
            // The bar runs from 0 to the stream length, so later byte positions from the engine
            // fit its range directly.
            System.Windows.Forms.ProgressBar pb = new System.Windows.Forms.ProgressBar();
            pb.Minimum = 0;
            pb.Maximum = stream.Length;
            pb.Value = 0;
            stat.Control = pb;
            // Image index 38 of the list's image set is shown beside the stream name.
            item.SubItems[0].ImageIndex = 38;
            // Sub-item order matters: index 1 holds the progress bar and index 2 the status text,
            // which the stream response handlers address by index.
            item.SubItems.Add(stat);

            stat = new GLSubItem();
            stat.Text = " Queued";
            item.SubItems.Add(stat);           

            // The stream object is the row key that `UpdateStreamProcessItem` matches on.
            item.Tag = stream;
            this.lvStreamActivity.Invoke(new AddStreamProcess(AddStreamProcessItem), new object[] { item });
        }

        /// <summary>
        /// Shows the About dialog modally, owned by this form.
        /// </summary>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog(this);
        }

        #region Methods
        /// <summary>
        /// The `components` container is disposed only on an explicit dispose, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
