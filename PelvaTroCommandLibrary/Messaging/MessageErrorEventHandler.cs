/*
 * Callback type for IMessaging ErrorOccurred, handing subscribers the error as a string.
 */
namespace PelvaTro.CommandLibrary.Messaging
{
    public delegate void MessageErrorEventHandler(string error);
}
