using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;

namespace NetduinoConsole
{
    /// <summary>
    /// Where uploaded files go on the controller
    /// </summary>
    public enum FileDestinationType
    {
        /// <summary>
        /// The folder of a component's controller plugin
        /// </summary>
        ControllerPlugin,
        /// <summary>
        /// A path on the controller's SD card
        /// </summary>
        Path
    }

    /// <summary>
    /// Chooses files to upload to the controller and where they go.
    /// </summary>
    public partial class frmUpload : Form
    {
        private readonly ProjectConfig _config;

        public frmUpload(ProjectConfig config)
        {
            InitializeComponent();
            _config = config;
            Files = new List<string>();
            foreach (ComponentInfo component in config.Components)
                cboComponents.Items.Add(component.Alias);
            if (cboComponents.Items.Count > 0)
                cboComponents.SelectedIndex = 0;
            else
            {
                rdoControllerPlugin.Enabled = false;
                rdoPath.Checked = true;
            }
        }

        /// <summary>
        /// Gets the files chosen, none unless confirmed
        /// </summary>
        public List<string> Files { get; private set; }

        /// <summary>
        /// Gets where the files go
        /// </summary>
        public FileDestinationType DestinationType { get; private set; }

        /// <summary>
        /// Gets the instance id of the component whose plugin folder the files go to
        /// </summary>
        public int DestinationId { get; private set; }

        /// <summary>
        /// Gets the path on the SD card the files go to
        /// </summary>
        public string DestinationPath { get; private set; }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                lstFiles.Items.AddRange(dlgOpen.FileNames);
        }

        private void btnRemoveFiles_Click(object sender, EventArgs e)
        {
            while (lstFiles.SelectedItems.Count > 0)
                lstFiles.Items.Remove(lstFiles.SelectedItems[0]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rdoControllerPlugin.Checked)
            {
                DestinationType = FileDestinationType.ControllerPlugin;
                DestinationId = _config.Components[cboComponents.SelectedIndex].InstanceId;
            }
            else
            {
                DestinationType = FileDestinationType.Path;
                DestinationPath = txtPath.Text;
            }
            foreach (string file in lstFiles.Items)
                Files.Add(file);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
