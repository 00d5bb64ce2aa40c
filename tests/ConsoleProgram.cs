using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>
    /// The console started by its own Program.Main on a thread of its own. Work on its windows runs
    /// on that thread with a time limit; work that opens a modal window is posted, and the window
    /// is then found and answered.
    /// </summary>
    public sealed class ConsoleProgram : IDisposable
    {
        public ConsoleProgram(params string[] args)
        {
            Form[] earlier = Application.OpenForms.Cast<Form>().ToArray();
            var thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Board.Bin, "NetduinoConsole.exe"), args));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Main = (frmMain)WaitForWindow("frmMain", 20000, earlier);
            Assert.True(Board.WaitUntil(() => Main.IsHandleCreated && Main.Visible, 20000), "the main window did not show");
            Do(f => Application.DoEvents());
        }

        public frmMain Main { get; private set; }

        /// <summary>Runs work on the window's thread and waits for it, failing after the time limit.</summary>
        public T Do<T>(Func<frmMain, T> work, int timeout = 20000)
        {
            IAsyncResult call = Main.BeginInvoke(work, Main);
            Assert.True(call.AsyncWaitHandle.WaitOne(timeout), "the console did not answer in time (a modal window open?)");
            return (T)Main.EndInvoke(call);
        }

        public void Do(Action<frmMain> work, int timeout = 20000)
        {
            Do<object>(f => { work(f); return null; }, timeout);
        }

        /// <summary>Clicks a menu or toolbar item without waiting, for items that open a modal window.</summary>
        public void Post(string item)
        {
            Main.BeginInvoke(new Action(() => Ui.Field<ToolStripItem>(Main, item).PerformClick()));
        }

        /// <summary>Clicks an item that opens a modal window, then works on that window on its thread.</summary>
        public Form Open(string item, string window, Action<Form> work)
        {
            Post(item);
            Form form = WaitForWindow(window);
            On(form, () => work(form));
            return form;
        }

        public void Click(string item, int timeout = 20000)
        {
            Do(f => Ui.Field<ToolStripItem>(f, item).PerformClick(), timeout);
        }

        /// <summary>An open window by its name, waited for.</summary>
        public static Form WaitForWindow(string name, int timeout = 20000, Form[] earlier = null)
        {
            Form found = null;
            Assert.True(Board.WaitUntil(() => (found = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Name == name && (earlier == null || !earlier.Contains(f)))) != null, timeout), name + " did not open");
            return found;
        }

        /// <summary>Answers the message box that opens with one of its buttons (the first by default) and gives its text.</summary>
        public static string AnswerMessageBox(int button = 0)
        {
            Form box = null;
            Assert.True(Board.WaitUntil(() => (box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, 20000), "no message box opened");
            string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
            On(box, () => ((Button[])box.GetType().GetField("buttons", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box))[button].PerformClick());
            Assert.True(WaitClosed(box, 20000), "the message box did not close");
            return text;
        }

        /// <summary>Waits until a window has closed.</summary>
        public static bool WaitClosed(Form window, int timeout = 10000)
        {
            return Board.WaitUntil(() => !Application.OpenForms.Cast<Form>().ToArray().Contains(window), timeout);
        }

        /// <summary>Posts one of a window's own handlers, called as its controls call it.</summary>
        public static void Handle(Form window, string handler)
        {
            window.BeginInvoke(new Action(() => window.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(window, new object[] { window, null })));
        }

        /// <summary>Answers an open file dialog with a path.</summary>
        public static void AnswerFileDialog(FileDialog dialog, string path)
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var button = (Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog);
            var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog);
            Assert.True(Board.WaitUntil(() => button.FindForm() != null && button.FindForm().Visible, 20000), "the file dialog did not open");
            Form form = button.FindForm();
            On(form, () =>
            {
                name.Text = path;
                button.PerformClick();
            });
            Assert.True(Board.WaitUntil(() => !form.Visible, 20000), "the file dialog did not close");
        }

        /// <summary>Runs work on an open window's thread and waits for it.</summary>
        public static void On(Form window, Action work, int timeout = 20000)
        {
            IAsyncResult call = window.BeginInvoke(work);
            Assert.True(call.AsyncWaitHandle.WaitOne(timeout), window.Name + " did not answer in time");
            window.EndInvoke(call);
        }

        public void Dispose()
        {
            // The board's answers stop first, then the window closes.
            Do(f =>
            {
                var engine = Ui.Field<PelvaTro.CommandLibrary.CommandEngine>(f, "_cmd");
                if (engine != null) engine.Dispose();
                f.Dispose();
            });
        }
    }

    /// <summary>
    /// One console for the whole run, started by its own Program.Main with a project file and a
    /// board program on the other end of the cable: Mono's windows live on one thread at a time.
    /// </summary>
    public sealed class ConsoleFixture : IDisposable
    {
        public ConsoleFixture()
        {
            // Mono's file dialogs open in the folder last used, else on the desktop, and refuse a
            // typed path while the folder they show is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Board = new Board();
            Project = ConsoleTests.Project(Board.Folder, "PortName=" + Board.ConsolePort);
            Console = new ConsoleProgram(Project);
        }

        public Board Board { get; private set; }
        public string Project { get; private set; }
        public ConsoleProgram Console { get; private set; }

        public void Dispose()
        {
            Console.Dispose();
            Board.Dispose();
        }
    }

    [CollectionDefinition("Console")]
    public class ConsoleCollection : ICollectionFixture<ConsoleFixture>
    {
    }
}
