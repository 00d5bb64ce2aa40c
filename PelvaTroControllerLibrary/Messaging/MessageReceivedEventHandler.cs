/*
 * Callback signature that hands a parsed CommandMessage to its subscribers.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    public delegate void MessageReceivedEventHandler(CommandMessage message);

}
