using System;
using System.Windows.Forms;
using PelvaTro.CommandLibrary;

namespace NetduinoConsole
{
    /// <summary>
    /// Adds, edits and removes the parameters of a component. On OK the component's own collection
    /// holds the edited ones, wired as a loaded project's are, so those listening to it go on
    /// hearing its changes; Parameters hands it to the caller.
    /// </summary>
    public partial class frmComponentParams : Form
    {
        private readonly ComponentInfo _component;

        public frmComponentParams(ComponentInfo component, bool isNew)
        {
            InitializeComponent();
            _component = component;
            Text = (isNew ? "New Component Parameters - " : "Component Parameters - ") + component.Alias;
            foreach (ComponentParameter parameter in component.Parameters)
                dgvParameters.Rows.Add(parameter.Name, Convert.ToString(parameter.Value), Convert.ToString(parameter.DefaultValue), parameter.Description, parameter.IsRequired);
        }

        /// <summary>
        /// Gets the edited parameters
        /// </summary>
        public ComponentParameterCollection Parameters { get; private set; }

        /// <summary>
        /// Gets whether the parameters were confirmed
        /// </summary>
        public bool SettingsChanged { get; private set; }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvParameters.SelectedRows)
            {
                if (!row.IsNewRow)
                    dgvParameters.Rows.Remove(row);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvParameters.EndEdit();
            ComponentParameterCollection parameters = _component.Parameters;
            parameters.ClearAll();
            foreach (DataGridViewRow row in dgvParameters.Rows)
            {
                // Rows without a name are left out.
                string name = Convert.ToString(row.Cells[0].Value).Trim();
                if (row.IsNewRow || name.Length == 0)
                    continue;
                parameters.Add(new ComponentParameter(name, Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[3].Value), Convert.ToBoolean(row.Cells[4].Value), _component.InstanceId));
            }
            parameters.WireChangedEvent();
            Parameters = parameters;
            SettingsChanged = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
