/*
 * Parameterless callback signature used for the Disconnected event of IMessaging.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    public delegate void ConnectionClosedEventHandler();

}
