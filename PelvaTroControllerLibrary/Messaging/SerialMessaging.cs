/*
 * Carries text commands and responses over a serial port. A semicolon-separated connection string
 * is parsed into port settings, and the SerialPort is rebuilt from them whenever the string
 * changes while the port is closed. Incoming bytes from the DataReceived event are decoded as
 * UTF-8, held until a terminator appears, split into one string per command, parsed into
 * CommandMessage objects and raised through MessageReceived, with failures reported through
 * ErrorOccurred rather than thrown. SendResponse writes each response followed by the same
 * terminator. Connected fires on the first received data rather than in Connect, and Disconnected
 * fires from Disconnect.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    using System;
    using System.Text;
    using System.IO.Ports;
    using System.Collections;

    using Microsoft.SPOT;

    /// <summary>
    /// This class uses a <see cref="SerialPort"/> to communicate with a controller via the <see cref="CommandMessage"/> and <see cref="ControllerResponse"/> structures.
    /// </summary>
    public class SerialMessaging : IMessaging
    {
        #region "Events"

        public event MessageReceivedEventHandler MessageReceived;
        public event MessageErrorEventHandler ErrorOccurred;
        public event ConnectionOpenEventHandler Connected;
        public event ConnectionClosedEventHandler Disconnected;

        #endregion

        #region "Class Variables"
        private const Parity DEFAULT_PARITY = Parity.None;
        /// <summary>
        /// Besides being the default, this baud rate is also the lowest value
        /// ResolveConnectionString accepts.
        /// </summary>
        private const int DEFAULT_BAUDRATE = 9600;
        private const int DEFAULT_DATABITS = 8;
        private const StopBits DEFAULT_STOPBITS = StopBits.One;
        /// <summary>
        /// Used for both read and write timeouts; TimeOut in the connection string changes only the
        /// read timeout, so writes always keep this value.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 10;

        private SerialPort _serialPort;
        private string _connectionString;
        private string _portName = "";
        private int _baudRate = DEFAULT_BAUDRATE;
        private Parity _parity = DEFAULT_PARITY;
        private int _dataBits = DEFAULT_DATABITS;
        private StopBits _stopBits = DEFAULT_STOPBITS;
        private int _readTimeout = DEFAULT_TIMEOUT;
        private int _writeTimeout = DEFAULT_TIMEOUT;
        /// <summary>
        /// Set by the first DataReceived call, not by Connect, and cleared by Disconnect; it
        /// decides whether Connected is raised.
        /// </summary>
        private bool _isConnected = false;
        /// <summary>
        /// Holds received text that has no terminator yet, so a command split across reads is
        /// completed by later data.
        /// </summary>
        private string _messageBuffer;
        /// <summary>
        /// Complete command strings, terminator included, waiting to be parsed; filled and drained
        /// within one DataReceived call.
        /// </summary>
        private Queue _messageQueue;
        #endregion
        /// <summary>
        /// Default constructor with default communication parameters
        /// </summary>
        public SerialMessaging() : this("PortName=COM1;BaudRate=" + DEFAULT_BAUDRATE + ";Parity=" + DEFAULT_PARITY + ";Databits=" + DEFAULT_DATABITS + ";TimeOut=" + DEFAULT_TIMEOUT + ";Stopbits=" + DEFAULT_STOPBITS + ";")
        {
        }

        /// <summary>
        /// Specify the communication parameters via a connectionstring
        /// </summary>
        /// <param name="connectionString">Semi-colon delimited connection string</param>
        public SerialMessaging(string connectionString)
        {
            // At this point _serialPort is still null, so the setter only parses and stores the
            // settings, and the lines below build the port from them; a bad string throws out of
            // the constructor.
            ConnectionString = connectionString;
            _serialPort = new SerialPort(_portName);
            _serialPort.Parity = _parity;
            _serialPort.BaudRate = _baudRate;
            _serialPort.DataBits = _dataBits;
            _serialPort.StopBits = _stopBits;

            _serialPort.ReadTimeout = _readTimeout;
            _serialPort.WriteTimeout = _writeTimeout;

            _serialPort.DataReceived += serialPort_DataReceived;

            _messageQueue = new Queue();
            _messageBuffer = "";
        }

        /// <summary>
        /// Gets or sets the ConnectionString for the communication, will be a semi-colon delimited string.  
        /// The below parameters should be specified in order.  
        /// All are case insensitive
        /// </summary>
        /// <remarks>
        /// Required -> PortName=com1 | PortName=ttyS0
        /// Defaults ->
        /// BaudRate=9600
        /// Parity=None (None|Odd|Even|Mark|Space)
        /// DataBits=8
        /// TimeOut=10 (milliseconds)
        /// StopBits=One (None|One|OnePointFive|Two)
        /// </remarks>
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                // Changing parameters on an open port is refused. A closed port that already
                // exists is built again with the new settings, so Connect opens with them.
                if (_serialPort != null && _serialPort.IsOpen)
                    throw new Exception("Serial port must be closed to set connection string parameters.");

                // Throws on the first invalid setting; settings parsed before it keep their new
                // values while _connectionString keeps the old string.
                ResolveConnectionString(value);

                _connectionString = value;
                if (_serialPort != null)
                {
                    // Detaching before disposal leaves the handler attached only to the new port,
                    // so each received chunk is handled once.
                    _serialPort.DataReceived -= serialPort_DataReceived;
                    _serialPort.Dispose();
                    _serialPort = new SerialPort(_portName, _baudRate, _parity, _dataBits, _stopBits);
                    _serialPort.ReadTimeout = _readTimeout;
                    _serialPort.WriteTimeout = _writeTimeout;
                    _serialPort.DataReceived += serialPort_DataReceived;
                }
            }
        }

        /// <summary>
        /// Opens the communication with the supplied ConnectionString parameters
        /// </summary>
        public void Connect()
        {
            try
            {
                // Opening does not raise Connected; that happens when data first arrives.
                _serialPort.Open();
            }
            catch (Exception ex)
            {
                // Any failure, including a null port after Disconnect, is rethrown as a plain
                // Exception whose message carries the original one.
                throw new Exception("An error ocurred opening serial port. " + ex.Message);
            }
        }
        /// <summary>
        /// Closes the communication
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Flush runs first so buffered output is pushed out before the port closes.
                _serialPort.Flush();
                _serialPort.Close();
                _serialPort.Dispose();
                _serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                // With the field null, later DataReceived calls only print a debug line,
                // SendResponse failures are only printed, Connect fails, and setting
                // ConnectionString no longer builds a new port.
                _serialPort = null;
                GC.SuppressFinalize(this);
                _isConnected = false;
                // Disconnected is raised only after the close steps above succeed.
                if (Disconnected != null)
                    Disconnected();
            }
            catch (Exception ex)
            {
                throw new Exception("An error ocurred closing serial port. " + ex.Message);
            }
        }

        /// <summary>
        /// Parses the connestionstring and resolves each part
        /// </summary>
        /// <param name="cs"></param>
        private void ResolveConnectionString(string cs)
        {
            // Values are read with lowercase keys such as portname, so the parsed table must be
            // keyed that way for any setting to be found.
            Hashtable csHash = MessagingFactory.ParseConnectionString(cs);

            //Required
            _portName = csHash["portname"] != null ? csHash["portname"].ToString() : "";
            // PortName is the only setting with no default; a missing or empty one stops parsing
            // at once.
            if (_portName == "")
                throw new Exception("PortName is missing from connection string.");

            //Optionals
            try
            {
                int baudRate = csHash["baudrate"] != null ? int.Parse(csHash["baudrate"].ToString()) : DEFAULT_BAUDRATE;
                // Accepted range is 9600 to 115200 inclusive: 19200 passes, while 4800, 230400 or
                // text that fails int.Parse all end as the invalid-baudrate message.
                if (baudRate < DEFAULT_BAUDRATE || baudRate > 115200)
                    throw new Exception();

                _baudRate = baudRate;
            }
            catch (Exception)
            {
                throw new Exception("Baudrate specified is invalid.");
            }

            try
            {
                // The value is lowercased before matching, so Even and EVEN both select
                // Parity.Even; an absent key gives an empty string and falls to None.
                string sParity = csHash["parity"] != null ? csHash["parity"].ToString().ToLower() : "";
                switch (sParity)
                {
                    case "even":
                        _parity = Parity.Even;
                        break;
                    case "odd":
                        _parity = Parity.Odd;
                        break;
                    case "none":
                        _parity = Parity.None;
                        break;
                    case "mark":
                        _parity = Parity.Mark;
                        break;
                    case "space":
                        _parity = Parity.Space;
                        break;
                    case "":
                        _parity = Parity.None;
                        break;
                    // Any other word, such as a misspelling, throws and is reported as an invalid
                    // parity.
                    default:
                        throw new Exception();
                }
            }
            catch (Exception)
            {
                throw new Exception("Parity specified is invalid.");
            }

            try
            {
                // No range check is made here; any number that parses as a short is accepted.
                _dataBits = csHash["databits"] != null ? short.Parse(csHash["databits"].ToString()) : DEFAULT_DATABITS;
            }
            catch (Exception)
            {
                throw new Exception("Databits specified is invalid.");
            }

            try
            {
                // Only the read timeout comes from TimeOut, in milliseconds per the remarks;
                // numbers outside the short range fail to parse and give the invalid-timeout
                // message.
                _readTimeout = csHash["timeout"] != null ? short.Parse(csHash["timeout"].ToString()) : DEFAULT_TIMEOUT;
            }
            catch (Exception)
            {
                throw new Exception("Timeout specified is invalid.");
            }

            try
            {
                // Matched like parity: lowercased, absent means One, and unknown words throw.
                string sStopbits = csHash["stopbits"] != null ? csHash["stopbits"].ToString().ToLower() : "";
                switch (sStopbits)
                {
                    case "none":
                        _stopBits = StopBits.None;
                        break;
                    case "one":
                        _stopBits = StopBits.One;
                        break;
                    case "onepointfive":
                        _stopBits = StopBits.OnePointFive;
                        break;
                    case "two":
                        _stopBits = StopBits.Two;
                        break;
                    case "":
                        _stopBits = StopBits.One;
                        break;
                    default:
                        throw new Exception();
                }
            }
            catch (Exception)
            {
                throw new Exception("Stopbits specified is invalid.");
            }
        }

        /// <summary>
        /// Handle received serial data from the port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (_serialPort != null)
            {
                // The first data received after opening marks the link as connected and raises
                // Connected once; Disconnect resets this.
                if (!_isConnected)
                {
                    _isConnected = true;
                    if (Connected != null)
                        Connected();
                }
                try
                {
                    string sBuffer = null;
                    // The array is sized to the bytes waiting at this moment; when it is empty the
                    // call returns, possibly after Connected has already fired.
                    byte[] buffer = new byte[_serialPort.BytesToRead];
                    if (buffer.Length == 0) return;
                    int recChars = _serialPort.Read(buffer, 0, buffer.Length);
                    // Only the bytes read are decoded. Decoding only this chunk can break a
                    // multi-byte UTF-8 character that straddles two reads.
                    sBuffer = new string(Encoding.UTF8.GetChars(buffer, 0, recChars));

                    // Earlier partial text comes first so a command split across two reads is
                    // joined in order.
                    _messageBuffer = _messageBuffer + sBuffer;

                    // A buffer that starts with '\n' is split too: the empty line is reported as a
                    // malformed command and the messages after it are still extracted.
                    while (_messageBuffer.IndexOf(CommandMessage.MESSAGE_TERMINATOR) >= 0)
                    {

                        // The +1 keeps the terminator character, so with a buffer of "a\nb\nc" the
                        // loop queues "a\n" and "b\n" and leaves "c" buffered for the next read.
                        string sCommand = _messageBuffer.Substring(0, _messageBuffer.IndexOf(CommandMessage.MESSAGE_TERMINATOR) + 1);

                        _messageQueue.Enqueue(sCommand);
                        // Cutting exactly the queued length drops that command and its terminator
                        // from the front of the buffer.
                        _messageBuffer = _messageBuffer.Substring(sCommand.Length);
                    }

                    while (_messageQueue.Count > 0)
                    {
                        //Create command message from message
                        string message = "";
                        try
                        {
                            message = _messageQueue.Dequeue().ToString();
                            // A command that fails to parse is reported and skipped while the loop
                            // goes on with the rest of the queue; MessageReceived subscribers run
                            // inside this try, so their exceptions are reported the same way.
                            CommandMessage cmd = CommandMessage.CreateMessage(message);
                            if (MessageReceived != null)
                                MessageReceived(cmd);
                        }
                        catch (Exception ex)
                        {
                            if (ErrorOccurred != null)
                                ErrorOccurred("Error creating Command message. " + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures in reading or decoding end this call through ErrorOccurred instead
                    // of escaping the event handler.
                    if (ErrorOccurred != null)
                        ErrorOccurred("Error receiving Command message. " + ex.Message);
                }
            }
            else
            {
                // Reached if the event runs after Disconnect has cleared the port field.
                Debug.Print("Serial data received but serial null?");
            }
        }

        /// <summary>
        /// Send a ControllerResponse structure (via serial port)
        /// </summary>
        /// <param name="response"></param>
        public void SendResponse(ControllerResponse response)
        {
            try
            {
                // Each response is terminated the same way incoming commands are split.
                string messageString = response.ToString() + CommandMessage.MESSAGE_TERMINATOR;

                // Sized by the UTF-8 bytes, so characters outside ASCII fit too.
                byte[] baBuffer = Encoding.UTF8.GetBytes(messageString);
                _serialPort.Write(baBuffer, 0, baBuffer.Length);
            }
            catch (Exception ex)
            {
                // Send errors, including a null port after Disconnect, are only printed; the
                // caller gets no exception or result.
                Microsoft.SPOT.Debug.Print(ex.Message);
            }
        }
    }
}
