/*
 * Callback signature carrying a text description of a messaging error.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    public delegate void MessageErrorEventHandler(string error);

}
