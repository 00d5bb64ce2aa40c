/*
 * Shows the stored settings in a dialog and writes them back: the constructor copies each
 * Settings.Default value into its control, btnBrowse_Click fills one of the two location boxes
 * from a folder dialog, and btnOK_Click copies every control back, saves and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using NetduinoConsole.Properties;

namespace NetduinoConsole
{
    /// <summary>
    /// Edits and saves the console's options.
    /// </summary>
    public partial class frmOptions : Form
    {
        public frmOptions()
        {
            InitializeComponent();
            chkAutoConnect.Checked = Settings.Default.AutoConnect;
            chkAutoInit.Checked = Settings.Default.AutoInit;
            chkAutoStart.Checked = Settings.Default.AutoStart;
            // If a stored number lies outside the control's Minimum to Maximum range, setting
            // Value throws ArgumentOutOfRangeException and the form does not open.
            numRequestTimeout.Value = Settings.Default.RequestTimeout;
            numStreamMaxPacketSize.Value = Settings.Default.StreamMaxPacketSize;
            txtComponentControlsLocation.Text = Settings.Default.ComponentControlsLocation;
            txtControllerPluginsLocation.Text = Settings.Default.ControllerPluginsLocation;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // One handler serves both browse buttons, so any sender other than
            // btnBrowseComponentControls edits the controller plugins location.
            TextBox folder = sender == btnBrowseComponentControls ? txtComponentControlsLocation : txtControllerPluginsLocation;
            dlgFolder.SelectedPath = folder.Text;
            if (dlgFolder.ShowDialog(this) == DialogResult.OK)
                folder.Text = dlgFolder.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings.Default.AutoConnect = chkAutoConnect.Checked;
            Settings.Default.AutoInit = chkAutoInit.Checked;
            Settings.Default.AutoStart = chkAutoStart.Checked;
            // NumericUpDown.Value is a decimal, so the cast drops any fractional part.
            Settings.Default.RequestTimeout = (int)numRequestTimeout.Value;
            Settings.Default.StreamMaxPacketSize = (int)numStreamMaxPacketSize.Value;
            Settings.Default.ComponentControlsLocation = txtComponentControlsLocation.Text;
            Settings.Default.ControllerPluginsLocation = txtControllerPluginsLocation.Text;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
