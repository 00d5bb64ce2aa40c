/*
 * Callback type for IMessaging MessageReceived, handing subscribers the received
 * ControllerResponse.
 */
namespace PelvaTro.CommandLibrary.Messaging
{
    public delegate void MessageReceivedEventHandler(ControllerResponse response);
}
