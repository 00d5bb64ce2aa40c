using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>Reaches the designer fields of the console's windows.</summary>
    public static class Ui
    {
        /// <summary>A designer field of a form, such as a control or menu item.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
