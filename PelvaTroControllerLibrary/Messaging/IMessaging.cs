/*
 * Contract for a command transport: callers set ConnectionString and call Connect, then receive
 * commands and errors through events and reply with SendResponse.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    public interface IMessaging
    {
        event MessageReceivedEventHandler MessageReceived;
        event MessageErrorEventHandler ErrorOccurred;
        event ConnectionOpenEventHandler Connected;
        event ConnectionClosedEventHandler Disconnected;

        void SendResponse(ControllerResponse response);

        string ConnectionString { get; set; }
        void Connect();
        void Disconnect();
    }
}
