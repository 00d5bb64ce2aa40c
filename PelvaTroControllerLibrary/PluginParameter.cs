namespace PelvaTro.ControllerLibrary
{
    using System;
    using Microsoft.SPOT;

    /// <summary>
    /// Describes one plugin variable: its name, current and default values, description and whether
    /// setting it is required.
    /// </summary>
    [Serializable]
    public struct PluginParameter
    {
        /// <summary>
        /// The Name of the variable
        /// </summary>
        public string Name;
        /// <summary>
        /// The current value
        /// </summary>
        public object Value;
        /// <summary>
        /// The default value if set
        /// </summary>
        public object DefaultValue;
        /// <summary>
        /// Description of variable
        /// </summary>
        public string Description;
        /// <summary>
        /// Is set always required?
        /// </summary>
        public bool IsRequired;
    }
}
