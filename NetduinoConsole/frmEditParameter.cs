using System;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;

namespace NetduinoConsole
{
    /// <summary>
    /// Edits the value of a component parameter. The parameter given is left as it is: on OK,
    /// Parameter carries the edited value for the caller to apply.
    /// </summary>
    public partial class frmEditParameter : Form
    {
        private ComponentParameter _parameter;

        public frmEditParameter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets whether the value was changed and confirmed
        /// </summary>
        public bool SettingsChanged { get; private set; }

        /// <summary>
        /// Gets or sets the parameter to edit; after OK, a copy with the edited value
        /// </summary>
        public ComponentParameter Parameter
        {
            get { return _parameter; }
            set
            {
                _parameter = value;
                txtName.Text = value.Name;
                txtDescription.Text = value.Description;
                txtDefaultValue.Text = Convert.ToString(value.DefaultValue);
                txtValue.Text = Convert.ToString(value.Value);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtValue.Text != Convert.ToString(_parameter.Value))
            {
                _parameter = new ComponentParameter(_parameter.Name, txtValue.Text, _parameter.DefaultValue, _parameter.Description, _parameter.IsRequired, _parameter.ParentComponentId);
                SettingsChanged = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
