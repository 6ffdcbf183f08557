/*
 * Builds the preferences dialog from resources, with Fail and Light On preselected. It has an
 * OK/Cancel panel and wires OK's click and the form's Activated and Deactivate events to handlers
 * in the class's other part.
 */
using System;
using System.Windows.Forms;
namespace Talrelor.DALLENOR

{
    public partial class SMPreferencesExtension
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Layout is suspended and BeginInit called on each control before its properties are set,
        /// then everything resumes at the end so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMPreferencesExtension));
            this.consoleLabel1 = new CommonForms.ConsoleLabel();
            this.failOnMissingVial = new CommonForms.ConsoleRadioButton();
            this.warnOnMissingVial = new CommonForms.ConsoleRadioButton();
            this.okButton = new CommonForms.ConsoleButton();
            this.cancelButton = new CommonForms.ConsoleButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lightOff = new Talrelor.DALLENOR.CommonForms.ConsoleRadioButton();
            this.consoleLabel2 = new Talrelor.DALLENOR.CommonForms.ConsoleLabel();
            this.lightOn = new Talrelor.DALLENOR.CommonForms.ConsoleRadioButton();
            this.autoDefrostGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.autoDefrostInfo = new Talrelor.DALLENOR.CommonForms.ConsoleLabel();
            this.autoDefrostText = new Talrelor.DALLENOR.CommonForms.ConsoleLabel();
            this.enableAutoDefrost = new Talrelor.DALLENOR.CommonForms.ConsoleCheckBox();
            this.autoDefrostLabel = new Talrelor.DALLENOR.CommonForms.ConsoleLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.failOnMissingVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnOnMissingVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lightOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightOn)).BeginInit();
            this.autoDefrostGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDefrostInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDefrostText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableAutoDefrost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDefrostLabel)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.AutoSize = true;
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = CommonForms.BackgroundStyleType.Flat;
            this.consoleLabel1.ConsoleFontStyle = CommonForms.FontStyleType.BoldGuam;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = CommonForms.ConsoleLabel.NumericFormatEnum.NoFormatting;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 0;
            this.consoleLabel1.WordWrap = false;
            // 
            // failOnMissingVial
            // 
            this.failOnMissingVial.AutoSize = true;
            this.failOnMissingVial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.failOnMissingVial.Checked = true;
            this.failOnMissingVial.ConsoleBackStyle = CommonForms.BackgroundStyleType.Flat;
            this.failOnMissingVial.ConsoleFontStyle = CommonForms.FontStyleType.RegularGuam;
            this.failOnMissingVial.Exclusive = false;
            this.failOnMissingVial.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.failOnMissingVial.ForeColor = System.Drawing.Color.Navy;
            this.failOnMissingVial.HasError = false;
            resources.ApplyResources(this.failOnMissingVial, "failOnMissingVial");
            this.failOnMissingVial.Name = "failOnMissingVial";
            this.failOnMissingVial.Offline = false;
            this.failOnMissingVial.TabIndex = 1;
            this.failOnMissingVial.TabStop = true;
            this.failOnMissingVial.ToolTip = "";
            this.failOnMissingVial.UseVisualStyleBackColor = false;
            // 
            // warnOnMissingVial
            // 
            this.warnOnMissingVial.AutoSize = true;
            this.warnOnMissingVial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.warnOnMissingVial.ConsoleBackStyle = CommonForms.BackgroundStyleType.Flat;
            this.warnOnMissingVial.ConsoleFontStyle = CommonForms.FontStyleType.RegularGuam;
            this.warnOnMissingVial.Exclusive = false;
            this.warnOnMissingVial.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.warnOnMissingVial.ForeColor = System.Drawing.Color.Navy;
            this.warnOnMissingVial.HasError = false;
            resources.ApplyResources(this.warnOnMissingVial, "warnOnMissingVial");
            this.warnOnMissingVial.Name = "warnOnMissingVial";
            this.warnOnMissingVial.Offline = false;
            this.warnOnMissingVial.TabIndex = 2;
            this.warnOnMissingVial.TabStop = true;
            this.warnOnMissingVial.ToolTip = "";
            this.warnOnMissingVial.UseVisualStyleBackColor = false;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.GreenYellow;
            this.okButton.ConsoleBackStyle = CommonForms.BackgroundStyleType.Raised;
            this.okButton.ConsoleFontStyle = CommonForms.FontStyleType.RegularCourier;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Exclusive = false;
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.HasError = false;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Offline = false;
            this.okButton.TabIndex = 3;
            this.okButton.ToolTip = "";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.GreenYellow;
            this.cancelButton.ConsoleBackStyle = CommonForms.BackgroundStyleType.Raised;
            this.cancelButton.ConsoleFontStyle = CommonForms.FontStyleType.RegularCourier;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Exclusive = false;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.HasError = false;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Offline = false;
            this.cancelButton.TabIndex = 4;
            this.cancelButton.ToolTip = "";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.warnOnMissingVial);
            this.groupBox1.Controls.Add(this.consoleLabel1);
            this.groupBox1.Controls.Add(this.failOnMissingVial);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lightOff);
            this.groupBox2.Controls.Add(this.consoleLabel2);
            this.groupBox2.Controls.Add(this.lightOn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // lightOff
            // 
            this.lightOff.AutoSize = true;
            this.lightOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.lightOff.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.lightOff.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.RegularGuam;
            this.lightOff.Exclusive = false;
            this.lightOff.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lightOff.ForeColor = System.Drawing.Color.Navy;
            this.lightOff.HasError = false;
            resources.ApplyResources(this.lightOff, "lightOff");
            this.lightOff.Name = "lightOff";
            this.lightOff.Offline = false;
            this.lightOff.TabIndex = 2;
            this.lightOff.TabStop = true;
            this.lightOff.ToolTip = "";
            this.lightOff.UseVisualStyleBackColor = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.AutoSize = true;
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BoldGuam;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NoFormatting;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // lightOn
            // 
            this.lightOn.AutoSize = true;
            this.lightOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.lightOn.Checked = true;
            this.lightOn.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.lightOn.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.RegularGuam;
            this.lightOn.Exclusive = false;
            this.lightOn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lightOn.ForeColor = System.Drawing.Color.Navy;
            this.lightOn.HasError = false;
            resources.ApplyResources(this.lightOn, "lightOn");
            this.lightOn.Name = "lightOn";
            this.lightOn.Offline = false;
            this.lightOn.TabIndex = 1;
            this.lightOn.TabStop = true;
            this.lightOn.ToolTip = "";
            this.lightOn.UseVisualStyleBackColor = false;
            // 
            // autoDefrostGroupBox
            // 
            this.autoDefrostGroupBox.Controls.Add(this.pictureBox1);
            this.autoDefrostGroupBox.Controls.Add(this.autoDefrostInfo);
            this.autoDefrostGroupBox.Controls.Add(this.autoDefrostText);
            this.autoDefrostGroupBox.Controls.Add(this.enableAutoDefrost);
            this.autoDefrostGroupBox.Controls.Add(this.autoDefrostLabel);
            resources.ApplyResources(this.autoDefrostGroupBox, "autoDefrostGroupBox");
            this.autoDefrostGroupBox.Name = "autoDefrostGroupBox";
            this.autoDefrostGroupBox.TabIndex = 7;
            this.autoDefrostGroupBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // autoDefrostInfo
            // 
            this.autoDefrostInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.autoDefrostInfo.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.autoDefrostInfo.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.RegularGuam;
            this.autoDefrostInfo.DecimalPlaces = -1;
            this.autoDefrostInfo.Exclusive = false;
            this.autoDefrostInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.autoDefrostInfo.ForeColor = System.Drawing.Color.Navy;
            this.autoDefrostInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.autoDefrostInfo, "autoDefrostInfo");
            this.autoDefrostInfo.Name = "autoDefrostInfo";
            this.autoDefrostInfo.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NoFormatting;
            this.autoDefrostInfo.Offline = false;
            this.autoDefrostInfo.TabIndex = 36;
            this.autoDefrostInfo.WordWrap = false;
            // 
            // autoDefrostText
            // 
            this.autoDefrostText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.autoDefrostText.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.autoDefrostText.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.RegularGuam;
            this.autoDefrostText.DecimalPlaces = -1;
            this.autoDefrostText.Exclusive = false;
            this.autoDefrostText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.autoDefrostText.ForeColor = System.Drawing.Color.Navy;
            this.autoDefrostText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.autoDefrostText, "autoDefrostText");
            this.autoDefrostText.Name = "autoDefrostText";
            this.autoDefrostText.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NoFormatting;
            this.autoDefrostText.Offline = false;
            this.autoDefrostText.TabIndex = 35;
            this.autoDefrostText.WordWrap = false;
            // 
            // enableAutoDefrost
            // 
            this.enableAutoDefrost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.enableAutoDefrost.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Sunken;
            this.enableAutoDefrost.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.RegularGuam;
            this.enableAutoDefrost.Exclusive = false;
            this.enableAutoDefrost.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.enableAutoDefrost.ForeColor = System.Drawing.Color.Navy;
            this.enableAutoDefrost.HasError = false;
            this.enableAutoDefrost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.enableAutoDefrost, "enableAutoDefrost");
            this.enableAutoDefrost.Name = "enableAutoDefrost";
            this.enableAutoDefrost.Offline = false;
            this.enableAutoDefrost.TabIndex = 1;
            this.enableAutoDefrost.ToolTip = "";
            this.enableAutoDefrost.UseVisualStyleBackColor = false;
            // 
            // autoDefrostLabel
            // 
            this.autoDefrostLabel.AutoSize = true;
            this.autoDefrostLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.autoDefrostLabel.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.autoDefrostLabel.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BoldGuam;
            this.autoDefrostLabel.DecimalPlaces = -1;
            this.autoDefrostLabel.Exclusive = false;
            this.autoDefrostLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.autoDefrostLabel.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.autoDefrostLabel, "autoDefrostLabel");
            this.autoDefrostLabel.Name = "autoDefrostLabel";
            this.autoDefrostLabel.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NoFormatting;
            this.autoDefrostLabel.Offline = false;
            this.autoDefrostLabel.TabIndex = 0;
            this.autoDefrostLabel.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.okButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 8;
            // 
            // SMPreferencesExtension
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(296, 450);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.autoDefrostGroupBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMPreferencesExtension";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Activated += new System.EventHandler(this.SMPreferences_Activated);
            this.Deactivate += new System.EventHandler(this.SMPreferences_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.failOnMissingVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnOnMissingVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lightOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightOn)).EndInit();
            this.autoDefrostGroupBox.ResumeLayout(false);
            this.autoDefrostGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDefrostInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDefrostText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enableAutoDefrost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoDefrostLabel)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private CommonForms.ConsoleLabel consoleLabel1;
        private CommonForms.ConsoleRadioButton failOnMissingVial;
        private CommonForms.ConsoleRadioButton warnOnMissingVial;
        private CommonForms.ConsoleButton okButton;
        private CommonForms.ConsoleButton cancelButton;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CommonForms.ConsoleRadioButton lightOff;
        private CommonForms.ConsoleLabel consoleLabel2;
        private CommonForms.ConsoleRadioButton lightOn;
        private GroupBox autoDefrostGroupBox;
        private CommonForms.ConsoleLabel autoDefrostLabel;
        private CommonForms.ConsoleCheckBox enableAutoDefrost;
        private CommonForms.ConsoleLabel autoDefrostText;
        private CommonForms.ConsoleLabel autoDefrostInfo;
        private PictureBox pictureBox1;
        private Panel panel1;
    }
}
