namespace Talrelor.DALLENOR
{
    partial class CoreSMControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreSMControl));
            this.lsc_Running = new Talrelor.DALLENOR.CompactUtilities.LEDStatusControl();
            this.cl_ColumnTempName = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_SampeTempName = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_SampleTempUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_ColumnTempUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.crl_ColumnTempStatus = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.crl_SampleTempStatus = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.crl_State = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.cwl_ColumnTempSetPoint = new Talrelor.DALLENOR.ControllerWritableLabel();
            this.cwl_SampleTempSetPoint = new Talrelor.DALLENOR.ControllerWritableLabel();
            this.crt_RunTime = new Talrelor.DALLENOR.ControlRunTime();
            this.SuspendLayout();
            // 
            // lsc_Running
            // 
            this.lsc_Running.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.lsc_Running.CurrentLEDState = Talrelor.DALLENOR.CompactUtilities.LEDState.LEDOff;
            resources.ApplyResources(this.lsc_Running, "lsc_Running");
            this.lsc_Running.Name = "lsc_Running";
            this.lsc_Running.TabStop = false;
            // 
            // cl_ColumnTempName
            // 
            this.cl_ColumnTempName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_ColumnTempName.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.cl_ColumnTempName, "cl_ColumnTempName");
            this.cl_ColumnTempName.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_ColumnTempName.Name = "cl_ColumnTempName";
            // 
            // cl_SampeTempName
            // 
            this.cl_SampeTempName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_SampeTempName.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.cl_SampeTempName, "cl_SampeTempName");
            this.cl_SampeTempName.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_SampeTempName.Name = "cl_SampeTempName";
            // 
            // cl_SampleTempUnits
            // 
            this.cl_SampleTempUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_SampleTempUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.cl_SampleTempUnits, "cl_SampleTempUnits");
            this.cl_SampleTempUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_SampleTempUnits.Name = "cl_SampleTempUnits";
            // 
            // cl_ColumnTempUnits
            // 
            this.cl_ColumnTempUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_ColumnTempUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.cl_ColumnTempUnits, "cl_ColumnTempUnits");
            this.cl_ColumnTempUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_ColumnTempUnits.Name = "cl_ColumnTempUnits";
            // 
            // crl_ColumnTempStatus
            // 
            this.crl_ColumnTempStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crl_ColumnTempStatus.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.crl_ColumnTempStatus, "crl_ColumnTempStatus");
            this.crl_ColumnTempStatus.FontStyle = Talrelor.DALLENOR.FontStyleType.ItalicBold;
            this.crl_ColumnTempStatus.Name = "crl_ColumnTempStatus";
            this.crl_ColumnTempStatus.UpdateText = false;
            // 
            // crl_SampleTempStatus
            // 
            this.crl_SampleTempStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crl_SampleTempStatus.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.crl_SampleTempStatus, "crl_SampleTempStatus");
            this.crl_SampleTempStatus.FontStyle = Talrelor.DALLENOR.FontStyleType.ItalicBold;
            this.crl_SampleTempStatus.Name = "crl_SampleTempStatus";
            this.crl_SampleTempStatus.UpdateText = false;
            // 
            // crl_State
            // 
            this.crl_State.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crl_State.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            resources.ApplyResources(this.crl_State, "crl_State");
            this.crl_State.FontStyle = Talrelor.DALLENOR.FontStyleType.BoldLarge;
            this.crl_State.Name = "crl_State";
            this.crl_State.UpdateText = false;
            // 
            // cwl_ColumnTempSetPoint
            // 
            this.cwl_ColumnTempSetPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_ColumnTempSetPoint.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            this.cwl_ColumnTempSetPoint.ControlTabIndex = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.cwl_ColumnTempSetPoint, "cwl_ColumnTempSetPoint");
            this.cwl_ColumnTempSetPoint.FontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
            this.cwl_ColumnTempSetPoint.Maximum = 90D;
            this.cwl_ColumnTempSetPoint.Minimum = 10D;
            this.cwl_ColumnTempSetPoint.Name = "cwl_ColumnTempSetPoint";
            this.cwl_ColumnTempSetPoint.Precision = 1;
            this.cwl_ColumnTempSetPoint.RangeExceptionValue = 0D;
            this.cwl_ColumnTempSetPoint.TabStop = false;
            this.cwl_ColumnTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_ColumnTempSetPoint.UpdateText = true;
            this.cwl_ColumnTempSetPoint.ZeroIsOff = true;


            this.cwl_ColumnTempSetPoint.ValueChanged += new ControllerWritableLabel.ValueChangedEventHandler(this.lbl_ColumnTempSetPoint_ValueChanged);
            // 
            // cwl_SampleTempSetPoint
            // 
            this.cwl_SampleTempSetPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_SampleTempSetPoint.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            this.cwl_SampleTempSetPoint.ControlTabIndex = new System.Drawing.Point(0, 1);
            resources.ApplyResources(this.cwl_SampleTempSetPoint, "cwl_SampleTempSetPoint");
            this.cwl_SampleTempSetPoint.FontStyle = Talrelor.DALLENOR.FontStyleType.Underline;
            this.cwl_SampleTempSetPoint.Maximum = 40D;
            this.cwl_SampleTempSetPoint.Minimum = 4D;
            this.cwl_SampleTempSetPoint.Name = "cwl_SampleTempSetPoint";
            this.cwl_SampleTempSetPoint.Precision = 1;
            this.cwl_SampleTempSetPoint.RangeExceptionValue = 0D;
            this.cwl_SampleTempSetPoint.TabStop = false;
            this.cwl_SampleTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_SampleTempSetPoint.UpdateText = true;
            this.cwl_SampleTempSetPoint.ZeroIsOff = true;

            this.cwl_SampleTempSetPoint.ValueChanged += new ControllerWritableLabel.ValueChangedEventHandler(this.lbl_SampleTempSetPoint_ValueChanged);
            // 
            // crt_RunTime
            // 
            this.crt_RunTime.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crt_RunTime.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Rectangle;
            this.crt_RunTime.Completed = false;
            this.crt_RunTime.CurrentValue = 0.5;
            this.crt_RunTime.DecimalPlaces = 1;
            resources.ApplyResources(this.crt_RunTime, "crt_RunTime");
            this.crt_RunTime.FontStyle = Talrelor.DALLENOR.FontStyleType.ItalicBold;
            this.crt_RunTime.FrontFillColor = System.Drawing.Color.Silver;
            this.crt_RunTime.MaximumValue = 1D;
            this.crt_RunTime.MinimumValue = 0D;
            this.crt_RunTime.Name = "crt_RunTime";
            this.crt_RunTime.ShowExtents = true;
            this.crt_RunTime.TabStop = false;
            this.crt_RunTime.Unbounded = false;
            this.crt_RunTime.Units = "";
            // 
            // CoreSMControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.crt_RunTime);
            this.Controls.Add(this.cwl_SampleTempSetPoint);
            this.Controls.Add(this.cwl_ColumnTempSetPoint);
            this.Controls.Add(this.crl_SampleTempStatus);
            this.Controls.Add(this.crl_ColumnTempStatus);
            this.Controls.Add(this.cl_ColumnTempUnits);
            this.Controls.Add(this.cl_SampleTempUnits);
            this.Controls.Add(this.cl_SampeTempName);
            this.Controls.Add(this.cl_ColumnTempName);
            this.Controls.Add(this.lsc_Running);
            this.Controls.Add(this.crl_State);
            this.Name = "CoreSMControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private Talrelor.DALLENOR.CompactUtilities.LEDStatusControl lsc_Running;
        private Talrelor.DALLENOR.ControllerLabel cl_ColumnTempName;
        private Talrelor.DALLENOR.ControllerLabel cl_SampeTempName;
        private Talrelor.DALLENOR.ControllerLabel cl_SampleTempUnits;
        private Talrelor.DALLENOR.ControllerLabel cl_ColumnTempUnits;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_ColumnTempStatus;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_SampleTempStatus;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_State;
        private Talrelor.DALLENOR.ControllerWritableLabel cwl_ColumnTempSetPoint;
        private Talrelor.DALLENOR.ControllerWritableLabel cwl_SampleTempSetPoint;
        private Talrelor.DALLENOR.ControlRunTime crt_RunTime;
    }
}
