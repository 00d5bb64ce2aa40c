using System.Windows.Forms;

using System.IO.Ports;

namespace NetduinoConsole
{
	public partial class frmMain : Form
    {
        #region Delegates

        /// <summary>
        /// Other threads must pass this to Invoke, since controls belong to the UI thread.
        /// </summary>
        public delegate void RefreshDelegate();
        #endregion

    }
}
