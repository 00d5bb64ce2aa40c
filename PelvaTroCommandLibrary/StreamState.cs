namespace PelvaTro.CommandLibrary
{
    /// <summary>
    /// This enumeration represents the stages of a command stream.
    /// </summary>
    public enum StreamState
    {
        /// <summary>
        /// The stream is currently sending data
        /// </summary>
        Sending,

        /// <summary>
        /// The stream was sent with an success
        /// </summary>
        Success,

        /// <summary>
        /// The stream encountered an error
        /// </summary>
        Fail,

        /// <summary>
        /// The packager instance has began a stream
        /// </summary>
        Begin,

        /// <summary>
        /// The stream was cancelled by the remote service
        /// </summary>
        Cancelled,

        /// <summary>
        /// The packager is queued to handle the stream
        /// </summary>
        Queued
        
    }
}
