/*
 * Carries CommandMessage text to a controller over a serial port and turns its replies into
 * ControllerResponse objects. A connection string is parsed through
 * MessagingFactory.ParseConnectionString into the setting fields, which are then copied onto the
 * SerialPort, and it can only change while the port is closed. Connect opens the port, and
 * SendMessage writes each message's ToString as a line. The DataReceived handler buffers incoming
 * text, splits it into responses and raises MessageReceived. Receive failures go to ErrorOccurred,
 * while connect, disconnect and send failures are rethrown as plain Exceptions.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;

namespace PelvaTro.CommandLibrary.Messaging {
    public class SerialMessaging : IMessaging {
        private const System.IO.Ports.Parity DEFAULT_PARITY = Parity.None;
        private const int DEFAULT_BAUDRATE = 9600;
        private const int DEFAULT_DATABITS = 8;
        private const System.IO.Ports.StopBits DEFAULT_STOPBITS = StopBits.One;
        /// <summary>
        /// Used as ReadTimeout, which SerialPort counts in milliseconds.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 10;


        private System.IO.Ports.SerialPort _serialPort;
        private string _connectionString;

        /// <summary>
        /// Holds the received text after the last terminator until the rest of that response
        /// arrives.
        /// </summary>
        private string _responseBuffer;
        private Queue<string> _responseQueue;

        private bool _isConnected;


        #region Event Handlers
        public event MessageReceivedEventHandler MessageReceived;
        public event MessageErrorEventHandler ErrorOccurred;
        public event ConnectionOpenEventHandler Connected;
        public event ConnectionClosedEventHandler Disconnected;
        #endregion

        /// <summary>
        /// Builds "PortName=COM1;BaudRate=9600;Parity=None;Databits=8;TimeOut=10;Stopbits=One;",
        /// because the enum constants print as their names, which ResolveConnectionString parses
        /// back.
        /// </summary>
        public SerialMessaging() : this("PortName=COM1;BaudRate=" + DEFAULT_BAUDRATE + ";Parity=" + DEFAULT_PARITY +
                ";Databits=" + DEFAULT_DATABITS + ";TimeOut=" + DEFAULT_TIMEOUT + ";Stopbits=" + DEFAULT_STOPBITS + ";") {
        }

        /// <summary>
        /// These initializers run before either constructor body, and a successful
        /// ResolveConnectionString overwrites each of them.
        /// </summary>
        private string _portName = "";
        private int _baudRate = DEFAULT_BAUDRATE;
        private Parity _parity = DEFAULT_PARITY;
        private int _dataBits = DEFAULT_DATABITS;
        private StopBits _stopBits = DEFAULT_STOPBITS;
        private int _readTimeout = DEFAULT_TIMEOUT;

        public SerialMessaging(string connectionString) {
            _responseBuffer = "";
            _responseQueue = new Queue<string>();

            // _serialPort is still null here, so the setter only parses and stores the settings,
            // and the lines below apply them to the new port.
            ConnectionString = connectionString;

            _serialPort = new SerialPort();
            _serialPort.PortName = _portName;
            _serialPort.Parity = _parity;
            _serialPort.BaudRate =  _baudRate;
            _serialPort.DataBits = _dataBits;
            _serialPort.StopBits = _stopBits;
            _serialPort.ReadTimeout = _readTimeout;
            // SerialPort raises this on a worker thread, so MessageReceived and ErrorOccurred
            // handlers run there too.
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
        }


        public string ConnectionString {
            get { return _connectionString; }
            set {
                // A closed port that already exists takes the new settings, so Connect opens
                // with them.
                if(_serialPort != null && _serialPort.IsOpen)
                    throw new Exception("Serial port must be closed to set connection string parameters.");

                // Parsing runs before the string is stored, so an invalid string throws and leaves
                // _connectionString and the port unchanged, though fields parsed before the
                // failing one keep their new values.
                ResolveConnectionString(value);
                _connectionString = value;
                if(_serialPort != null) {
                    _serialPort.PortName = _portName;
                    _serialPort.Parity = _parity;
                    _serialPort.BaudRate = _baudRate;
                    _serialPort.DataBits = _dataBits;
                    _serialPort.StopBits = _stopBits;
                    _serialPort.ReadTimeout = _readTimeout;
                }
            }
        }



        public void Connect() {
            try {
                // Any failure, including one thrown by a Connected handler, is rethrown as a plain
                // Exception, so the original exception type is lost.
                _serialPort.Open();
                _isConnected = true;
                if(Connected != null)
                    Connected();

            }
            catch(Exception ex) {
                throw new Exception("An error ocurred opening serial port. " + ex.Message);
            }
        }

        public void Disconnect() {
            try {
                if(_serialPort.IsOpen)
                    _serialPort.Close();
                // The port is disposed but kept, so this instance can Connect again.
                _serialPort.Dispose();
                _isConnected = false;
                
                if(Disconnected != null)
                    Disconnected();

            }
            catch(Exception ex) {
                throw new Exception("An error ocurred closing serial port. " + ex.Message);
            }
        }


        private void ResolveConnectionString(string cs) {
            Hashtable components = MessagingFactory.ParseConnectionString(cs);

            // PortName is the only required key; each other key falls back to its default when
            // absent, but a key that is present with a bad or empty value throws.
            _portName = (components["portname"] != null) ? components["portname"].ToString() : "";
            if(_portName == "")
                throw new Exception("PortName is missing from connection string.");

            try {
                int baudRate = (components["baudrate"] != null) ? Int32.Parse(components["baudrate"].ToString(), NumberStyles.Integer) : DEFAULT_BAUDRATE;
                // The accepted range is 9600 to 115200. "BaudRate=4800" throws here, and the catch
                // below replaces this exception, like a parse failure, with the baud rate message.
                if (baudRate < DEFAULT_BAUDRATE || baudRate > 115200)
                    throw new Exception();
                _baudRate = baudRate;
            }
            catch (Exception) {
                throw new Exception("Baudrate specified is invalid.");
            }

            try {
                // Enum names match case-insensitively, so "parity=even" is accepted.
                _parity = (components["parity"] != null) ? (Parity)Enum.Parse(typeof(Parity), components["parity"].ToString(), true) : DEFAULT_PARITY;
            }
            catch {
                throw new Exception("Parity specified is invalid.");
            }

            try {
                _dataBits = (components["databits"] != null) ? Int16.Parse(components["databits"].ToString(), NumberStyles.Integer) : DEFAULT_DATABITS;
            }
            catch {
                throw new Exception("Databits specified is invalid.");
            }

            try {
                // Parsed as Int16, so a timeout above 32767 fails with the timeout message.
                _readTimeout = (components["timeout"] != null) ? Int16.Parse(components["timeout"].ToString(), NumberStyles.Integer) : DEFAULT_TIMEOUT;
            }
            catch {
                throw new Exception("Timeout specified is invalid.");
            }

            try {
                _stopBits = (components["stopbits"] != null) ? (StopBits)Enum.Parse(typeof(StopBits), components["stopbits"].ToString(), true) : DEFAULT_STOPBITS;
            }
            catch {
                throw new Exception("Stopbits specified is invalid.");
            }
        }


        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            try {
                if(_serialPort.IsOpen) {
                    string rawResponse = _serialPort.ReadExisting();
                    _responseBuffer += rawResponse;

                    // Cuts each complete newline-terminated line into the queue and keeps a
                    // partial tail for the next event. A blank line is dropped.
                    while(_responseBuffer.IndexOf(ControllerResponse.MESSAGE_TERMINATOR) >= 0) {
                        // The +1 in the Substring below steps one character past the terminator's
                        // position. With a buffer of "ABC", a terminator, another terminator, then
                        // "D", "ABC" is queued, the empty line is skipped and "D" stays buffered.
                        if(_responseBuffer.IndexOf(ControllerResponse.MESSAGE_TERMINATOR) > 0)
                            _responseQueue.Enqueue(_responseBuffer.Substring(0, _responseBuffer.IndexOf(ControllerResponse.MESSAGE_TERMINATOR)));
                        _responseBuffer = _responseBuffer.Substring(_responseBuffer.IndexOf(ControllerResponse.MESSAGE_TERMINATOR) + 1);
                    }

                    // The queue is drained within the same event. If a MessageReceived handler
                    // throws, the catch below reports it, and the responses still queued wait for
                    // the next DataReceived event.
                    while(_responseQueue.Count > 0) {
                        ControllerResponse response = ControllerResponse.CreateResponse(_responseQueue.Dequeue());
                        if (MessageReceived != null)
                            MessageReceived(response);
                    }
                }
            }
            catch(TimeoutException) {
                // Exceptions stop here and reach callers only through ErrorOccurred, so with no
                // handler attached they are dropped.
                if (ErrorOccurred != null)
                    ErrorOccurred("Error receiving controller response. Response receive timed out.");
            }
            catch(Exception ex) {
                if (ErrorOccurred != null)
                    ErrorOccurred("Error receiving controller response. " + ex.Message);
            }
        }


        public void Dispose() {
            if (_serialPort != null) {
                // Close runs only after a successful Connect that Disconnect has not undone, and
                // the port is disposed either way.
                if (_isConnected)
                    _serialPort.Close();
                _serialPort.Dispose();
            }
        }


        public void SendMessage(CommandMessage message) {
            try {
                string cmdToSendToController = message.ToString();
                // WriteLine appends the SerialPort's NewLine string after the command text.
                _serialPort.WriteLine(cmdToSendToController);
            }
            catch (Exception ex) {
                throw new Exception("Message Failed: '" + message.ToString() + "' " + ex.Message);
            }
        }

    }
}
