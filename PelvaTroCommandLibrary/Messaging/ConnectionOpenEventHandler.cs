/*
 * Parameterless callback type for the IMessaging Connected event, signalling an established
 * connection.
 */
namespace PelvaTro.CommandLibrary.Messaging
{
    public delegate void ConnectionOpenEventHandler();
}
