/*
 * Plain record holding a loaded plugin's assembly and class names, type, instance, version,
 * operation state and assigned instance id.
 */
namespace PelvaTro.ControllerLibrary
{

    using PelvaTro.ControllerLibrary.ControllerPlugins;
    using System;

    
    public class PluginInfo
    {
        public string Assembly;
        public string Assemblyname;
        public string Classname;
        public Type ObjectClassType;
        public object ObjectInstance;
        public string Version;
        public OperationState State;
        public int InstanceId;
    }
}
