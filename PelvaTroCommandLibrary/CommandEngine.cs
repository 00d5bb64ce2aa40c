namespace PelvaTro.CommandLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using PelvaTro.CommandLibrary.Messaging;

    /// <summary>
    /// Drives the controller engine on the board for a project: connects through the project's
    /// messaging, loads, initializes, starts and stops the components' controller plugins, sends
    /// their settings and streams files to the board's SD card. Its events are posted, in order,
    /// to the thread that created it (the console's window thread), whatever thread the board's
    /// answer arrives on.
    /// </summary>
    public class CommandEngine : IDisposable
    {
        /// <summary>
        /// The id of the controller engine itself in commands and responses
        /// </summary>
        public const int ENGINE_IDENTIFIER = 0;
        /// <summary>
        /// Separates the fields of a command's or response's content
        /// </summary>
        public const char CONTENT_DELIMITER = '|';

        private const string SD_ROOT = "\\SD\\";

        public delegate void ControllerResponseReceivedEventHandler(ControllerResponse response);
        public delegate void CommandMessageSentEventHandler(object sender, CommandMessage message);
        public delegate void StatusReceivedEventHandler(MessageStatusType status, string message, object source);
        public delegate void StateChangedEventHandler(OpertaionState state);
        public delegate void ControllerResultEventHandler(bool success);
        public delegate void StreamProcessAddedEventHandler(StreamProcess stream);

        /// <summary>Raised for every response from the board.</summary>
        public event ControllerResponseReceivedEventHandler OnControllerResponseReceived;
        /// <summary>Raised for every command sent, with the sender that asked for it.</summary>
        public event CommandMessageSentEventHandler OnCommandMessageSent;
        /// <summary>Raised for errors of the messaging and of the engine's own work.</summary>
        public event StatusReceivedEventHandler OnStatusReceived;
        /// <summary>Raised when the engine's state changes.</summary>
        public event StateChangedEventHandler OnStateChanged;
        /// <summary>Raised with the controller engine's answer to initialize.</summary>
        public event ControllerResultEventHandler OnInitializeResponse;
        /// <summary>Raised with the controller engine's answer to start.</summary>
        public event ControllerResultEventHandler OnStartResponse;
        /// <summary>Raised with the controller engine's answer to stop.</summary>
        public event ControllerResultEventHandler OnStopResponse;
        /// <summary>Raised when a stream is queued.</summary>
        public event StreamProcessAddedEventHandler OnStreamProcessAdded;

        private readonly ProjectConfig _config;
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly List<ComponentInstance> _componentInstances = new List<ComponentInstance>();
        private readonly Queue<StreamProcess> _streams = new Queue<StreamProcess>();
        private readonly AutoResetEvent _loadAnswered = new AutoResetEvent(false);
        private IMessaging _messenger;
        private OpertaionState _state = OpertaionState.Stopped;
        private StreamProcess _currentStream;
        private bool _isConnected;
        private int _loadingId = -1;
        private bool _loadSucceeded;

        /// <summary>
        /// Creates the engine for a project
        /// </summary>
        /// <param name="config">The project</param>
        public CommandEngine(ref ProjectConfig config)
        {
            _config = config;
            RequestTimeout = 5;
            StreamMaxPacketSize = 256;
        }

        #region Properties
        /// <summary>
        /// Gets the component controls loaded for the project, by instance id
        /// </summary>
        public List<ComponentInstance> ComponentInstances
        {
            get { return _componentInstances; }
        }

        /// <summary>
        /// Gets the state of the controller engine as its answers tell it
        /// </summary>
        public OpertaionState EngineState
        {
            get { return _state; }
        }

        /// <summary>
        /// Gets whether the connection to the board is open
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// Gets whether a stream is being sent or waits to be sent
        /// </summary>
        public bool IsStreaming
        {
            get { lock (_streams) return _currentStream != null || _streams.Count > 0; }
        }

        /// <summary>
        /// Gets the stream being sent, null when none is
        /// </summary>
        public StreamProcess CurrentStream
        {
            get { return _currentStream; }
        }

        /// <summary>
        /// Gets or sets how many seconds a request waits for its answer
        /// </summary>
        public int RequestTimeout { get; set; }

        /// <summary>
        /// Gets or sets the largest number of bytes sent in one stream packet
        /// </summary>
        public int StreamMaxPacketSize { get; set; }
        #endregion

        #region Connection
        /// <summary>
        /// Opens the project's connection to the board
        /// </summary>
        public void Connect()
        {
            _messenger = MessagingFactory.CreateInstance(_config.ConnectionType, _config.ConsoleConnectionString);
            _messenger.Connected += delegate { _isConnected = true; };
            _messenger.Disconnected += delegate { _isConnected = false; };
            _messenger.MessageReceived += Messenger_MessageReceived;
            _messenger.ErrorOccurred += delegate(string error) { ReportStatus(MessageStatusType.Critical, error); };
            _messenger.Connect();
        }

        /// <summary>
        /// Tells the board that the console disconnects, then closes the connection
        /// </summary>
        public void Disconnect()
        {
            try
            {
                SendMessage(this, CommandMessageType.DisconnectCommand, ENGINE_IDENTIFIER, "");
                _messenger.Disconnect();
            }
            catch (Exception ex)
            {
                ReportStatus(MessageStatusType.Critical, "Disconnect failed. " + ex.Message);
            }
        }

        /// <summary>
        /// Disconnects when connected and frees the connection
        /// </summary>
        public void Dispose()
        {
            if (_isConnected)
                Disconnect();
            if (_messenger != null)
                _messenger.Dispose();
            _messenger = null;
        }
        #endregion

        #region Controller commands
        /// <summary>
        /// Loads each enabled component's controller plugin, sets its parameters, then
        /// initializes the controller engine
        /// </summary>
        public void InitializeControllerPlugins()
        {
            foreach (ComponentInfo component in _config.Components)
            {
                if (!component.Enabled)
                    continue;

                _loadingId = component.InstanceId;
                _loadSucceeded = false;
                _loadAnswered.Reset();
                SendMessage(this, CommandMessageType.LoadCommand, component.InstanceId, component.InstanceId.ToString() + CONTENT_DELIMITER + Path.GetFileName(component.ControllerPluginLibrary));
                bool answered = _loadAnswered.WaitOne(RequestTimeout * 1000);
                _loadingId = -1;
                if (!_loadSucceeded)
                {
                    ReportStatus(MessageStatusType.Warning, "Controller plugin " + component.ControllerPluginLibrary + " of " + component.Alias + (answered ? " was not loaded." : " did not answer the load request."));
                    Raise(() => { if (OnInitializeResponse != null) OnInitializeResponse(false); });
                    return;
                }

                foreach (ComponentParameter parameter in component.Parameters)
                    SendMessage(this, CommandMessageType.SetCommand, component.InstanceId, parameter.Name + CONTENT_DELIMITER + Convert.ToString(parameter.Value));
            }

            SendMessage(this, CommandMessageType.InitializeCommand, ENGINE_IDENTIFIER, "");
        }

        /// <summary>
        /// Starts the controller engine
        /// </summary>
        public void StartEngine()
        {
            SetState(OpertaionState.Starting);
            SendMessage(this, CommandMessageType.StartCommand, ENGINE_IDENTIFIER, "");
        }

        /// <summary>
        /// Stops the controller engine
        /// </summary>
        public void StopEngine()
        {
            SendMessage(this, CommandMessageType.StopCommand, ENGINE_IDENTIFIER, "");
        }

        /// <summary>
        /// Pings the controller engine
        /// </summary>
        public void SendPingMessage()
        {
            SendMessage(this, CommandMessageType.PingCommand, ENGINE_IDENTIFIER, "");
        }

        /// <summary>
        /// Sets a value of the sending component's controller plugin, or of the controller engine
        /// for any other sender
        /// </summary>
        public void SendSetMessage(object sender, string name, object value)
        {
            int destinationId = ENGINE_IDENTIFIER;
            foreach (ComponentInstance instance in _componentInstances)
            {
                if (instance.ObjectInstance == sender)
                    destinationId = instance.InstanceId;
            }
            SendMessage(sender, CommandMessageType.SetCommand, destinationId, name + CONTENT_DELIMITER + Convert.ToString(value));
        }
        #endregion

        #region Streams
        /// <summary>
        /// Streams bytes to a component's controller plugin, into the project's folder on the SD card
        /// </summary>
        public void SendStream(string name, int destinationId, byte[] stream)
        {
            QueueStream(new StreamProcess(name, stream, destinationId, StreamMaxPacketSize));
        }

        /// <summary>
        /// Streams a file to a path on the SD card
        /// </summary>
        public void SendFile(string filename, string destination)
        {
            QueueStream(new StreamProcess(Path.GetFileName(filename), File.ReadAllBytes(filename), ENGINE_IDENTIFIER, StreamMaxPacketSize, destination));
        }

        /// <summary>
        /// Streams bytes to a path on the SD card
        /// </summary>
        public void SendFile(byte[] stream, string destination)
        {
            QueueStream(new StreamProcess(Path.GetFileName(destination), stream, ENGINE_IDENTIFIER, StreamMaxPacketSize, destination));
        }

        /// <summary>
        /// Sends a stream again from its start
        /// </summary>
        public void ResendStream(StreamProcess stream)
        {
            lock (_streams)
            {
                stream.State = StreamState.Queued;
                stream.MoveFirst();
                _streams.Enqueue(stream);
            }
            SendNextStream();
        }

        /// <summary>
        /// Stops a stream and reports it cancelled as the board does
        /// </summary>
        public void CancelStream(StreamProcess stream)
        {
            lock (_streams)
            {
                // A queued stream is skipped when its turn comes.
                if (stream == _currentStream)
                    _currentStream = null;
                stream.State = StreamState.Cancelled;
            }

            ControllerResponse response = new ControllerResponse();
            response.ResponseType = ControllerResponseType.CancelStreamResponse;
            response.StatusType = MessageStatusType.Fail;
            response.SourceId = ENGINE_IDENTIFIER;
            response.MessageContent = stream.ProccessId.ToString() + CONTENT_DELIMITER + "Stream cancelled.";
            Raise(() => { if (OnControllerResponseReceived != null) OnControllerResponseReceived(response); });
            SendNextStream();
        }

        private void QueueStream(StreamProcess stream)
        {
            lock (_streams)
                _streams.Enqueue(stream);
            Raise(() => { if (OnStreamProcessAdded != null) OnStreamProcessAdded(stream); });
            SendNextStream();
        }

        private void SendNextStream()
        {
            StreamProcess stream;
            lock (_streams)
            {
                while (_streams.Count > 0 && _streams.Peek().State == StreamState.Cancelled)
                    _streams.Dequeue();
                if (_currentStream != null || _streams.Count == 0)
                    return;
                stream = _currentStream = _streams.Dequeue();
            }

            string path = string.IsNullOrEmpty(stream.DestinationPath) ? SD_ROOT + _config.ProjectName + "\\" + stream.Name : stream.DestinationPath;
            stream.MoveFirst();
            stream.State = StreamState.Begin;
            SendMessage(this, CommandMessageType.BeginStreamCommand, stream.DestinationId, stream.ProccessId.ToString() + CONTENT_DELIMITER + path);
        }

        private void SendPacket(StreamProcess stream)
        {
            if (stream.EndOfStream)
                SendMessage(this, CommandMessageType.EndStreamCommand, stream.DestinationId, stream.ProccessId.ToString() + CONTENT_DELIMITER + stream.Length.ToString());
            else
                SendMessage(this, CommandMessageType.ContinueStreamCommand, stream.DestinationId, stream.ProccessId.ToString() + CONTENT_DELIMITER + Convert.ToBase64String(stream.GetCurrentPacket()));
        }

        private void FinishStream(StreamProcess stream, StreamState state)
        {
            lock (_streams)
            {
                stream.State = state;
                if (_currentStream == stream)
                    _currentStream = null;
            }
            SendNextStream();
        }

        /// <summary>
        /// Moves the current stream on by the board's answer to it, once the console was told of
        /// the answer.
        /// </summary>
        private void ContinueStream(ControllerResponse response)
        {
            StreamProcess stream = _currentStream;
            if (stream == null || response.MessageContent.Split(CONTENT_DELIMITER)[0] != stream.ProccessId.ToString())
                return;

            bool success = response.StatusType == MessageStatusType.Success;
            switch (response.ResponseType)
            {
                case ControllerResponseType.BeginStreamReponse:
                    if (!success)
                    {
                        FinishStream(stream, StreamState.Fail);
                        return;
                    }
                    stream.State = StreamState.Sending;
                    SendPacket(stream);
                    break;
                case ControllerResponseType.ReceiveStreamResponse:
                    // A failed packet is sent again.
                    if (success)
                        stream.MoveNext();
                    SendPacket(stream);
                    break;
                case ControllerResponseType.EndStreamResponse:
                    FinishStream(stream, success ? StreamState.Success : StreamState.Fail);
                    break;
                case ControllerResponseType.CancelStreamResponse:
                    FinishStream(stream, StreamState.Cancelled);
                    break;
            }
        }
        #endregion

        #region Names
        /// <summary>
        /// Gets a readable name of a response's source on the board
        /// </summary>
        public string GetResponseSource(ControllerResponse response)
        {
            return GetName(response.SourceId, "Controller Engine");
        }

        /// <summary>
        /// Gets a readable name of the console part a response is for
        /// </summary>
        public string GetResponseDestination(ControllerResponseType responseType, int sourceId)
        {
            return GetName(sourceId, "Command Engine");
        }

        /// <summary>
        /// Gets a readable name of the part of the board a command is for
        /// </summary>
        public string GetMessageDestination(CommandMessage message)
        {
            return GetName(message.SourceId, "Controller Engine");
        }

        private string GetName(int instanceId, string engineName)
        {
            if (instanceId == ENGINE_IDENTIFIER)
                return engineName;
            ComponentInfo component = GetComponent(instanceId);
            return component != null ? component.Alias : "Component " + instanceId.ToString();
        }

        private ComponentInfo GetComponent(int instanceId)
        {
            foreach (ComponentInfo component in _config.Components)
            {
                if (component.InstanceId == instanceId)
                    return component;
            }
            return null;
        }
        #endregion

        private void SendMessage(object sender, CommandMessageType messageType, int destinationId, string content)
        {
            CommandMessage message = new CommandMessage(messageType, destinationId, content);
            try
            {
                if (_messenger == null || !_isConnected)
                    throw new Exception("Not connected.");
                _messenger.SendMessage(message);
            }
            catch (Exception ex)
            {
                ReportStatus(MessageStatusType.Critical, ex.Message);
                return;
            }
            Raise(() => { if (OnCommandMessageSent != null) OnCommandMessageSent(sender, message); });
        }

        private void Raise(Action raise)
        {
            if (_context != null)
                _context.Post(delegate { raise(); }, null);
            else
                raise();
        }

        private void ReportStatus(MessageStatusType status, string message)
        {
            Raise(() => { if (OnStatusReceived != null) OnStatusReceived(status, message, this); });
        }

        private void SetState(OpertaionState state)
        {
            _state = state;
            Raise(() => { if (OnStateChanged != null) OnStateChanged(state); });
        }

        private void Messenger_MessageReceived(ControllerResponse response)
        {
            bool success = response.StatusType == MessageStatusType.Success;
            ComponentInfo component = GetComponent(response.SourceId);

            switch (response.ResponseType)
            {
                case ControllerResponseType.LoadResponse:
                    if (component != null)
                        component.ControllerPluginState = success || response.StatusType == MessageStatusType.Information ? OpertaionState.Loaded : OpertaionState.Error;
                    if (response.SourceId == _loadingId)
                    {
                        _loadSucceeded = component != null && component.ControllerPluginState == OpertaionState.Loaded;
                        _loadAnswered.Set();
                    }
                    break;
                case ControllerResponseType.InitializeResponse:
                    if (response.SourceId != ENGINE_IDENTIFIER)
                        SetPluginState(component, success, OpertaionState.Initialized);
                    else
                        Answer(OnInitializeResponse, success, OpertaionState.Initialized);
                    break;
                case ControllerResponseType.StartResponse:
                    if (response.SourceId != ENGINE_IDENTIFIER)
                        SetPluginState(component, success, OpertaionState.Running);
                    else
                        Answer(OnStartResponse, success, OpertaionState.Running);
                    break;
                case ControllerResponseType.StopResponse:
                    if (response.SourceId != ENGINE_IDENTIFIER)
                        SetPluginState(component, success, OpertaionState.Stopped);
                    else
                        Answer(OnStopResponse, success, OpertaionState.Stopped);
                    break;
            }

            // The next packet goes out once the console has handled this answer: its handlers
            // call DoEvents, which would otherwise take each next answer inside the last one.
            Raise(() =>
            {
                if (OnControllerResponseReceived != null) OnControllerResponseReceived(response);
                ContinueStream(response);
            });
        }

        private static void SetPluginState(ComponentInfo component, bool success, OpertaionState state)
        {
            if (component != null)
                component.ControllerPluginState = success ? state : OpertaionState.Error;
        }

        private void Answer(ControllerResultEventHandler handler, bool success, OpertaionState state)
        {
            SetState(success ? state : OpertaionState.Error);
            Raise(() => { if (handler != null) handler(success); });
        }
    }
}
