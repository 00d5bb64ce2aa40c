namespace PelvaTro.ControllerLibrary.ControllerPlugins
{
    /// <summary>
    /// This interface defines the base implementation for each controller plugin.
    /// </summary>
    public interface IControllerPlugin
    {
        /// <summary>
        /// Initializes this plugin
        /// </summary>
        /// <returns></returns>
        bool Initialize();
        /// <summary>
        /// Starts this plugin
        /// </summary>
        /// <returns></returns>
        bool Start();
        /// <summary>
        /// Stops this plugin
        /// </summary>
        /// <returns></returns>
        bool Stop();
        /// <summary>
        /// The main controller engine calls this method to give the plugin a reference
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="assignedId"></param>
        void AttachEngine(ControllerEngine controller, int assignedId);
        /// <summary>
        /// Query a plugin value
        /// </summary>
        /// <param name="ValueName"></param>
        /// <returns></returns>
        object QueryValue(string ValueName);
        /// <summary>
        /// Set a plugin value
        /// </summary>
        /// <param name="ValueName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetValue(string ValueName, object value);
    }
}
