namespace PelvaTro.CommandLibrary.Messaging
{
	/// <summary>
	/// List of currently supported messaging communication types.
	/// </summary>
	public enum MessageConnectionType
	{
		/// <summary>
		/// Defines the serial communication type.
		/// </summary>
		Serial
	}
}
