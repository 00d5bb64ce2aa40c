namespace NetduinoConsole
{
    partial class frmUpload
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.lblFiles = new System.Windows.Forms.Label();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.btnRemoveFiles = new System.Windows.Forms.Button();
            this.rdoControllerPlugin = new System.Windows.Forms.RadioButton();
            this.cboComponents = new System.Windows.Forms.ComboBox();
            this.rdoPath = new System.Windows.Forms.RadioButton();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dlgOpen
            // 
            this.dlgOpen.Multiselect = true;
            this.dlgOpen.Title = "Upload Files";
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(12, 12);
            this.lblFiles.Size = new System.Drawing.Size(80, 13);
            this.lblFiles.TabIndex = 0;
            this.lblFiles.Text = "Files:";
            this.lblFiles.Name = "lblFiles";
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(12, 30);
            this.lstFiles.Size = new System.Drawing.Size(330, 134);
            this.lstFiles.TabIndex = 1;
            this.lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFiles.Name = "lstFiles";
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(357, 30);
            this.btnAddFiles.Size = new System.Drawing.Size(75, 23);
            this.btnAddFiles.TabIndex = 2;
            this.btnAddFiles.Text = "Add...";
            this.btnAddFiles.UseVisualStyleBackColor = true;
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnRemoveFiles
            // 
            this.btnRemoveFiles.Location = new System.Drawing.Point(357, 59);
            this.btnRemoveFiles.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveFiles.TabIndex = 3;
            this.btnRemoveFiles.Text = "Remove";
            this.btnRemoveFiles.UseVisualStyleBackColor = true;
            this.btnRemoveFiles.Name = "btnRemoveFiles";
            this.btnRemoveFiles.Click += new System.EventHandler(this.btnRemoveFiles_Click);
            // 
            // rdoControllerPlugin
            // 
            this.rdoControllerPlugin.AutoSize = true;
            this.rdoControllerPlugin.Checked = true;
            this.rdoControllerPlugin.Location = new System.Drawing.Point(12, 178);
            this.rdoControllerPlugin.Size = new System.Drawing.Size(200, 17);
            this.rdoControllerPlugin.TabIndex = 4;
            this.rdoControllerPlugin.TabStop = true;
            this.rdoControllerPlugin.Text = "Controller plugin folder of component:";
            this.rdoControllerPlugin.UseVisualStyleBackColor = true;
            this.rdoControllerPlugin.Name = "rdoControllerPlugin";
            // 
            // cboComponents
            // 
            this.cboComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComponents.FormattingEnabled = true;
            this.cboComponents.Location = new System.Drawing.Point(240, 176);
            this.cboComponents.Size = new System.Drawing.Size(192, 21);
            this.cboComponents.TabIndex = 5;
            this.cboComponents.Name = "cboComponents";
            // 
            // rdoPath
            // 
            this.rdoPath.AutoSize = true;
            this.rdoPath.Location = new System.Drawing.Point(12, 206);
            this.rdoPath.Size = new System.Drawing.Size(200, 17);
            this.rdoPath.TabIndex = 6;
            this.rdoPath.TabStop = true;
            this.rdoPath.Text = "Path on the SD card:";
            this.rdoPath.UseVisualStyleBackColor = true;
            this.rdoPath.Name = "rdoPath";
            // 
            // txtPath
            // 
            this.txtPath.Text = "\\SD\\";
            this.txtPath.Location = new System.Drawing.Point(240, 204);
            this.txtPath.Size = new System.Drawing.Size(192, 20);
            this.txtPath.TabIndex = 7;
            this.txtPath.Name = "txtPath";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(276, 265);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 265);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            // 
            // frmUpload
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 300);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.btnAddFiles);
            this.Controls.Add(this.btnRemoveFiles);
            this.Controls.Add(this.rdoControllerPlugin);
            this.Controls.Add(this.cboComponents);
            this.Controls.Add(this.rdoPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpload";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload Files";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.Button btnRemoveFiles;
        private System.Windows.Forms.RadioButton rdoControllerPlugin;
        private System.Windows.Forms.ComboBox cboComponents;
        private System.Windows.Forms.RadioButton rdoPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
