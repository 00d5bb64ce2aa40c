namespace PelvaTro.CommandLibrary.Controls
{
    partial class ComponentControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkLEDState = new System.Windows.Forms.CheckBox();
            this.lblButtonState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkLEDState
            // 
            this.chkLEDState.AutoSize = true;
            this.chkLEDState.Location = new System.Drawing.Point(97, 52);
            this.chkLEDState.Name = "chkLEDState";
            this.chkLEDState.Size = new System.Drawing.Size(111, 17);
            this.chkLEDState.TabIndex = 0;
            this.chkLEDState.Text = "LED State On/Off";
            this.chkLEDState.UseVisualStyleBackColor = true;
            this.chkLEDState.CheckedChanged += new System.EventHandler(this.chkLEDState_CheckedChanged);
            // 
            // lblButtonState
            // 
            this.lblButtonState.AutoSize = true;
            this.lblButtonState.Location = new System.Drawing.Point(94, 149);
            this.lblButtonState.Name = "lblButtonState";
            this.lblButtonState.Size = new System.Drawing.Size(0, 13);
            this.lblButtonState.TabIndex = 1;
            // 
            // ComponentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblButtonState);
            this.Controls.Add(this.chkLEDState);
            this.Name = "ComponentControl";
            this.Size = new System.Drawing.Size(327, 243);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkLEDState;
        private System.Windows.Forms.Label lblButtonState;
    }
}
