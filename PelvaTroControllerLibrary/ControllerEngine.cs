/*
 * Runs a plugin controller on a .NET Micro Framework board. It reads a name:value config file from
 * the SD card and opens a connection through MessagingFactory. It then handles incoming command
 * messages: loading plugin assemblies from the SD card, driving their Initialize, Start, Stop,
 * SetValue, QueryValue and other methods through reflection, and writing files streamed in as
 * Base64 chunks. Every outcome goes back over the same messenger as a ControllerResponse whose
 * source id is the plugin's instance id, or 0 for the engine. A background thread shows State on a
 * status LED, woken by the _stateChanged flag that the State setter raises. The call order is:
 * construct, then Poll; after that, commands arrive through Messenger_MessageReceived, and a
 * disconnect detaches everything and calls Poll again.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using PelvaTro.ControllerLibrary.Messaging;
using System.Reflection;

namespace PelvaTro.ControllerLibrary
{
    /// <summary>
    /// Holds one messenger, one plugin list and at most one open upload file at a time. Command
    /// handling runs on whatever thread the messenger raises its events on.
    /// </summary>
    public class ControllerEngine
    {
        /// <summary>
        /// Reserved source id for the engine itself. SetValue treats destination 0 as the engine,
        /// so a plugin loaded under id 0 would never receive SetValue calls.
        /// </summary>
        public const int ENGINE_IDENTIFIER = 0;
        /// <summary>
        /// Separates fields in message content in both directions. For example, an incoming load
        /// content of "7|Lamp.dll" splits into id "7" and library "Lamp.dll", and an outgoing value
        /// change reads "name|value".
        /// </summary>
        public const char CONTENT_DELIMMITER = '|';

        /// <summary>
        /// Full type name that Load creates from every plugin assembly, so each plugin assembly
        /// must define a class with exactly this namespace and name.
        /// </summary>
        private const string PLUGIN_ASSEMBLY_TYPE = "PelvaTro.ControllerLibrary.ControllerPlugins.ControllerPlugin";
        /// <summary>
        /// The constructor refuses to load settings unless this file exists.
        /// </summary>
        private const string DEFAULT_CONFIG_PATH = @"\SD\NetduinoConsole.cfg";

        /// <summary>
        /// PluginInfo entries in load order. Both GetPlugin overloads scan this list linearly, and
        /// Poll empties it on every (re)connect.
        /// </summary>
        private ArrayList _plugins;
        /// <summary>
        /// Number of chunk or messenger failures in one upload at which the upload is cancelled and
        /// its file erased.
        /// </summary>
        private int _streamMaxRetries = 5;

        private IMessaging _messenger = null;
        private OutputPort _LedPort;
        private OperationState _state;
        /// <summary>
        /// Runs DisplayOperationState in an endless loop for the life of the process.
        /// </summary>
        private Thread _blinkState = null;
        /// <summary>
        /// Target file of the current upload. It is null when no upload is open, which the Continue
        /// and ErrorOccurred paths check.
        /// </summary>
        private FileStream _fileStream;
        
        private string _projectname;
        private string _connectionString;
        private MessageConnectionType _connectionType;
        private bool _debug;
        /// <summary>
        /// Raised by the State setter and cleared by the LED thread. It is the only signal that
        /// makes the LED pattern change, so state changes must go through State rather than _state.
        /// </summary>
        private bool _stateChanged;
        private bool _isConnected;
        /// <summary>
        /// Failures counted in the current upload. It is reset by BeginStreamCommand and whenever
        /// DisposeStream closes an open stream, but not by a successful chunk.
        /// </summary>
        private int _byteStreamFailCounter;
 
        /// <summary>
        /// Never throws to the caller. A missing or bad config file is caught below and turns State
        /// to Error, which the LED shows as a fast blink.
        /// </summary>
        public ControllerEngine(OutputPort statusLedPort)
        {
            _isConnected = false;
            // This is set before the LED thread exists, so _stateChanged is already true. The
            // thread's first pass skips its inner loop and immediately re-reads the state.
            State = OperationState.Stopped;

            // Created before the try, so Poll, Stop and the lookups still find an (empty) list
            // even if config loading fails.
            _plugins = new ArrayList();
            try
            {
                //Open Port for indictator LED of status
                _LedPort = statusLedPort;
                
                //Start a background thread to monitor controller status
                _blinkState = new Thread(DisplayOperationState);
                // The LED thread starts before the config is read, so a load failure below is
                // visible as the Error blink pattern.
                _blinkState.Start();

                //Load setup Paramters
                if (!File.Exists(DEFAULT_CONFIG_PATH))
                {
                    Debug.Print("Missing Configuration file at: \\SD\\NetduinoConsole.cfg");
                    // Throwing here sends control to the catch below, so this case also ends in
                    // the Error state.
                    throw (new Exception("Missing Configuration file at: \\SD\\NetduinoConsole.cfg"));
                }
                // On success, LoadConfigSettings sets State to Loaded. On any failure it throws,
                // and State becomes Error.
                LoadConfigSettings(DEFAULT_CONFIG_PATH);
                
            }
            catch (Exception ex)
             {
                // The engine object stays usable, but the connection fields keep their defaults,
                // so a later Poll works with whatever values were read before the failure.
                State = OperationState.Error;
                Debug.Print("Controller Engine failed to load. " + ex.Message);
            }
            
        }

        /// <summary>
        /// Reads the whole file and walks it line by line as name:value pairs. For example,
        /// "ConnectionType:Serial" selects serial messaging and "Debug:true" turns on debug output.
        /// Any exception, including the unsupported-type one below, is rethrown with a prefix so
        /// the constructor can report it.
        /// </summary>
        private void LoadConfigSettings(string path)
        {
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    //Load text from config file
                    String config = sr.ReadToEnd();

                    //Load sperated strings by new lines
                    //format are cfg Name:Value pairs.
                    string[] configurations = config.Split('\r', '\n');
                    // Splitting on both '\r' and '\n' turns every CRLF into an extra empty entry,
                    // which the blank-line check skips.
                    foreach (string configItem in configurations)
                    {
                        if (configItem.Trim() == string.Empty) // Blank Line?
                            continue;

                        //[name:value] seperated sting
                        string[] fields = configItem.Split(':');
                        // Only the text between the first and second colon becomes the value. For
                        // example, "ConnectionString:COM1:9600" yields "COM1".
                        string name = "";
                        string value = "";

                        // Split always returns at least one element, so name is always set. A line
                        // without ':' gives an empty value.
                        if (fields.Length > 0)
                            name = fields[0];

                        if (fields.Length > 1)
                            value = fields[1];

                        // Names match case-insensitively but are not trimmed, so " debug:true" is
                        // ignored. Unrecognised names are ignored as well. Values keep their case
                        // and spaces.
                        switch (name.ToLower())
                        {
                            case "projectname":
                                _projectname = value;
                                break;
                            case "connectiontype":
                                // Serial is the only accepted type. Any other value aborts the
                                // whole load and leads to the Error state.
                                if (value.ToLower() == "serial")
                                {
                                    _connectionType = MessageConnectionType.Serial;
                                }
                                else
                                    throw new Exception("Connection type specified is not supported at this time.");
                                break;
                            case "connectionstring":
                                _connectionString = value;
                                break;
                            case "debug":
                                // True only when the value equals "true" ignoring case. Anything
                                // else, including an empty value, gives false.
                                _debug = bool.TrueString.ToLower().Equals(value.ToLower());
                                break;
                        }
                    }
                }
                // Reached only when every line parsed without an exception.
                State = OperationState.Loaded;
            }
            catch (Exception ex)
            {
                throw new Exception("Error loading configuration settings. "  + ex.Message);
            }
        }
        #region Properties
        public OperationState State
        {
            get 
            { return _state; }
            // Raises _stateChanged even when the new value equals the old one, which restarts the
            // LED pattern for the same state.
            set 
            {
                _state = value;
                _stateChanged = true;
            }
        }

        public bool DebugMode
        {
            get { return _debug; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Each call begins a fresh session. It forgets every loaded plugin, builds a new messenger
        /// from the config values, attaches the four event handlers and connects. Failures are only
        /// printed in debug mode, and State is left as it was.
        /// </summary>
        public void Poll()
        {
            _plugins.Clear();
            try
            {
                if (_messenger != null)
                {
                    // Dropping the reference does not detach its handlers. Messenger_Disconnected
                    // detaches them before it calls Poll.
                    _messenger = null;
                }

                _messenger = MessagingFactory.CreateInstance(_connectionType, _connectionString);
                _messenger.Connected += new ConnectionOpenEventHandler(Messenger_Connected);
                _messenger.Disconnected += new ConnectionClosedEventHandler(Messenger_Disconnected);
                _messenger.MessageReceived += new MessageReceivedEventHandler(Messenger_MessageReceived);
                _messenger.ErrorOccurred += new MessageErrorEventHandler(Messenger_ErrorOccurred);

                _messenger.Connect();
                // This is set after Connect returns. If Connect raises Connected before returning,
                // this line replaces the Connected state with Polling.
                State = OperationState.Polling;
                Debug.Print("Engine Polling [" + _connectionString + "]");
            }
            catch (Exception ex)
            {
                if (DebugMode) Debug.Print("Contoller Engine was unable to Poll. " + ex.Message);
            }

        }

        // Initialize plugin libraries
        private void Initialize()
        {

            // Calls each plugin's parameterless Initialize through reflection. Every plugin is
            // tried even after one fails. The engine reaches Initialized only when all of them
            // succeed; otherwise the engine state is left unchanged.
            bool status = true;
            PluginInfo pluginInfo = null;
            foreach(object pluginInfoItem in _plugins)
            {
                try
                {
                    pluginInfo = (PluginInfo)pluginInfoItem;
                    MethodInfo mInfo = pluginInfo.ObjectClassType.GetMethod("Initialize");
                    Object result = mInfo.Invoke(pluginInfo.ObjectInstance, null);

                    // Update Plugin Succces status
                    if (bool.TrueString == result.ToString())
                    {
                        pluginInfo.State = OperationState.Initialized;
                        SendResponse(ControllerResponseType.InitializeResponse, MessageStatusType.Success, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " initialized.");

                    }
                    else
                    {
                        SendResponse(ControllerResponseType.InitializeResponse, MessageStatusType.Fail, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " did not initialize. Check status messages from plugin for details.");
                        status = false;
                    }
                    
                }
                catch(Exception ex)
                {
                    SendResponse(ControllerResponseType.InitializeResponse, MessageStatusType.Critical, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " could not be initialized." + ex.Message);
                    status = false;
                }
            }

            // A plugin that succeeded keeps its own Initialized state even when the engine reports
            // failure.
            if (status)
            {
                SendResponse(ControllerResponseType.InitializeResponse, MessageStatusType.Success, ENGINE_IDENTIFIER, "Controller Engine initialized.");
                State = OperationState.Initialized;
                if (DebugMode) Debug.Print("Engine Initialized.");
            }
            else
            {
                SendResponse(ControllerResponseType.InitializeResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, "Controller Engine failed to initialize because one or more plugins did not initialize.");
            }
        }

        // Start plugin libraries
        public void Start()
        {

            // Works like Initialize, but calls each plugin's Start. Nothing here checks that
            // Initialize ran first. Plugin failures are reported as Fail and the overall failure
            // as Critical.
            bool status = true;
            PluginInfo pluginInfo = null;
            foreach (object pluginInfoItem in _plugins)
            {
                try
                {
                    pluginInfo = (PluginInfo)pluginInfoItem;
                    MethodInfo mInfo = pluginInfo.ObjectClassType.GetMethod("Start");
                    Object result = mInfo.Invoke(pluginInfo.ObjectInstance, null);

                    // Update Plugin Succces status
                    if (bool.TrueString == result.ToString())
                    {
                        pluginInfo.State = OperationState.Running;
                        SendResponse(ControllerResponseType.StartResponse, MessageStatusType.Success, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " started.");

                    }
                    else
                    {
                        SendResponse(ControllerResponseType.StartResponse, MessageStatusType.Fail, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " did not start. Check status messages from plugin for details.");
                        status = false;
                    }

                }
                catch (Exception ex)
                {
                    SendResponse(ControllerResponseType.StartResponse, MessageStatusType.Fail, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " could not be initialized." + ex.Message);
                    status = false;
                }
            }
            if (status)
            {
                SendResponse(ControllerResponseType.StartResponse, MessageStatusType.Success, ENGINE_IDENTIFIER, "Controller Engine started.");
                State = OperationState.Running;
                if (DebugMode) Debug.Print("Engine Started.");
            }
            else
            {
                SendResponse(ControllerResponseType.StartResponse, MessageStatusType.Critical, ENGINE_IDENTIFIER, "Controller Engine failed to start because one or more plugins did not start.");
            }
        }

        //Stop plugin libraries
        public void Stop()
        {

            // When the engine is already Stopped, this does nothing and sends no response at all.
            if (_state != OperationState.Stopped)
            {
                bool status = true;
                PluginInfo pluginInfo = null;
                foreach (object pluginInfoItem in _plugins)
                {
                    try
                    {
                        pluginInfo = (PluginInfo)pluginInfoItem;
                        MethodInfo mInfo = pluginInfo.ObjectClassType.GetMethod("Stop");
                        Object result = mInfo.Invoke(pluginInfo.ObjectInstance, null);

                        // Update Plugin Succces status
                        if (bool.TrueString == result.ToString())
                        {
                            pluginInfo.State = OperationState.Stopped;
                            SendResponse(ControllerResponseType.StopResponse, MessageStatusType.Success, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " stopped.");

                        }
                        else
                        {
                            SendResponse(ControllerResponseType.StopResponse, MessageStatusType.Fail, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " did not stop. Check status messages from plugin for details.");
                            status = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        SendResponse(ControllerResponseType.StopResponse, MessageStatusType.Critical, pluginInfo.InstanceId, "Plugin library " + pluginInfo.InstanceId + ":" + pluginInfo.Assemblyname + " could not be stopped." + ex.Message);
                        status = false;
                    }
                }
                // State becomes Stopped only when every plugin stopped. Otherwise the old state
                // stays, so a repeated Stop calls Stop again on every plugin, including those
                // already stopped.
                if (status)
                {
                    SendResponse(ControllerResponseType.StopResponse, MessageStatusType.Success, ENGINE_IDENTIFIER, "Controller Engine stopped.");
                    State = OperationState.Stopped;
                    if (DebugMode) Debug.Print("Engine Stopped.");
                }
                else
                {
                    SendResponse(ControllerResponseType.StopResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, "Controller Engine failed to stop because one or more plugins did not stop.");
                }
            }
        }

        public void Disconnect()
        {
            try
            {
                // Any exception, including one from a null _messenger before the first Poll, is
                // swallowed and printed only in debug mode. Cleanup happens in
                // Messenger_Disconnected if the messenger raises that event.
                _messenger.Disconnect();
            }
            catch (Exception ex)
            {
                if (DebugMode) Debug.Print("Could not disconnect. " + ex.Message);
            }
        }
        //Send Responses from plugins
        public void SendStatusResponse(MessageStatusType statusType, object sender, string status)
        { 
            // Entry point for plugins, which receive the engine through AttachEngine, to report
            // status. The sender is matched by reference: the engine itself maps to id 0, and
            // anything else to the loaded plugin holding that instance.
            ControllerResponse response = new ControllerResponse();
            response.ResponseType = ControllerResponseType.StatusResponse;
            response.StatusType = statusType;
            if (sender == this)
            {
                response.SourceId = ENGINE_IDENTIFIER;
            }
            else
            {
                // A sender that is not a loaded plugin makes GetPlugin return null, so this line
                // throws a NullReferenceException back to the caller.
                response.SourceId = GetPlugin(sender).InstanceId;
            }
            response.MessageContent = status;
            _messenger.SendResponse(response);
        }

        public void SendValueChangedResponse(object sender, string name, object value)
        {
            // Reports a plugin value as "name|value". For example, name "Temp" with value 21 sends
            // "Temp|21". Only loaded plugins may call this, and a null value throws at ToString.
            ControllerResponse response = new ControllerResponse();
            response.ResponseType = ControllerResponseType.ValueChangedResponse;
            response.StatusType = MessageStatusType.Information;
            response.SourceId = GetPlugin(sender).InstanceId;
            response.MessageContent = name + CONTENT_DELIMMITER + value.ToString();
            _messenger.SendResponse(response);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Every engine reply goes through here. It needs a live _messenger, so it can only be used
        /// between Poll and the reset in Messenger_Disconnected.
        /// </summary>
        private void SendResponse(ControllerResponseType responseType, MessageStatusType statusType, int sourceId, string content)
        {
            ControllerResponse response = new ControllerResponse();
            response.ResponseType = responseType;
            response.StatusType = statusType;
            response.SourceId = sourceId;
            response.MessageContent = content;
            _messenger.SendResponse(response);
        }

        /// <summary>
        /// Closes the current upload file and, when erase is true, deletes it. It always leaves no
        /// upload open. The fail counter is reset only when a stream was open. Errors are printed
        /// even outside debug mode.
        /// </summary>
        private void DisposeStream(bool erase)
        {
            try
            {
                if (_fileStream != null)
                {
                    _fileStream.Close();
                    _fileStream.Dispose();
                    if (erase) File.Delete(_fileStream.Name);
                    _fileStream = null;
                    _byteStreamFailCounter = 0;
                }
            }
            catch (Exception ex)
            {
                Debug.Print("Error Disposing stream. " + ex.Message);
            }
        }
        /// <summary>
        /// Runs forever on _blinkState. It reads _state once per outer pass, then repeats that
        /// state's pattern until _stateChanged is raised. Polling toggles every 2 s, Error toggles
        /// every 100 ms, Running is steady on, and Stopped is off. Loaded, Initialized and
        /// Connected fall to the default and are also steady on. A change can take up to one sleep
        /// interval to show, for example 2 s while Polling.
        /// </summary>
        private void DisplayOperationState()
        {

            while (true)
            {
                switch (_state)
                {
                    case OperationState.Polling:
                        while (!_stateChanged)
                        {
                            _LedPort.Write(!_LedPort.Read());
                            Thread.Sleep(2000);
                        }
                        break;
                    case OperationState.Running:
                        while (!_stateChanged)
                        {
                            _LedPort.Write(true);
                            Thread.Sleep(1000);
                        }
                        break;
                    case OperationState.Stopped:
                        while (!_stateChanged)
                        {
                            _LedPort.Write(false);
                            Thread.Sleep(1000);
                        }
                        break;
                    case OperationState.Error:
                        while (!_stateChanged)
                        {
                            _LedPort.Write(!_LedPort.Read());
                            Thread.Sleep(100);
                        }
                        break;
                    default:
                        while (!_stateChanged)
                        {
                            _LedPort.Write(true);
                            Thread.Sleep(1000);
                        }
                        break;
                }
                // A State change made between the inner loop's exit and this line loses its flag.
                // The next switch still reads the latest _state, so the new pattern is shown.
                _stateChanged = false;
            } 

          
        }

        /// <summary>
        /// Returns the first plugin with the id, or null. Load refuses duplicate ids, so at most
        /// one can match.
        /// </summary>
        private PluginInfo GetPlugin(int instanceId)
        {
            PluginInfo pluginInfo;
            foreach (object pluginInfoItem in _plugins)
            {
                pluginInfo = (PluginInfo)pluginInfoItem;
                if (pluginInfo.InstanceId == instanceId)
                {
                    return pluginInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by object reference on the plugin instance that Load created. Returns null for
        /// any other object, including the engine.
        /// </summary>
        private PluginInfo GetPlugin(object objectInstance)
        {
            PluginInfo pluginInfo;
            foreach (object pluginInfoItem in _plugins)
            {
                pluginInfo = (PluginInfo)pluginInfoItem;
                if (pluginInfo.ObjectInstance == objectInstance)
                {
                    return pluginInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Text for the ping reply. Loaded also includes the plugin count, for example "Loaded [2
        /// Controller plugin(s)]". A state not listed here yields an empty string.
        /// </summary>
        private string GetOperationState()
        {
            string strOperationState = "";
            switch (_state)
            {
                case OperationState.Error:
                    strOperationState = "Error";
                    break;
                case OperationState.Initialized:
                    strOperationState = "Initialized";
                    break;
                case OperationState.Loaded:
                    strOperationState = "Loaded [" + _plugins.Count.ToString() + " Controller plugin(s)]";
                    break;
                case OperationState.Polling:
                    strOperationState = "Polling";
                    break;
                case OperationState.Running:
                    strOperationState = "Running";
                    break;
                case OperationState.Stopped:
                    strOperationState = "Stopped";
                    break;
                case OperationState.Connected:
                    strOperationState = "Connected";
                    break;
            }
            return strOperationState;
        }

        
        /// <summary>
        /// Loads one plugin assembly from the SD card and registers it under instanceId. It creates
        /// PLUGIN_ASSEMBLY_TYPE by assembly name and hands the instance the engine through
        /// AttachEngine. The plugin is added to _plugins only after every step succeeded, so a
        /// failure leaves the list unchanged.
        /// </summary>
        private void Load(int instanceId, string library)
        {
            try
            {
                //Check to see if id is in use
                if (GetPlugin(instanceId) != null)
                {
                    // A reused id is reported as Information, not Fail, and the existing plugin is
                    // kept even if its library differs from the one requested.
                    SendResponse(ControllerResponseType.LoadResponse, MessageStatusType.Information, instanceId, "Plugin library " + library + " already loaded.");
                    State = OperationState.Loaded;
                    return;
                }

                //directory path
                string filepath = "\\SD\\" + _projectname;
                //file path for controller plugin
                string libraryFilePath = Path.Combine(filepath, library);

                
                // The file is looked up at \SD\<ProjectName>\<library>. For example, ProjectName
                // "Demo" and library "Lamp.dll" give \SD\Demo\Lamp.dll. Without a ProjectName in
                // the config, the null concatenates as empty and the file is looked up directly
                // under \SD\.
                if (!File.Exists(libraryFilePath))
                {
                    throw (new Exception("Library not found at " + libraryFilePath));
                }

                using (FileStream fs = new FileStream(libraryFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    PluginInfo pluginInfo = new PluginInfo();
                    pluginInfo.Assembly = library;
                    // The assembly name is taken from the file name without its extension, for
                    // example "Lamp". The file must therefore be named after the assembly it
                    // contains, or the CreateInstanceAndUnwrap below will not find it.
                    pluginInfo.Assemblyname = Path.GetFileNameWithoutExtension(library);
                    pluginInfo.Classname = PLUGIN_ASSEMBLY_TYPE;
                    pluginInfo.InstanceId = instanceId;

                    // The whole file is read into memory in one call, because Assembly.Load takes
                    // the raw bytes.
                    byte[] assembly = new byte[fs.Length];
                    fs.Read(assembly, 0, (int)fs.Length);

                    Assembly.Load(assembly);

                    // The instance is created by assembly name and full type name. The return
                    // value of Assembly.Load is not used, so the name computed above must match
                    // the loaded assembly.
                    Object objectInstance = AppDomain.CurrentDomain.CreateInstanceAndUnwrap(pluginInfo.Assemblyname, PLUGIN_ASSEMBLY_TYPE);
                    pluginInfo.ObjectClassType = objectInstance.GetType();
                    pluginInfo.ObjectInstance = objectInstance;
                    pluginInfo.Version = pluginInfo.ObjectClassType.Assembly.GetName().Version.ToString();
                    pluginInfo.State = OperationState.Loaded;
                    
                    //Event handlers for response data
                    MethodInfo mInfo = pluginInfo.ObjectClassType.GetMethod("AttachEngine");
                    // AttachEngine must take (engine, int). This gives the plugin the reference
                    // and id it later uses with SendStatusResponse and SendValueChangedResponse.
                    mInfo.Invoke(objectInstance, new object[] { this, instanceId });

                    _plugins.Add(pluginInfo);

                    SendResponse(ControllerResponseType.LoadResponse, MessageStatusType.Success, instanceId, "Plugin library " + library + " (version " + pluginInfo.Version + ") loaded.");
                }
                State = OperationState.Loaded;
            }
            catch (Exception ex)
            {
                SendResponse(ControllerResponseType.LoadResponse, MessageStatusType.Fail, instanceId, "Plugin library " + library + " could not be loaded." + ex.Message);
                // A failed load sets State to Stopped, turning the LED off. Because Stop returns
                // early when Stopped, a following Stop command calls no plugin Stop methods.
                State = OperationState.Stopped;
                if (DebugMode) Debug.Print("Engine loading failed.");
            }
        }

        /// <summary>
        /// Destination 0 sets engine options; any other id forwards to that plugin's SetValue(name,
        /// value). The value arrives as the raw string from the message. Unknown engine option
        /// names are ignored with no reply.
        /// </summary>
        private void SetValue(int destinationId, string parameterName, object value)
        {
            if (destinationId == ENGINE_IDENTIFIER) // Engine
            {
                switch (parameterName.ToUpper())
                {
                    case "TIME":
                        // The value must be a tick count as decimal text. This branch has no
                        // catch, so a non-numeric value throws out to the messenger's event call.
                        Utility.SetLocalTime(new DateTime(Convert.ToInt64(value.ToString())));
                        SendResponse(ControllerResponseType.SetResponse, MessageStatusType.Information, ENGINE_IDENTIFIER, "Time set to: " + DateTime.Now.ToString());
                        break;
                    case "DEBUG":
                        _debug = bool.TrueString.ToLower() == value.ToString().ToLower();
                        SendResponse(ControllerResponseType.SetResponse, MessageStatusType.Information, ENGINE_IDENTIFIER, "Debug set to: " + _debug.ToString());
                        break;
                }
            }
            else // Plugin
            {
                PluginInfo pluginInfo = null;
                try
                {
                    // An unknown id makes GetPlugin return null. The next line then throws, and
                    // the catch reports it as a Warning.
                    pluginInfo = GetPlugin(destinationId);
                    MethodInfo mInfo = pluginInfo.ObjectClassType.GetMethod("SetValue");
                    string strResult = mInfo.Invoke(pluginInfo.ObjectInstance, new object[]{parameterName, value}).ToString();
                    
                    // The plugin's result is compared with "true" ignoring case. Success is
                    // acknowledged only in debug mode, while failure is always reported.
                    if(bool.TrueString.ToLower() == strResult.ToLower())
                    {
                        if(_debug)  SendResponse(ControllerResponseType.SetResponse, MessageStatusType.Success, pluginInfo.InstanceId, parameterName + " set to: " + value.ToString());
                    }
                    else
                    {
                        SendResponse(ControllerResponseType.SetResponse, MessageStatusType.Fail, pluginInfo.InstanceId, parameterName + " failed to set to: " + value.ToString());
                    }

                }
                catch (Exception ex)
                {
                    SendResponse(ControllerResponseType.SetResponse, MessageStatusType.Warning, destinationId, "Error setting parameter " + parameterName + ". " + ex.Message);
                }
            }
        }
        
        private void QueryValue(int destinationId, string valueName)
        {
            try
            {
                // Calls the plugin's QueryValue(valueName) and replies "name|result". For example,
                // "Temp" returning 21.5 sends "Temp|21.5", and a null result sends "Temp|". An
                // unknown id throws here and is reported as Fail.
                object plugInstance = GetPlugin(destinationId).ObjectInstance;
                MethodInfo methodInfo = plugInstance.GetType().GetMethod("QueryValue");
                object result = methodInfo.Invoke(plugInstance, new object[]{valueName});
                string resultText = "";
                if (result != null) resultText = result.ToString();
                SendResponse(ControllerResponseType.QueryResponse, MessageStatusType.Success, destinationId, valueName + CONTENT_DELIMMITER + resultText);
            }
            catch (Exception ex)
            {
                SendResponse(ControllerResponseType.QueryResponse, MessageStatusType.Fail, destinationId, "Error querying value " + valueName + ". " + ex.Message);
            }

        }

        private void ExecuteMethod(int destinationId, string methodName, params object[] parameters)
        {
            try
            {
                // The method is found by name alone, and every argument is a string from the
                // message. The target method must therefore take that many string parameters, or
                // none when parameters is null. The reply is "methodName|result".
                object plugInstance = GetPlugin(destinationId).ObjectInstance;
                MethodInfo methodInfo = plugInstance.GetType().GetMethod(methodName);
                object result = methodInfo.Invoke(plugInstance, parameters);
                string resultText = "";
                if (result != null) resultText = result.ToString();
                SendResponse(ControllerResponseType.ExecuteResponse, MessageStatusType.Success, destinationId, methodName + CONTENT_DELIMMITER + resultText);
            }
            catch (Exception ex)
            {
                SendResponse(ControllerResponseType.ExecuteResponse, MessageStatusType.Fail, destinationId, "Error executing method " + methodName + ". " + ex.Message);
            }


        }
        #endregion

        #region Event Handlers
        private void Messenger_Connected()
        {
            // Connected is not listed in DisplayOperationState, so the LED goes steady on.
            _isConnected = true;
            State = OperationState.Connected;
            if (DebugMode) Debug.Print("Engine Connected");
        }

        private void Messenger_Disconnected()
        {
            _isConnected = false;
            // Plugins still running are stopped before Poll lets go of them; left running they
            // would report to an engine that no longer lists them.
            Stop();
            // Removing with freshly created delegates works because delegates compare equal by
            // target and method. After this, the old messenger no longer calls into the engine.
            _messenger.Connected -= new ConnectionOpenEventHandler(Messenger_Connected);
            _messenger.Disconnected -= new ConnectionClosedEventHandler(Messenger_Disconnected);
            _messenger.MessageReceived -= new MessageReceivedEventHandler(Messenger_MessageReceived);
            _messenger.ErrorOccurred -= new MessageErrorEventHandler(Messenger_ErrorOccurred);
            _messenger = null;
            if (DebugMode) Debug.Print("Engine Disconnected. Resetting...");
            // Poll builds a new messenger and clears the plugin list, so plugins must be loaded
            // again after every reconnect.
            Poll();
        }

        /// <summary>
        /// Dispatches by message type. For Set, Execute and Query, SourceId is used as the
        /// destination plugin id. The Load and Set cases split the content outside any try, so
        /// content without a '|' throws out of this handler.
        /// </summary>
        private void Messenger_MessageReceived(CommandMessage message)
        {
            switch (message.MessageType)
            {
                case CommandMessageType.LoadCommand:
                    // Content "id|library", for example "3|Lamp.dll", calls Load(3, "Lamp.dll").
                    // The id goes through Convert.ToInt16, so it must fit in a short.
                    Load(Convert.ToInt16(message.MessageContent.Split(CONTENT_DELIMMITER)[0]), message.MessageContent.Split(CONTENT_DELIMMITER)[1]);
                    break;
                case CommandMessageType.SetCommand:
                    // Content "name|value", for example "Speed|40", sets Speed to the string "40"
                    // on plugin SourceId. Any further '|' fields are ignored.
                    SetValue(message.SourceId, message.MessageContent.Split(CONTENT_DELIMMITER)[0], message.MessageContent.Split(CONTENT_DELIMMITER)[1]);
                    break;
                case CommandMessageType.InitializeCommand:
                    Initialize();
                    break;
                case CommandMessageType.StartCommand:
                    Start();
                    break;
                case CommandMessageType.StopCommand:
                    Stop();
                    break;
                case CommandMessageType.ExecuteCommand:
                    string[] fields = message.MessageContent.Split(CONTENT_DELIMMITER);
                    string methodName = fields[0];
                    object[] parameters = null;
                    // Format: MethodName[0]|Param1[1]|Param2[2]...
                    if (fields.Length > 1)
                    {
                        // For example, "Blink|3|500" calls Blink with the strings "3" and "500",
                        // while plain "Reset" passes null parameters.
                        parameters = new object[fields.Length - 1];
                        for (int i = 1; i < fields.Length; i++)
                        {
                            parameters[i - 1] = fields[i];
                        }

                    }
                    ExecuteMethod(message.SourceId, methodName, parameters);
                    break;
                case CommandMessageType.PingCommand:

                    // Forces a full garbage collection so the free-byte figure is current. For
                    // example, the reply might be "ControllerOperationState: Running, 51234 Bytes
                    // free".
                    uint freeBytes = Debug.GC(true);
                    string strOperationState = GetOperationState();
                    SendResponse(ControllerResponseType.PingResponse, MessageStatusType.Information, ENGINE_IDENTIFIER, "ControllerOperationState: " + strOperationState + ", " + freeBytes.ToString() + " Bytes free");
                    break;
                case CommandMessageType.QueryCommand:
                    // The whole content is the value name; it is not split.
                    QueryValue(message.SourceId, message.MessageContent);
                    break;
                case CommandMessageType.DisconnectCommand:
                    Disconnect();
                    break;
                case CommandMessageType.BeginStreamCommand:
                    // The upload protocol runs in three steps. Begin "streamId|path" creates the
                    // file, Continue "id|base64" appends chunks, and End "id|size" checks the
                    // final length.
                    _byteStreamFailCounter = 0;
                    string destinationFilename = "";
                    string destinationPath = "";
                    string streamId = "";
                    try
                    {
                        // Any upload still open is closed without erasing, so its partial file
                        // stays on disk.
                        DisposeStream(false);

                        //StreamId
                        try
                        {
                            streamId = message.MessageContent.Split(CONTENT_DELIMMITER)[0];
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Could not retrieve valid processId from Begin Stream Command. " + ex.Message);
                        }
                        //destinationFilename
                        try
                        {
                            destinationFilename = message.MessageContent.Split(CONTENT_DELIMMITER)[1];
                        }
                        catch (Exception ex)
                        {

                            throw new Exception("Could not retrieve valid path from Begin Stream Command. " + ex.Message);
                        }
                        try
                        {
                            destinationPath = Path.GetDirectoryName(destinationFilename);
                            // The target directory is created if missing, and an existing file of
                            // the same name is deleted, so the new stream always starts from an
                            // empty file.
                            if (!Directory.Exists(destinationPath)) Directory.CreateDirectory(destinationPath);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Could not create path " + destinationPath + ". " + ex.Message);
                        }

                        try
                        {
                            if (File.Exists(destinationFilename)) File.Delete(destinationFilename);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Could not delete existing file with duplicate stream name. " + ex.Message);
                        }

                        try
                        {
                            _fileStream = new FileStream(destinationFilename, FileMode.Create, FileAccess.Write);
                            SendResponse(ControllerResponseType.BeginStreamReponse, MessageStatusType.Success, ENGINE_IDENTIFIER, streamId + CONTENT_DELIMMITER + "Ready to receive stream.");
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Could not create file stream with destination of " + destinationFilename + ". " + ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        SendResponse(ControllerResponseType.BeginStreamReponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, streamId + CONTENT_DELIMMITER + "Begin Stream Command failed with the follwing error. " + ex.Message);
                        // This erases only when a stream was opened. If the failure came earlier,
                        // _fileStream is null and nothing is deleted.
                        DisposeStream(true);
                    }
                    break;
                case CommandMessageType.ContinueStreamCommand:
                    string processId = "";
                    try
                    {
                        processId = message.MessageContent.Split(CONTENT_DELIMMITER)[0];
                        // The chunk is decoded before any check. With no upload open, it is
                        // decoded and acknowledged but written nowhere.
                        byte[] contentBytes = Convert.FromBase64String(message.MessageContent.Split(CONTENT_DELIMMITER)[1]);
                        if (_fileStream != null)
                        {
                            _fileStream.Write(contentBytes, 0, contentBytes.Length);
                        }
                        // Acknowledges "id|byteCount" with decoded bytes. For example, 48 Base64
                        // characters decode to 36 bytes, so the reply is "id|36".
                        SendResponse(ControllerResponseType.ReceiveStreamResponse, MessageStatusType.Success, ENGINE_IDENTIFIER, processId + CONTENT_DELIMMITER + contentBytes.Length.ToString());
                    }
                    catch (Exception ex)
                    {
                        _byteStreamFailCounter++;
                        // Failures add up over the whole upload, since a successful chunk does not
                        // reset the counter. The fifth failure cancels the upload and erases the
                        // file.
                        if (_byteStreamFailCounter == _streamMaxRetries)
                        {
                            SendResponse(ControllerResponseType.CancelStreamResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, processId + CONTENT_DELIMMITER + "Byte stream failure has exceeded the maximum retry count.");
                            DisposeStream(true);
                        }
                        else
                        {
                            if (_debug) Debug.Print("Error deocding Base64 String. " + ex.Message);
                            SendResponse(ControllerResponseType.ReceiveStreamResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, processId + CONTENT_DELIMMITER + ex.Message);
                        }
                    }

                    break;
                case CommandMessageType.EndStreamCommand:
                    bool errorOccurred = false;
                    string endStreamId = "";
                    try
                    {
                        endStreamId = message.MessageContent.Split(CONTENT_DELIMMITER)[0];
                        // The sender's declared size is compared with the file length after Flush.
                        // For example, 1024 declared against 1000 written reports Fail and erases
                        // the file. With no upload open, _fileStream is null, and the catch
                        // reports Fail.
                        long fileSize = Convert.ToInt64(message.MessageContent.Split(CONTENT_DELIMMITER)[1]);

                        _fileStream.Flush();
                        if (new FileInfo(_fileStream.Name).Length != fileSize)
                        {
                            //Failed
                            SendResponse(ControllerResponseType.EndStreamResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, endStreamId + CONTENT_DELIMMITER + "Stream failed to receive full bytes.");
                            errorOccurred = true;
                        }
                        else
                        {
                            //Success
                            SendResponse(ControllerResponseType.EndStreamResponse, MessageStatusType.Success, ENGINE_IDENTIFIER, endStreamId + CONTENT_DELIMMITER + "Stream " + _fileStream.Name + " succeeded.");
                        }
                        if (_debug) Debug.Print("End streaming");
                    }
                    catch (Exception ex)
                    {
                        SendResponse(ControllerResponseType.EndStreamResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, endStreamId + CONTENT_DELIMMITER + "Error processing an EndStreamCommand. " + ex.Message);
                        errorOccurred = true;
                    }
                    finally
                    {
                        // Always closes the stream. The file is erased only on a size mismatch or
                        // an error, so a complete upload stays on disk.
                        DisposeStream(errorOccurred);
                    }
                    break;
            }
        }

        private void Messenger_ErrorOccurred(string message)
        {
            // During an upload, a messenger error counts toward the same retry limit as a bad
            // chunk. The final Warning is sent in every case, so during an upload the host
            // receives two responses for one error.
            if (_fileStream != null)
            {
                _byteStreamFailCounter++;
                if (_byteStreamFailCounter == _streamMaxRetries)
                {
                    SendResponse(ControllerResponseType.CancelStreamResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, "Byte stream failure has exceeded the maximum retry count.");
                    DisposeStream(true);
                }
                else
                {
                    if (_debug) Debug.Print("Error deocding Base64 String. " + message);
                    SendResponse(ControllerResponseType.ReceiveStreamResponse, MessageStatusType.Fail, ENGINE_IDENTIFIER, message);
                } 
                
            }
            SendResponse(ControllerResponseType.StatusResponse, MessageStatusType.Warning, ENGINE_IDENTIFIER, "An error occurred during a Message receive event. " + message);
        }
        #endregion
    }

}
