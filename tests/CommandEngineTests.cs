/*
 * Runs CommandEngine against a board program over the cable the way the console does. The tests
 * cover connecting, plugin initialization, start and stop, routing of settings, and file
 * streaming. Engine events feed two queues: controller responses, and one text line per other
 * event. Expect and Event drain those queues in arrival order with a timeout. Each test builds its
 * project, connects through the board's console port and then calls the engine's public methods.
 * Taking from a queue consumes every item skipped on the way, so checks must follow the order in
 * which the engine raises its events.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using PelvaTro.CommandLibrary;
using PelvaTro.CommandLibrary.Messaging;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>The command engine as the console creates it, against a board program.</summary>
    public class CommandEngineTests
    {
        /// <summary>
        /// Filled from OnControllerResponseReceived and drained by Expect.
        /// </summary>
        private readonly BlockingCollection<ControllerResponse> _responses = new BlockingCollection<ControllerResponse>();
        /// <summary>
        /// One line per non-response event, such as "Initialize True" or "State Starting", matched
        /// by prefix in Event.
        /// </summary>
        private readonly BlockingCollection<string> _events = new BlockingCollection<string>();

        /// <summary>
        /// Builds an enabled component whose alias embeds its id, "Accelerometer(1)" for id 1, with
        /// the given plugin library and parameters.
        /// </summary>
        private static ComponentInfo Component(int id, string library, params ComponentParameter[] parameters)
        {
            var component = new ComponentInfo { Alias = "Accelerometer(" + id + ")", Enabled = true, InstanceId = id, ControllerPluginLibrary = library };
            foreach (ComponentParameter parameter in parameters)
                component.Parameters.Add(parameter);
            return component;
        }

        /// <summary>
        /// Creates the engine for a project named Demo on the board's console port. Every handler
        /// is subscribed before Connect, and the test fails at once if the link did not come up.
        /// </summary>
        private CommandEngine Connect(Board board, params ComponentInfo[] components)
        {
            var config = new ProjectConfig { ProjectName = "Demo", ConnectionType = MessageConnectionType.Serial, ConsoleConnectionString = "PortName=" + board.ConsolePort };
            config.Components.AddRange(components);
            // The engine raises its events on the thread it sees, here without a window's context.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            var engine = new CommandEngine(ref config);
            engine.OnControllerResponseReceived += r => _responses.Add(r);
            engine.OnInitializeResponse += ok => _events.Add("Initialize " + ok);
            engine.OnStartResponse += ok => _events.Add("Start " + ok);
            engine.OnStopResponse += ok => _events.Add("Stop " + ok);
            engine.OnStateChanged += state => _events.Add("State " + state);
            engine.OnStatusReceived += (status, message, source) => _events.Add(status + " " + message);
            engine.Connect();
            Assert.True(engine.IsConnected);
            return engine;
        }

        /// <summary>
        /// Takes responses until one has the wanted type and source, waiting up to 8000 for each.
        /// Responses passed over are lost, and an empty wait throws with the type and source that
        /// never came.
        /// </summary>
        private ControllerResponse Expect(ControllerResponseType type, int sourceId = 0)
        {
            ControllerResponse response;
            while (_responses.TryTake(out response, 8000))
                if (response.ResponseType == type && response.SourceId == sourceId) return response;
            throw new Exception("No " + type + " from " + sourceId);
        }

        /// <summary>
        /// Works like Expect for event lines, but returns null when nothing with the prefix
        /// arrives, so the caller's Assert.Equal shows the mismatch.
        /// </summary>
        private string Event(string prefix)
        {
            string text;
            while (_events.TryTake(out text, 8000))
                if (text.StartsWith(prefix)) return text;
            return null;
        }

        [Fact]
        public void ConnectPingsAndDisconnects()
        {
            using (var board = new Board())
            {
                CommandEngine engine = Connect(board);
                engine.SendPingMessage();
                Assert.StartsWith("ControllerOperationState: Connected", Expect(ControllerResponseType.PingResponse).MessageContent);
                engine.Disconnect();
                Assert.False(engine.IsConnected);
                // After disconnect the board shows in its output that it is polling again.
                Assert.True(board.WaitForOutput("Engine Polling", 2), board.Output);
            }
        }

        [Fact]
        public void InitializeLoadsSetsAndInitializesThePlugins()
        {
            using (var board = new Board())
            {
                // The library path has a folder that is not where the board keeps the plugin, yet
                // initialization must still succeed. The value 4 differs from the default 10, so
                // the set answer proves the configured value was sent.
                ComponentInfo component = Component(1, "/elsewhere/PelvaTroControllerLibraryControl.dll", new ComponentParameter("SampleSize", 4, 10, "", false, 1));
                CommandEngine engine = Connect(board, component);
                engine.SendSetMessage(this, "Debug", "True");
                engine.InitializeControllerPlugins();
                // Initialization sends each parameter as a set on the component's instance id,
                // here 1.
                Assert.Equal("SampleSize set to: 4", Expect(ControllerResponseType.SetResponse, 1).MessageContent);
                Assert.Equal("Initialize True", Event("Initialize"));
                Assert.Equal(OpertaionState.Initialized, engine.EngineState);
                Assert.Equal(OpertaionState.Initialized, component.ControllerPluginState);
            }
        }

        [Fact]
        public void InitializeFailsWhenAPluginLibraryIsMissing()
        {
            using (var board = new Board())
            {
                // The board has no library by this name, so its load fails during initialization.
                ComponentInfo component = Component(1, "Missing.dll");
                CommandEngine engine = Connect(board, component);
                engine.InitializeControllerPlugins();
                Assert.Equal("Initialize False", Event("Initialize"));
                Assert.Equal(OpertaionState.Error, component.ControllerPluginState);
                // The engine may reach any state except Initialized.
                Assert.NotEqual(OpertaionState.Initialized, engine.EngineState);
            }
        }

        [Fact]
        public void StartRunsAndStopStops()
        {
            using (var board = new Board())
            {
                // Pin 60 is A1, which the running engine reports as YAxis.
                board.Pin(60, "700");
                CommandEngine engine = Connect(board, Component(1, "PelvaTroControllerLibraryControl.dll"));
                engine.InitializeControllerPlugins();
                Event("Initialize");
                engine.StartEngine();
                Assert.Equal("State Starting", Event("State"));
                Assert.Equal("Start True", Event("Start"));
                Assert.Equal(OpertaionState.Running, engine.EngineState);
                ControllerResponse value;
                // Other reports such as XAxis may arrive first, so values are taken until a YAxis
                // one appears.
                do value = Expect(ControllerResponseType.ValueChangedResponse, 1);
                while (!value.MessageContent.StartsWith("YAxis"));
                Assert.Equal("YAxis|700", value.MessageContent);
                engine.StopEngine();
                Assert.Equal("Stop True", Event("Stop"));
                Assert.Equal(OpertaionState.Stopped, engine.EngineState);
            }
        }

        [Fact]
        public void SetReachesTheSendersPluginOrTheEngine()
        {
            using (var board = new Board())
            {
                // Any object can act as the component's control. Registering it under instance id
                // 1 ties it to component 1.
                var control = new object();
                CommandEngine engine = Connect(board, Component(1, "PelvaTroControllerLibraryControl.dll"));
                engine.ComponentInstances.Add(new ComponentInstance { InstanceId = 1, ObjectInstance = control });
                engine.InitializeControllerPlugins();
                Event("Initialize");
                // The test class is not a registered instance, so the set goes to the engine and
                // its answer has source 0.
                engine.SendSetMessage(this, "Debug", "True");
                Assert.Equal("Debug set to: True", Expect(ControllerResponseType.SetResponse).MessageContent);
                // A registered sender routes the set to its component's plugin, and the answer
                // carries that component's source 1.
                engine.SendSetMessage(control, "QueryInterval", 50);
                Assert.Equal("QueryInterval set to: 50", Expect(ControllerResponseType.SetResponse, 1).MessageContent);
            }
        }

        /// <summary>A window's context that runs what is posted to it only when the test says so.</summary>
        private sealed class HeldContext : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// Posted callbacks wait here until the test takes and runs them, one at a time.
            /// </summary>
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();

            /// <summary>
            /// Posting only queues the callback. Work the engine posts therefore moves only as fast
            /// as the test drains Posted.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback callback, object state)
            {
                Posted.Add(() => callback(state));
            }
        }

        [Fact]
        public void StreamSendsTheNextPacketOnlyOnceTheConsoleTookTheAnswer()
        {
            // The console's handlers call DoEvents: packets sent ahead of it would nest each
            // answer inside the last one until the stack runs out.
            using (var board = new Board())
            {
                var context = new HeldContext();
                var config = new ProjectConfig { ProjectName = "Demo", ConnectionType = MessageConnectionType.Serial, ConsoleConnectionString = "PortName=" + board.ConsolePort };
                // The context is current only around construction, so the engine posts to
                // HeldContext while the test thread itself runs without one.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                var engine = new CommandEngine(ref config);
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                engine.Connect();
                // With packets of at most 7 bytes, the 50 bytes below take 8 packets: seven of 7
                // and one of 1.
                engine.StreamMaxPacketSize = 7;
                // Removes a file left by an earlier run, so the length checks see only this
                // stream.
                File.Delete("/SD/Streamed/held.bin");
                engine.SendFile(new byte[50], "\\SD\\Streamed\\held.bin");
                System.Threading.Thread.Sleep(1000);
                // After a second with nothing run from the context, the file exists but holds no
                // data. No packet went out before the console took the answer before it.
                Assert.Equal(0, new FileInfo("/SD/Streamed/held.bin").Length);

                Action next;
                // Each run callback lets the engine go one step further. The loop ends when
                // streaming stops or nothing is posted within 5000.
                while (engine.IsStreaming && context.Posted.TryTake(out next, 5000))
                    next();
                Assert.False(engine.IsStreaming);
                Assert.Equal(50, new FileInfo("/SD/Streamed/held.bin").Length);
                // This engine was not made through Connect, so the test disposes it here.
                engine.Dispose();
            }
        }

        [Fact]
        public void FilesStreamToTheCard()
        {
            using (var board = new Board())
            {
                CommandEngine engine = Connect(board);
                // Seven-byte packets split the 50-byte file into 8 packets, so the first packet
                // answer counts 7.
                engine.StreamMaxPacketSize = 7;
                var bytes = new byte[50];
                // A fixed seed gives the same bytes on every run.
                new Random(1).NextBytes(bytes);
                string source = Path.Combine(board.Folder, "source.bin");
                File.WriteAllBytes(source, bytes);
                StreamProcess first = null;
                // Keeps only the first stream added, the file stream, for the checks and the
                // resend below.
                engine.OnStreamProcessAdded += s => { if (first == null) first = s; };

                engine.SendFile(source, "\\SD\\Streamed\\file.bin");
                // The second stream queues behind the first, and both must end with success.
                engine.SendFile(new byte[] { 1, 2, 3 }, "\\SD\\Streamed\\bytes.bin");
                Expect(ControllerResponseType.BeginStreamReponse);
                // The first packet answer carries the stream id and the 7 bytes received.
                Assert.Equal(first.ProccessId + "|7", Expect(ControllerResponseType.ReceiveStreamResponse).MessageContent);
                Assert.Equal(MessageStatusType.Success, Expect(ControllerResponseType.EndStreamResponse).StatusType);
                Assert.Equal(MessageStatusType.Success, Expect(ControllerResponseType.EndStreamResponse).StatusType);
                Assert.True(Board.WaitUntil(() => !engine.IsStreaming, 5000));
                Assert.Equal(StreamState.Success, first.State);
                Assert.Equal(bytes, File.ReadAllBytes("/SD/Streamed/file.bin"));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes("/SD/Streamed/bytes.bin"));

                File.Delete("/SD/Streamed/file.bin");
                // Resending the first stream after its file was deleted must write the file again
                // in full.
                engine.ResendStream(first);
                Expect(ControllerResponseType.EndStreamResponse);
                Assert.Equal(bytes, File.ReadAllBytes("/SD/Streamed/file.bin"));
            }
        }

        [Fact]
        public void CancelledStreamStopsAndIsReported()
        {
            using (var board = new Board())
            {
                CommandEngine engine = Connect(board);
                // One-byte packets make 4000 packets, which leaves time to cancel before the
                // stream ends.
                engine.StreamMaxPacketSize = 1;
                StreamProcess stream = null;
                engine.OnStreamProcessAdded += s => stream = s;
                // The target name has no folder, and the test later reads it under /SD/Demo, after
                // the project name.
                engine.SendStream("plugin.bin", 1, new byte[4000]);
                // Waits for the first packet answer, so the cancel reaches a stream that is
                // already under way.
                Expect(ControllerResponseType.ReceiveStreamResponse);
                engine.CancelStream(stream);
                Assert.Equal(stream.ProccessId + "|Stream cancelled.", Expect(ControllerResponseType.CancelStreamResponse).MessageContent);
                Assert.Equal(StreamState.Cancelled, stream.State);
                Assert.False(engine.IsStreaming);
                // Cancelling leaves the partial file in place, shorter than the full 4000 bytes.
                Assert.True(new FileInfo("/SD/Demo/plugin.bin").Length < 4000);
            }
        }
    }
}
