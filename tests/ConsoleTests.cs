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
                TreeNode component = Assert.Single(tree.Nodes[0].Nodes.Cast<TreeNode>());
                Assert.Equal("Accelerometer(1)", component.Text);
                Assert.Equal(new[] { "QueryInterval", "LEDState", "XAxis" }, component.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(':')[0]));
                Control control = Assert.Single(Ui.Field<Panel>(f, "pnlComponentLayout").Controls.Cast<Control>());
                Assert.Equal("PelvaTro.CommandLibrary.Controls.ComponentControl", control.GetType().FullName);
                Assert.Equal(new System.Drawing.Point(30, 40), control.Location);
                Assert.True(Ui.Field<ToolStripButton>(f, "btnConnect").Enabled);
                Assert.True(Ui.Field<ToolStripMenuItem>(f, "mnuCloseProject").Enabled);
                Assert.StartsWith("Netduino Console - Demo", f.Text);
            });
        }

        [Fact]
        public void EditParameterLeavesTheOriginalForTheCaller()
        {
            _console.Do(f =>
            {
                var original = new ComponentParameter("QueryInterval", 100, 200, "ms", true, 3);
                using (var editor = new frmEditParameter { Parameter = original })
                {
                    editor.Show();
                    Ui.Field<TextBox>(editor, "txtValue").Text = "250";
                    Ui.Field<Button>(editor, "btnOK").PerformClick();
                    Assert.True(editor.SettingsChanged);
                    Assert.Equal("250", editor.Parameter.Value);
                    Assert.Equal(new object[] { "QueryInterval", 200, "ms", true, 3 }, new[] { editor.Parameter.Name, editor.Parameter.DefaultValue, editor.Parameter.Description, editor.Parameter.IsRequired, (object)editor.Parameter.ParentComponentId });
                    Assert.Equal(100, original.Value);
                }
            });
        }

        [Fact]
        public void ComponentParametersComeBackAsEdited()
        {
            _console.Do(f =>
            {
                var component = new ComponentInfo { Alias = "A", InstanceId = 2 };
                component.Parameters.Add(new ComponentParameter("SampleSize", 10, 10, "samples", false, 2));
                component.Parameters.Add(new ComponentParameter("Gone", 1, 1, "", false, 2));
                using (var form = new frmComponentParams(component, false))
                {
                    form.Show();
                    DataGridView grid = Ui.Field<DataGridView>(form, "dgvParameters");
                    grid.Rows[0].Cells[1].Value = "20";
                    grid.Rows.RemoveAt(1);
                    grid.Rows.Add("SampleDelay", "5", "20", "ms", true);
                    Ui.Field<Button>(form, "btnOK").PerformClick();
                    Assert.True(form.SettingsChanged);
                    Assert.Equal(new[] { "SampleSize=20 (10) samples False 2", "SampleDelay=5 (20) ms True 2" },
                        form.Parameters.Select(p => p.Name + "=" + p.Value + " (" + p.DefaultValue + ") " + p.Description + " " + p.IsRequired + " " + p.ParentComponentId));
                    Assert.Equal(2, component.Parameters.Count);
                    Assert.Equal(10, component.Parameters[0].Value);
                }
            });
        }

        [Fact]
        public void UploadGivesTheChosenDestination()
        {
            _console.Do(f =>
            {
                var config = new ProjectConfig();
                config.Components.Add(new ComponentInfo { Alias = "First", InstanceId = 1 });
                config.Components.Add(new ComponentInfo { Alias = "Second", InstanceId = 2 });
                using (var upload = new frmUpload(config))
                {
                    upload.Show();
                    Ui.Field<ListBox>(upload, "lstFiles").Items.Add("/tmp/a.bin");
                    Ui.Field<ComboBox>(upload, "cboComponents").SelectedIndex = 1;
                    Ui.Field<Button>(upload, "btnOK").PerformClick();
                    Assert.Equal(FileDestinationType.ControllerPlugin, upload.DestinationType);
                    Assert.Equal(2, upload.DestinationId);
                    Assert.Equal(new[] { "/tmp/a.bin" }, upload.Files);
                }
                using (var upload = new frmUpload(config))
                {
                    upload.Show();
                    Ui.Field<RadioButton>(upload, "rdoPath").Checked = true;
                    Ui.Field<TextBox>(upload, "txtPath").Text = "\\SD\\Data";
                    Ui.Field<Button>(upload, "btnOK").PerformClick();
                    Assert.Equal(FileDestinationType.Path, upload.DestinationType);
                    Assert.Equal("\\SD\\Data", upload.DestinationPath);
                    Assert.Empty(upload.Files);
                }
            });
        }
    }
}
