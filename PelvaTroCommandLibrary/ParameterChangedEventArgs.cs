/*
 * Holds the parameter a change event reports, along with the value that parameter had before, so a
 * handler can read both.
 */
using System;

namespace PelvaTro.CommandLibrary
{
    public class ParameterChangedEventArgs : EventArgs
    {
        private ComponentParameter _parameter;
        private object _oldValue;

        public ParameterChangedEventArgs(ComponentParameter parameter, object oldValue)
        {
            _parameter = parameter;
            _oldValue = oldValue;
        }

        public ComponentParameter Parameter { get { return _parameter; } }
        public object OldValue { get { return _oldValue; } }


    }
}
