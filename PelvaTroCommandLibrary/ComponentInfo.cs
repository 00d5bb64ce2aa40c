namespace PelvaTro.CommandLibrary
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A component of a project: the component control shown by the console and the controller
    /// plugin library it drives on the board.
    /// </summary>
    [Serializable]
    public class ComponentInfo
    {
        private ComponentParameterCollection _parameters = new ComponentParameterCollection();

        /// <summary>
        /// Gets or sets the name of the component, unique within the project
        /// </summary>
        [Category("Component Identification"), Description("The unique name of the component within the project")]
        public string Alias { get; set; }

        /// <summary>
        /// Gets or sets the path of the component control's library
        /// </summary>
        [Category("Component Identification"), ReadOnly(true), Description("The library that holds the component control")]
        public string Assembly { get; set; }

        /// <summary>
        /// Gets or sets the name of the component control's library
        /// </summary>
        [Category("Component Identification"), ReadOnly(true), Description("The name of the component control's library")]
        public string Assemblyname { get; set; }

        /// <summary>
        /// Gets or sets the component control's class
        /// </summary>
        [Category("Component Identification"), ReadOnly(true), Description("The class of the component control")]
        public string Classname { get; set; }

        /// <summary>
        /// Gets or sets the version of the component control's library
        /// </summary>
        [Category("Component Identification"), ReadOnly(true), Description("The version of the component control's library")]
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the description of the component
        /// </summary>
        [Category("Component Identification"), Description("A description of the component's task")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the controller plugin library that the board loads for this component
        /// </summary>
        [Category("Component Settings"), DisplayName("ControllerLibraryName"), Description("The controller plugin library the board loads for the component")]
        public string ControllerPluginLibrary { get; set; }

        /// <summary>
        /// Gets or sets whether the component is used when the project runs
        /// </summary>
        [Category("Component Settings"), Description("Specifies if the component is loaded, initialized and started with the project")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the instance id assigned when the component control is loaded
        /// </summary>
        [Category("Component Settings"), ReadOnly(true), Description("The instance id assigned to the component when loaded")]
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the horizontal place of the component control on the layout
        /// </summary>
        [Category("Component Layout"), Description("The horizontal location of the component control")]
        public int LocationX { get; set; }

        /// <summary>
        /// Gets or sets the vertical place of the component control on the layout
        /// </summary>
        [Category("Component Layout"), Description("The vertical location of the component control")]
        public int LocationY { get; set; }

        /// <summary>
        /// Gets or sets the component's parameters
        /// </summary>
        [Category("Component Settings"), Browsable(false), Description("The parameters of the component")]
        public ComponentParameterCollection Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        /// <summary>
        /// Gets or sets the state of the component control
        /// </summary>
        [Category("Component State"), ReadOnly(true), Description("The operation state of the component control")]
        public OpertaionState ComponentControlState { get; set; }

        /// <summary>
        /// Gets or sets the state of the controller plugin
        /// </summary>
        [Category("Component State"), ReadOnly(true), Description("The operation state of the controller plugin")]
        public OpertaionState ControllerPluginState { get; set; }

        /// <summary>
        /// A copy of the component's settings to edit apart from the project; it shares the
        /// parameter collection.
        /// </summary>
        public ComponentInfo Clone()
        {
            return (ComponentInfo)MemberwiseClone();
        }
    }
}
