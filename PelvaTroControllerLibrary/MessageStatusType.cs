/*
 * Lists the severity or outcome levels a message status can carry.
 */
namespace PelvaTro.ControllerLibrary
{
    public enum MessageStatusType
    {
        Information,
        Warning,
        Critical,
        Success,
        Fail
    }
}
