namespace PelvaTro.CommandLibrary
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A container class of type Component Parameters. This class can be used inside of the ParameterChanged(sender, args) event
    /// to wire up dynamically parameter changed events for auto response triggering.
    /// </summary>
    [Serializable]
    public class ComponentParameterCollection : List<ComponentParameter>
    {
        /// <summary>
        /// Delegate to handling reference for event triggering on change
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="args">Paramater changed args</param>
        public delegate void CollectionChangedEventHandler(object sender, ParameterChangedEventArgs args);
        /// <summary>
        /// Delegate to handling reference for event triggering on an item added
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="args">Paramater changed args</param>
        public delegate void CollectionItemAddedEventHandler(object sender, ParameterChangedEventArgs args);
        /// <summary>
        /// Delegate to handling reference for event triggering on an item removed
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="args">Paramater changed args</param>
        public delegate void CollectionItemRemoveEventHandler(object sender, ParameterChangedEventArgs args);

        /// <summary>
        /// Event for when a parameter has changed.
        /// </summary>
        [field: NonSerialized()]
        public event CollectionChangedEventHandler OnParameterCollectionChanged;

        /// <summary>
        /// Event for when a parameter has been added
        /// </summary>
        [field: NonSerialized()]
        public event CollectionItemAddedEventHandler OnParameterItemAdded;

        /// <summary>
        /// Event for when a parameter has been removed
        /// </summary>
        [field: NonSerialized()]
        public event CollectionItemRemoveEventHandler OnParameterItemRemoved;

        /// <summary>
        /// Add a Component Parameter object to the collection
        /// </summary>
        /// <param name="parameter">Component Parameter object to add</param>
        public virtual void Add(ComponentParameter parameter)
        {
            // Exact type match: a subclass of ComponentParameter is rejected, and a null parameter
            // throws NullReferenceException. These members hide rather than override List methods,
            // so calls through a List<ComponentParameter> or IList reference skip this check and
            // raise no events.
            if (parameter.GetType() != typeof(ComponentParameter))
                throw new InvalidCastException("Cannot convert from " + parameter.GetType().ToString() + " to type ComponentParameter");

            base.Add(parameter);

            // Raised after the add, so handlers already find the parameter in the collection.
            if (OnParameterItemAdded != null)
                OnParameterItemAdded(this, new ParameterChangedEventArgs(parameter, null));
        }

        /// <summary>
        /// Remove a Component Parameter object from the collection
        /// </summary>
        /// <param name="parameter">Component Parameter object to remove</param>
        public virtual void Remove(ComponentParameter parameter)
        {
            // Same exact-type rule as Add. The removed event below fires whether or not the
            // parameter was actually in the list.
            if (parameter.GetType() != typeof(ComponentParameter))
                throw new InvalidCastException("Cannot convert from " + parameter.GetType().ToString() + " to type ComponentParameter");

            // Removed the parameter from the list
            base.Remove(parameter);
            // Wire in a notification to the parent component
            if (OnParameterItemRemoved != null)
                OnParameterItemRemoved(this, new ParameterChangedEventArgs(parameter, null));
        }

        /// <summary>
        /// Removes the parameter at the specific index
        /// </summary>
        /// <param name="index">Index to remove</param>
        public virtual void RemoveAt(int index)
        {
            // Captured before removal so the event can carry it; an out-of-range index throws
            // before anything changes.
            ComponentParameter parameter = base[index];
            base.RemoveAt(index);

            if (OnParameterItemRemoved != null)
                OnParameterItemRemoved(this, new ParameterChangedEventArgs(parameter, null));
        }

        /// <summary>
        /// Removes all.
        /// </summary>
        public void ClearAll()
        {
            // Goes through Remove so every item raises its own removed event.
            while (this.Count > 0)
                Remove(base[0]);
        }

        /// <summary>
        /// Wires the changed event associated with a notification event for the parent class to subscribe too without having to
        /// subscribe to a parameter collection changed object.
        /// </summary>
        public void WireChangedEvent()
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Hooks only the parameters present now; later additions are not wired, and
                // calling this twice forwards each change twice.
                base[i].OnParameterChanged += new ComponentParameter.ParameterChangedEventHandler(Parameter_OnParameterChanged);
            }
        }

        /// <summary>
        /// Get ComponentParameter by a zero based index
        /// </summary>
        /// <param name="Index">Index of arguement</param>
        /// <returns>ComponentParameter</returns>
        public virtual ComponentParameter this[int Index]
        {
            get
            {
                // Hides the List indexer and is read-only through this type.
                return base[Index];
            }
        }

        /// <summary>
        /// Gets a parameter by a specific parameter name
        /// </summary>
        /// <param name="index">name of parameter to extract from candidate list</param>
        /// <returns>Extracted parameter object</returns>
        public ComponentParameter this[string index]
        {
            get
            {
                int foundIndex = -1;

                for (int i = 0; i < this.Count; i++)
                {
                    // Case-insensitive through current-culture ToLower, first match wins; every
                    // parameter needs a non-null Name.
                    if (base[i].Name.ToLower() == index.ToLower())
                    {
                        foundIndex = i;
                        break;
                    }
                }

                // Null when no name matches.
                if (foundIndex > -1)
                    return base[foundIndex];
                else
                    return null;
            }
        }

        /// <summary>
        /// Property change handling event to be wired to its parameters
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="args">ParameterEvents args</param>
        private void Parameter_OnParameterChanged(object sender, ParameterChangedEventArgs args)
        {
            if (OnParameterCollectionChanged != null)
            {
                // Passes on the sender the parameter supplied, not this collection.
                OnParameterCollectionChanged(sender, args);
            }
        }

        /// <summary>
        /// Get the value of a a parameter
        /// </summary>
        /// <param name="parameterName">name of parameter</param>
        /// <param name="defaultValue">value returned when the parameter is not found</param>
        /// <returns>Value of parameter or the default value</returns>
        public object GetValue(string parameterName, object defaultValue)
        {
            ComponentParameter cp = this[parameterName];

            if (cp == null)
            {
                return defaultValue;
            }
            else
            {
                // A found parameter with a null Value returns null, not defaultValue.
                return cp.Value;
            }
        }
    }
}
