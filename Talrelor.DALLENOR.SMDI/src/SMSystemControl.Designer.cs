namespace Talrelor.DALLENOR
{
    partial class SMSystemControl : Talrelor.DALLENOR.AAutoSamplerComponent
    {
        private System.ComponentModel.IContainer components;
        private Talrelor.DALLENOR.ControllerWritableLabel cwl_SampleTempSetPoint;
        private Talrelor.DALLENOR.ControllerReadbackLabel DefaultLabel;
        private Talrelor.DALLENOR.ControllerWritableLabel cwl_ColumnTempSetPoint;
        private Talrelor.DALLENOR.ControllerReadbackLabel object_68792a81_bca0_45de_9aa1_16b96fe53b52;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_SampleTempStatus;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_ColumnTempStatus;
        private Talrelor.DALLENOR.ControllerLabel cl_SampleTempUnits;
        private Talrelor.DALLENOR.ControllerLabel cl_ColumnTempUnits;
        private Talrelor.DALLENOR.ControllerLabel cl_SampleTempName;
        private Talrelor.DALLENOR.ControllerLabel cl_ColumnTempName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.components = new System.ComponentModel.Container();
            this.cwl_SampleTempSetPoint = new Talrelor.DALLENOR.ControllerWritableLabel();
            this.DefaultLabel = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.cwl_ColumnTempSetPoint = new Talrelor.DALLENOR.ControllerWritableLabel();
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52 = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.crl_SampleTempStatus = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.crl_ColumnTempStatus = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.cl_SampleTempUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_ColumnTempUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_SampleTempName = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_ColumnTempName = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cwl_SampleTempSetPoint.SuspendLayout();
            this.cwl_ColumnTempSetPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // cwl_SampleTempSetPoint
            // 
            this.cwl_SampleTempSetPoint.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.cwl_SampleTempSetPoint.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.cwl_SampleTempSetPoint.Controls.Add(this.DefaultLabel);
            this.cwl_SampleTempSetPoint.ControlTabIndex = new System.Drawing.Point(0, 3);
            this.cwl_SampleTempSetPoint.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.cwl_SampleTempSetPoint.FontStyle = Talrelor.DALLENOR.FontStyleType.BUTTON;
            this.cwl_SampleTempSetPoint.Location = new System.Drawing.Point(223, 34);
            this.cwl_SampleTempSetPoint.Maximum = 40;
            this.cwl_SampleTempSetPoint.Minimum = 4;
            this.cwl_SampleTempSetPoint.Name = "cwl_SampleTempSetPoint";
            this.cwl_SampleTempSetPoint.Precision = 1;
            this.cwl_SampleTempSetPoint.RangeExceptionValue = 0;
            this.cwl_SampleTempSetPoint.Size = new System.Drawing.Size(35, 22);
            this.cwl_SampleTempSetPoint.TabIndex = 60;
            this.cwl_SampleTempSetPoint.TabStop = false;
            this.cwl_SampleTempSetPoint.Text = "Off";
            this.cwl_SampleTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_SampleTempSetPoint.UpdateText = true;
            this.cwl_SampleTempSetPoint.ZeroIsOff = true;
            this.cwl_SampleTempSetPoint.ValueChanged += new Talrelor.DALLENOR.ControllerWritableLabel.ValueChangedEventHandler(this.lbl_SampleTempStatus_ValueChanged);
            // 
            // DefaultLabel
            // 
            this.DefaultLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.DefaultLabel.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.DefaultLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DefaultLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Underline);
            this.DefaultLabel.FontStyle = Talrelor.DALLENOR.FontStyleType.BUTTON;
            this.DefaultLabel.ForeColor = System.Drawing.Color.Blue;
            this.DefaultLabel.Location = new System.Drawing.Point(0, 0);
            this.DefaultLabel.Name = "DefaultLabel";
            this.DefaultLabel.Size = new System.Drawing.Size(35, 22);
            this.DefaultLabel.Text = "0.0";
            this.DefaultLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.DefaultLabel.UpdateText = true;
            // 
            // cwl_ColumnTempSetPoint
            // 
            this.cwl_ColumnTempSetPoint.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.cwl_ColumnTempSetPoint.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.cwl_ColumnTempSetPoint.Controls.Add(this.object_68792a81_bca0_45de_9aa1_16b96fe53b52);
            this.cwl_ColumnTempSetPoint.ControlTabIndex = new System.Drawing.Point(0, 2);
            this.cwl_ColumnTempSetPoint.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            this.cwl_ColumnTempSetPoint.FontStyle = Talrelor.DALLENOR.FontStyleType.BUTTON;
            this.cwl_ColumnTempSetPoint.Location = new System.Drawing.Point(223, 7);
            this.cwl_ColumnTempSetPoint.Maximum = 90;
            this.cwl_ColumnTempSetPoint.Minimum = 10;
            this.cwl_ColumnTempSetPoint.Name = "cwl_ColumnTempSetPoint";
            this.cwl_ColumnTempSetPoint.Precision = 1;
            this.cwl_ColumnTempSetPoint.RangeExceptionValue = 0;
            this.cwl_ColumnTempSetPoint.Size = new System.Drawing.Size(35, 22);
            this.cwl_ColumnTempSetPoint.TabIndex = 59;
            this.cwl_ColumnTempSetPoint.TabStop = false;
            this.cwl_ColumnTempSetPoint.Text = "Off";
            this.cwl_ColumnTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cwl_ColumnTempSetPoint.UpdateText = true;
            this.cwl_ColumnTempSetPoint.ZeroIsOff = true;
            this.cwl_ColumnTempSetPoint.ValueChanged += new Talrelor.DALLENOR.ControllerWritableLabel.ValueChangedEventHandler(this.lbl_ColumnTempStatus_ValueChanged);
            // 
            // object_68792a81_bca0_45de_9aa1_16b96fe53b52
            // 
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Underline);
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.FontStyle = Talrelor.DALLENOR.FontStyleType.BUTTON;
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.ForeColor = System.Drawing.Color.Blue;
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.Location = new System.Drawing.Point(0, 0);
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.Name = "object_68792a81_bca0_45de_9aa1_16b96fe53b52";
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.Size = new System.Drawing.Size(35, 22);
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.Text = "0.0";
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.object_68792a81_bca0_45de_9aa1_16b96fe53b52.UpdateText = true;
            // 
            // crl_SampleTempStatus
            // 
            this.crl_SampleTempStatus.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.crl_SampleTempStatus.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.crl_SampleTempStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.crl_SampleTempStatus.FontStyle = Talrelor.DALLENOR.FontStyleType.VALUE_DISPLAY;
            this.crl_SampleTempStatus.Location = new System.Drawing.Point(173, 34);
            this.crl_SampleTempStatus.Name = "crl_SampleTempStatus";
            this.crl_SampleTempStatus.Size = new System.Drawing.Size(46, 18);
            this.crl_SampleTempStatus.Text = "20.0";
            this.crl_SampleTempStatus.UpdateText = true;
            // 
            // crl_ColumnTempStatus
            // 
            this.crl_ColumnTempStatus.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.crl_ColumnTempStatus.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.crl_ColumnTempStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.crl_ColumnTempStatus.FontStyle = Talrelor.DALLENOR.FontStyleType.VALUE_DISPLAY;
            this.crl_ColumnTempStatus.Location = new System.Drawing.Point(173, 7);
            this.crl_ColumnTempStatus.Name = "crl_ColumnTempStatus";
            this.crl_ColumnTempStatus.Size = new System.Drawing.Size(46, 18);
            this.crl_ColumnTempStatus.Text = "20.0";
            this.crl_ColumnTempStatus.UpdateText = true;
            // 
            // cl_SampleTempUnits
            // 
            this.cl_SampleTempUnits.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.cl_SampleTempUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.cl_SampleTempUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cl_SampleTempUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.CONTROL;
            this.cl_SampleTempUnits.Location = new System.Drawing.Point(264, 34);
            this.cl_SampleTempUnits.Name = "cl_SampleTempUnits";
            this.cl_SampleTempUnits.Size = new System.Drawing.Size(32, 22);
            this.cl_SampleTempUnits.Text = "° C";
            // 
            // cl_ColumnTempUnits
            // 
            this.cl_ColumnTempUnits.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.cl_ColumnTempUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.cl_ColumnTempUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cl_ColumnTempUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.CONTROL;
            this.cl_ColumnTempUnits.Location = new System.Drawing.Point(264, 7);
            this.cl_ColumnTempUnits.Name = "cl_ColumnTempUnits";
            this.cl_ColumnTempUnits.Size = new System.Drawing.Size(32, 22);
            this.cl_ColumnTempUnits.Text = "° C";
            // 
            // cl_SampleTempName
            // 
            this.cl_SampleTempName.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.cl_SampleTempName.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.cl_SampleTempName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cl_SampleTempName.FontStyle = Talrelor.DALLENOR.FontStyleType.NAME;
            this.cl_SampleTempName.Location = new System.Drawing.Point(3, 34);
            this.cl_SampleTempName.Name = "cl_SampleTempName";
            this.cl_SampleTempName.Size = new System.Drawing.Size(166, 22);
            this.cl_SampleTempName.Text = "Sample Temperature:";
            // 
            // cl_ColumnTempName
            // 
            this.cl_ColumnTempName.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.cl_ColumnTempName.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.RECTANGLE;
            this.cl_ColumnTempName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cl_ColumnTempName.FontStyle = Talrelor.DALLENOR.FontStyleType.NAME;
            this.cl_ColumnTempName.Location = new System.Drawing.Point(3, 7);
            this.cl_ColumnTempName.Name = "cl_ColumnTempName";
            this.cl_ColumnTempName.Size = new System.Drawing.Size(166, 22);
            this.cl_ColumnTempName.Text = "Column Temperature:";
            // 
            // SMSystemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cwl_SampleTempSetPoint);
            this.Controls.Add(this.cwl_ColumnTempSetPoint);
            this.Controls.Add(this.crl_SampleTempStatus);
            this.Controls.Add(this.crl_ColumnTempStatus);
            this.Controls.Add(this.cl_SampleTempUnits);
            this.Controls.Add(this.cl_ColumnTempUnits);
            this.Controls.Add(this.cl_SampleTempName);
            this.Controls.Add(this.cl_ColumnTempName);
            this.Name = "SMDISystemControl";
            this.Size = new System.Drawing.Size(293, 61);
            this.cwl_SampleTempSetPoint.ResumeLayout(false);
            this.cwl_ColumnTempSetPoint.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
