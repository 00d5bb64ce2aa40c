namespace NetduinoConsole
{
    partial class frmOptions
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
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.chkAutoConnect = new System.Windows.Forms.CheckBox();
            this.chkAutoInit = new System.Windows.Forms.CheckBox();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.lblRequestTimeout = new System.Windows.Forms.Label();
            this.numRequestTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblStreamMaxPacketSize = new System.Windows.Forms.Label();
            this.numStreamMaxPacketSize = new System.Windows.Forms.NumericUpDown();
            this.lblComponentControlsLocation = new System.Windows.Forms.Label();
            this.txtComponentControlsLocation = new System.Windows.Forms.TextBox();
            this.btnBrowseComponentControls = new System.Windows.Forms.Button();
            this.lblControllerPluginsLocation = new System.Windows.Forms.Label();
            this.txtControllerPluginsLocation = new System.Windows.Forms.TextBox();
            this.btnBrowseControllerPlugins = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dlgFolder
            // 
            // 
            // chkAutoConnect
            // 
            this.chkAutoConnect.AutoSize = true;
            this.chkAutoConnect.Location = new System.Drawing.Point(12, 12);
            this.chkAutoConnect.Size = new System.Drawing.Size(120, 17);
            this.chkAutoConnect.TabIndex = 0;
            this.chkAutoConnect.Text = "Connect when a project opens";
            this.chkAutoConnect.UseVisualStyleBackColor = true;
            this.chkAutoConnect.Name = "chkAutoConnect";
            // 
            // chkAutoInit
            // 
            this.chkAutoInit.AutoSize = true;
            this.chkAutoInit.Location = new System.Drawing.Point(12, 35);
            this.chkAutoInit.Size = new System.Drawing.Size(120, 17);
            this.chkAutoInit.TabIndex = 1;
            this.chkAutoInit.Text = "Initialize after connecting";
            this.chkAutoInit.UseVisualStyleBackColor = true;
            this.chkAutoInit.Name = "chkAutoInit";
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(12, 58);
            this.chkAutoStart.Size = new System.Drawing.Size(120, 17);
            this.chkAutoStart.TabIndex = 2;
            this.chkAutoStart.Text = "Start after initializing";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.Name = "chkAutoStart";
            // 
            // lblRequestTimeout
            // 
            this.lblRequestTimeout.AutoSize = true;
            this.lblRequestTimeout.Location = new System.Drawing.Point(12, 90);
            this.lblRequestTimeout.Size = new System.Drawing.Size(80, 13);
            this.lblRequestTimeout.TabIndex = 3;
            this.lblRequestTimeout.Text = "Request timeout (seconds):";
            this.lblRequestTimeout.Name = "lblRequestTimeout";
            // 
            // numRequestTimeout
            // 
            this.numRequestTimeout.Location = new System.Drawing.Point(200, 88);
            this.numRequestTimeout.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numRequestTimeout.Maximum = new decimal(new int[] {600, 0, 0, 0});
            this.numRequestTimeout.Size = new System.Drawing.Size(80, 20);
            this.numRequestTimeout.TabIndex = 4;
            this.numRequestTimeout.Name = "numRequestTimeout";
            // 
            // lblStreamMaxPacketSize
            // 
            this.lblStreamMaxPacketSize.AutoSize = true;
            this.lblStreamMaxPacketSize.Location = new System.Drawing.Point(12, 116);
            this.lblStreamMaxPacketSize.Size = new System.Drawing.Size(80, 13);
            this.lblStreamMaxPacketSize.TabIndex = 5;
            this.lblStreamMaxPacketSize.Text = "Stream packet size (bytes):";
            this.lblStreamMaxPacketSize.Name = "lblStreamMaxPacketSize";
            // 
            // numStreamMaxPacketSize
            // 
            this.numStreamMaxPacketSize.Location = new System.Drawing.Point(200, 114);
            this.numStreamMaxPacketSize.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numStreamMaxPacketSize.Maximum = new decimal(new int[] {4096, 0, 0, 0});
            this.numStreamMaxPacketSize.Size = new System.Drawing.Size(80, 20);
            this.numStreamMaxPacketSize.TabIndex = 6;
            this.numStreamMaxPacketSize.Name = "numStreamMaxPacketSize";
            // 
            // lblComponentControlsLocation
            // 
            this.lblComponentControlsLocation.AutoSize = true;
            this.lblComponentControlsLocation.Location = new System.Drawing.Point(12, 145);
            this.lblComponentControlsLocation.Size = new System.Drawing.Size(80, 13);
            this.lblComponentControlsLocation.TabIndex = 7;
            this.lblComponentControlsLocation.Text = "Component controls folder:";
            this.lblComponentControlsLocation.Name = "lblComponentControlsLocation";
            // 
            // txtComponentControlsLocation
            // 
            this.txtComponentControlsLocation.Location = new System.Drawing.Point(12, 161);
            this.txtComponentControlsLocation.Size = new System.Drawing.Size(339, 20);
            this.txtComponentControlsLocation.TabIndex = 8;
            this.txtComponentControlsLocation.Name = "txtComponentControlsLocation";
            // 
            // btnBrowseComponentControls
            // 
            this.btnBrowseComponentControls.Location = new System.Drawing.Point(357, 159);
            this.btnBrowseComponentControls.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseComponentControls.TabIndex = 9;
            this.btnBrowseComponentControls.Text = "Browse...";
            this.btnBrowseComponentControls.UseVisualStyleBackColor = true;
            this.btnBrowseComponentControls.Name = "btnBrowseComponentControls";
            this.btnBrowseComponentControls.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblControllerPluginsLocation
            // 
            this.lblControllerPluginsLocation.AutoSize = true;
            this.lblControllerPluginsLocation.Location = new System.Drawing.Point(12, 187);
            this.lblControllerPluginsLocation.Size = new System.Drawing.Size(80, 13);
            this.lblControllerPluginsLocation.TabIndex = 10;
            this.lblControllerPluginsLocation.Text = "Controller plugins folder:";
            this.lblControllerPluginsLocation.Name = "lblControllerPluginsLocation";
            // 
            // txtControllerPluginsLocation
            // 
            this.txtControllerPluginsLocation.Location = new System.Drawing.Point(12, 203);
            this.txtControllerPluginsLocation.Size = new System.Drawing.Size(339, 20);
            this.txtControllerPluginsLocation.TabIndex = 11;
            this.txtControllerPluginsLocation.Name = "txtControllerPluginsLocation";
            // 
            // btnBrowseControllerPlugins
            // 
            this.btnBrowseControllerPlugins.Location = new System.Drawing.Point(357, 201);
            this.btnBrowseControllerPlugins.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseControllerPlugins.TabIndex = 12;
            this.btnBrowseControllerPlugins.Text = "Browse...";
            this.btnBrowseControllerPlugins.UseVisualStyleBackColor = true;
            this.btnBrowseControllerPlugins.Name = "btnBrowseControllerPlugins";
            this.btnBrowseControllerPlugins.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(276, 223);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 223);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 258);
            this.Controls.Add(this.chkAutoConnect);
            this.Controls.Add(this.chkAutoInit);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.lblRequestTimeout);
            this.Controls.Add(this.numRequestTimeout);
            this.Controls.Add(this.lblStreamMaxPacketSize);
            this.Controls.Add(this.numStreamMaxPacketSize);
            this.Controls.Add(this.lblComponentControlsLocation);
            this.Controls.Add(this.txtComponentControlsLocation);
            this.Controls.Add(this.btnBrowseComponentControls);
            this.Controls.Add(this.lblControllerPluginsLocation);
            this.Controls.Add(this.txtControllerPluginsLocation);
            this.Controls.Add(this.btnBrowseControllerPlugins);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
        private System.Windows.Forms.CheckBox chkAutoConnect;
        private System.Windows.Forms.CheckBox chkAutoInit;
        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.Label lblRequestTimeout;
        private System.Windows.Forms.NumericUpDown numRequestTimeout;
        private System.Windows.Forms.Label lblStreamMaxPacketSize;
        private System.Windows.Forms.NumericUpDown numStreamMaxPacketSize;
        private System.Windows.Forms.Label lblComponentControlsLocation;
        private System.Windows.Forms.TextBox txtComponentControlsLocation;
        private System.Windows.Forms.Button btnBrowseComponentControls;
        private System.Windows.Forms.Label lblControllerPluginsLocation;
        private System.Windows.Forms.TextBox txtControllerPluginsLocation;
        private System.Windows.Forms.Button btnBrowseControllerPlugins;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
