using System.Windows.Forms;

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
