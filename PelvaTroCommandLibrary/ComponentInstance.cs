namespace PelvaTro.CommandLibrary
{
    using System;
    
    /// <summary>
    /// Component instance to track loaded component and its id
    /// </summary>
    public class ComponentInstance
    {
        /// <summary>
        /// Unique Instance Id reference
        /// </summary>
        public int InstanceId;
        /// <summary>
        /// Type of object instance
        /// </summary>
        public Type ObjectClassType;
        /// <summary>
        /// Instance of the instantiated object
        /// </summary>
        public Object ObjectInstance;
    }
}
