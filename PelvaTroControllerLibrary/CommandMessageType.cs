namespace PelvaTro.ControllerLibrary
{
    using System;
    using Microsoft.SPOT;

    /// <summary>
    /// Message kinds the host sends. The numbers in the summaries count the argument positions of a
    /// command.
    /// </summary>
    public enum CommandMessageType
    {
        /// <summary>
        /// LoadCommand Format Args1 = PluginName|AssemblyFileName|Version
        /// </summary>
        LoadCommand,
        /// <summary>
        /// SetCommand Format Arg1=pluginId Arg2=varname Arg3=value
        /// </summary>
        SetCommand,
        /// <summary>
        /// InitializeCommand - Call correct initialize method in given plugin instance.  Arg1 = plugin id
        /// </summary>
        InitializeCommand,
        /// <summary>
        /// StartCommand - Call correct start method in given plugin instance.   Arg1 = plugin id
        /// </summary>
        StartCommand,
        /// <summary>
        /// StopCommand - Call correct stop method in given plugin instance.   Arg1 = plugin id
        /// </summary>
        StopCommand,
        /// <summary>
        /// ExecuteCommand format Arg1 = varname Arg2=params (params are separated by ;)
        /// </summary>
        ExecuteCommand,
        /// <summary>
        /// Simple Ping to get a heartbeat response that something is alive
        /// </summary>
        PingCommand,
        /// <summary>
        /// QueryCommand Format Arg1 = pluginId Arg2= varname returns response QueryValueResponse
        /// </summary>
        QueryCommand,
        DisconnectCommand,
        BeginStreamCommand,
        ContinueStreamCommand,
        EndStreamCommand
    }
}
