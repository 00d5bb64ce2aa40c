/*
 * Checks the board library's rules without a running board. Command text is split into type,
 * source and content, and answers are framed as fixed two-digit numbers. Connection strings and
 * serial options are validated. Pin labels resolve through separate tables, and values are
 * rescaled with integer arithmetic. One test uses only Board's cable to show that a connection
 * string changed after construction decides which port Connect opens.
 */
using System;
using PelvaTro.ControllerLibrary;
using PelvaTro.ControllerLibrary.Messaging;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>The board library's parsing, framing and pin rules.</summary>
    public class BoardRuleTests
    {
        [Fact]
        public void CommandParsesTypeSourceAndContent()
        {
            // "05" is the execute type and "12" the source. The trailing newline is dropped from
            // the content.
            CommandMessage message = CommandMessage.CreateMessage("0512Method|a|b\n");
            Assert.Equal(CommandMessageType.ExecuteCommand, message.MessageType);
            Assert.Equal(12, message.SourceId);
            Assert.Equal("Method|a|b", message.MessageContent);
            // A header with nothing after it gives empty content, not an error.
            Assert.Equal("", CommandMessage.CreateMessage("0800").MessageContent);
        }

        [Theory]
        [InlineData("01\n", "Message is missing content.")]
        [InlineData("xx00", "Could not resolve Message Type.")]
        [InlineData("1200", "Message Type received (12) not recognized.")]
        [InlineData("06ab", "Could not resolve Message source Id.")]
        public void CommandErrorsSayWhatIsWrong(string text, string error)
        {
            Assert.StartsWith(error, Assert.Throws<Exception>(() => CommandMessage.CreateMessage(text)).Message);
        }

        [Fact]
        public void ResponseHeaderIsTheNumbersTwoDigitsEach()
        {
            var response = new ControllerResponse
            {
                ResponseType = ControllerResponseType.CancelStreamResponse,
                StatusType = MessageStatusType.Fail,
                SourceId = 7,
                MessageContent = "s1|text"
            };
            // Each number is written as two digits, type 13, status 04 and source 7 as "07",
            // followed by the content unchanged.
            Assert.Equal("130407s1|text", response.ToString());
        }

        [Fact]
        public void ConnectionStringKeysAreTrimmedAndLowered()
        {
            // Spaces around keys and values are removed and keys are lowered. A part with no '='
            // maps to an empty string.
            var table = MessagingFactory.ParseConnectionString(" PortName = COM2 ;Flag");
            Assert.Equal("COM2", table["portname"]);
            Assert.Equal("", table["flag"]);
            // "a" and "A" become the same key once lowered, so the second one is rejected.
            Assert.Throws<ArgumentException>(() => MessagingFactory.ParseConnectionString("a=1;A=2"));
        }

        [Theory]
        [InlineData("BaudRate=9600", "PortName is missing from connection string.")]
        [InlineData("PortName=COM1;BaudRate=4800", "Baudrate specified is invalid.")]
        [InlineData("PortName=COM1;Parity=Often", "Parity specified is invalid.")]
        [InlineData("PortName=COM1;DataBits=many", "Databits specified is invalid.")]
        [InlineData("PortName=COM1;TimeOut=99999", "Timeout specified is invalid.")]
        [InlineData("PortName=COM1;StopBits=Three", "Stopbits specified is invalid.")]
        public void SerialConnectionStringIsChecked(string connectionString, string error)
        {
            Assert.Equal(error, Assert.Throws<Exception>(() => new SerialMessaging(connectionString)).Message);
        }

        [Fact]
        public void SerialConnectionStringAcceptsEveryOption()
        {
            const string text = "PortName=COM1;BaudRate=115200;Parity=Even;DataBits=7;TimeOut=50;StopBits=Two";
            // The string read back is exactly the one given.
            Assert.Equal(text, new SerialMessaging(text).ConnectionString);
        }

        [Fact]
        public void ConnectionStringSetBeforeConnectNamesThePortOpened()
        {
            // program: null opens only the cable, with no board program on the other end.
            using (var cable = new Board(program: null))
            {
                var messaging = new SerialMessaging("PortName=nowhere");
                var received = new System.Collections.Concurrent.BlockingCollection<CommandMessage>();
                messaging.MessageReceived += received.Add;
                // The port is replaced after construction, and Connect must open this one rather
                // than "nowhere".
                messaging.ConnectionString = "PortName=" + System.IO.Path.Combine(cable.Folder, "COM1");
                messaging.Connect();
                cable.Send("0600");
                CommandMessage ping;
                Assert.True(received.TryTake(out ping, 5000));
                Assert.Equal(CommandMessageType.PingCommand, ping.MessageType);
                messaging.Disconnect();
            }
        }

        [Fact]
        public void PinTablesResolveLabels()
        {
            // Labels match without regard to case: A0 is pin 59, A1 is 60 and LED is 55.
            Assert.Equal(59, (int)ControllerSupport.ResolvePin("a0"));
            Assert.Equal(55, (int)ControllerSupport.ResolvePin("LED"));
            Assert.Equal(59, (int)ControllerSupport.ResolveAnalogInputPin("A0"));
            Assert.Equal(60, (int)ControllerSupport.ResolveAnalogInputPin("a1"));
            Assert.Equal(53, (int)ControllerSupport.ResolvePWMPin("d9"));
            // Each table knows only its own pins, so a label outside it is refused.
            Assert.Throws<Exception>(() => ControllerSupport.ResolvePin("D11"));
            Assert.Throws<Exception>(() => ControllerSupport.ResolveAnalogInputPin("D1"));
            Assert.Throws<Exception>(() => ControllerSupport.ResolvePWMPin("D4"));
        }

        [Fact]
        public void MapValueRescalesWithIntegerMath()
        {
            // 512 in 0..1023 maps to 512*255/1023, about 127.6, and the fraction is cut to give
            // 127.
            Assert.Equal(127, ControllerSupport.MapValue(512, 0, 1023, 0, 255));
            // Values outside the source range are not clamped, so -10 in 0..10 maps to -100.
            Assert.Equal(-100, ControllerSupport.MapValue(-10, 0, 10, 0, 100));
            // Equal source bounds make the divisor zero.
            Assert.Throws<DivideByZeroException>(() => ControllerSupport.MapValue(1, 5, 5, 0, 1));
        }
    }
}
