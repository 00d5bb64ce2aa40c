/*
 * Drives the console end to end against a running board program. Each xUnit fact clicks toolbar
 * and menu items, calls private event handlers by reflection and answers dialogs. It then checks
 * list views, tree nodes, status text, board output and the files that were written. All facts
 * share one console, board and project through the "Console" collection fixture, so xUnit runs
 * them one at a time and state left by one fact is seen by the next. The constructor therefore
 * disconnects and clears the lists, and facts that open another project, change options or move
 * controls put them back before they end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>The console, from its own start, with the board program on the other end of the cable.</summary>
    [Collection("Console")]
    public class ConsoleJobTests
    {
        /// <summary>
        /// Shared board program; facts set its pins with Pin and read its Output, and one fact
        /// restarts it.
        /// </summary>
        private readonly Board _board;
        /// <summary>
        /// Path of the shared project file; facts that open or create another project reopen this
        /// path from the Recent menu before they end, so later facts find it loaded.
        /// </summary>
        private readonly string _project;
        private readonly ConsoleProgram _console;

        /// <summary>
        /// Runs before every fact against the same console instance, so whatever a previous fact
        /// left connected or logged is undone here first.
        /// </summary>
        public ConsoleJobTests(ConsoleFixture fixture)
        {
            _board = fixture.Board;
            _project = fixture.Project;
            _console = fixture.Console;
            // Each test starts disconnected, as after the console's start.
            if (_console.Do(f => Ui.Field<PelvaTro.CommandLibrary.CommandEngine>(f, "_cmd").IsConnected))
                _console.Click("btnConnect");
            // Both lists are emptied so that counts and Contains checks in a fact see only rows
            // that fact caused; the exact count of two ping replies depends on this.
            _console.Click("mnuClearStatus");
            _console.Click("mnuClearMessages");
        }

        /// <summary>
        /// Joins each row's subitem texts with "|" and drops the subitem at index 4. In the
        /// messages list that position is Time (the export header reads
        /// Type,Status,Source,Destination,Time,Content), so a connect reply compares as
        /// "PingResponse|Information|Controller Engine|Command Engine|ControllerOperationState:
        /// Connected" with no clock value.
        /// </summary>
        private static string[] Rows(ConsoleProgram console, string list)
        {
            return console.Do(f => Ui.Field<ListView>(f, list).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).Where((t, n) => n != 4))).ToArray());
        }

        private static void Logged(ConsoleProgram console, string list, string row)
        {
            // Matches by substring, so the row may carry more text than given; on failure the
            // message lists every row present at that moment, which shows what was logged instead.
            Assert.True(Board.WaitUntil(() => Rows(console, list).Any(r => r.Contains(row)), 10000), row + " not in: " + string.Join("\n", Rows(console, list)));
        }

        /// <summary>Opens a project from the Recent menu, refreshing the console until the menu lists it.</summary>
        private void OpenRecent(string path)
        {
            // Each poll looks for a Recent entry whose text equals the path. If there is none yet,
            // it clicks Refresh instead so a later poll sees a rebuilt menu. When the entry is
            // there, it is clicked and the poll returns true, which ends the wait.
            Assert.True(Board.WaitUntil(() => _console.Do(f =>
            {
                ToolStripItem item = Ui.Field<ToolStripMenuItem>(f, "mnuRecent").DropDownItems.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == path);
                (item ?? Ui.Field<ToolStripItem>(f, "btnRefresh")).PerformClick();
                return item != null;
            }), 10000), path + " is not in the Recent menu");
        }

        /// <summary>Waits until a parameter node of the first component reads the text.</summary>
        private void ShowsInTree(string text)
        {
            // The tree is fetched once and read on every poll; only the parameter nodes of the
            // first component under the first root node are searched. On failure the five newest
            // message rows are shown, newest first, because Reverse comes before Take.
            TreeView tree = Ui.Field<TreeView>(_console.Main, "tvProject");
            Assert.True(Board.WaitUntil(() => _console.Do(f => tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Any(n => n.Text == text)), 10000), string.Join("\n", Rows(_console, "lvMessages").Reverse().Take(5)));
        }

        private void InitializeAndStart()
        {
            // Start is clicked only after the initialized line is logged; after a Stop, Start
            // stays disabled until Initialize runs again.
            _console.Click("btnInitialize");
            Logged(_console, "lvLogging", "Controller Plugins have been initialized.");
            _console.Click("btnStart");
            Logged(_console, "lvLogging", "Controller has been started.");
        }

        /// <summary>Checks the LED checkbox of the first component control.</summary>
        private void SwitchLedOn()
        {
            // Searches only the direct children of the first control in the layout panel
            // (searchAllChildren false) and takes [0], so it throws if that control has no
            // chkLEDState. Setting Checked in code raises CheckedChanged as a click would, which
            // is what makes the console send the LEDState command.
            _console.Do(f => ((CheckBox)Ui.Field<Panel>(f, "pnlComponentLayout").Controls[0].Controls.Find("chkLEDState", false)[0]).Checked = true);
        }

        [Fact]
        public void ConnectPingDebugAndDisconnect()
        {
            _console.Click("btnConnect");
            // Connecting alone puts a ping reply in the messages list and "Connection: Online" in
            // the first status item.
            Assert.Contains(Rows(_console, "lvMessages"), r => r.StartsWith("PingResponse|Information|Controller Engine|Command Engine|ControllerOperationState: Connected"));
            Assert.Equal("Connection: Online", _console.Do(f => Ui.Field<StatusStrip>(f, "statusBar").Items[0].Text));

            _console.Click("btnPing");
            // Exactly two rows are expected after one Ping click, so the reply logged on connect
            // must also end in "ms".
            Assert.Equal(2, Rows(_console, "lvMessages").Count(r => r.StartsWith("PingResponse") && r.EndsWith("ms")));

            _console.Click("btnDebug");
            Logged(_console, "lvMessages", "SetResponse|Information|Controller Engine|Command Engine|Debug set to: True");

            // Polling lines already in the board output are counted first. The wait then needs one
            // more than that after the disconnect, so the board has to keep polling on its own
            // after the console leaves.
            int polls = _board.Output.Split('\n').Count(l => l.Contains("Engine Polling"));
            _console.Click("btnConnect");
            // The second btnConnect click disconnects, and Ping is disabled from then on.
            Assert.False(_console.Do(f => Ui.Field<ToolStripButton>(f, "btnPing").Enabled));
            Assert.True(_board.WaitForOutput("Engine Polling", polls + 1), _board.Output);

            // With AutoInit and AutoStart chosen in Options, connecting also initializes and starts.
            Action<bool> auto = on =>
            {
                // Sets both auto options the same way, confirms with OK, and needs the options
                // window closed before going on.
                Form options = _console.Open("mnuOptions", "frmOptions", window =>
                {
                    Ui.Field<CheckBox>(window, "chkAutoInit").Checked = on;
                    Ui.Field<CheckBox>(window, "chkAutoStart").Checked = on;
                    Ui.Field<Button>(window, "btnOK").PerformClick();
                });
                Assert.True(ConsoleProgram.WaitClosed(options));
            };
            auto(true);
            // The finally block turns the options off even when the start line never shows,
            // because they would otherwise stay on for every later fact that shares the console.
            try
            {
                _console.Click("btnConnect");
                Logged(_console, "lvLogging", "Controller has been started.");
            }
            finally
            {
                auto(false);
            }
            // The automatic start left the controller running, so it is stopped here and the stop
            // line must be logged.
            _console.Click("btnStop");
            Logged(_console, "lvLogging", "Controller has been stopped.");
        }

        [Fact]
        public void InitializeStartShowValuesAndStop()
        {
            // Set before connecting; after Start, both the first component's XAxis tree node and
            // its control's XAxis parameter must read "321".
            _board.Pin(59, "321");
            _console.Click("btnConnect");
            _console.Click("btnInitialize");
            Logged(_console, "lvLogging", "Controller Plugins have been initialized.");
            TreeView tree = Ui.Field<TreeView>(_console.Main, "tvProject");
            // After Initialize the component node shows component_blue; Start turns it green and
            // Stop red, as asserted below.
            Assert.Equal("component_blue", _console.Do(f => tree.Nodes[0].Nodes[0].ImageKey));

            _console.Click("btnStart");
            Logged(_console, "lvLogging", "Controller has been started.");
            ShowsInTree("XAxis: 321");
            Assert.Equal("component_green", _console.Do(f => tree.Nodes[0].Nodes[0].ImageKey));
            // Status item 3 carries the run state: "... Running!" here and "... Stopped!" after
            // Stop.
            Assert.Equal("Configuration Loaded... Running!", _console.Do(f => Ui.Field<StatusStrip>(f, "statusBar").Items[3].Text));
            var control = _console.Do(f => (BaseComponentControl)Ui.Field<Panel>(f, "pnlComponentLayout").Controls[0]);
            Assert.Equal("321", _console.Do(f => control.ComponentParameters["XAxis"].Value));

            _console.Click("btnStop");
            Logged(_console, "lvLogging", "Controller has been stopped.");
            Assert.Equal("Configuration Loaded... Stopped!", _console.Do(f => Ui.Field<StatusStrip>(f, "statusBar").Items[3].Text));
            Assert.Equal("component_red", _console.Do(f => tree.Nodes[0].Nodes[0].ImageKey));

            // A stopped project is initialized again before it starts, and reads its pins anew.
            Assert.Equal(new[] { true, false }, _console.Do(f => new[] { Ui.Field<ToolStripItem>(f, "btnInitialize").Enabled, Ui.Field<ToolStripItem>(f, "btnStart").Enabled }));
            // A new pin value proves the second start reads the pins again instead of keeping 321.
            _board.Pin(59, "123");
            _console.Click("btnInitialize");
            // The count must reach 2 because the list still holds the first round's line; a plain
            // Contains check would already pass before this Initialize.
            Assert.True(Board.WaitUntil(() => Rows(_console, "lvLogging").Count(r => r.Contains("Controller Plugins have been initialized.")) == 2, 10000));
            _console.Click("btnStart");
            ShowsInTree("XAxis: 123");
            _console.Click("btnStop");
            // Two stop lines for the same reason: one from each round.
            Assert.True(Board.WaitUntil(() => Rows(_console, "lvLogging").Count(r => r.Contains("Controller has been stopped.")) == 2, 10000));
        }

        [Fact]
        public void EditedParameterAndLedReachTheBoardWhileRunning()
        {
            TreeView tree = Ui.Field<TreeView>(_console.Main, "tvProject");
            // Calls the private tvProject_NodeMouseDoubleClick with a left-button, two-click event
            // for the node the func returns. BeginInvoke queues the call on the window's thread
            // and returns at once, so the test thread is free to wait for the dialog that the
            // handler opens. The node is looked up inside the queued call.
            Action<Func<TreeNode>> doubleClick = node => _console.Main.BeginInvoke(new Action(() =>
                typeof(frmMain).GetMethod("tvProject_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(_console.Main, new object[] { tree, new TreeNodeMouseClickEventArgs(node(), MouseButtons.Left, 2, 0, 0) })));

            // The opened project's parameters, confirmed again in Project Settings, are still the
            // ones the window and the component control hear.
            doubleClick(() => tree.Nodes[0].Nodes[0]);
            Form settings = ConsoleProgram.WaitForWindow("frmProjectSettings");
            // The link handler opens the component parameters window from inside Project Settings;
            // its OK is pressed without changes.
            ConsoleProgram.Handle(settings, "lnkComponentParameters_LinkClicked");
            Form parameters = ConsoleProgram.WaitForWindow("frmComponentParams");
            ConsoleProgram.On(parameters, () => Ui.Field<Button>(parameters, "btnOK").PerformClick());
            Assert.True(ConsoleProgram.WaitClosed(parameters));
            ConsoleProgram.On(settings, () => Ui.Field<Button>(settings, "btnApply").PerformClick());
            // Apply closes the settings window, which is checked through Visible turning false
            // within the limit.
            Assert.True(Board.WaitUntil(() => !settings.Visible, 10000));

            _console.Click("btnConnect");
            _console.Click("btnDebug");
            InitializeAndStart();

            // The first parameter node of the first component is QueryInterval, as the node text
            // asserted after the edit shows.
            doubleClick(() => tree.Nodes[0].Nodes[0].Nodes[0]);
            Form editor = ConsoleProgram.WaitForWindow("frmEditParameter");
            ConsoleProgram.On(editor, () =>
            {
                Ui.Field<TextBox>(editor, "txtValue").Text = "150";
                Ui.Field<Button>(editor, "btnOK").PerformClick();
            });
            // The edited value is sent to the running board; the success reply names the component
            // alias as both source and destination.
            Logged(_console, "lvMessages", "SetResponse|Success|Accelerometer(1)|Accelerometer(1)|QueryInterval set to: 150");
            // The tree node text changes to the new value too.
            Assert.Equal("QueryInterval: 150", _console.Do(f => tree.Nodes[0].Nodes[0].Nodes[0].Text));

            SwitchLedOn();
            // The LED request is logged with the control library as source and the component alias
            // as destination.
            Logged(_console, "lvMessages", "SetCommand|Request|PelvaTroCommandLibraryControls|Accelerometer(1)|LEDState|True");
        }
    
        [Fact]
        public void DeployAndUploadStreamTheFiles()
        {
            // Controller plugin built next to the tests; the deployed copy must match it byte for
            // byte.
            string library = Path.Combine(Board.Bin, "PelvaTroControllerLibraryControl.dll");
            // The deployed copy and Board.Settings are deleted first, so the checks below can pass
            // only on files written by this deploy.
            File.Delete("/SD/Demo/PelvaTroControllerLibraryControl.dll");
            File.Delete(Board.Settings);
            _console.Click("btnConnect");
            _console.Open("mnuDeploy", "frmDeploySettings", deploy => Ui.Field<Button>(deploy, "btnSend").PerformClick());
            // Waits both for the file and for IsStreaming to fall back to false, because the file
            // can exist before all its bytes are written; 20000 gives the stream more time than
            // the usual limit.
            Assert.True(Board.WaitUntil(() => File.Exists("/SD/Demo/PelvaTroControllerLibraryControl.dll") && !_console.Do(f => Ui.Field<CommandEngine>(f, "_cmd").IsStreaming), 20000));
            Assert.Equal(File.ReadAllBytes(library), File.ReadAllBytes("/SD/Demo/PelvaTroControllerLibraryControl.dll"));
            // The board's settings file must hold exactly these lines, each ended by "\n", with an
            // empty description.
            Assert.Equal("ProjectName:Demo\nProjectDescription:\nDebug:False\nConnectionType:Serial\nConnectionString:PortName=COM1\n", File.ReadAllText(Board.Settings));

            // Files to a path, then a long one to the component's plugin folder.
            string notes = Path.Combine(_board.Folder, "notes.txt"), big = Path.Combine(_board.Folder, "big.bin");
            // "uploaded" is 8 bytes, the progress value asserted after it is resent.
            File.WriteAllText(notes, "uploaded");
            // 400000 zero bytes, enough to catch the stream while it is still sending and cancel
            // it.
            File.WriteAllBytes(big, new byte[400000]);
            // Removed first so the content check after the upload proves a new write.
            File.Delete("/SD/Uploads/notes.txt");
            // Opens the upload window, adds the file and picks the plugin-folder or path radio.
            // txtPath is filled either way, but the plugin case lands in /SD/Demo, where big.bin
            // is later measured.
            Action<string, bool> upload = (file, toPlugin) =>
            {
                _console.Open("mnuUpload", "frmUpload", chooser =>
                {
                    Ui.Field<ListBox>(chooser, "lstFiles").Items.Add(file);
                    Ui.Field<RadioButton>(chooser, toPlugin ? "rdoControllerPlugin" : "rdoPath").Checked = true;
                    Ui.Field<TextBox>(chooser, "txtPath").Text = "\\SD\\Uploads";
                    Ui.Field<Button>(chooser, "btnOK").PerformClick();
                });
            };
            var streams = Ui.Field<GlacialComponents.Controls.GlacialList>(_console.Main, "lvStreamActivity");
            // Each row is read as name + ":" + subitem 2, so the expected "notes.txt: Sent
            // Successfully" means the status text itself starts with a space.
            Func<string[]> rows = () => _console.Do(f => streams.Items.Cast<GlacialComponents.Controls.GLItem>().Select(i => i.Text + ":" + i.SubItems[2].Text).ToArray());
            upload(notes, false);
            Assert.True(Board.WaitUntil(() => rows().Contains("notes.txt: Sent Successfully"), 20000), string.Join("\n", rows()));
            Assert.Equal("uploaded", File.ReadAllText("/SD/Uploads/notes.txt"));
            upload(big, true);

            // The stream list's menu, on the row of a file, as the user opens it there.
            Func<string, string[], string[]> menu = (file, clicks) => _console.Do(f =>
            {
                streams.SelectedItems.Clear();
                streams.SelectedItems.Add(streams.Items.Cast<GlacialComponents.Controls.GLItem>().Last(i => i.Text == file));
                typeof(frmMain).GetMethod("cmnuStreamActivity_Opening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, new System.ComponentModel.CancelEventArgs() });
                string[] enabled = Ui.Field<ContextMenuStrip>(f, "cmnuStreamActivity").Items.OfType<ToolStripMenuItem>().Where(i => i.Enabled).Select(i => i.Name).ToArray();
                foreach (string item in clicks) Ui.Field<ToolStripItem>(f, item).PerformClick();
                return enabled;
            });
            // Reads the ProgressBar hosted in subitem 1 of the last row for the file.
            Func<string, int> progress = file => _console.Do(f => ((ProgressBar)streams.Items.Cast<GlacialComponents.Controls.GLItem>().Last(i => i.Text == file).SubItems[1].Control).Value);
            // Cancel must come mid-stream, so the wait needs both "Sending..." and some progress
            // above zero.
            Assert.True(Board.WaitUntil(() => rows().Contains("big.bin: Sending...") && progress("big.bin") > 0, 10000), string.Join("\n", rows()));
            // While sending, exactly these three items are enabled, in menu order; Resend and
            // Clear Selected are not.
            Assert.Equal(new[] { "mnuCancelStream", "mnuClearSentStreams", "mnuClearNonPendingStreams" }, menu("big.bin", new[] { "mnuCancelStream" }));
            Assert.True(Board.WaitUntil(() => rows().Contains("big.bin: Cancelled"), 10000), string.Join("\n", rows()));
            // Clear Selected removes the cancelled row.
            menu("big.bin", new[] { "mnuClearSelectedStream" });
            Assert.DoesNotContain("big.bin: Cancelled", rows());

            // A sent file is sent again; while it waits, every other row is cleared.
            File.Delete("/SD/Uploads/notes.txt");
            // Resend must be enabled on a sent row. Clicking Clear Non-Pending right after it
            // clears every other row while the resent one waits, leaving one row.
            Assert.Contains("mnuResendStream", menu("notes.txt", new[] { "mnuResendStream", "mnuClearNonPendingStreams" }));
            Assert.True(Board.WaitUntil(() => rows().SequenceEqual(new[] { "notes.txt: Sent Successfully" }), 10000), string.Join("\n", rows()));
            Assert.Equal("uploaded", File.ReadAllText("/SD/Uploads/notes.txt"));
            // The bar ends at 8, the byte length of "uploaded".
            Assert.Equal(8, progress("notes.txt"));
            // The cancelled big.bin in the plugin folder is non-empty but shorter than its 400000
            // bytes.
            Assert.InRange(new FileInfo("/SD/Demo/big.bin").Length, 1, 399999);
            // Only sent rows remain at this point, so clearing them empties the list.
            _console.Click("mnuClearSentStreams");
            Assert.Empty(rows());

            // The board started again runs the project deployed to it.
            _board.Restart();
            // btnConnect toggles, as in the constructor; the console is still connected from the
            // start of this fact, so the first click disconnects and the second connects to the
            // restarted board.
            _console.Click("btnConnect");
            _console.Click("btnConnect");
            _console.Click("btnInitialize");
            // Initializing after the restart succeeds with the deployed project.
            Logged(_console, "lvLogging", "Controller Plugins have been initialized.");
        }

        [Fact]
        public void LogsClearSortAndExport()
        {
            _console.Click("btnConnect");
            _console.Click("btnPing");
            // Snapshot taken before sorting, to compare against the sorted order.
            string[] messages = Rows(_console, "lvMessages");
            Assert.Contains(messages, r => r.StartsWith("PingCommand|Request"));

            _console.Do(f => Ui.Field<TabControl>(f, "tabLogging").SelectedIndex = 1);
            // Calls the private lv_ColumnClick for column 0; this first click sorts Type
            // descending by ordinal comparison. Only the Type column is compared, because rows of
            // equal Type may keep any order.
            _console.Do(f => typeof(frmMain).GetMethod("lv_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { Ui.Field<ListView>(f, "lvMessages"), new ColumnClickEventArgs(0) }));
            Assert.Equal(messages.OrderByDescending(r => r.Split('|')[0], StringComparer.Ordinal).Select(r => r.Split('|')[0]), Rows(_console, "lvMessages").Select(r => r.Split('|')[0]));

            string csv = Path.Combine(_board.Folder, "messages.csv");
            // Post is used, and then the save dialog is answered with the CSV path.
            _console.Post("mnuExportMessages");
            ConsoleProgram.AnswerFileDialog(Ui.Field<SaveFileDialog>(_console.Main, "dlgSave"), csv);
            Assert.True(Board.WaitUntil(() => File.Exists(csv), 10000));
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("Type,Status,Source,Destination,Time,Content", lines[0]);
            // One header line plus one line per row; the export keeps the Time column that Rows
            // drops.
            Assert.Equal(messages.Length + 1, lines.Length);

            _console.Click("mnuClearMessages");
            Assert.Empty(Rows(_console, "lvMessages"));
        }
    
        /// <summary>Opens, with File > Open, a copy of the project with a second component "Tilt".</summary>
        private string OpenWithTilt(string name)
        {
            // Written in the board folder.
            string path = Path.Combine(_board.Folder, name);
            ProjectConfig config = ProjectConfig.DeSerialize(_project);
            // Taken from a second DeSerialize, so it is a separate object from
            // config.Components[0]. Renaming it to "Tilt" leaves the first component as
            // Accelerometer(1).
            ComponentInfo second = ProjectConfig.DeSerialize(_project).Components[0];
            second.Alias = "Tilt";
            config.Components.Add(second);
            ProjectConfig.Serialize(config, path);
            _console.Post("mnuOpen");
            ConsoleProgram.AnswerFileDialog(Ui.Field<OpenFileDialog>(_console.Main, "dlgOpen"), path);
            // The open has finished once the newest Recent entry is this path.
            Assert.True(Board.WaitUntil(() => _console.Do(f => Ui.Field<ToolStripMenuItem>(f, "mnuRecent").DropDownItems[0].Text) == path, 10000));
            return path;
        }

        [Fact]
        public void PropertyGridKeepsAliasesUniqueAndNotBlank()
        {
            string two = OpenWithTilt("Two.ccf");
            TreeView tree = Ui.Field<TreeView>(_console.Main, "tvProject");
            PropertyGrid grid = Ui.Field<PropertyGrid>(_console.Main, "pgComponent");
            Assert.Equal(new[] { "Accelerometer(1)", "Tilt" }, _console.Do(f => tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // Selecting the first component node puts its ComponentInfo in the grid, which is read
            // as info.
            _console.Do(f => tree.SelectedNode = tree.Nodes[0].Nodes[0]);
            ComponentInfo info = _console.Do(f => (ComponentInfo)grid.SelectedObject);
            // On the window's thread, climbs from the selected grid item to the root and searches
            // the second level for the "Alias" item. It sets the value on info through the
            // property descriptor, then calls the private pgComponent_PropertyValueChanged with
            // the old alias, as the grid does after a user edit. BeginInvoke lets the test thread
            // answer the message box that the handler shows.
            Action<string> edit = alias => _console.Main.BeginInvoke(new Action(() =>
            {
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(g => g.Label == "Alias");
                string old = info.Alias;
                item.PropertyDescriptor.SetValue(info, alias);
                typeof(frmMain).GetMethod("pgComponent_PropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_console.Main, new object[] { grid, new PropertyValueChangedEventArgs(item, old) });
            }));

            // A single space counts as blank.
            edit(" ");
            Assert.Contains("ComponentAlias cannot be blank.", ConsoleProgram.AnswerMessageBox());
            edit("Tilt");
            Assert.Contains("ComponentAlias must be unique", ConsoleProgram.AnswerMessageBox());
            // After both refusals the alias is back to its old value.
            Assert.Equal("Accelerometer(1)", info.Alias);

            edit("Level");
            Assert.True(Board.WaitUntil(() => _console.Do(f => tree.Nodes[0].Nodes[0].Text) == "Level", 10000));
            // The accepted rename is written to Two.ccf without a Save, with the order kept as
            // Level, Tilt.
            Assert.Equal(new[] { "Level", "Tilt" }, ProjectConfig.DeSerialize(two).Components.Cast<ComponentInfo>().Select(c => c.Alias));
            // The shared project is loaded again for later facts.
            OpenRecent(_project);
        }
    
        [Fact]
        public void ProjectSettingsShowTheChosenComponentAndKeepOnlyWhatIsApplied()
        {
            string pair = OpenWithTilt("Pair.ccf");
            TreeView tree = Ui.Field<TreeView>(_console.Main, "tvProject");
            Func<Form> openOnTilt = () =>
            {
                // Double-clicks the second component node (Nodes[1]) through the private handler
                // and returns the settings window once it is visible.
                _console.Main.BeginInvoke(new Action(() => typeof(frmMain).GetMethod("tvProject_NodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(_console.Main, new object[] { tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[1], MouseButtons.Left, 2, 0, 0) })));
                Form window = ConsoleProgram.WaitForWindow("frmProjectSettings");
                Assert.True(Board.WaitUntil(() => window.Visible, 10000));
                ConsoleProgram.On(window, () => { });
                return window;
            };

            // Opened on the second component; a new control library shows its own alias and no
            // plugin; Cancel without applying leaves the project as it was.
            Form settings = openOnTilt();
            ConsoleProgram.On(settings, () =>
            {
                // The window opens on the chosen component, so its alias box reads "Tilt".
                Assert.Equal("Tilt", Ui.Field<TextBox>(settings, "txtAlias").Text);
                Ui.Field<TextBox>(settings, "txtAlias").Text = "Level";
            });
            // Picking a control library replaces the component's alias with the library name plus
            // "(1)" and clears the plugin library, as checked after the parameters window closes.
            ConsoleProgram.Handle(settings, "btnBrowseControl_Click");
            ConsoleProgram.AnswerFileDialog(Ui.Field<OpenFileDialog>(settings, "dlgOpen"), Path.Combine(Board.Bin, "PelvaTroCommandLibraryControls.dll"));
            Form parameters = ConsoleProgram.WaitForWindow("frmComponentParams");
            ConsoleProgram.On(parameters, () => Ui.Field<Button>(parameters, "btnOK").PerformClick());
            Assert.True(ConsoleProgram.WaitClosed(parameters));
            ConsoleProgram.On(settings, () => Assert.Equal(new[] { "PelvaTroCommandLibraryControls(1)", "" },
                new[] { Ui.Field<TextBox>(settings, "txtAlias").Text, Ui.Field<TextBox>(settings, "txtControllerLibrary").Text }));
            // Cancel after edits asks to apply them. It is answered with 1, and afterwards Tilt's
            // alias and plugin path are unchanged, so that answer discards the edits.
            ConsoleProgram.Handle(settings, "btnCancel_Click");
            Assert.Equal("Apply changes to settings?", ConsoleProgram.AnswerMessageBox(1));
            Assert.True(ConsoleProgram.WaitClosed(settings));
            ComponentInfo tilt = _console.Do(f => (ComponentInfo)tree.Nodes[0].Nodes[1].Tag);
            Assert.Equal(new[] { "Tilt", Path.Combine(Board.Bin, "PelvaTroControllerLibraryControl.dll") }, new[] { tilt.Alias, tilt.ControllerPluginLibrary });

            // OK, answering Yes to apply, saves the edits.
            settings = openOnTilt();
            ConsoleProgram.On(settings, () => Ui.Field<TextBox>(settings, "txtProjectName").Text = "Pair");
            // OK asks the same question; the answer given here applies the edit, and the project
            // name reaches Pair.ccf.
            ConsoleProgram.Handle(settings, "btnOK_Click");
            Assert.Equal("Apply changes to settings?", ConsoleProgram.AnswerMessageBox());
            Assert.True(ConsoleProgram.WaitClosed(settings));
            Assert.Equal("Pair", ProjectConfig.DeSerialize(pair).ProjectName);
            OpenRecent(_project);
        }

        [Fact]
        public void LayoutPanelsOptionsAndAbout()
        {
            Control control = _console.Do(f => Ui.Field<Panel>(f, "pnlComponentLayout").Controls[0]);
            // Each call toggles the layout lock: the first unlocks and the second locks, as the
            // two drags show.
            MethodInfo unlock = typeof(frmMain).GetMethod("picUnlock_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // Calls the protected Control mouse handlers of the component control directly, with
            // the left button at (x, 10).
            Action<string, int> mouse = (name, x) => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0) });
            _console.Do(f =>
            {
                // The unlocked drag from 10 to 60 moves the control by 50. After locking, the
                // second drag has no effect: 80 is 30 + 50, 30 being the Left this fact restores
                // at its end, not 130.
                unlock.Invoke(f, new object[] { f, EventArgs.Empty });
                mouse("OnMouseDown", 10);
                mouse("OnMouseMove", 60);
                mouse("OnMouseUp", 60);
                unlock.Invoke(f, new object[] { f, EventArgs.Empty });
                mouse("OnMouseDown", 10);
                mouse("OnMouseMove", 60);
            });
            Assert.Equal(80, _console.Do(f => control.Left));
            ComponentInfo saved = ProjectConfig.DeSerialize(_project).Components[0];
            // Locking writes the moved location to the project file: X 80, Y 40.
            Assert.Equal(new[] { 80, 40 }, new[] { saved.LocationX, saved.LocationY });
            // Puts Left back to 30 and unlocks, then locks again, so the file holds that location
            // for later facts.
            _console.Do(f => { control.Left = 30; unlock.Invoke(f, new object[] { f, EventArgs.Empty }); unlock.Invoke(f, new object[] { f, EventArgs.Empty }); });

            // The Project Explorer item collapses the left panel, and a second click shows it
            // again.
            _console.Click("mnuProjectExplorer");
            Assert.True(_console.Do(f => Ui.Field<SplitContainer>(f, "DockLeft_CenterwithDockRight").Panel1Collapsed));
            _console.Click("mnuProjectExplorer");
            Assert.False(_console.Do(f => Ui.Field<SplitContainer>(f, "DockLeft_CenterwithDockRight").Panel1Collapsed));

            _console.Open("mnuOptions", "frmOptions", options =>
            {
                Ui.Field<NumericUpDown>(options, "numRequestTimeout").Value = 7;
                Ui.Field<Button>(options, "btnOK").PerformClick();
            });
            // The timeout chosen in Options reaches the command engine's RequestTimeout.
            Assert.True(Board.WaitUntil(() => _console.Do(f => Ui.Field<CommandEngine>(f, "_cmd").RequestTimeout) == 7, 10000));

            string[] texts = null;
            _console.Open("mnuAbout", "frmAbout", about =>
            {
                // The texts are read before the About window is closed.
                texts = new[] { Ui.Field<Label>(about, "lblName").Text, Ui.Field<Label>(about, "lblVersion").Text };
                about.Close();
            });
            Assert.Equal(new[] { "NetduinoConsole", "Version 1.0.0.0" }, texts);
        }
    
        [Fact]
        public void SaveSaveAsOpenRecentAndClose()
        {
            string copy = Path.Combine(_board.Folder, "Copy.ccf");
            Func<string[]> recent = () => _console.Do(f => Ui.Field<ToolStripMenuItem>(f, "mnuRecent").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            TreeView tree = Ui.Field<TreeView>(_console.Main, "tvProject");

            // The write time is moved five minutes back, so a time within the last minute proves
            // Save wrote the file.
            File.SetLastWriteTime(_project, DateTime.Now.AddMinutes(-5));
            _console.Click("mnuSave");
            Assert.True(File.GetLastWriteTime(_project) > DateTime.Now.AddMinutes(-1));

            _console.Post("mnuSaveAs");
            ConsoleProgram.AnswerFileDialog(Ui.Field<SaveFileDialog>(_console.Main, "dlgSave"), copy);
            Assert.True(Board.WaitUntil(() => File.Exists(copy), 10000));
            // Save As writes a full copy, checked through its first component's alias.
            Assert.Equal("Accelerometer(1)", ProjectConfig.DeSerialize(copy).Components[0].Alias);

            _console.Post("mnuOpen");
            ConsoleProgram.AnswerFileDialog(Ui.Field<OpenFileDialog>(_console.Main, "dlgOpen"), copy);
            // Opening the copy makes it the newest Recent entry.
            Assert.True(Board.WaitUntil(() => recent().FirstOrDefault() == copy, 10000));

            // A file that is no project is refused, and the project can still be closed.
            string broken = Path.Combine(_board.Folder, "Broken.ccf");
            File.WriteAllText(broken, "no project");
            _console.Post("mnuOpen");
            ConsoleProgram.AnswerFileDialog(Ui.Field<OpenFileDialog>(_console.Main, "dlgOpen"), broken);
            // A file that does not deserialize as a project gives this message, and no project is
            // replaced.
            Assert.StartsWith("Unable to open project configuration.", ConsoleProgram.AnswerMessageBox());

            _console.Click("mnuCloseProject");
            // Closing leaves the root node with no component nodes and resets the window title.
            Assert.Equal(0, _console.Do(f => tree.Nodes[0].Nodes.Count));
            Assert.Equal("Netduino Console", _console.Do(f => f.Text));

            OpenRecent(_project);
            // Reopening the shared project puts it above the copy. The same order is stored under
            // the registry key, read back here through a fresh RecentHistory.
            Assert.Equal(new[] { _project, copy }, recent().Take(2));
            var history = new RecentHistory { Key = @"HKEY_CURRENT_USER\Software\Netduino Command Console\Config Recent History" };
            history.Refresh();
            Assert.Equal(new[] { _project, copy }, history.GetValues().Take(2));
            Assert.Equal("Accelerometer(1)", _console.Do(f => tree.Nodes[0].Nodes[0].Text));
        }
    
        [Fact]
        public void NewProjectIsSetUpInProjectSettings()
        {
            string path = Path.Combine(_board.Folder, "Robot.ccf");
            _console.Post("mnuNew");
            // New asks for a file name first, and the file exists as soon as Project Settings
            // opens.
            ConsoleProgram.AnswerFileDialog(Ui.Field<SaveFileDialog>(_console.Main, "dlgSave"), path);
            Form settings = ConsoleProgram.WaitForWindow("frmProjectSettings");
            Assert.True(File.Exists(path));
            Action<string> link = name => ConsoleProgram.Handle(settings, name);
            Func<string, TextBox> box = name => Ui.Field<TextBox>(settings, name);

            ConsoleProgram.On(settings, () =>
            {
                // The project name is blanked on purpose; Apply is expected to flag it later.
                box("txtProjectName").Text = "";
                box("txtDesciption").Text = "A robot";
                Ui.Field<CheckBox>(settings, "chkDebug").Checked = true;
            });
            link("lnkCreateDefault_LinkClicked");
            // Create Default fills the controller connection string, which starts with the serial
            // defaults.
            ConsoleProgram.On(settings, () => Assert.StartsWith("PortName=COM1;BaudRate=9600", box("txtControllerConnectionString").Text));
            // A port name pointing at a file path in the board folder makes the connection test
            // fail; the board's console port then makes it succeed.
            ConsoleProgram.On(settings, () => box("txtConsoleConnectionString").Text = "PortName=" + Path.Combine(_board.Folder, "nothing"));
            link("lnkTestConnection_LinkClicked");
            Assert.StartsWith("Connection Failed.\r\nAn error ocurred opening serial port.", ConsoleProgram.AnswerMessageBox());
            ConsoleProgram.On(settings, () => box("txtConsoleConnectionString").Text = "PortName=" + _board.ConsolePort);
            link("lnkTestConnection_LinkClicked");
            Assert.Equal("Connection Succeeded.", ConsoleProgram.AnswerMessageBox());

            // Two components from the same control library, which get the aliases "(1)" and "(2)".
            // Each gets three parameter rows and the controller plugin.
            for (int i = 0; i < 2; i++)
            {
                link("lnkAddComponent_LinkClicked");
                ConsoleProgram.AnswerFileDialog(Ui.Field<OpenFileDialog>(settings, "dlgOpen"), Path.Combine(Board.Bin, "PelvaTroCommandLibraryControls.dll"));
                // Waits up to 20000 and passes the forms that are open but hidden at this moment,
                // so a parameters window kept hidden from the first round is set apart from the
                // new one.
                Form parameters = ConsoleProgram.WaitForWindow("frmComponentParams", 20000, Application.OpenForms.Cast<Form>().Where(f => !f.Visible).ToArray());
                ConsoleProgram.On(parameters, () =>
                {
                    DataGridView grid = Ui.Field<DataGridView>(parameters, "dgvParameters");
                    grid.Rows.Add("QueryInterval", "150", "100", "ms", false);
                    grid.Rows.Add("XAxis", "0", "0", "", false);
                    grid.Rows.Add("LEDState", "False", "False", "", false);
                    Ui.Field<Button>(parameters, "btnOK").PerformClick();
                });
                Assert.True(ConsoleProgram.WaitClosed(parameters));
                link("btnBrowsePlugin_Click");
                ConsoleProgram.AnswerFileDialog(Ui.Field<OpenFileDialog>(settings, "dlgOpen"), Path.Combine(Board.Bin, "PelvaTroControllerLibraryControl.dll"));
            }
            ListView components = Ui.Field<ListView>(settings, "lvComponents");
            string[] order = null;
            ConsoleProgram.On(settings, () =>
            {
                // The second row, selected as it was added, is dragged onto the first.
                var drag = new DragEventArgs(new DataObject(components.Items[1]), 1, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                typeof(frmProjectSettings).GetMethod("lvComponents_DragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { components, drag });
                Point target = components.PointToScreen(components.Items[0].Bounds.Location + new Size(5, 2));
                typeof(frmProjectSettings).GetMethod("lvComponents_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { components, new DragEventArgs(drag.Data, 1, target.X, target.Y, DragDropEffects.Move, drag.Effect) });
                order = components.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            });
            // After the drop, the second component comes first.
            Assert.Equal(new[] { "PelvaTroCommandLibraryControls(2)", "PelvaTroCommandLibraryControls(1)" }, order);
            ConsoleProgram.On(settings, () => components.Items[1].Selected = true);
            // Row 1 is now "(1)", and it is the only selected row.
            ConsoleProgram.On(settings, () => Assert.Equal(new[] { "PelvaTroCommandLibraryControls(1)" }, components.SelectedItems.Cast<ListViewItem>().Select(i => i.Text)));
            link("lnkRemoveComponent_LinkClicked");
            // Removing asks for confirmation; the answer given removes the row, since only one
            // component is saved.
            Assert.Equal("Are you sure you want to remove the selected component?", ConsoleProgram.AnswerMessageBox());

            // With the remaining row selected and its alias blanked, Apply is refused, and the
            // error provider marks both the project name and the alias.
            ConsoleProgram.On(settings, () => components.Items[0].Selected = true);
            ConsoleProgram.On(settings, () => box("txtAlias").Text = "");
            link("btnApply_Click");
            Assert.Equal("Settings cannot be saved. Check for highlighted errors and resolve. ", ConsoleProgram.AnswerMessageBox());
            ConsoleProgram.On(settings, () =>
            {
                var errors = Ui.Field<ErrorProvider>(settings, "epSettings");
                Assert.Equal(new[] { "Project name cannot be blank.", "Component Alias cannot be blank." }, new[] { errors.GetError(box("txtProjectName")), errors.GetError(box("txtAlias")) });
                box("txtProjectName").Text = "Robot";
                // With both fields filled, the second Apply closes the window.
                box("txtAlias").Text = "PelvaTroCommandLibraryControls(2)";
            });
            link("btnApply_Click");
            Assert.True(Board.WaitUntil(() => !settings.Visible, 10000));

            ProjectConfig saved = ProjectConfig.DeSerialize(path);
            // Description, debug flag and the tested console port are all saved.
            Assert.Equal(new object[] { "Robot", "A robot", true, "PortName=" + _board.ConsolePort }, new object[] { saved.ProjectName, saved.ProjectDescription, saved.DebugMode, saved.ConsoleConnectionString });
            ComponentInfo component = Assert.Single(saved.Components);
            // The saved component keeps its alias, the plugin and QueryInterval=150 as entered in
            // the grid.
            Assert.Equal(new[] { "PelvaTroCommandLibraryControls(2)", Path.Combine(Board.Bin, "PelvaTroControllerLibraryControl.dll"), "QueryInterval=150" },
                new[] { component.Alias, component.ControllerPluginLibrary, component.Parameters[0].Name + "=" + component.Parameters[0].Value });

            // The parameters set here are heard without opening the project again.
            _console.Click("btnConnect");
            InitializeAndStart();
            _board.Pin(59, "222");
            ShowsInTree("XAxis: 222");
            SwitchLedOn();
            Logged(_console, "lvMessages", "SetCommand|Request|PelvaTroCommandLibraryControls|PelvaTroCommandLibraryControls(2)|LEDState|True");
            // Disconnects before the shared project is reopened.
            _console.Click("btnConnect");

            OpenRecent(_project);
        }
    
        [Fact]
        public void WindowPlacementAndPanelSizesComeBackOnTheNextStart()
        {
            // Nine numbers: window bounds, the left and right panel widths, the lower panel
            // height, the logging tab index, and 1 when DockRight's Panel2 is collapsed.
            Func<frmMain, int[]> layout = f => new[] { f.Left, f.Top, f.Width, f.Height,
                Ui.Field<SplitContainer>(f, "DockLeft_CenterwithDockRight").Panel1.Width, Ui.Field<SplitContainer>(f, "Center_DockRight").Panel2.Width,
                Ui.Field<SplitContainer>(f, "ContainerMainUpperLower").Panel2.Height, Ui.Field<TabControl>(f, "tabLogging").SelectedIndex,
                Ui.Field<SplitContainer>(f, "DockRight").Panel2Collapsed ? 1 : 0 };
            // Calls a private form handler with the form as sender and null event args.
            Action<frmMain, string> handle = (f, name) => typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, null });
            // Settings.Default of the console's own assembly, fetched by reflection so Reload can
            // be called on it.
            object settings = typeof(frmMain).Assembly.GetType("NetduinoConsole.Properties.Settings").GetProperty("Default").GetValue(null);
            int[] before = _console.Do(f =>
            {
                // A layout unlike the defaults; stream activity is switched off if checked, which
                // collapses DockRight's Panel2.
                f.SetBounds(40, 30, 1000, 700);
                Ui.Field<SplitContainer>(f, "DockLeft_CenterwithDockRight").SplitterDistance = 190;
                Ui.Field<SplitContainer>(f, "Center_DockRight").SplitterDistance = 500;
                Ui.Field<SplitContainer>(f, "ContainerMainUpperLower").SplitterDistance = 400;
                Ui.Field<TabControl>(f, "tabLogging").SelectedIndex = 1;
                if (Ui.Field<ToolStripMenuItem>(f, "mnuStreamActivity").Checked)
                    Ui.Field<ToolStripItem>(f, "mnuStreamActivity").PerformClick();
                return layout(f);
            });
            // Index 8 confirms the stream panel is collapsed before saving.
            Assert.Equal(1, before[8]);

            // What closing saves, a start reads back from the settings file. (Under Mono a second
            // Application.Run in this process may never get its quit message, so the window's own
            // close and load handlers stand for the restart.)
            _console.Do(f =>
            {
                // FormClosed saves the layout. The window is then moved, resized and the stream
                // panel shown again, and Reload reads the saved values back before Load applies
                // them.
                handle(f, "frmMain_FormClosed");
                f.SetBounds(0, 0, 800, 600);
                Ui.Field<ToolStripItem>(f, "mnuStreamActivity").PerformClick();
                settings.GetType().GetMethod("Reload").Invoke(settings, null);
                handle(f, "frmMain_Load");
            });
            // Every value, including the collapsed stream panel, must match the layout from before
            // saving.
            Assert.Equal(before, _console.Do(layout));
            // The stream panel is shown again for later facts.
            _console.Click("mnuStreamActivity");
        }
    }
}
