using System.Windows.Forms;

using System.IO.Ports;

using CommandLibrary;

namespace NetduinoConsole
{
	public partial class frmMain : Form
    {
        #region Delegates

        /// <summary>
        /// Other threads must pass these to Invoke, since controls belong to the UI thread.
        /// </summary>
        public delegate void AddStreamProcess(GlacialComponents.Controls.GLItem Item);

        public delegate void RefreshDelegate();

        public delegate void UpdateStreamProcess(GlacialComponents.Controls.GLItem Item); 

        #endregion

    }
}
