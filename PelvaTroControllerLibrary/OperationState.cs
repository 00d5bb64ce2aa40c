/*
 * Defines seven named states, numbered 0 to 6 in declaration order.
 */
namespace PelvaTro.ControllerLibrary
{
    public enum OperationState
    {
        Loaded,
        Initialized,
        Running,
        Stopped,
        Connected,
        Error,
        Polling
    }
}
