/*
 * Parameterless callback type for the IMessaging Disconnected event, signalling a closed
 * connection.
 */
namespace PelvaTro.CommandLibrary.Messaging
{
    public delegate void ConnectionClosedEventHandler();
}
