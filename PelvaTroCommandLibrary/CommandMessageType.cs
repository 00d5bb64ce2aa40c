namespace PelvaTro.CommandLibrary
{
    /// <summary>
    /// Command Message types
    /// </summary>
    public enum CommandMessageType
    {
        /// <summary>
        /// Command Message is for loading a property
        /// </summary>
        LoadCommand = 0,
        /// <summary>
        /// Command message is for setting a property
        /// </summary>
        SetCommand = 1,
        /// <summary>
        /// Command message is for initializing systems
        /// </summary>
        InitializeCommand = 2,
        /// <summary>
        /// Command message is for starting a system
        /// </summary>
        StartCommand = 3,
        /// <summary>
        /// Command message is for stopping a system
        /// </summary>
        StopCommand = 4,
        /// <summary>
        /// Command message is for executing a specific type of method
        /// </summary>
        ExecuteMethod = 5,
        /// <summary>
        /// Command message is for pinging components
        /// </summary>
        PingCommand = 6,
        /// <summary>
        /// Command message is for querying for a specific property
        /// </summary>
        QueryCommand = 7,
        /// <summary>
        /// Command message is for disconecting components
        /// </summary>
        DisconnectCommand = 8,
        /// <summary>
        /// Command message is for beginning a stream session
        /// </summary>
        BeginStreamCommand = 9,
        /// <summary>
        /// Command message is for continuing a stream session
        /// </summary>
        ContinueStreamCommand = 10,
        /// <summary>
        /// Command message is for ending a stram seesion
        /// </summary>
        EndStreamCommand = 11

    }

}
