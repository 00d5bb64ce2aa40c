/*
 * Fills the About dialog's labels with the application name and version from CommandSupport,
 * replacing the designer's placeholder text.
 */
using System;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;

namespace NetduinoConsole
{
    /// <summary>
    /// Shows the application's name and version.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the labels; before that call
            // they are still null.
            lblName.Text = CommandSupport.GetAppName();
            lblVersion.Text = "Version " + CommandSupport.GetAppVersion();
        }
    }
}
