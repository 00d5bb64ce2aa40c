namespace NetduinoConsole
{
    partial class frmProjectSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private const string DEFAULT_FILTER = "Component control libraries (*.dll)|*.dll|All files (*.*)|*.*";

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectSettings));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.epSettings = new System.Windows.Forms.ErrorProvider(this.components);
            this.lstImages = new System.Windows.Forms.ImageList(this.components);
            this.pnlBG = new PelvaTro.Common.CustomPanel();
            this.pnlContainer = new PelvaTro.Common.CustomPanel();
            this.txtControllerConnectionString = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBrowseControl = new System.Windows.Forms.Button();
            this.lblControlLibrary = new System.Windows.Forms.Label();
            this.txtComponentControl = new System.Windows.Forms.TextBox();
            this.btnBrowsePlugin = new System.Windows.Forms.Button();
            this.lblControllerLibrary = new System.Windows.Forms.Label();
            this.txtControllerLibrary = new System.Windows.Forms.TextBox();
            this.chkDebug = new System.Windows.Forms.CheckBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.lnkParameters = new System.Windows.Forms.LinkLabel();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.separatorBar4 = new PelvaTro.Common.Controls.SeparatorBar();
            this.lnkRemoveComponent = new System.Windows.Forms.LinkLabel();
            this.lnkAddComponent = new System.Windows.Forms.LinkLabel();
            this.lblComponentDescription = new System.Windows.Forms.Label();
            this.txtComponentDescription = new System.Windows.Forms.TextBox();
            this.lvComponents = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.separatorBar2 = new PelvaTro.Common.Controls.SeparatorBar();
            this.lnkTestConnection = new System.Windows.Forms.LinkLabel();
            this.lnkCreateDefault = new System.Windows.Forms.LinkLabel();
            this.txtConsoleConnectionString = new System.Windows.Forms.TextBox();
            this.lblConsoleConnectionString = new System.Windows.Forms.Label();
            this.cboConnectionType = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.separatorBar1 = new PelvaTro.Common.Controls.SeparatorBar();
            this.txtDesciption = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnBrowseConfigPath = new System.Windows.Forms.Button();
            this.txtConfigPath = new System.Windows.Forms.TextBox();
            this.lblConfigPath = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.sepIdenitification = new PelvaTro.Common.Controls.SeparatorBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.epSettings)).BeginInit();
            this.pnlBG.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // epSettings
            // 
            this.epSettings.ContainerControl = this;
            // 
            // lstImages
            // 
            this.lstImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstImages.ImageStream")));
            this.lstImages.TransparentColor = System.Drawing.Color.Transparent;
            this.lstImages.Images.SetKeyName(0, "New");
            // 
            // pnlBG
            // 
            this.pnlBG.BackColor = System.Drawing.Color.White;
            this.pnlBG.BackColor2 = System.Drawing.SystemColors.ControlLight;
            this.pnlBG.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.pnlBG.BorderWidth = 0;
            this.pnlBG.Controls.Add(this.pnlContainer);
            this.pnlBG.Controls.Add(this.btnCancel);
            this.pnlBG.Controls.Add(this.btnApply);
            this.pnlBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBG.GradientMode = PelvaTro.Common.Controls.LinearGradientMode.Vertical;
            this.pnlBG.Location = new System.Drawing.Point(0, 0);
            this.pnlBG.Name = "pnlBG";
            this.pnlBG.Size = new System.Drawing.Size(733, 656);
            this.pnlBG.TabIndex = 0;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.BackColor = System.Drawing.Color.White;
            this.pnlContainer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.pnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContainer.Controls.Add(this.txtControllerConnectionString);
            this.pnlContainer.Controls.Add(this.label3);
            this.pnlContainer.Controls.Add(this.label2);
            this.pnlContainer.Controls.Add(this.btnBrowseControl);
            this.pnlContainer.Controls.Add(this.lblControlLibrary);
            this.pnlContainer.Controls.Add(this.txtComponentControl);
            this.pnlContainer.Controls.Add(this.btnBrowsePlugin);
            this.pnlContainer.Controls.Add(this.lblControllerLibrary);
            this.pnlContainer.Controls.Add(this.txtControllerLibrary);
            this.pnlContainer.Controls.Add(this.chkDebug);
            this.pnlContainer.Controls.Add(this.lblAlias);
            this.pnlContainer.Controls.Add(this.txtAlias);
            this.pnlContainer.Controls.Add(this.lnkParameters);
            this.pnlContainer.Controls.Add(this.chkEnabled);
            this.pnlContainer.Controls.Add(this.pictureBox7);
            this.pnlContainer.Controls.Add(this.separatorBar4);
            this.pnlContainer.Controls.Add(this.lnkRemoveComponent);
            this.pnlContainer.Controls.Add(this.lnkAddComponent);
            this.pnlContainer.Controls.Add(this.lblComponentDescription);
            this.pnlContainer.Controls.Add(this.txtComponentDescription);
            this.pnlContainer.Controls.Add(this.lvComponents);
            this.pnlContainer.Controls.Add(this.separatorBar2);
            this.pnlContainer.Controls.Add(this.lnkTestConnection);
            this.pnlContainer.Controls.Add(this.lnkCreateDefault);
            this.pnlContainer.Controls.Add(this.txtConsoleConnectionString);
            this.pnlContainer.Controls.Add(this.lblConsoleConnectionString);
            this.pnlContainer.Controls.Add(this.cboConnectionType);
            this.pnlContainer.Controls.Add(this.pictureBox1);
            this.pnlContainer.Controls.Add(this.lblPortName);
            this.pnlContainer.Controls.Add(this.separatorBar1);
            this.pnlContainer.Controls.Add(this.txtDesciption);
            this.pnlContainer.Controls.Add(this.lblDescription);
            this.pnlContainer.Controls.Add(this.btnBrowseConfigPath);
            this.pnlContainer.Controls.Add(this.txtConfigPath);
            this.pnlContainer.Controls.Add(this.lblConfigPath);
            this.pnlContainer.Controls.Add(this.txtProjectName);
            this.pnlContainer.Controls.Add(this.lblProjectName);
            this.pnlContainer.Controls.Add(this.pictureBox8);
            this.pnlContainer.Controls.Add(this.sepIdenitification);
            this.pnlContainer.Curvature = 5;
            this.pnlContainer.Location = new System.Drawing.Point(12, 12);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(707, 608);
            this.pnlContainer.TabIndex = 5;
            // 
            // txtControllerConnectionString
            // 
            this.txtControllerConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtControllerConnectionString.Location = new System.Drawing.Point(242, 215);
            this.txtControllerConnectionString.Name = "txtControllerConnectionString";
            this.txtControllerConnectionString.Size = new System.Drawing.Size(418, 20);
            this.txtControllerConnectionString.TabIndex = 223;
            this.txtControllerConnectionString.TextChanged += new System.EventHandler(this.txtConnectionString_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(98, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 13);
            this.label3.TabIndex = 224;
            this.label3.Text = "Controller Connection String";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(395, 403);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(266, 13);
            this.label2.TabIndex = 222;
            this.label2.Text = "Drag and drop components to reorder instrument layout";
            // 
            // btnBrowseControl
            // 
            this.btnBrowseControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseControl.Location = new System.Drawing.Point(664, 456);
            this.btnBrowseControl.Name = "btnBrowseControl";
            this.btnBrowseControl.Size = new System.Drawing.Size(24, 20);
            this.btnBrowseControl.TabIndex = 221;
            this.btnBrowseControl.Text = "...";
            this.btnBrowseControl.UseVisualStyleBackColor = true;
            this.btnBrowseControl.Click += new System.EventHandler(this.btnBrowseControl_Click);
            // 
            // lblControlLibrary
            // 
            this.lblControlLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblControlLibrary.BackColor = System.Drawing.Color.Transparent;
            this.lblControlLibrary.Location = new System.Drawing.Point(25, 458);
            this.lblControlLibrary.Name = "lblControlLibrary";
            this.lblControlLibrary.Size = new System.Drawing.Size(135, 15);
            this.lblControlLibrary.TabIndex = 220;
            this.lblControlLibrary.Text = "Component Control Library";
            this.lblControlLibrary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtComponentControl
            // 
            this.txtComponentControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComponentControl.Enabled = false;
            this.txtComponentControl.Location = new System.Drawing.Point(164, 456);
            this.txtComponentControl.Name = "txtComponentControl";
            this.txtComponentControl.Size = new System.Drawing.Size(497, 20);
            this.txtComponentControl.TabIndex = 219;
            this.txtComponentControl.TextChanged += new System.EventHandler(this.txtComponentControl_TextChanged);
            // 
            // btnBrowsePlugin
            // 
            this.btnBrowsePlugin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowsePlugin.Location = new System.Drawing.Point(664, 482);
            this.btnBrowsePlugin.Name = "btnBrowsePlugin";
            this.btnBrowsePlugin.Size = new System.Drawing.Size(24, 20);
            this.btnBrowsePlugin.TabIndex = 218;
            this.btnBrowsePlugin.Text = "...";
            this.btnBrowsePlugin.UseVisualStyleBackColor = true;
            this.btnBrowsePlugin.Click += new System.EventHandler(this.btnBrowsePlugin_Click);
            // 
            // lblControllerLibrary
            // 
            this.lblControllerLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblControllerLibrary.BackColor = System.Drawing.Color.Transparent;
            this.lblControllerLibrary.Location = new System.Drawing.Point(41, 484);
            this.lblControllerLibrary.Name = "lblControllerLibrary";
            this.lblControllerLibrary.Size = new System.Drawing.Size(119, 15);
            this.lblControllerLibrary.TabIndex = 216;
            this.lblControllerLibrary.Text = "Controller Plugin Library";
            this.lblControllerLibrary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtControllerLibrary
            // 
            this.txtControllerLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtControllerLibrary.Enabled = false;
            this.txtControllerLibrary.Location = new System.Drawing.Point(164, 482);
            this.txtControllerLibrary.Name = "txtControllerLibrary";
            this.txtControllerLibrary.Size = new System.Drawing.Size(497, 20);
            this.txtControllerLibrary.TabIndex = 215;
            this.txtControllerLibrary.TextChanged += new System.EventHandler(this.txtControllerLibrary_TextChanged);
            // 
            // chkDebug
            // 
            this.chkDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDebug.AutoSize = true;
            this.chkDebug.Location = new System.Drawing.Point(25, 576);
            this.chkDebug.Name = "chkDebug";
            this.chkDebug.Size = new System.Drawing.Size(88, 17);
            this.chkDebug.TabIndex = 214;
            this.chkDebug.Text = "Debug Mode";
            this.chkDebug.UseVisualStyleBackColor = true;
            this.chkDebug.CheckedChanged += new System.EventHandler(this.SettingsChanged);
            // 
            // lblAlias
            // 
            this.lblAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAlias.BackColor = System.Drawing.Color.Transparent;
            this.lblAlias.Location = new System.Drawing.Point(41, 432);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(119, 15);
            this.lblAlias.TabIndex = 213;
            this.lblAlias.Text = "Component Alias";
            this.lblAlias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAlias
            // 
            this.txtAlias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAlias.Enabled = false;
            this.txtAlias.Location = new System.Drawing.Point(163, 430);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(497, 20);
            this.txtAlias.TabIndex = 212;
            this.txtAlias.TextChanged += new System.EventHandler(this.txtAlias_TextChanged);
            // 
            // lnkParameters
            // 
            this.lnkParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkParameters.BackColor = System.Drawing.Color.Transparent;
            this.lnkParameters.Enabled = false;
            this.lnkParameters.Location = new System.Drawing.Point(160, 533);
            this.lnkParameters.Name = "lnkParameters";
            this.lnkParameters.Size = new System.Drawing.Size(89, 15);
            this.lnkParameters.TabIndex = 211;
            this.lnkParameters.TabStop = true;
            this.lnkParameters.Text = "View Parameters";
            this.lnkParameters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkParameters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkComponentParameters_LinkClicked);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnabled.Enabled = false;
            this.chkEnabled.Location = new System.Drawing.Point(539, 533);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(122, 17);
            this.chkEnabled.TabIndex = 210;
            this.chkEnabled.Text = "Component Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(25, 300);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(32, 32);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 209;
            this.pictureBox7.TabStop = false;
            // 
            // separatorBar4
            // 
            this.separatorBar4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorBar4.AutoSize = true;
            this.separatorBar4.BackColor = System.Drawing.Color.Transparent;
            this.separatorBar4.BarAlignment = PelvaTro.Common.Controls.SeparatorBar.BarAlign.Middle;
            this.separatorBar4.BarColor = System.Drawing.Color.Silver;
            this.separatorBar4.BarIndent = 5;
            this.separatorBar4.BarShadowColor = System.Drawing.Color.White;
            this.separatorBar4.BarText = "";
            this.separatorBar4.Location = new System.Drawing.Point(21, 562);
            this.separatorBar4.Name = "separatorBar4";
            this.separatorBar4.Size = new System.Drawing.Size(662, 14);
            this.separatorBar4.TabIndex = 208;
            this.separatorBar4.TextAlignment = PelvaTro.Common.Controls.SeparatorBar.TextAlign.Left;
            this.separatorBar4.TextVisible = true;
            // 
            // lnkRemoveComponent
            // 
            this.lnkRemoveComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkRemoveComponent.BackColor = System.Drawing.Color.Transparent;
            this.lnkRemoveComponent.Enabled = false;
            this.lnkRemoveComponent.Location = new System.Drawing.Point(577, 579);
            this.lnkRemoveComponent.Name = "lnkRemoveComponent";
            this.lnkRemoveComponent.Size = new System.Drawing.Size(105, 15);
            this.lnkRemoveComponent.TabIndex = 206;
            this.lnkRemoveComponent.TabStop = true;
            this.lnkRemoveComponent.Text = "Remove Component";
            this.lnkRemoveComponent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkRemoveComponent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRemoveComponent_LinkClicked);
            // 
            // lnkAddComponent
            // 
            this.lnkAddComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkAddComponent.BackColor = System.Drawing.Color.Transparent;
            this.lnkAddComponent.Location = new System.Drawing.Point(478, 579);
            this.lnkAddComponent.Name = "lnkAddComponent";
            this.lnkAddComponent.Size = new System.Drawing.Size(86, 15);
            this.lnkAddComponent.TabIndex = 205;
            this.lnkAddComponent.TabStop = true;
            this.lnkAddComponent.Text = "Add Component";
            this.lnkAddComponent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkAddComponent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddComponent_LinkClicked);
            // 
            // lblComponentDescription
            // 
            this.lblComponentDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblComponentDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentDescription.Location = new System.Drawing.Point(41, 509);
            this.lblComponentDescription.Name = "lblComponentDescription";
            this.lblComponentDescription.Size = new System.Drawing.Size(119, 15);
            this.lblComponentDescription.TabIndex = 203;
            this.lblComponentDescription.Text = "Component Description";
            this.lblComponentDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtComponentDescription
            // 
            this.txtComponentDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComponentDescription.Enabled = false;
            this.txtComponentDescription.Location = new System.Drawing.Point(164, 507);
            this.txtComponentDescription.Name = "txtComponentDescription";
            this.txtComponentDescription.Size = new System.Drawing.Size(497, 20);
            this.txtComponentDescription.TabIndex = 201;
            this.txtComponentDescription.TextChanged += new System.EventHandler(this.txtComponentDescription_TextChanged);
            // 
            // lvComponents
            // 
            this.lvComponents.AllowDrop = true;
            this.lvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvComponents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader3});
            this.lvComponents.FullRowSelect = true;
            this.lvComponents.GridLines = true;
            this.lvComponents.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvComponents.HideSelection = false;
            this.lvComponents.Location = new System.Drawing.Point(99, 300);
            this.lvComponents.MultiSelect = false;
            this.lvComponents.Name = "lvComponents";
            this.lvComponents.Size = new System.Drawing.Size(562, 100);
            this.lvComponents.SmallImageList = this.lstImages;
            this.lvComponents.TabIndex = 199;
            this.lvComponents.UseCompatibleStateImageBehavior = false;
            this.lvComponents.View = System.Windows.Forms.View.Details;
            this.lvComponents.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvComponents_ItemDrag);
            this.lvComponents.SelectedIndexChanged += new System.EventHandler(this.lvComponents_SelectedIndexChanged);
            this.lvComponents.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvComponents_DragDrop);
            this.lvComponents.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvComponents_DragEnter);
            this.lvComponents.DoubleClick += new System.EventHandler(this.lvComponents_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Component Alias";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Component Library";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Controller Library";
            this.columnHeader3.Width = 200;
            // 
            // separatorBar2
            // 
            this.separatorBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorBar2.AutoSize = true;
            this.separatorBar2.BackColor = System.Drawing.Color.Transparent;
            this.separatorBar2.BarAlignment = PelvaTro.Common.Controls.SeparatorBar.BarAlign.Middle;
            this.separatorBar2.BarColor = System.Drawing.Color.Silver;
            this.separatorBar2.BarIndent = 5;
            this.separatorBar2.BarShadowColor = System.Drawing.Color.White;
            this.separatorBar2.BarText = "Component Controls";
            this.separatorBar2.Location = new System.Drawing.Point(20, 272);
            this.separatorBar2.Name = "separatorBar2";
            this.separatorBar2.Size = new System.Drawing.Size(662, 14);
            this.separatorBar2.TabIndex = 198;
            this.separatorBar2.TextAlignment = PelvaTro.Common.Controls.SeparatorBar.TextAlign.Left;
            this.separatorBar2.TextVisible = true;
            // 
            // lnkTestConnection
            // 
            this.lnkTestConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkTestConnection.AutoSize = true;
            this.lnkTestConnection.Enabled = false;
            this.lnkTestConnection.Location = new System.Drawing.Point(576, 246);
            this.lnkTestConnection.Name = "lnkTestConnection";
            this.lnkTestConnection.Size = new System.Drawing.Size(85, 13);
            this.lnkTestConnection.TabIndex = 197;
            this.lnkTestConnection.TabStop = true;
            this.lnkTestConnection.Text = "Test Connection";
            this.lnkTestConnection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTestConnection_LinkClicked);
            // 
            // lnkCreateDefault
            // 
            this.lnkCreateDefault.AutoSize = true;
            this.lnkCreateDefault.Location = new System.Drawing.Point(239, 246);
            this.lnkCreateDefault.Name = "lnkCreateDefault";
            this.lnkCreateDefault.Size = new System.Drawing.Size(75, 13);
            this.lnkCreateDefault.TabIndex = 196;
            this.lnkCreateDefault.TabStop = true;
            this.lnkCreateDefault.Text = "Create Default";
            this.lnkCreateDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreateDefault_LinkClicked);
            // 
            // txtConsoleConnectionString
            // 
            this.txtConsoleConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsoleConnectionString.Location = new System.Drawing.Point(242, 189);
            this.txtConsoleConnectionString.Name = "txtConsoleConnectionString";
            this.txtConsoleConnectionString.Size = new System.Drawing.Size(419, 20);
            this.txtConsoleConnectionString.TabIndex = 194;
            this.txtConsoleConnectionString.TextChanged += new System.EventHandler(this.txtConnectionString_TextChanged);
            // 
            // lblConsoleConnectionString
            // 
            this.lblConsoleConnectionString.AutoSize = true;
            this.lblConsoleConnectionString.BackColor = System.Drawing.Color.Transparent;
            this.lblConsoleConnectionString.Location = new System.Drawing.Point(104, 192);
            this.lblConsoleConnectionString.Name = "lblConsoleConnectionString";
            this.lblConsoleConnectionString.Size = new System.Drawing.Size(132, 13);
            this.lblConsoleConnectionString.TabIndex = 195;
            this.lblConsoleConnectionString.Text = "Console Connection String";
            this.lblConsoleConnectionString.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboConnectionType
            // 
            this.cboConnectionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnectionType.FormattingEnabled = true;
            this.cboConnectionType.Location = new System.Drawing.Point(242, 162);
            this.cboConnectionType.Name = "cboConnectionType";
            this.cboConnectionType.Size = new System.Drawing.Size(419, 21);
            this.cboConnectionType.TabIndex = 193;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 162);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 57);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 192;
            this.pictureBox1.TabStop = false;
            // 
            // lblPortName
            // 
            this.lblPortName.AutoSize = true;
            this.lblPortName.BackColor = System.Drawing.Color.Transparent;
            this.lblPortName.Location = new System.Drawing.Point(148, 165);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new System.Drawing.Size(88, 13);
            this.lblPortName.TabIndex = 187;
            this.lblPortName.Text = "Connection Type";
            this.lblPortName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // separatorBar1
            // 
            this.separatorBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorBar1.AutoSize = true;
            this.separatorBar1.BackColor = System.Drawing.Color.Transparent;
            this.separatorBar1.BarAlignment = PelvaTro.Common.Controls.SeparatorBar.BarAlign.Middle;
            this.separatorBar1.BarColor = System.Drawing.Color.Silver;
            this.separatorBar1.BarIndent = 5;
            this.separatorBar1.BarShadowColor = System.Drawing.Color.White;
            this.separatorBar1.BarText = "Connection Information";
            this.separatorBar1.Location = new System.Drawing.Point(18, 141);
            this.separatorBar1.Name = "separatorBar1";
            this.separatorBar1.Size = new System.Drawing.Size(662, 14);
            this.separatorBar1.TabIndex = 186;
            this.separatorBar1.TextAlignment = PelvaTro.Common.Controls.SeparatorBar.TextAlign.Left;
            this.separatorBar1.TextVisible = true;
            // 
            // txtDesciption
            // 
            this.txtDesciption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesciption.Location = new System.Drawing.Point(204, 96);
            this.txtDesciption.Multiline = true;
            this.txtDesciption.Name = "txtDesciption";
            this.txtDesciption.Size = new System.Drawing.Size(457, 33);
            this.txtDesciption.TabIndex = 184;
            this.txtDesciption.TextChanged += new System.EventHandler(this.SettingsChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Location = new System.Drawing.Point(135, 99);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 185;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBrowseConfigPath
            // 
            this.btnBrowseConfigPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseConfigPath.Location = new System.Drawing.Point(664, 70);
            this.btnBrowseConfigPath.Name = "btnBrowseConfigPath";
            this.btnBrowseConfigPath.Size = new System.Drawing.Size(24, 20);
            this.btnBrowseConfigPath.TabIndex = 183;
            this.btnBrowseConfigPath.Text = "...";
            this.btnBrowseConfigPath.UseVisualStyleBackColor = true;
            // 
            // txtConfigPath
            // 
            this.txtConfigPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConfigPath.Location = new System.Drawing.Point(204, 70);
            this.txtConfigPath.Name = "txtConfigPath";
            this.txtConfigPath.ReadOnly = true;
            this.txtConfigPath.Size = new System.Drawing.Size(457, 20);
            this.txtConfigPath.TabIndex = 181;
            // 
            // lblConfigPath
            // 
            this.lblConfigPath.AutoSize = true;
            this.lblConfigPath.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigPath.Location = new System.Drawing.Point(133, 73);
            this.lblConfigPath.Name = "lblConfigPath";
            this.lblConfigPath.Size = new System.Drawing.Size(62, 13);
            this.lblConfigPath.TabIndex = 182;
            this.lblConfigPath.Text = "Config Path";
            this.lblConfigPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectName.Location = new System.Drawing.Point(204, 44);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(457, 20);
            this.txtProjectName.TabIndex = 179;
            this.txtProjectName.TextChanged += new System.EventHandler(this.SettingsChanged);
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectName.Location = new System.Drawing.Point(124, 47);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(71, 13);
            this.lblProjectName.TabIndex = 180;
            this.lblProjectName.Text = "Project Name";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(25, 44);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(32, 32);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 99;
            this.pictureBox8.TabStop = false;
            // 
            // sepIdenitification
            // 
            this.sepIdenitification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sepIdenitification.AutoSize = true;
            this.sepIdenitification.BackColor = System.Drawing.Color.Transparent;
            this.sepIdenitification.BarAlignment = PelvaTro.Common.Controls.SeparatorBar.BarAlign.Middle;
            this.sepIdenitification.BarColor = System.Drawing.Color.Silver;
            this.sepIdenitification.BarIndent = 5;
            this.sepIdenitification.BarShadowColor = System.Drawing.Color.White;
            this.sepIdenitification.BarText = "Identification";
            this.sepIdenitification.Location = new System.Drawing.Point(18, 15);
            this.sepIdenitification.Name = "sepIdenitification";
            this.sepIdenitification.Size = new System.Drawing.Size(662, 14);
            this.sepIdenitification.TabIndex = 1;
            this.sepIdenitification.TextAlignment = PelvaTro.Common.Controls.SeparatorBar.TextAlign.Left;
            this.sepIdenitification.TextVisible = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(549, 626);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(637, 626);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(82, 22);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // frmProjectSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 656);
            this.Controls.Add(this.pnlBG);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(501, 637);
            this.Name = "frmProjectSettings";
            this.ShowInTaskbar = false;
            this.Text = "Project Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjectSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmProjectSettings_Load);
            this.Shown += new System.EventHandler(this.frmProjectSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.epSettings)).EndInit();
            this.pnlBG.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PelvaTro.CommandLibrary.ProjectConfig _config;
        private string _configPath;
        private bool _settingsChanged = false;
        private bool _lock = false;
        private bool _invalid = false;
        private bool _reorder = false;
        private PelvaTro.Common.CustomPanel pnlBG;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private PelvaTro.Common.CustomPanel pnlContainer;
        private PelvaTro.Common.Controls.SeparatorBar sepIdenitification;
        private PelvaTro.Common.Controls.SeparatorBar separatorBar1;
        private System.Windows.Forms.TextBox txtDesciption;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnBrowseConfigPath;
        private System.Windows.Forms.TextBox txtConfigPath;
        private System.Windows.Forms.Label lblConfigPath;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label lblPortName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtConsoleConnectionString;
        private System.Windows.Forms.Label lblConsoleConnectionString;
        private System.Windows.Forms.ComboBox cboConnectionType;
        private System.Windows.Forms.LinkLabel lnkTestConnection;
        private System.Windows.Forms.LinkLabel lnkCreateDefault;
        private System.Windows.Forms.ListView lvComponents;
        private PelvaTro.Common.Controls.SeparatorBar separatorBar2;
        private PelvaTro.Common.Controls.SeparatorBar separatorBar4;
        private System.Windows.Forms.LinkLabel lnkRemoveComponent;
        private System.Windows.Forms.LinkLabel lnkAddComponent;
        private System.Windows.Forms.Label lblComponentDescription;
        private System.Windows.Forms.TextBox txtComponentDescription;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.LinkLabel lnkParameters;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.CheckBox chkDebug;
        private System.Windows.Forms.ErrorProvider epSettings;
        private System.Windows.Forms.ImageList lstImages;
        private System.Windows.Forms.Button btnBrowsePlugin;
        private System.Windows.Forms.Button btnBrowseControl;
        private System.Windows.Forms.Label lblControlLibrary;
        private System.Windows.Forms.TextBox txtComponentControl;
        private System.Windows.Forms.Label lblControllerLibrary;
        private System.Windows.Forms.TextBox txtControllerLibrary;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtControllerConnectionString;
        private System.Windows.Forms.Label label3;
    }
}
