namespace PelvaTro.CommandLibrary.Messaging
{
	/// <summary>
	/// Presents an interface for messaging systems like TCP, serial, etc..
	/// </summary>
	public interface IMessaging
	{
		/// <summary>
		/// If Express is the controller client, sends a command to the controller service in the form of a CommandMessage instance.
		/// </summary>
		/// <param name="message">The command message to send to the controller.</param>
		void SendMessage(CommandMessage message);
		/// <summary>
		/// Gets or sets the connection string of the current device or driver.
		/// </summary>
		/// <returns>The connection string of the device. Ex. if serial device then ",COM1,115200"</returns>
		string ConnectionString { get; set; }
		/// <summary>
		/// Creates a conenction with the device.
		/// </summary>
		void Connect();
		/// <summary>
		/// Deletes a connection with the device.
		/// </summary>
		void Disconnect();
		/// <summary>
		/// Performs application defined tasks associated with freeing, releasing, or
		/// resetting unmanaged resources.
		/// </summary>
		void Dispose();
		/// <summary>
		/// Notifies the systems that a message was received.
		/// </summary>
		event MessageReceivedEventHandler MessageReceived;
		/// <summary>
		/// Notifies the systems that there was an error while trying to process the message.
		/// </summary>
		event MessageErrorEventHandler ErrorOccurred;
		/// <summary>
		/// Notifies the systems that the connection has been established.
		/// </summary>
		event ConnectionOpenEventHandler Connected;
		/// <summary>
		/// Notifies the systems that the connection has been closed.
		/// </summary>
		event ConnectionClosedEventHandler Disconnected;
	}
}
