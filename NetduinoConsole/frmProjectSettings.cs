/*
 * Edits a ProjectConfig in a dialog. RefreshSettings copies the project fields into the controls
 * and puts a clone of each ComponentInfo into a list row's Tag. The handlers then edit those
 * clones, and SaveSettings validates everything and writes it back into the config, rebuilding the
 * component list in row order. The Apply button's Enabled state serves as the unsaved-changes
 * flag: most edit handlers turn it on, and closing asks whether to save while it is on. The _lock
 * flag stops the detail-field handlers while a row is loaded into them, and liSelectedItem with
 * _invalid keeps the user on a row whose alias or controller library is blank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;

using PelvaTro.CommandLibrary.Messaging;
using PelvaTro.CommandLibrary;
using System.Linq;

namespace NetduinoConsole
{
    public partial class frmProjectSettings : Form
    {
        /// <summary>
        /// The row last accepted as the selection. When the selection moves away, this row's alias
        /// and controller library are checked. It is null when nothing is selected or the row was
        /// just removed or replaced.
        /// </summary>
        private ListViewItem liSelectedItem;
        /// <summary>
        /// The component the caller wants selected when the form opens. RefreshSettings replaces it
        /// with the clone held in the matching row's Tag.
        /// </summary>
        private ComponentInfo _selectedComponent;

        /// <summary>
        /// Only stores its arguments here; the config is loaded into the controls later, in the
        /// Load event. The combo box gets the name of each MessageConnectionType value in
        /// declaration order.
        /// </summary>
        public frmProjectSettings(ProjectConfig config, string configPath, ComponentInfo selectedComponent)
        {
            _config = config;
            _configPath = configPath;
            _selectedComponent = selectedComponent;
            InitializeComponent();

            foreach (MessageConnectionType val in Enum.GetValues(typeof(MessageConnectionType)))
            {
                cboConnectionType.Items.Add(Enum.GetName(typeof(MessageConnectionType), val));
            }
            // Guards against an enum with no values; otherwise the first name is shown.
            if (cboConnectionType.Items.Count > 0)
                cboConnectionType.Text = cboConnectionType.Items[0].ToString();
        }

        /// <summary>
        /// RefreshSettings sets text boxes and the debug check box, which raises the TextChanged
        /// and CheckedChanged handlers that enable Apply. Disabling Apply afterwards makes a
        /// freshly opened form count as unchanged.
        /// </summary>
        private void frmProjectSettings_Load(object sender, EventArgs e)
        {
            RefreshSettings();
            btnApply.Enabled = false;
        }

        /// <summary>
        /// Runs for Cancel, for Apply and for the window's close box alike. A false result from
        /// VerifySave keeps the form open.
        /// </summary>
        private void frmProjectSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !VerifySave();
        }

        #region private methods
        /// <summary>
        /// Rebuilds the form from _config, discarding any edits held in the current rows. Each row
        /// shows the alias, the assembly name and the controller library's file name without
        /// extension, so "C:\Plugins\Motor.pe" shows as "Motor".
        /// </summary>
        private void RefreshSettings()
        {
            txtProjectName.Text = _config.ProjectName;
            txtConfigPath.Text = _configPath;
            txtConsoleConnectionString.Text = _config.ConsoleConnectionString;
            txtControllerConnectionString.Text = _config.ControllerConnectionString;
            txtDesciption.Text = _config.ProjectDescription;
            chkDebug.Checked = _config.DebugMode;
            lvComponents.Items.Clear();
            txtComponentDescription.Clear();
            chkEnabled.Checked = false;
            
            for (int i = 0; i < _config.Components.Count; i++)
            {
                ComponentInfo component = _config.Components[i];
                ListViewItem newItem = new ListViewItem();
                newItem.Text = component.Alias;
                newItem.SubItems.Add(component.Assemblyname);
                newItem.SubItems.Add(Path.GetFileNameWithoutExtension(component.ControllerPluginLibrary));
                // The Tag holds a copy of the ComponentInfo in _config.Components, so edits made
                // through the detail fields reach the config only when they are saved.
                newItem.Tag = component.Clone();
                // Tag is an object, so the later search compares references. It finds the row only
                // because _selectedComponent now points at that row's own clone.
                if (component == _selectedComponent)
                    _selectedComponent = (ComponentInfo)newItem.Tag;
                lvComponents.Items.Add(newItem);
            }

            // Selecting the row raises lvComponents_SelectedIndexChanged, which fills the detail
            // fields.
            if (_selectedComponent != null)
            {
                foreach (ListViewItem i in lvComponents.Items)
                {
                    if (i.Tag == _selectedComponent)
                    {
                        i.Selected = true;
                        break;
                    }
                }
                lvComponents.Focus();
            }
        }

        /// <summary>
        /// Leaves _config untouched when validation fails. Otherwise it copies every field and
        /// replaces Components with the rows' Tags in their current order, so a drag reorder
        /// becomes the saved order. Any exception is shown and reported as a failed save.
        /// </summary>
        private bool SaveSettings()
        {
            bool blnRet = ValidateData();
            if (blnRet == false) return false;

            try
            {
                _config.ProjectName = txtProjectName.Text;
                _config.DebugMode = chkDebug.Checked;
                _config.ConsoleConnectionString = txtConsoleConnectionString.Text;
                _config.ControllerConnectionString = txtControllerConnectionString.Text;
                // The connection type written is always Serial, the same type Create Default
                // and Test Connection use.
                _config.ConnectionType = MessageConnectionType.Serial;
                _config.ProjectDescription = txtDesciption.Text;
                _config.Components.Clear();
                foreach (ListViewItem item in lvComponents.Items)
                {
                    ComponentInfo component = (ComponentInfo)item.Tag;
                    _config.Components.Add(component);
                }

                // Stays true for the rest of the form's life, even if a later save attempt fails.
                _settingsChanged = true;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "An unexpected error ocurred while saving service settings. " + ex.Message, "Save Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Clears old markers first, so only the errors of this attempt remain. The project name
        /// and both connection strings are trimmed, so whitespace alone counts as blank.
        /// </summary>
        private bool ValidateData()
        {
            bool blnRet = true;
            ClearErrors();

            if (txtProjectName.Text.Trim().Length == 0)
            {
                epSettings.SetError(txtProjectName, "Project name cannot be blank.");
                blnRet = false;
            }
            if (txtConsoleConnectionString.Text.Trim() == "")
            {
                epSettings.SetError(txtConsoleConnectionString, "Console Connection string cannot be blank.");
                blnRet = false;
            }
            if (txtControllerConnectionString.Text.Trim() == "")
            {
                epSettings.SetError(txtControllerConnectionString, "Controller Connection string cannot be blank.");
                blnRet = false;
            }
            // Component errors are all set on the shared detail controls, and the failing row is
            // selected so those controls show it. With MultiSelect off, the last failing row ends
            // up selected.
            foreach (ListViewItem item in lvComponents.Items)
            {
                ComponentInfo component = item.Tag as ComponentInfo;
                try
                {
                    if (component.Alias.Length == 0)
                    {
                        item.Selected = true;
                        epSettings.SetError(txtAlias, "Component Alias cannot be blank.");
                        blnRet = false;
                    }

                    if (component.Assembly.Length == 0)
                    {
                        item.Selected = true;
                        epSettings.SetError(btnBrowseControl, "Console Component Control Library cannot be blank.");
                        blnRet = false;
                    }
                    if (component.ControllerPluginLibrary.Length == 0)
                    {
                        item.Selected = true;
                        epSettings.SetError(btnBrowsePlugin, "Controller Plugin Library cannot be blank.");
                        blnRet = false;
                    }
                }
                catch
                {
                    // Any exception while reading a component counts as invalid, for example a
                    // null Alias raising NullReferenceException. Such a row is selected without an
                    // error marker.
                    blnRet = false;
                    item.Selected = true;
                }
            }
            // One message box is shown for all failures together.
            if (blnRet == false)
                MessageBox.Show(this, "Settings cannot be saved. Check for highlighted errors and resolve. ", "Save Project Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return blnRet;
        }

        /// <summary>
        /// An empty string removes ErrorProvider's icon. This covers every control ValidateData may
        /// mark.
        /// </summary>
        private void ClearErrors()
        {
            epSettings.SetError(txtProjectName, "");
            epSettings.SetError(txtConsoleConnectionString, "");
            epSettings.SetError(txtControllerConnectionString, "");
            epSettings.SetError(txtAlias, "");
            epSettings.SetError(btnBrowseControl, "");
            epSettings.SetError(btnBrowsePlugin, "");
        }

        /// <summary>
        /// Shared by the project name, description and debug check box.
        /// </summary>
        private void SettingsChanged(object sender, EventArgs e)
        {

            btnApply.Enabled = true;
        }

        /// <summary>
        /// True once a save has succeeded in this form.
        /// </summary>
        public bool ProjectSettingsChanged
        {
            get { return _settingsChanged; }
        }


        /// <summary>
        /// True after any drop in the component list, whether or not the changes were saved.
        /// </summary>
        public bool ProjectReordered
        {
            get { return _reorder; }
        }
        #endregion

        /// <summary>
        /// A disabled Apply means nothing is unsaved, so closing is allowed without asking. Yes
        /// allows closing only if the save succeeds, No discards the edits, and Cancel keeps the
        /// form open.
        /// </summary>
        private bool VerifySave()
        {
            bool blnRet = false;
            if (!btnApply.Enabled)
            {
                blnRet = true;
            }
            else
            {
                switch (MessageBox.Show(this, "Apply changes to settings?", "Project Settings", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        blnRet = false;
                        break;
                    case DialogResult.No:
                        blnRet = true;
                        break;
                    case DialogResult.Yes:
                        // Saving sets _settingsChanged; a failed check keeps the form open.
                        blnRet = SaveSettings();
                        break;
                    default:
                        break;
                }
            }
           return blnRet;
        }

        /// <summary>
        /// Builds a new ComponentInfo from a library path. An instance of className is created only
        /// to prove the type exists and can be constructed; a missing type makes GetType return
        /// null and CreateInstance throw. Every failure is rethrown as one Exception naming the
        /// class.
        /// </summary>
        private ComponentInfo LoadComponent(string LibraryName, string className)
        { 
             ComponentInfo ci = new ComponentInfo();
             try
             { 
                 Assembly assy = Assembly.LoadFrom(LibraryName);
                 Activator.CreateInstance(assy.GetType(className));

                 ci.Classname = className;
                 ci.ComponentControlState = OpertaionState.Running;
                 ci.ControllerPluginState = OpertaionState.Running;
                 // Assembly keeps the full path, and Assemblyname is the file name without
                 // extension. The version comes from the file's version resource.
                 ci.Assembly = LibraryName;
                 ci.Version = FileVersionInfo.GetVersionInfo(ci.Assembly).FileVersion;
                 ci.Assemblyname = Path.GetFileNameWithoutExtension(ci.Assembly);
                 // Left empty, so a newly added component fails validation until a controller
                 // plugin is chosen.
                 ci.ControllerPluginLibrary = "";

                 ci.Parameters = new ComponentParameterCollection();
                 string component = "";

                 // Takes the first name Assemblyname(i), counting from 1, that no row uses. With
                 // rows Motor(1) and Motor(2) the new alias is Motor(3); with only Motor(2), the
                 // gap gives Motor(1).
                 for (int i = 1; i < 100; i++)
                 {
                     bool found = false;
                     component = ci.Assemblyname + "(" + i + ")";
                     foreach (ListViewItem liComponent in lvComponents.Items)
                     {
                         ComponentInfo existing = (ComponentInfo)liComponent.Tag;
                         if (existing.Alias == component)
                         {
                             found = true;
                             break;
                         }
                     }
                     if (!found)
                         break;
                 }
                 ci.Alias = component;
                 return ci;
             }
             catch (Exception ex)
             {
                 throw new Exception("Error creating an instance of component type " + className + ". " + ex.Message);
             }
        }
        #region events
        /// <summary>
        /// Overwrites whatever was typed in both connection boxes. The combo box selection is not
        /// consulted.
        /// </summary>
        private void lnkCreateDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            IMessaging message = MessagingFactory.CreateInstance(MessageConnectionType.Serial);
            // Both boxes get the default string of a Serial messaging instance. This raises
            // TextChanged, which enables Apply and Test Connection.
            txtConsoleConnectionString.Text = message.ConnectionString;
            txtControllerConnectionString.Text = message.ConnectionString;
        }

        /// <summary>
        /// Tests only the console string, by connecting and disconnecting once. Any exception from
        /// creating the instance or connecting is shown as a failure, and nothing is saved.
        /// </summary>
        private void lnkTestConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                IMessaging message = MessagingFactory.CreateInstance(MessageConnectionType.Serial, txtConsoleConnectionString.Text);
                message.Connect();
                message.Disconnect();
                MessageBox.Show(this, "Connection Succeeded.", "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Connection Failed.\r\n" + ex.Message, "Test Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Needs a selected row, since it reads SelectedItems[0]; the add, browse and double-click
        /// paths call it directly. The "New" image key marks rows added in this session and decides
        /// the dialog's second argument. Parameters are replaced only when the dialog reports a
        /// change.
        /// </summary>
        private void lnkComponentParameters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmComponentParams frm = null;
            if (lvComponents.SelectedItems[0].ImageKey == "New")
            {
                frm = new frmComponentParams((ComponentInfo)lvComponents.SelectedItems[0].Tag, true);
            }
            else
            {
                frm = new frmComponentParams((ComponentInfo)lvComponents.SelectedItems[0].Tag, false);
            }
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.SettingsChanged)
            {
                ComponentInfo comp = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
                comp.Parameters = frm.Parameters;
                lvComponents.SelectedItems[0].Tag = comp;
                btnApply.Enabled = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Creates the configured controls folder if it is missing, so the dialog can open there.
        /// If LoadComponent throws, no row is added. A new row carries the "New" image key and an
        /// empty controller library.
        /// </summary>
        private void lnkAddComponent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = NetduinoConsole.Properties.Settings.Default.ComponentControlsLocation;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            dlgOpen.InitialDirectory = path;
            dlgOpen.Filter = DEFAULT_FILTER;
            dlgOpen.Title = "Select Console Custom Component Control Library";
            try
            {
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                {
                    ComponentInfo ci = LoadComponent(dlgOpen.FileName, "PelvaTro.CommandLibrary.Controls.ComponentControl");
                    
                    ListViewItem liComponent = new ListViewItem();
                    liComponent.Text = ci.Alias;
                    liComponent.SubItems.Add(ci.Assemblyname);
                    liComponent.SubItems.Add(ci.ControllerPluginLibrary);
                    liComponent.Tag = ci;
                    liComponent.ImageKey = "New";
                    lvComponents.Items.Add(liComponent);
                    liComponent.Selected = true;
                    // The parameters dialog opens right away for the new component, before the
                    // alias is edited.
                    lnkComponentParameters_LinkClicked(this, null);
                    chkEnabled.Checked = true;
                    txtAlias.Focus();
                    txtAlias.SelectAll();
                    btnApply.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open project configuration. " + ex.Message, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Clears liSelectedItem and _invalid before removing the row. The selection change that
        /// follows then neither validates the removed row nor tries to reselect it.
        /// </summary>
        private void lnkRemoveComponent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lvComponents.SelectedItems.Count > 0)
            {
                DialogResult dr = MessageBox.Show(this, "Are you sure you want to remove the selected component?", "Remove Component", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    liSelectedItem = null;
                    _invalid = false;
                    lvComponents.Items.Remove(lvComponents.SelectedItems[0]);
                    btnApply.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Shared by both connection boxes, but the Test link depends only on the console box.
        /// </summary>
        private void txtConnectionString_TextChanged(object sender, EventArgs e)
        {
            lnkTestConnection.Enabled = (txtConsoleConnectionString.Text.Trim() != "");
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Skipped while _lock is set, so loading a row into the fields does not count as an edit.
        /// The typed text is compared exactly, case included, with every other row's alias. On a
        /// match the stored alias is left unchanged; for example, typing Motor(1) while Motor(2) is
        /// selected is refused.
        /// </summary>
        private void txtAlias_TextChanged(object sender, EventArgs e)
        {
            if (_lock) return;
            foreach (ListViewItem item in lvComponents.Items)
            {
                ComponentInfo ci = (ComponentInfo)item.Tag;
                if (item == lvComponents.SelectedItems[0])
                {
                    //do nothing for selected item, since it's your alias
                }
                else if (ci.Alias == txtAlias.Text)
                {
                    //oops. duplicate....not good....very bad.
                    MessageBox.Show(this, "Component Alias must be unique.", "Component Properies", MessageBoxButtons.OK);
                    txtAlias.Focus();
                    txtAlias.SelectAll();
                    return;
                }
            }

            ComponentInfo ciSelecteditem = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
            ciSelecteditem.Alias = ((TextBox)sender).Text;
            lvComponents.SelectedItems[0].Tag = ciSelecteditem;
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Writes the edited path into the selected row's ComponentInfo and enables Apply. _lock
        /// skips this while a row is being loaded.
        /// </summary>
        private void txtComponentControl_TextChanged(object sender, EventArgs e)
        {
            if (_lock) return;
            ComponentInfo ciSelecteditem = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
            ciSelecteditem.Assembly = ((TextBox)sender).Text;
            lvComponents.SelectedItems[0].Tag = ciSelecteditem;
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Same pattern for the controller plugin path; btnBrowsePlugin_Click reaches it by setting
        /// the text.
        /// </summary>
        private void txtControllerLibrary_TextChanged(object sender, EventArgs e)
        {
            if (_lock) return;
            ComponentInfo ciSelecteditem = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
            ciSelecteditem.ControllerPluginLibrary = ((TextBox)sender).Text;
            lvComponents.SelectedItems[0].Tag = ciSelecteditem;
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Same pattern for the component description.
        /// </summary>
        private void txtComponentDescription_TextChanged(object sender, EventArgs e)
        {
            if (_lock) return;
            ComponentInfo ciSelecteditem = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
            ciSelecteditem.Description = ((TextBox)sender).Text;
            lvComponents.SelectedItems[0].Tag = ciSelecteditem;
            btnApply.Enabled = true;
        }

        /// <summary>
        /// Starts the dialog in the folder of the current plugin path. An empty or unusable path
        /// makes GetDirectoryName throw or yields a folder that does not exist, and either falls
        /// back to ControllerPluginsLocation. The chosen file is stored through
        /// txtControllerLibrary_TextChanged.
        /// </summary>
        private void btnBrowsePlugin_Click(object sender, EventArgs e)
        {
            ComponentInfo ci = lvComponents.SelectedItems[0].Tag as ComponentInfo;
            dlgOpen.FileName = "";
            string path = "";
            try
            {
                path = System.IO.Path.GetDirectoryName(ci.ControllerPluginLibrary);
            }
            catch { }
            if (!Directory.Exists(path))
                path = NetduinoConsole.Properties.Settings.Default.ControllerPluginsLocation;

            dlgOpen.InitialDirectory = path;
            dlgOpen.Filter = "Portable Executable files (*.pe)|*.pe|All files (*.*)|*.*";
            dlgOpen.Title = "Browse for Controller Plugin Library";

            try
            {
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                {
                    txtControllerLibrary.Text = dlgOpen.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open project configuration. " + ex.Message, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Finds the starting folder the same way, using the component's Assembly path and
        /// ComponentControlsLocation.
        /// </summary>
        private void btnBrowseControl_Click(object sender, EventArgs e)
        {
            ComponentInfo ci = lvComponents.SelectedItems[0].Tag as ComponentInfo;
            dlgOpen.FileName = "";
            string path = "";
            try
            {
                path = System.IO.Path.GetDirectoryName(ci.Assembly);
            }
            catch { }
            if (!Directory.Exists(path))
                path = NetduinoConsole.Properties.Settings.Default.ComponentControlsLocation;

            dlgOpen.InitialDirectory = path;
            dlgOpen.Filter = DEFAULT_FILTER;
            dlgOpen.Title = "Select Console Component Control Library";
            try
            {
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                {
                    // The row gets a fresh ComponentInfo. Its alias, description and parameters
                    // are regenerated, not carried over, and the detail fields show them. The
                    // alias search still sees this row's old alias as taken.
                    ComponentInfo ciNew = LoadComponent(dlgOpen.FileName, "PelvaTro.CommandLibrary.Controls.ComponentControl");

                    ListViewItem liComponent = lvComponents.SelectedItems[0];
                    liComponent.Text = ciNew.Alias;
                    liComponent.SubItems[1].Text = ciNew.Assemblyname;
                    liComponent.SubItems[2].Text = ciNew.ControllerPluginLibrary;
                    liComponent.Tag = ciNew;
                    // Clearing liSelectedItem stops the refresh from validating the replaced
                    // entry, whose controller library is now empty. The refresh is called directly
                    // because the selection itself does not change.
                    liSelectedItem = null;
                    lvComponents_SelectedIndexChanged(this, null);
                    lnkComponentParameters_LinkClicked(this, null);
                    btnApply.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to open project configuration. " + ex.Message, "Open Project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// On success Apply is disabled before Close. So FormClosing's VerifySave sees no pending
        /// changes and closes without a prompt; on failure the form stays open with Apply still
        /// enabled.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            btnApply.Enabled = !SaveSettings();
            if (!btnApply.Enabled)
                Close();
        }

        /// <summary>
        /// Closes through FormClosing, so pending changes still prompt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Goes through FormClosing too, so unsaved edits prompt rather than being dropped
        /// silently.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stores the check state on the selected row's ComponentInfo; _lock skips this during row
        /// loading.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_lock) return;
            ComponentInfo ci = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
            ci.Enabled = chkEnabled.Checked;
            lvComponents.SelectedItems[0].Tag = ci;
            btnApply.Enabled = true;

        }

        /// <summary>
        /// Runs on every selection change, including the deselect step before a new row is
        /// selected. It first validates the row being left, then loads the new selection into the
        /// detail fields, or clears and disables them when nothing is selected.
        /// </summary>
        private void lvComponents_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //a listview's index changes when proceessing one item's controls. this makes sure you only process the item that you up to
                if (liSelectedItem != null && liSelectedItem.Tag != null)
                {
                    // Skipped while _lock is set, so changes raised during loading do not
                    // validate.
                    if (!_lock)
                    {
                        ComponentInfo ci = (ComponentInfo)liSelectedItem.Tag;
                        if (ci.Alias.Trim() == "")
                            throw new Exception("Component Alias cannot be blank.");
                        if (ci.ControllerPluginLibrary.Trim() == "")
                            throw new Exception("Controller Library cannot be blank.");
                        _invalid = false;
                    }
                }

                // Set while the fields are filled, so their TextChanged and CheckedChanged
                // handlers neither write back into the Tag nor enable Apply.
                _lock = true;
                if (lvComponents.SelectedItems.Count > 0)
                {
                    ComponentInfo ci = (ComponentInfo)lvComponents.SelectedItems[0].Tag;
                    txtAlias.Text = ci.Alias;
                    txtAlias.Enabled = true;
                    txtComponentControl.Text = ci.Assembly;
                    txtComponentControl.Enabled = true;
                    txtControllerLibrary.Text = ci.ControllerPluginLibrary;
                    txtControllerLibrary.Enabled = true;
                    txtComponentDescription.Text = ci.Description;
                    txtComponentDescription.Enabled = true;
                    chkEnabled.Checked = ci.Enabled;
                    chkEnabled.Enabled = true;
                    btnBrowseControl.Enabled = true;
                    btnBrowsePlugin.Enabled = true;
                    lnkParameters.Enabled = true;
                    lnkRemoveComponent.Enabled = true;
                    // While _invalid is set, liSelectedItem stays on the failing row, so the next
                    // change checks that row again.
                    if (!_invalid)
                        liSelectedItem = lvComponents.SelectedItems[0];
                }
                else
                {
                    // No selection: every detail field is emptied and disabled, and no row is
                    // remembered.
                    txtComponentDescription.Clear();
                    txtAlias.Clear();
                    txtComponentControl.Clear();
                    txtComponentControl.Enabled = false;
                    txtControllerLibrary.Clear();
                    chkEnabled.Checked = false;
                    chkEnabled.Enabled = false;
                    btnBrowseControl.Enabled = false;
                    btnBrowsePlugin.Enabled = false;
                    lnkParameters.Enabled = false;
                    lnkRemoveComponent.Enabled = false;
                    txtComponentDescription.Enabled = false;
                    txtAlias.Enabled = false;
                    txtControllerLibrary.Enabled = false;
                    liSelectedItem = null;
                }
                _lock = false;

            }
            catch (Exception ex)
            {
                // Marks the state invalid and reselects the row that failed, returning the user to
                // it.
                MessageBox.Show(this, ex.Message, "Modify Component", MessageBoxButtons.OK);
                _invalid = true;
                liSelectedItem.Selected = true;
            }
        }

        /// <summary>
        /// Opens the parameters dialog only when a row is selected.
        /// </summary>
        private void lvComponents_DoubleClick(object sender, EventArgs e)
        {
            if (lvComponents.SelectedItems.Count > 0)
            {
                lnkComponentParameters_LinkClicked(this, null);
            }
        }

        /// <summary>
        /// Passes the ListViewItem itself as the drag data, with Move as the only allowed effect.
        /// </summary>
        private void lvComponents_ItemDrag(object sender, ItemDragEventArgs e)
        {
            lvComponents.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lvComponents_DragEnter(object sender, DragEventArgs e)
        {
            // Only ListViewItem data is accepted; anything else, such as files dragged from
            // outside, is refused.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Converts the drop point from screen to list coordinates. A drop on empty space below the
        /// rows does nothing.
        /// </summary>
        private void lvComponents_DragDrop(object sender, DragEventArgs e)
        {
            Point point = lvComponents.PointToClient(new Point(e.X, e.Y));
            ListViewItem dragToItem = lvComponents.GetItemAt(point.X, point.Y);

            if (dragToItem == null)
            {
                return;
            }

            // Clones are inserted before the originals are removed, so a downward move needs one
            // extra step. With rows A, B, C, D, dragging A onto C gives index 3, then A,B,C,A',D,
            // then B,C,A',D. Dragging D onto B gives index 1, then A,D',B,C,D, then A,D',B,C.
            int dropIndex = dragToItem.Index;
            if (dropIndex > lvComponents.SelectedItems[0].Index)
            {
                dropIndex++;
            }

            // Clones are inserted because an item that is still in a ListView cannot be inserted
            // into one again. A clone does not stay selected (Mono copies the selection), so only
            // the originals are removed below.
            List<ListViewItem> insertingItems = new List<ListViewItem>(lvComponents.SelectedItems.Count);
            foreach (ListViewItem item in lvComponents.SelectedItems)
            {
                insertingItems.Add((ListViewItem)item.Clone());
                insertingItems[insertingItems.Count - 1].Selected = false;
            }

            for (int i = insertingItems.Count - 1; i >= 0; i--)
            {
                ListViewItem insertItem = insertingItems[i];
                lvComponents.Items.Insert(dropIndex, insertItem);
            }

            foreach (ListViewItem removeItem in lvComponents.SelectedItems)
            {
                lvComponents.Items.Remove(removeItem);
            }

            // Marks the reorder for ProjectReordered and enables Apply, since row order becomes
            // component order on save.
            _reorder = true;
            btnApply.Enabled = true;
        }

        private void frmProjectSettings_Shown(object sender, EventArgs e)
        {
            // Selects the first row, unless a component was asked for, so the detail fields are
            // filled when the form appears.
            if (lvComponents.Items.Count > 0 && lvComponents.SelectedItems.Count == 0)
            {
                lvComponents.Items[0].Selected = true;
            }
        }
        #endregion
    }
}
