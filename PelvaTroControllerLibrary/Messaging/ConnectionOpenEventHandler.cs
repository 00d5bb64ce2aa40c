/*
 * Parameterless callback signature used for the Connected event of IMessaging.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    public delegate void ConnectionOpenEventHandler();

}
