namespace PelvaTro.CommandLibrary.Messaging
{
	/// <summary>
	/// Values to define the state of the controller.
	/// </summary>
	public enum ControllerState
	{
		/// <summary>
		/// The controller has a test plan loaded.
		/// </summary>
		Loaded,
		/// <summary>
		/// The controller's devices are initialized.
		/// </summary>
		Initialized,
		/// <summary>
		/// The controller is currently running the test.
		/// </summary>
		Running,
		/// <summary>
		/// The controller is currently stopped.
		/// </summary>
		Stopped
	}
}
