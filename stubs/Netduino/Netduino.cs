// Stand-in for the board's framework: the .NET Micro Framework and Netduino SDK members that the
// board code calls, for running the board programs on a PC. Pin levels are files pins/<number> in
// the working folder: an OutputPort writes 1 or 0 there, an AnalogInput reads the integer there.
using System;
using System.IO;

namespace Microsoft.SPOT
{
    public static class Debug
    {
        public static void Print(string text)
        {
            Console.WriteLine(text);
        }

        /// <summary>Collects garbage when asked and returns the bytes of memory still free.</summary>
        public static uint GC(bool force)
        {
            if (force) System.GC.Collect();
            try
            {
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                    if (line.StartsWith("MemAvailable:"))
                        return (uint)Math.Min(uint.MaxValue, long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024);
            }
            catch (IOException) { }
            return 0;
        }
    }
}

namespace Microsoft.SPOT.Hardware
{
    public static class Cpu
    {
        public enum Pin
        {
            GPIO_Pin0 = 0,
            GPIO_Pin1 = 1,
            GPIO_Pin3 = 3,
            GPIO_Pin4 = 4,
            GPIO_Pin12 = 12
        }
    }

    /// <summary>A pin's level, kept in the file pins/&lt;number&gt; of the working folder.</summary>
    public class Port : IDisposable
    {
        private readonly string _path;

        protected Port(Cpu.Pin pin)
        {
            Directory.CreateDirectory("pins");
            _path = Path.Combine("pins", ((int)pin).ToString());
        }

        protected int ReadLevel()
        {
            try
            {
                int value;
                return int.TryParse(File.ReadAllText(_path).Trim(), out value) ? value : 0;
            }
            catch (IOException)
            {
                return 0;
            }
        }

        protected void WriteLevel(int value)
        {
            File.WriteAllText(_path, value.ToString());
        }

        public void Dispose()
        {
        }
    }

    public class OutputPort : Port
    {
        public OutputPort(Cpu.Pin pin, bool initialState) : base(pin)
        {
            Write(initialState);
        }

        public bool Read()
        {
            return ReadLevel() != 0;
        }

        public void Write(bool state)
        {
            WriteLevel(state ? 1 : 0);
        }
    }

    public static class Utility
    {
        /// <summary>The PC keeps its own clock: the stand-in leaves it as it is.</summary>
        public static void SetLocalTime(DateTime time)
        {
        }
    }
}

namespace SecretLabs.NETMF.Hardware
{
    using Microsoft.SPOT.Hardware;

    public class AnalogInput : Port
    {
        public AnalogInput(Cpu.Pin pin) : base(pin)
        {
        }

        public int Read()
        {
            return ReadLevel();
        }
    }
}

namespace SecretLabs.NETMF.Hardware.Netduino
{
    using Microsoft.SPOT.Hardware;

    public static class Pins
    {
        public const Cpu.Pin ONBOARD_LED = (Cpu.Pin)55;
    }
}
