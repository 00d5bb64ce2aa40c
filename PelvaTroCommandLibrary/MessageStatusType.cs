namespace PelvaTro.CommandLibrary

{
    /// <summary>
    /// Message Status Types
    /// </summary>
    public enum MessageStatusType
    {
        /// <summary>
        /// Informational Message
        /// </summary>
        Information,
        /// <summary>
        /// Warning Message
        /// </summary>
        Warning,
        /// <summary>
        /// Critical Message
        /// </summary>
        Critical,
        /// <summary>
        /// Successful Result
        /// </summary>
        Success,
        /// <summary>
        /// Negative Result
        /// </summary>
        Fail
    }
}
