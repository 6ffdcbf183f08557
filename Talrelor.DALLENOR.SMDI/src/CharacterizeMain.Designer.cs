namespace Talrelor.DALLENOR
{
    partial class CharacterizeMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterizeMain));
            this.panel1 = new System.Windows.Forms.Panel();
            this.crl_SampleSyringeSize = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.crl_NeedleSize = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.crl_LoopSize = new Talrelor.DALLENOR.ControllerReadbackLabel(this.components);
            this.cl_SampleSyringeSizeUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_NeedleSizeUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_LoopSizeUnits = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_SampleSyringeSize = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_NeedleSize = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_LoopSize = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.controllerLabel1 = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.cl_StartWizard = new Talrelor.DALLENOR.ControlLabel2();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel1.Controls.Add(this.crl_SampleSyringeSize);
            this.panel1.Controls.Add(this.crl_NeedleSize);
            this.panel1.Controls.Add(this.crl_LoopSize);
            this.panel1.Controls.Add(this.cl_SampleSyringeSizeUnits);
            this.panel1.Controls.Add(this.cl_NeedleSizeUnits);
            this.panel1.Controls.Add(this.cl_LoopSizeUnits);
            this.panel1.Controls.Add(this.cl_SampleSyringeSize);
            this.panel1.Controls.Add(this.cl_NeedleSize);
            this.panel1.Controls.Add(this.cl_LoopSize);
            this.panel1.Controls.Add(this.controllerLabel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // crl_SampleSyringeSize
            // 
            this.crl_SampleSyringeSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_SampleSyringeSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.crl_SampleSyringeSize, "crl_SampleSyringeSize");
            this.crl_SampleSyringeSize.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.crl_SampleSyringeSize.Name = "crl_SampleSyringeSize";
            this.crl_SampleSyringeSize.UpdateText = true;
            // 
            // crl_NeedleSize
            // 
            this.crl_NeedleSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_NeedleSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.crl_NeedleSize, "crl_NeedleSize");
            this.crl_NeedleSize.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.crl_NeedleSize.Name = "crl_NeedleSize";
            this.crl_NeedleSize.UpdateText = true;
            // 
            // crl_LoopSize
            // 
            this.crl_LoopSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_LoopSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.crl_LoopSize, "crl_LoopSize");
            this.crl_LoopSize.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.crl_LoopSize.Name = "crl_LoopSize";
            this.crl_LoopSize.UpdateText = true;
            // 
            // cl_SampleSyringeSizeUnits
            // 
            this.cl_SampleSyringeSizeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SampleSyringeSizeUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.cl_SampleSyringeSizeUnits, "cl_SampleSyringeSizeUnits");
            this.cl_SampleSyringeSizeUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_SampleSyringeSizeUnits.Name = "cl_SampleSyringeSizeUnits";
            // 
            // cl_NeedleSizeUnits
            // 
            this.cl_NeedleSizeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_NeedleSizeUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.cl_NeedleSizeUnits, "cl_NeedleSizeUnits");
            this.cl_NeedleSizeUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_NeedleSizeUnits.Name = "cl_NeedleSizeUnits";
            // 
            // cl_LoopSizeUnits
            // 
            this.cl_LoopSizeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_LoopSizeUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.cl_LoopSizeUnits, "cl_LoopSizeUnits");
            this.cl_LoopSizeUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_LoopSizeUnits.Name = "cl_LoopSizeUnits";
            // 
            // cl_SampleSyringeSize
            // 
            this.cl_SampleSyringeSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SampleSyringeSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.cl_SampleSyringeSize, "cl_SampleSyringeSize");
            this.cl_SampleSyringeSize.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_SampleSyringeSize.Name = "cl_SampleSyringeSize";
            // 
            // cl_NeedleSize
            // 
            this.cl_NeedleSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_NeedleSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.cl_NeedleSize, "cl_NeedleSize");
            this.cl_NeedleSize.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_NeedleSize.Name = "cl_NeedleSize";
            // 
            // cl_LoopSize
            // 
            this.cl_LoopSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_LoopSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.cl_LoopSize, "cl_LoopSize");
            this.cl_LoopSize.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.cl_LoopSize.Name = "cl_LoopSize";
            // 
            // controllerLabel1
            // 
            this.controllerLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.controllerLabel1.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Style2;
            resources.ApplyResources(this.controllerLabel1, "controllerLabel1");
            this.controllerLabel1.FontStyle = Talrelor.DALLENOR.FontStyleType.ControllerBold;
            this.controllerLabel1.Name = "controllerLabel1";
            // 
            // cl_StartWizard
            // 
            this.cl_StartWizard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_StartWizard.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.cl_StartWizard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.cl_StartWizard, "cl_StartWizard");
            this.cl_StartWizard.FontStyle = Talrelor.DALLENOR.FontStyleType.WizardDescription;
            this.cl_StartWizard.Name = "cl_StartWizard";
            this.cl_StartWizard.TabStop = false;
            // 
            // CharacterizeMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cl_StartWizard);
            this.Controls.Add(this.panel1);
            this.Name = "CharacterizeMain";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.cl_StartWizard, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Talrelor.DALLENOR.ControllerLabel controllerLabel1;
        private Talrelor.DALLENOR.ControllerLabel cl_SampleSyringeSize;
        private Talrelor.DALLENOR.ControllerLabel cl_NeedleSize;
        private Talrelor.DALLENOR.ControllerLabel cl_LoopSize;
        private Talrelor.DALLENOR.ControllerLabel cl_SampleSyringeSizeUnits;
        private Talrelor.DALLENOR.ControllerLabel cl_NeedleSizeUnits;
        private Talrelor.DALLENOR.ControllerLabel cl_LoopSizeUnits;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_LoopSize;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_SampleSyringeSize;
        private Talrelor.DALLENOR.ControllerReadbackLabel crl_NeedleSize;
        private Talrelor.DALLENOR.ControlLabel2 cl_StartWizard;
    }
}
