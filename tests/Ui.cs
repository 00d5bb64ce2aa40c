using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>Runs window code on a thread of its own with a time limit, so a stray modal window fails the test.</summary>
    public static class Ui
    {
        public static void Run(Action body, int timeout = 60000)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(timeout))
                throw new TimeoutException("The window did not finish in time (a modal window open?)");
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>A designer field of a form, such as a control or menu item.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Pumps the window's messages until the condition holds.</summary>
        public static bool Until(Func<bool> condition, int timeout = 10000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(timeout);
            while (!condition())
            {
                if (DateTime.Now > until) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
