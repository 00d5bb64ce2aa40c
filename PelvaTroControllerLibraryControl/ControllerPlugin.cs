/*
 * Polls three analog inputs on a background thread, averages a burst of readings from each, and
 * sends each axis value to the attached ControllerEngine when its average changes. AttachEngine
 * must come first, since Initialize, SetValue and the query loop all report through that engine.
 * Initialize then opens the inputs, and Start launches the loop. Stop ends the loop and releases
 * the inputs, so a restart needs Initialize again before Start. Settings and the latest axis
 * values sit in fields shared between the query thread and callers of QueryValue and SetValue.
 */
using System;
using System.Threading;
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;

namespace PelvaTro.ControllerLibrary.ControllerPlugins
{
    public class ControllerPlugin : IControllerPlugin
    {

        private ControllerEngine _controlCenter;
        private int _assignedId;
        private AnalogInput _xPort;
        private AnalogInput _yPort;
        private AnalogInput _zPort;
        private Thread _queryThread;
        private bool _running;

        /// <summary>
        /// With these defaults each pass spends about 3 × 10 × 20 = 600 ms sampling plus the 200 ms
        /// pause, so a change can take around 800 ms to be reported.
        /// </summary>
        private int _queryInterval = 200;
        private int _sampleDelay = 20;
        private int _sampleSize = 10;
        /// <summary>
        /// Last reported averages, starting at 0, so the first pass reports any axis whose average
        /// is non-zero. They only ever hold whole numbers, because GetAverage returns an int.
        /// </summary>
        private double _xAxis = 0;
        private double _yAxis = 0;
        private double _zAxis = 0;

        /// <summary>
        /// Default pins used by Initialize; SetValue replaces them with pins resolved from names by
        /// ControllerSupport.
        /// </summary>
        private Cpu.Pin _xAxisPin = (Cpu.Pin)59;
        private Cpu.Pin _yAxisPin = (Cpu.Pin)60;
        private Cpu.Pin _zAxisPin = (Cpu.Pin)61;
        

        public ControllerPlugin()
        {
        }

        public void AttachEngine(ControllerEngine controller, int assignedId)
        {
            _controlCenter = controller;
            _assignedId = assignedId;
        }

        /// <summary>
        /// Returns false instead of throwing when an input cannot be opened, after sending a
        /// Critical status. Inputs opened before the failing one stay assigned, and Stop disposes
        /// them.
        /// </summary>
        public bool Initialize()
        {
            if (_controlCenter.DebugMode) Debug.Print("Plugin initialize method hit.");

            //Setup I/O
            bool Result = false;
            try
            {
                _xPort = new AnalogInput(_xAxisPin);
                _yPort = new AnalogInput(_yAxisPin);
                _zPort = new AnalogInput(_zAxisPin);

                Result = true;
            }
            catch (Exception ex)
            {
                _controlCenter.SendStatusResponse(MessageStatusType.Critical, this, "Analog Input failed to initiailize. " + ex.Message);
                Result = false;
            }
            return Result;
        }

        public bool Start()
        {
            _running = true;
            // The thread reads the port fields on every pass, so Initialize must have opened the
            // inputs before Start is called.
            _queryThread = new Thread(QueryAccelerometer);
            _queryThread.Start();
            return true;
        }

        public bool Stop()
        {
            _running = false;
            if (_queryThread != null)
            {
                // Join waits for the loop to see _running as false, which can take up to a full
                // pass. It comes before the disposals so the thread has finished with the inputs
                // when they are released.
                _queryThread.Join();
                _queryThread = null;
            }

            if (_xPort != null)
            {
                _xPort.Dispose();
                _xPort = null;
            }

            if (_yPort != null)
            {
                _yPort.Dispose();
                _yPort = null;
            }

            if (_zPort != null)
            {
                _zPort.Dispose();
                _zPort = null;
            }
            return true;
        }

        /// <summary>
        /// Returns the setting boxed, or null for an unknown name, and names match
        /// case-sensitively. Axis values are the last reported averages, not a fresh reading.
        /// </summary>
        public object QueryValue(string ParameterName)
        {
            switch (ParameterName)
            {
                case "XAxis": return _xAxis;
                case "YAxis": return _yAxis;
                case "ZAxis": return _zAxis;
                case "XAxisPin": return _xAxisPin;
                case "YAxisPin": return _yAxisPin;
                case "ZAxisPin": return _zAxisPin;
                case "QueryInterval": return _queryInterval;
                case "SampleSize": return _sampleSize;
                case "SampleDelay": return _sampleDelay;
                default: return null;
            }
        }

        public bool SetValue(string ParameterName, object ParameterValue)
        {
            // Calling ToString on the value lets callers pass either numbers or text. An unknown
            // name throws inside the try, so every failure ends as a Warning status and a false
            // result.
            if (_controlCenter.DebugMode) Debug.Print("Set:" + ParameterName + "=" + ParameterValue.ToString());
            try
            {
                switch (ParameterName)
                {
                    case "XAxisPin":
                        _xAxisPin = ControllerSupport.ResolveAnalogInputPin(ParameterValue.ToString());
                        // The new input replaces the old one only while running. When stopped, only
                        // the pin is stored, and Initialize uses it on its next call.
                        if (_running)
                        {
                            _xPort.Dispose();
                            _xPort = new AnalogInput(_xAxisPin);
                        }
                        break;
                    case "YAxisPin":
                        _yAxisPin = ControllerSupport.ResolveAnalogInputPin(ParameterValue.ToString());
                        if (_running)
                        {
                            _yPort.Dispose();
                            _yPort = new AnalogInput(_yAxisPin);
                        }
                        break;
                    case "ZAxisPin":
                        _zAxisPin = ControllerSupport.ResolveAnalogInputPin(ParameterValue.ToString());
                        if (_running)
                        {
                            _zPort.Dispose();
                            _zPort = new AnalogInput(_zAxisPin);
                        }
                        break;
                    // The interval and sample settings are read again on the query thread's next
                    // use, so new values apply from the next pass or sample burst without a
                    // restart.
                    case "QueryInterval": _queryInterval = Convert.ToInt32(ParameterValue.ToString()); break;
                    case "SampleSize": _sampleSize = Convert.ToInt32(ParameterValue.ToString()); break;
                    case "SampleDelay": _sampleDelay = Convert.ToInt32(ParameterValue.ToString()); break;
                    
                    default:
                        throw new Exception("Parameter not recognized.");
                }

                return true;
            }
            catch(Exception ex)
            {
                _controlCenter.SendStatusResponse(MessageStatusType.Warning, this, ParameterName + " failed to set to: " + ParameterValue.ToString() + ". " + ex.Message);
                return false;
            }
        }

        private void QueryAccelerometer()
        {
            while(_running)
            {
                try
                {
                    // Axes are sampled one after another, so the Y burst starts only after the X
                    // burst's sampleSize × sampleDelay ms.
                    double reading = GetSampleReading(_xPort, _sampleSize, _sampleDelay);
                    // Compares the integer averages exactly, so a one-count change in the average
                    // is enough to send a ValueChanged message.
                    if (reading != _xAxis)
                    {
                        _xAxis = reading;
                        _controlCenter.SendValueChangedResponse(this, "XAxis", _xAxis);
                    }
                    reading = GetSampleReading(_yPort, _sampleSize, _sampleDelay);
                    if (reading != _yAxis)
                    {
                        _yAxis = reading;
                        _controlCenter.SendValueChangedResponse(this, "YAxis", _yAxis);
                    }
                    reading = GetSampleReading(_zPort, _sampleSize, _sampleDelay);
                    if (reading != _zAxis)
                    {
                        _zAxis = reading;
                        _controlCenter.SendValueChangedResponse(this, "ZAxis", _zAxis);
                    }
                }
                catch (Exception ex)
                {
                    _controlCenter.SendStatusResponse(MessageStatusType.Warning, this, "Controller returned an error querying Accelerometer. " + ex.Message);
                }
                // The sleep follows the try, so after an exception the loop pauses too.
                Thread.Sleep(_queryInterval);
            }
            if (_controlCenter.DebugMode) _controlCenter.SendStatusResponse(MessageStatusType.Information, this, "Accelerometer query thread exited.");
        }

        /// <summary>
        /// Sleeps before each read, so a burst of sampleSize readings takes sampleSize × delay ms,
        /// for example 10 × 20 = 200 ms with the defaults.
        /// </summary>
        private int GetSampleReading(AnalogInput port, int sampleSize, int delayBetweenSampling)
        {
            int[] sample = new int[sampleSize];
            for(int i = 0; i < sampleSize; i++)
            {
                Thread.Sleep(delayBetweenSampling);
                sample[i] = port.Read();
            }

            return GetAverage(sample);
        }

        /// <summary>
        /// Integer division truncates toward zero: readings 3, 4 and 4 sum to 11 and average to 3,
        /// not 3.67.
        /// </summary>
        private int GetAverage(int[] values)
        {
            int sum = 0;
            foreach (int i in values)
            {
                sum = sum + i;
            }
            return (sum / values.Length);
        }
    }
}
