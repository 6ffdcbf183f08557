namespace Talrelor.DALLENOR
{
    partial class PrimeSyringesControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Talrelor.DALLENOR.ControllerRadioButton crb_SSOnly;
        private Talrelor.DALLENOR.ControllerRadioButton crb_SSandWS;
        private Talrelor.DALLENOR.ControllerLabel cl_NumCycles;
        private Talrelor.DALLENOR.ControllerWritableLabel cwl_Cycles;
        private Talrelor.DALLENOR.ControllerLabel cl_Title;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimeSyringesControl));
            this.crb_SSOnly = new Talrelor.DALLENOR.ControllerRadioButton(this.components);
            this.crb_SSandWS = new Talrelor.DALLENOR.ControllerRadioButton(this.components);
            this.cl_NumCycles = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cwl_Cycles = new Talrelor.DALLENOR.ControllerWritableLabel();
            this.cl_Title = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.SuspendLayout();
            // 
            // crb_SSOnly
            // 
            this.crb_SSOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crb_SSOnly.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.crb_SSOnly.Checked = true;
            this.crb_SSOnly.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.crb_SSOnly.Editing = false;
            resources.ApplyResources(this.crb_SSOnly, "crb_SSOnly");
            this.crb_SSOnly.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.crb_SSOnly.Name = "crb_SSOnly";
            this.crb_SSOnly.Value = "true";
            // 
            // crb_SSandWS
            // 
            this.crb_SSandWS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crb_SSandWS.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.crb_SSandWS.ControlTabIndex = new System.Drawing.Point(0, 1);
            this.crb_SSandWS.Editing = false;
            resources.ApplyResources(this.crb_SSandWS, "crb_SSandWS");
            this.crb_SSandWS.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.crb_SSandWS.Name = "crb_SSandWS";
            this.crb_SSandWS.TabStop = false;
            this.crb_SSandWS.Value = "false";
            // 
            // cl_NumCycles
            // 
            this.cl_NumCycles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_NumCycles.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_NumCycles, "cl_NumCycles");
            this.cl_NumCycles.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_NumCycles.Name = "cl_NumCycles";
            // 
            // cwl_Cycles
            // 
            this.cwl_Cycles.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.cwl_Cycles.ControlTabIndex = new System.Drawing.Point(0, 2);
            this.cwl_Cycles.Editing = false;
            this.cwl_Cycles.Exclusive = false;
            resources.ApplyResources(this.cwl_Cycles, "cwl_Cycles");
            this.cwl_Cycles.FontStyle = Talrelor.DALLENOR.FontStyleType.WizardInstructions;
            this.cwl_Cycles.Maximum = 2147483647;
            this.cwl_Cycles.Minimum = -2147483648;
            this.cwl_Cycles.Name = "cwl_Cycles";
            this.cwl_Cycles.Offline = false;
            this.cwl_Cycles.Precision = -1;
            this.cwl_Cycles.RangeExceptionValue = double.NaN;
            this.cwl_Cycles.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_Cycles.UpdateText = true;
            this.cwl_Cycles.Value = "1";
            // 
            // cl_Title
            // 
            this.cl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_Title.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_Title, "cl_Title");
            this.cl_Title.FontStyle = Talrelor.DALLENOR.FontStyleType.WizardDescription;
            this.cl_Title.Name = "cl_Title";
            // 
            // PrimeSyringesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cl_Title);
            this.Controls.Add(this.cwl_Cycles);
            this.Controls.Add(this.cl_NumCycles);
            this.Controls.Add(this.crb_SSandWS);
            this.Controls.Add(this.crb_SSOnly);
            this.Name = "PrimeSyringesControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
