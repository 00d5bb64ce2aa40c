using System;
using System.IO;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;

namespace NetduinoConsole
{
    /// <summary>
    /// Shows what Deploy writes to the controller's SD card: the settings file and each
    /// component's controller plugin library. Sending is offered only when the caller can stream.
    /// </summary>
    public partial class frmDeploySettings : Form
    {
        public frmDeploySettings(ProjectConfig config, bool canStream)
        {
            InitializeComponent();
            string projectFolder = "\\SD\\" + config.ProjectName + "\\";
            txtFiles.Text = "\\SD\\NetduinoConsole.cfg";
            foreach (ComponentInfo component in config.Components)
                txtFiles.AppendText(Environment.NewLine + projectFolder + Path.GetFileName(component.ControllerPluginLibrary) + "    (" + component.ControllerPluginLibrary + ")");
            btnSend.Enabled = canStream;
            lblStreaming.Visible = !canStream;
        }

        /// <summary>
        /// Gets whether the user chose to send the files
        /// </summary>
        public bool StreamSettings { get; private set; }

        private void btnSend_Click(object sender, EventArgs e)
        {
            StreamSettings = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
