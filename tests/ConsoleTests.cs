/*
 * Tests the console's main window and its list-column sorter. Each fact shares one ConsoleProgram
 * through ConsoleFixture within the "Console" collection. Project serializes a one-component
 * project to Demo.ccf in a given folder and returns that path. The main-window fact runs its
 * checks through Do, which hands it the form f, and expects the tree, layout panel and title to
 * reflect such a project.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;
using PelvaTro.CommandLibrary.Messaging;
using Xunit;

namespace NetduinoConsole.Tests
{
    /// <summary>The console's windows, as its start creates them.</summary>
    [Collection("Console")]
    public class ConsoleTests
    {
        private readonly ConsoleProgram _console;

        public ConsoleTests(ConsoleFixture fixture)
        {
            _console = fixture.Console;
        }

        public static string Project(string folder, string consolePort = "PortName=console")
        {
            var config = new ProjectConfig { ProjectName = "Demo", ConnectionType = MessageConnectionType.Serial, ConsoleConnectionString = consolePort, ControllerConnectionString = "PortName=COM1" };
            var component = new ComponentInfo
            {
                Alias = "Accelerometer(1)", Enabled = true, Classname = "PelvaTro.CommandLibrary.Controls.ComponentControl",
                Assembly = Path.Combine(Board.Bin, "PelvaTroCommandLibraryControls.dll"), Assemblyname = "PelvaTroCommandLibraryControls",
                ControllerPluginLibrary = Path.Combine(Board.Bin, "PelvaTroControllerLibraryControl.dll"), LocationX = 30, LocationY = 40
            };
            // Parameter order matters: the main-window fact expects tree nodes in this order,
            // QueryInterval, LEDState, XAxis.
            component.Parameters.Add(new ComponentParameter("QueryInterval", 100, 200, "ms between readings", false, 0));
            component.Parameters.Add(new ComponentParameter("LEDState", false, false, "", false, 0));
            component.Parameters.Add(new ComponentParameter("XAxis", 0, 0, "", false, 0));
            config.Components.Add(component);
            string path = Path.Combine(folder, "Demo.ccf");
            ProjectConfig.Serialize(config, path);
            return path;
        }

        [Fact]
        public void MainWindowOpensTheProjectGiven()
        {
            _console.Do(f =>
            {
                TreeView tree = Ui.Field<TreeView>(f, "tvProject");
                // Assert.Single fails unless the project root holds exactly one component node.
                TreeNode component = Assert.Single(tree.Nodes[0].Nodes.Cast<TreeNode>());
                Assert.Equal("Accelerometer(1)", component.Text);
                // Only the text before the first colon is compared, so a node reading
                // "QueryInterval: 100" yields "QueryInterval".
                Assert.Equal(new[] { "QueryInterval", "LEDState", "XAxis" }, component.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(':')[0]));
                Control control = Assert.Single(Ui.Field<Panel>(f, "pnlComponentLayout").Controls.Cast<Control>());
                Assert.Equal("PelvaTro.CommandLibrary.Controls.ComponentControl", control.GetType().FullName);
                // These coordinates are LocationX and LocationY as written by Project.
                Assert.Equal(new System.Drawing.Point(30, 40), control.Location);
                Assert.True(Ui.Field<ToolStripButton>(f, "btnConnect").Enabled);
                Assert.True(Ui.Field<ToolStripMenuItem>(f, "mnuCloseProject").Enabled);
                // StartsWith allows further text after the project name in the title.
                Assert.StartsWith("Netduino Console - Demo", f.Text);
            });
        }

        [Fact]
        public void IntColumnsSortEqualValuesAsEqual()
        {
            var sorter = new ColumnSorter(0, SortOrder.Ascending, "int");
            Func<string, string, int> compare = (x, y) => sorter.Compare(new ListViewItem(x), new ListViewItem(y));
            // Values compare as numbers: "2" against "10" gives -1, where plain string order would
            // put "10" first.
            Assert.Equal(new[] { 0, -1, 1 }, new[] { compare("7", "7"), compare("2", "10"), compare("10", "2") });
        }
    }
}
