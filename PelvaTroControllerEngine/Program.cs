namespace PelvaTro.ControllerLibrary
{
	using System.Threading;
    using Microsoft.SPOT;
    using Microsoft.SPOT.Hardware; 
	using SecretLabs.NETMF.Hardware.Netduino;
	using PelvaTro.ControllerLibrary;

    public class Program
    {
        public static void Main()
        {
			StartEngine();
        }

		private static ControllerEngine cmd;
        static OutputPort ledStatus;

		private static void StartEngine()
		{
			// Status LED, initially off.
			cmd = new ControllerEngine(new OutputPort(Pins.ONBOARD_LED, false));
            
			if (cmd.State == OperationState.Loaded)
				cmd.Poll();

			// Keeps Main from returning so the application stays alive after StartEngine. Polling
			// only starts when the engine reported Loaded.
			Thread.Sleep(Timeout.Infinite);
		}
    }
}
