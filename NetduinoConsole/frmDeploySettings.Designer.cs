namespace NetduinoConsole
{
    partial class frmDeploySettings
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
            this.lblFiles = new System.Windows.Forms.Label();
            this.txtFiles = new System.Windows.Forms.TextBox();
            this.lblStreaming = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(12, 12);
            this.lblFiles.Size = new System.Drawing.Size(80, 13);
            this.lblFiles.TabIndex = 0;
            this.lblFiles.Text = "These files are written to the controller's SD card:";
            this.lblFiles.Name = "lblFiles";
            // 
            // txtFiles
            // 
            this.txtFiles.Multiline = true;
            this.txtFiles.ReadOnly = true;
            this.txtFiles.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFiles.WordWrap = false;
            this.txtFiles.Location = new System.Drawing.Point(12, 30);
            this.txtFiles.Size = new System.Drawing.Size(440, 195);
            this.txtFiles.TabIndex = 1;
            this.txtFiles.Name = "txtFiles";
            // 
            // lblStreaming
            // 
            this.lblStreaming.AutoSize = true;
            this.lblStreaming.Location = new System.Drawing.Point(12, 235);
            this.lblStreaming.Size = new System.Drawing.Size(80, 13);
            this.lblStreaming.TabIndex = 2;
            this.lblStreaming.Text = "Connect to the controller, with the project stopped, to send them.";
            this.lblStreaming.Name = "lblStreaming";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(296, 265);
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Name = "btnSend";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(377, 265);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            // 
            // frmDeploySettings
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 300);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.txtFiles);
            this.Controls.Add(this.lblStreaming);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeploySettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Deploy to Controller";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.TextBox txtFiles;
        private System.Windows.Forms.Label lblStreaming;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
    }
}
