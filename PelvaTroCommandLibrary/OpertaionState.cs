namespace PelvaTro.CommandLibrary
{
    /// <summary>
    /// Operation state of component.
    /// </summary>
    public enum OpertaionState
    {
        /// <summary>
        /// Component Loaded
        /// </summary>
        Loaded = 0,
        /// <summary>
        /// Component Initialzed
        /// </summary>
        Initialized = 1,
        /// <summary>
        /// Component Running
        /// </summary>
        Running = 2,
        /// <summary>
        /// Component Stopped
        /// </summary>
        Stopped = 3,
        /// <summary>
        /// Component auto polling is taking place.
        /// </summary>
        Polling = 4,
        /// <summary>
        /// Component in error state
        /// </summary>
        Error = 5,
        /// <summary>
        /// Component is connected (TCP currently)
        /// </summary>
        Connected = 6,
        /// <summary>
        /// Component asked to start, waiting for the answer
        /// </summary>
        Starting = 7
    }
}
