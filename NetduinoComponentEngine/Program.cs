using System.Threading;
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using SecretLabs.NETMF.Hardware;
using SecretLabs.NETMF.Hardware.Netduino;

using PelvaTro.ControllerLibrary;

namespace NetduinoComponentEngine
{
    public class Program
    {
        static ControllerEngine cmd;
        /// <summary>
        /// Created in Main before the engine so it can be passed to ControllerEngine.
        /// </summary>
        static OutputPort ledStatus;

        public static void Main()
        {
            ledStatus = new OutputPort(Pins.ONBOARD_LED, false);

            Start();
        }

        static void Start()
        {
            cmd = new ControllerEngine(ledStatus);
            // Poll is called only when the engine starts out Loaded; in any other state Start skips
            // polling and simply sleeps forever.
            if (cmd.State == OperationState.Loaded)
            {
                cmd.Poll();
            }
            // Thread.Sleep forever, nothing else to do
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
