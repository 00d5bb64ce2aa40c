/*
 * Tests the command library's helpers on their own. These cover project files saved and read back,
 * registry keys, folder clearing, waiting for a file's release, the serial link, the recent-file
 * list, response and command framing, parameter collection events and packet splitting for
 * streams. Registry tests work under their own key in the current user's hive and delete it at the
 * end. The serial test uses only the cable from Board and writes the board's side itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using Microsoft.Win32;
using PelvaTro.CommandLibrary;
using PelvaTro.CommandLibrary.Messaging;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>The command library's project files, recent history, registry and file helpers.</summary>
    public class CommandLibraryRuleTests
    {
        [Fact]
        public void ProjectSavedAndLoadedComesBackEqual()
        {
            // Every field set here must survive a save and a load.
            var config = new ProjectConfig { ProjectName = "Demo", ProjectDescription = "d", ConsoleConnectionString = "PortName=a", ControllerConnectionString = "PortName=b", DebugMode = true };
            var component = new ComponentInfo { Alias = "Acc(1)", Assembly = "/x/c.dll", Assemblyname = "c", Classname = "K", ControllerPluginLibrary = "/x/p.dll", Enabled = true, LocationX = 5, LocationY = 9 };
            component.Parameters.Add(new ComponentParameter("SampleSize", 4, 10, "samples", true, 0));
            config.Components.Add(component);
            // GetTempFileName creates an empty file, which Serialize then fills.
            string path = Path.GetTempFileName();
            ProjectConfig.Serialize(config, path);

            ProjectConfig loaded = ProjectConfig.DeSerialize(path);
            File.Delete(path);
            Assert.Equal("PortName=b", loaded.ControllerConnectionString);
            Assert.True(loaded.DebugMode);
            ComponentInfo back = Assert.Single(loaded.Components);
            // Fields of mixed types are compared as object arrays, so one assert checks them all.
            Assert.Equal(new object[] { "Acc(1)", "/x/p.dll", true, 5, 9 }, new object[] { back.Alias, back.ControllerPluginLibrary, back.Enabled, back.LocationX, back.LocationY });
            ComponentParameter parameter = Assert.Single(back.Parameters);
            Assert.Equal(new object[] { "SampleSize", 4, 10, "samples", true }, new[] { parameter.Name, parameter.Value, parameter.DefaultValue, parameter.Description, parameter.IsRequired });
            // The file was deleted above, so loading it must fail with this message.
            Assert.StartsWith("Could not deserialize Config file.", Assert.Throws<Exception>(() => ProjectConfig.DeSerialize(path)).Message);

            // The parameter belongs to the loaded project. Saving that project writes a Version
            // value, and loading refuses it as a type outside a project.
            parameter.UpdateValue(this, new Version(1, 2));
            ProjectConfig.Serialize(loaded, path);
            Assert.Contains("System.Version is not part of a project.", Assert.Throws<Exception>(() => ProjectConfig.DeSerialize(path)).Message);
            File.Delete(path);
        }

        [Fact]
        public void RegistryKeysAreWritableAndKeepValuesAsStored()
        {
            const string key = @"HKEY_CURRENT_USER\Software\Netduino Console Tests\Keys";
            // Clears a key left by an earlier run, so creation starts fresh.
            if (RegistrySupport.KeyExists(key)) RegistrySupport.DeleteKey(key);
            // The second argument becomes the key's default value, which is read back below under
            // the empty name.
            RegistrySupport.CreateKey(key + @"\A", "first").Close();
            // Creating a key that already exists opens it.
            using (RegistryKey existing = RegistrySupport.CreateKey(key + @"\A"))
                existing.SetValue("Path", @"%HOME%\bin", RegistryValueKind.ExpandString);
            Assert.Equal("first", RegistrySupport.GetValue(key + @"\A", "", null));

            // The rename and then the copy must carry the value across as it was stored.
            RegistrySupport.RenameValue(key + @"\A", "Path", "Folder");
            RegistrySupport.CopyKey(key + @"\A", key + @"\B").Close();
            using (RegistryKey copy = RegistrySupport.GetKey(key + @"\B"))
                Assert.Equal(@"%HOME%\bin", copy.GetValue("Folder", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
            RegistrySupport.DeleteKey(key);
        }

        [Fact]
        public void ClearFolderEmptiesNestedFolders()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "a", "b"));
            File.WriteAllText(Path.Combine(folder, "a", "b", "c.txt"), "c");
            // The nested folders and file go, but the folder itself stays, so the non-recursive
            // delete below succeeds.
            Assert.True(CommandSupport.ClearFolder(folder));
            Assert.Empty(Directory.GetFileSystemEntries(folder));
            Directory.Delete(folder);
        }

        [Fact]
        public void FileIsReleasedOnceItStopsGrowingAndIsClosed()
        {
            string path = Path.GetTempFileName();
            // ReadWrite sharing lets the check open the file while this writer still holds it.
            var writer = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            var growing = new Thread(() =>
            {
                // Fifteen writes 100 ms apart grow the file for about 1.5 seconds before it is
                // closed.
                for (int i = 0; i < 15; i++) { writer.WriteByte(1); writer.Flush(); Thread.Sleep(100); }
                writer.Close();
            });
            growing.Start();
            // The call starts while the file is still growing, and it must still report the file
            // released.
            Assert.True(CommandSupport.IsFileReleased(path, 1, true));
            growing.Join();
            File.Delete(path);
        }

        [Fact]
        public void SerialMessagingTakesANewPortReconnectsAndSkipsBlankLines()
        {
            using (var cable = new Board(program: null))
            {
                var messaging = new SerialMessaging("PortName=nowhere");
                var received = new BlockingCollection<ControllerResponse>();
                messaging.MessageReceived += received.Add;
                // The port is replaced after construction, and disconnecting then connecting again
                // must reopen it.
                messaging.ConnectionString = "PortName=" + cable.ConsolePort;
                messaging.Connect();
                messaging.Disconnect();
                messaging.Connect();
                // Opening COM1 in the cable folder gives the test the board's end of the link.
                var board = new SerialPort(Path.Combine(cable.Folder, "COM1"));
                board.Open();
                // WriteLine sends a blank line before the answer. The first item received must be
                // the pong, so the blank line produces no response.
                board.WriteLine("\n030000pong");
                ControllerResponse response;
                Assert.True(received.TryTake(out response, 5000));
                Assert.Equal("pong", response.MessageContent);
                board.Close();
                messaging.Dispose();
            }
        }

        [Fact]
        public void RecentHistoryKeepsTheMostRecentFirst()
        {
            const string key = @"HKEY_CURRENT_USER\Software\Netduino Console Tests\Recent";
            RegistrySupport.DeleteValues(key);
            var history = new RecentHistory { Key = key };
            // Adding "a.ccf" a second time moves it to the front instead of listing it twice.
            foreach (string path in new[] { "a.ccf", "b.ccf", "c.ccf", "a.ccf" })
                history.Add(path);
            history.Save();

            var reloaded = new RecentHistory { Key = key };
            reloaded.Refresh();
            // Newest first: a, then c, then b.
            Assert.Equal(new[] { "a.ccf", "c.ccf", "b.ccf" }, reloaded.GetValues());
            RegistrySupport.DeleteKey(key);
        }

        [Fact]
        public void ResponseParsesHeaderAndContent()
        {
            // Type 14 is a stream-packet answer, status 03 is success and source is 07. The
            // trailing newline is dropped.
            ControllerResponse response = ControllerResponse.CreateResponse("140307s1|12\n");
            Assert.Equal(ControllerResponseType.ReceiveStreamResponse, response.ResponseType);
            Assert.Equal(MessageStatusType.Success, response.StatusType);
            Assert.Equal(7, response.SourceId);
            Assert.Equal("s1|12", response.MessageContent);
        }

        [Theory]
        [InlineData("01030", "Response is missing content.")]
        [InlineData("150300", "Response Type not recognized.")]
        [InlineData("010500", "Status Type not recognized.")]
        public void ResponseErrorsSayWhatIsWrong(string text, string error)
        {
            Assert.Equal(error, Assert.Throws<Exception>(() => ControllerResponse.CreateResponse(text)).Message);
        }

        [Fact]
        public void CommandWritesTwoDigitTypeAndId()
        {
            // Type 10 and id 12 each take two digits ahead of the content.
            Assert.Equal("1012s|AAE=", new CommandMessage(CommandMessageType.ContinueStreamCommand, 12, "s|AAE=").ToString());
        }

        [Theory]
        [InlineData("Parity=None", "PortName is missing from connection string.")]
        [InlineData("PortName=COM1;BaudRate=230400", "Baudrate specified is invalid.")]
        [InlineData("PortName=COM1;Parity=Often", "Parity specified is invalid.")]
        [InlineData("PortName=COM1;StopBits=Three", "Stopbits specified is invalid.")]
        public void ConsoleConnectionStringIsChecked(string connectionString, string error)
        {
            Assert.Equal(error, Assert.Throws<Exception>(() => new SerialMessaging(connectionString)).Message);
        }

        [Fact]
        public void ParameterCollectionRaisesItsEvents()
        {
            var parameters = new ComponentParameterCollection();
            var seen = new List<string>();
            parameters.OnParameterItemAdded += (s, e) => seen.Add("added " + e.Parameter.Name);
            parameters.OnParameterItemRemoved += (s, e) => seen.Add("removed " + e.Parameter.Name);
            // The sender given to UpdateValue arrives as s, and the value before the change
            // arrives as OldValue.
            parameters.OnParameterCollectionChanged += (s, e) => seen.Add(s + " changed " + e.Parameter.Name + " from " + e.OldValue + " to " + e.Parameter.Value);
            var speed = new ComponentParameter("Speed", 1, 0, "", false, 3);
            parameters.Add(speed);
            parameters.Add(new ComponentParameter("Turn", 0, 0, "", false, 3));
            // Wires change events for the items already added, so the update below is reported.
            parameters.WireChangedEvent();

            // Names are looked up without regard to case.
            parameters["SPEED"].UpdateValue("board", 2);
            parameters.RemoveAt(1);
            // ClearAll raises a removed event for each item left, here only Speed.
            parameters.ClearAll();
            Assert.Equal(new[] { "added Speed", "added Turn", "board changed Speed from 1 to 2", "removed Turn", "removed Speed" }, seen);
            // A missing name gives null from the indexer and the given fallback from GetValue.
            Assert.Null(parameters["Turn"]);
            Assert.Equal("none", parameters.GetValue("Turn", "none"));
        }

        [Fact]
        public void StreamSplitsIntoPacketsAndCountsBytes()
        {
            // Ten bytes in packets of at most 4 give packets of 4, 4 and 2.
            var stream = new StreamProcess("f", new byte[10], 0, 4);
            var indexes = new List<int>();
            for (stream.MoveFirst(); !stream.EndOfStream; stream.MoveNext())
                indexes.Add(stream.CurrentByteIndex * 100 + stream.GetCurrentPacket().Length);
            Assert.Equal(new[] { 404, 804, 1002 }, indexes);
            // After the last packet the index equals the total length.
            Assert.Equal(10, stream.CurrentByteIndex);
        }
    }
}
