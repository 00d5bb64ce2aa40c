/*
 * Runs a board program for the tests. Each Board makes a private temp folder, starts socat there
 * to link two ptys named console and COM1, puts the sample plugin and a settings file on /SD, and
 * starts the program under mono in that folder. Output from both processes goes into one buffer
 * that WaitForOutput polls. Send opens the console end of the cable on first use and splits
 * replies into lines queued for Expect. Tests run one at a time because every Board shares the
 * fixed /SD paths.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetduinoConsole.Tests
{
    /// <summary>
    /// A board program started as on this machine: a socat pty pair in a folder of its own (COM1 for
    /// the board, console for the test), the settings on /SD, the sample plugin in /SD/Demo.
    /// </summary>
    public sealed class Board : IDisposable
    {
        public const string Settings = "/SD/NetduinoConsole.cfg";
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new GUID for each Board keeps each pty pair and pins folder apart, even though /SD is
        /// shared.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "board-" + Guid.NewGuid().ToString("N"));
        private readonly StringBuilder _output = new StringBuilder();
        private readonly BlockingCollection<string> _lines = new BlockingCollection<string>();
        private readonly Process _socat;
        private readonly string _programFile;
        private Process _program;
        private SerialPort _port;
        private string _pending = "";

        public Board(string program = "NetduinoComponentEngine.exe", bool settings = true)
        {
            Directory.CreateDirectory(Folder);
            _socat = Run("socat", "pty,raw,echo=0,link=console pty,raw,echo=0,link=COM1");
            // The COM1 link appears only once socat has set up the pair, so the constructor waits
            // up to 5 s before starting a program that would open it.
            Assert.True(WaitUntil(() => File.Exists(Path.Combine(Folder, "COM1")), 5000), "socat made no pty pair");
            if (program == null) return; // the cable alone
            Directory.CreateDirectory("/SD/Demo");
            File.Copy(Path.Combine(Bin, "PelvaTroControllerLibraryControl.dll"), "/SD/Demo/PelvaTroControllerLibraryControl.dll", true);
            if (settings)
                File.WriteAllText(Settings, "ProjectName:Demo\nConnectionType:Serial\nConnectionString:PortName=COM1\nDebug:False\n");
            else
                File.Delete(Settings);
            _programFile = Path.Combine(Bin, program);
            _program = Run("mono", _programFile);
            // The wait for the first "Engine Polling" line happens only when a settings file was
            // written. A failed wait reports all the gathered output.
            if (settings) Assert.True(WaitForOutput("Engine Polling", 1), Output);
        }

        /// <summary>Stops the board program and starts it again on what the card holds now.</summary>
        public void Restart()
        {
            // Counting earlier polls makes the wait below need a new one, not an old line. For
            // example, with 3 already seen it waits for a 4th.
            int polls = Occurrences(Output, "Engine Polling");
            _program.Kill();
            _program.WaitForExit(5000);
            _program = Run("mono", _programFile);
            Assert.True(WaitForOutput("Engine Polling", polls + 1), Output);
        }

        public string ConsolePort
        {
            get { return Path.Combine(Folder, "console"); }
        }

        public string Output
        {
            get { lock (_output) return _output.ToString(); }
        }

        public bool WaitForOutput(string text, int count)
        {
            return WaitUntil(() => Occurrences(Output, text) >= count, 10000);
        }

        /// <summary>The level the board last wrote to a pin, or that the test wrote for it to read.</summary>
        public string Pin(int number, string value = null)
        {
            string path = Path.Combine(Folder, "pins", number.ToString());
            if (value != null) File.WriteAllText(path, value);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>Sends a command line from the console's end of the cable.</summary>
        public void Send(string command)
        {
            if (_port == null)
            {
                _port = new SerialPort(ConsolePort);
                _port.DataReceived += (s, e) =>
                {
                    // This runs on the port's reader thread. _pending keeps a partial line until
                    // its newline arrives, so "OK 1\nER" queues "OK 1" and keeps "ER".
                    _pending += _port.ReadExisting();
                    int end;
                    while ((end = _pending.IndexOf('\n')) >= 0)
                    {
                        _lines.Add(_pending.Substring(0, end));
                        _pending = _pending.Substring(end + 1);
                    }
                };
                _port.Open();
            }
            byte[] line = Encoding.UTF8.GetBytes(command + "\n");
            _port.Write(line, 0, line.Length);
        }

        /// <summary>The next response line that starts with the prefix, skipping others; null if none comes.</summary>
        public string Expect(string prefix, int timeout = 5000)
        {
            string line;
            DateTime until = DateTime.Now.AddMilliseconds(timeout);
            // The time left is worked out again on each pass and kept at 0 or more, so skipped
            // lines do not stretch the total wait. Lines that do not match are taken and lost.
            while (_lines.TryTake(out line, Math.Max(0, (int)(until - DateTime.Now).TotalMilliseconds)))
                if (line.StartsWith(prefix)) return line;
            return null;
        }

        public string Ask(string command, string prefix)
        {
            Send(command);
            return Expect(prefix);
        }

        public static bool WaitUntil(Func<bool> condition, int timeout)
        {
            DateTime until = DateTime.Now.AddMilliseconds(timeout);
            while (!condition())
            {
                if (DateTime.Now > until) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        private static int Occurrences(string text, string part)
        {
            int count = 0;
            // Matches may overlap, because each search starts at i + 1. For example, "aa" is
            // counted twice in "aaa".
            for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + 1)) count++;
            return count;
        }

        private Process Run(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments)
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all makes mono tolerate backslashes and case mismatches in file paths.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var process = new Process { StartInfo = info };
            // One handler serves both streams. The lock is needed because the events arrive on
            // other threads while Output may be reading.
            DataReceivedEventHandler keep = (s, e) => { if (e.Data != null) lock (_output) _output.AppendLine(e.Data); };
            process.OutputDataReceived += keep;
            process.ErrorDataReceived += keep;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        public void Dispose()
        {
            if (_port != null) _port.Close();
            foreach (Process process in new[] { _program, _socat })
            {
                if (process == null) continue; // the cable alone has no board program
                // Kill throws InvalidOperationException for a process that has already exited.
                // That exception is ignored so cleanup still reaches the folder delete.
                try { process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
            }
            // This removes the pty links and pin files, while the files on /SD stay in place.
            Directory.Delete(Folder, true);
        }
    }
}
