/*
 * Enumerates messaging transport kinds; Serial is the only one listed.
 */
namespace PelvaTro.ControllerLibrary.Messaging
{
    public enum MessageConnectionType
    {
        Serial
    }
}
