/*
 * Starts a board program for each test, drives it through Board with text commands, and checks its
 * answers, console output and pin values. A command is a two-digit type and a two-digit source id
 * followed by content. An answer puts a two-digit status between the type and the id, so "060301"
 * reads as type 06, status 03, source 01. From the pin tables, pin 55 is the status LED and pin 59
 * is the A0 input. Setting pin 59 therefore changes the XAxis value the board reports.
 */
using System;
using System.IO;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>The board programs, each from its own start, spoken to over the cable.</summary>
    public class BoardJobTests
    {
        /// <summary>
        /// The plugin file name that load commands send without a folder, which the board must
        /// still find.
        /// </summary>
        private const string Plugin = "PelvaTroControllerLibraryControl.dll";

        /// <summary>
        /// Reports whether the status LED moves away from its current value within the given limit.
        /// One change proves it toggles, not how fast.
        /// </summary>
        private static bool Blinks(Board board, int within)
        {
            string first = board.Pin(55);
            return Board.WaitUntil(() => board.Pin(55) != first, within);
        }

        [Fact]
        public void StartReadsSettingsPollsAndBlinksTheStatusLed()
        {
            using (var board = new Board())
                Assert.True(Blinks(board, 3000));
        }

        [Fact]
        public void StartWithoutSettingsReportsErrorAndDoesNotPoll()
        {
            // settings: false starts the board without its configuration file.
            using (var board = new Board(settings: false))
            {
                Assert.True(board.WaitForOutput("Controller Engine failed to load. Missing Configuration file", 1));
                // A change within 1500 and then another within 300 shows the LED keeps toggling
                // quickly after the failed load.
                Assert.True(Blinks(board, 1500) && Blinks(board, 300));
                // Without configuration the ping is expected to go unanswered.
                Assert.Null(board.Ask("0600", "03"));
                Assert.DoesNotContain("Engine Polling", board.Output);
            }
        }

        [Theory]
        [InlineData("NetduinoComponentEngine.exe")]
        [InlineData("PelvaTroControllerEngine.exe")]
        public void PingAnswersStateAndFreeBytes(string program)
        {
            // Both programs must answer a ping with status 03 and source 00, then the state and a
            // free-byte count of any size.
            using (var board = new Board(program))
                Assert.Matches(@"^030000ControllerOperationState: Connected, \d+ Bytes free$", board.Ask("0600", "03"));
        }

        [Fact]
        public void LoadFindsThePluginInTheProjectFolder()
        {
            using (var board = new Board())
            {
                // The second load names an absent file and must fail with status 04, echoing
                // source 02.
                Assert.StartsWith("060301Plugin library " + Plugin + " (version ", board.Ask("000101|" + Plugin, "06"));
                Assert.StartsWith("060402", board.Ask("000202|Missing.dll", "06"));
            }
        }

        [Fact]
        public void SetReachesTheEngineAndThePlugin()
        {
            using (var board = new Board())
            {
                // Source 00 addresses the engine itself. The set on source 01 reaches the plugin
                // only after the load two lines below.
                Assert.Equal("020000Debug set to: True", board.Ask("0100DEBUG|True", "02"));
                Assert.StartsWith("020000Time set to: ", board.Ask("0100TIME|" + DateTime.Now.Ticks, "02"));
                board.Ask("000101|" + Plugin, "06");
                Assert.Equal("020301QueryInterval set to: 100", board.Ask("0101QueryInterval|100", "02"));
                // An unknown setting produces two lines: a 04 warning first, then a 02 answer with
                // fail status, which Expect reads next.
                Assert.StartsWith("040101Bogus failed to set to: 1.", board.Ask("0101Bogus|1", "04"));
                Assert.Equal("020401Bogus failed to set to: 1", board.Expect("02"));
                // A pin label with a non-ASCII letter cannot be resolved, so the set fails.
                Assert.StartsWith("020401XAxisPin failed to set to: ", board.Ask("0101XAxisPin|Ä0", "02"));
            }
        }

        [Fact]
        public void StartReportsAxisValuesFromThePinsUntilStopped()
        {
            using (var board = new Board())
            {
                // The value set before start must be the first XAxis report once the engine runs.
                board.Pin(59, "300");
                board.Ask("000101|" + Plugin, "06");
                // Initialize (02) and start (03) must each answer success for source 00 before
                // values flow.
                Assert.Equal("070300Controller Engine initialized.", board.Ask("0200", "070300"));
                Assert.Equal("080300Controller Engine started.", board.Ask("0300", "080300"));
                Assert.Equal("050001XAxis|300", board.Expect("050001XAxis"));
                board.Pin(59, "512");
                // Changing the pin while running must produce a new report carrying the new value.
                Assert.Equal("050001XAxis|512", board.Expect("050001XAxis"));
                Assert.Equal("090300Controller Engine stopped.", board.Ask("0400", "090300"));
                // After stop, the LED must settle at "0" instead of blinking on.
                Assert.True(Board.WaitUntil(() => board.Pin(55) == "0", 3000), "the status LED stays on after Stop");
            }
        }

        [Fact]
        public void QueryAndExecuteAnswerFromThePlugin()
        {
            using (var board = new Board())
            {
                board.Ask("000101|" + Plugin, "06");
                // Send does not wait for an answer, and the query on the next line reads the value
                // it set.
                board.Send("0101SampleSize|5");
                Assert.Equal("010301SampleSize|5", board.Ask("0701SampleSize", "01"));
                // An unknown name still answers with success, and its value is empty.
                Assert.Equal("010301Nothing|", board.Ask("0701Nothing", "01"));
                // Execute (05) runs the named method with the rest of the content as its argument.
                // Here the answer carries 200.
                Assert.Equal("000301QueryValue|200", board.Ask("0501QueryValue|QueryInterval", "00"));
                Assert.StartsWith("000401Error executing method Nope.", board.Ask("0501Nope", "00"));
            }
        }

        [Fact]
        public void StreamWritesTheFileOnTheCard()
        {
            using (var board = new Board())
            {
                byte[] bytes = { 0, 1, 2, 250, 255, 10 };
                // Begin stream (09) answers with type 10 and the stream id. Each data packet (10)
                // carries base64 and is answered with type 14 and the byte count, 6 here.
                Assert.StartsWith("100300s1|", board.Ask("0900s1|\\SD\\Streamed\\a.bin", "10"));
                Assert.Equal("140300s1|6", board.Ask("1000s1|" + Convert.ToBase64String(bytes), "14"));
                // Type 99 cannot be built into a command, and the failure comes back with type 14.
                Assert.StartsWith("140400Error creating Command message.", board.Ask("9900", "14"));
                // Content that is not base64 fails that packet but leaves the stream open for the
                // end command.
                Assert.StartsWith("140400s1|", board.Ask("1000s1|not base64!", "14"));
                // End stream (11) states the total length. 6 matches the bytes received, so the
                // file keeps all six bytes.
                Assert.StartsWith("120300s1|", board.Ask("1100s1|6", "12"));
                Assert.Equal(bytes, File.ReadAllBytes("/SD/Streamed/a.bin"));

                board.Ask("0900s2|\\SD\\Streamed\\b.bin", "10");
                board.Ask("1000s2|" + Convert.ToBase64String(bytes), "14");
                // Declaring 7 bytes when 6 arrived fails the stream, and the partial file is then
                // removed.
                Assert.StartsWith("120400s2|Stream failed to receive full bytes.", board.Ask("1100s2|7", "12"));
                Assert.True(Board.WaitUntil(() => !File.Exists("/SD/Streamed/b.bin"), 5000));
            }
        }

        [Fact]
        public void MalformedCommandWarnsAndTheNextIsAnswered()
        {
            using (var board = new Board())
            {
                // An empty line is not a command and brings a receive warning. The ping afterwards
                // must still be answered.
                board.Send("");
                Assert.StartsWith("040100An error occurred during a Message receive event.", board.Ask("9900", "04"));
                Assert.NotNull(board.Ask("0600", "03"));
            }
        }

        [Fact]
        public void DisconnectClosesAndPollsAgain()
        {
            using (var board = new Board())
            {
                board.Ask("000101|" + Plugin, "06");
                board.Ask("0200", "070300");
                board.Ask("0300", "080300");
                // Disconnect (08) closes the link, and the board goes back to polling.
                board.Send("0800");
                Assert.True(board.WaitForOutput("Engine Polling", 2), board.Output);
                board.Pin(59, "300");
                // After a pause the load must succeed again, so the board accepts commands after a
                // disconnect.
                System.Threading.Thread.Sleep(1500);
                Assert.StartsWith("060301", board.Ask("000101|" + Plugin, "06"));
            }
        }
    }
}
