using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System;

namespace PelvaTro.CommandLibrary
{
    #region ComponentParameter
    /// <summary>
    /// Used by the command library and is part of the
    /// ComponetParameterCollection used by the PelvaTro.CommandLibrary.Component type
    /// </summary>
    [Serializable]
    public class ComponentParameter
    {
        /// <summary>
        /// Raised by UpdateValue when the value of the parameter changes
        /// </summary>
        public delegate void ParameterChangedEventHandler(Object sender, ParameterChangedEventArgs args);
        /// <summary>
        /// The backing field of the event is left out of binary serialization, so subscribers are
        /// not serialized with the parameter. A deserialized parameter starts with no listeners,
        /// and they must be attached again.
        /// </summary>
        [field: NonSerialized] public event ParameterChangedEventHandler OnParameterChanged;

        /// <summary>
        /// The name of the parameter
        /// </summary>
        private string _name;

        /// <summary>
        /// The value of the parameter
        /// </summary>
        private Object _value;

        /// <summary>
        /// The default value of the parameter
        /// </summary>
        private Object _defaultValue;

        /// <summary>
        /// The description of the parameter
        /// </summary>
        private string _description;

        /// <summary>
        /// Determines if the parameter needs to have a value
        /// set before the application will process
        /// </summary>
        private bool _isRequired;

        /// <summary>
        /// The component parent of the parameter
        /// </summary>
        private int _componentId;


        #region Constructors

        /// <summary>
        /// Creates a new component parameter
        /// </summary>
        public ComponentParameter()
        {
            // Unlike the value, the default value and description stay null, the component id
            // stays 0 and the parameter is not required.
            _name = "ComponentParameter";
            _value = "";
        }

        /// <summary>
        /// Creates a new component parameter
        /// </summary>
        /// <param name="name">The parameter name</param>
        /// <param name="value">The value assigned to the parameter</param>
        /// <param name="defaultValue">The default value of the parameter</param>
        /// <param name="description">A description for the parameter</param>
        /// <param name="isRequired">Determines whether or not a given value is required for initialization</param>
        /// <param name="componentId">The component id the parameter belongs to</param>
        public ComponentParameter(string name, Object value, Object defaultValue, string description, bool isRequired, int componentId)
        {
            _name = name;
            _value = value;
            _defaultValue = defaultValue;
            _description = description;
            _isRequired = isRequired;
            _componentId = componentId;
        }

        #endregion


        #region Properties
        
        /// <summary>
        /// Gets the name of the parameter
        /// </summary>
        [Category("Parameter Identification"), ReadOnly(true), Description("The name assigned to the parameter")]
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the description of the parameter
        /// </summary>
        [Category("Parameter Identification"), ReadOnly(true), Description("A description of the parameter's task")]
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Gets or sets the parameter's component id
        /// </summary>
        [Category("Parameter Identification"), ReadOnly(true), Description("The component parent of the parameter")]
        public int ParentComponentId
        {
            get { return _componentId; }
            // ReadOnly(true) only stops editing in the property grid, and code can still reassign
            // the parent id.
            set { _componentId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the parameter
        /// </summary>
        [Category("Parameter Settings"), ReadOnly(false), Description("The value assigned to the parameter")]
        public Object Value
        {
            get
            {
                return _value;
            }

            // Assigning through this setter, including edits made in a property grid, raises no
            // change event.
            set { _value = value; }
        }

        /// <summary>
        /// Gets the default value for the parameter
        /// </summary>
        [Category("Parameter Settings"), ReadOnly(true), Description("The default value assigned to the parameter if not specified")]
        public Object DefaultValue
        {
            get
            {
                return _defaultValue;
            }
        }

        /// <summary>
        /// This flag is only stored and shown, and nothing in this class enforces it.
        /// </summary>
        [Category("Parameter Settings"), ReadOnly(true), Description("Specifies if a value needs to be set for parameter in order to initialize")]
        public bool IsRequired
        {
            get { return _isRequired; }
        }

        #endregion

        #region Method Declaration

        /// <summary>
        /// This is the only path that raises OnParameterChanged. The listeners get the caller's
        /// sender, while the args carry this parameter and the value it held before. The event
        /// fires even when the new value equals the old one.
        /// </summary>
        public void UpdateValue(Object sender, Object value)
        {
            // The old value must be read before the field is overwritten, or the listeners would
            // receive the new value twice.
            Object oldValue = _value;
            _value = value;

            if (OnParameterChanged != null)
                OnParameterChanged(sender, new ParameterChangedEventArgs(this, oldValue));
        }

        #endregion
    }
    #endregion
}
