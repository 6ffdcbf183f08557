using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    partial class CharacterizeSealResults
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterizeSealResults));
            this.panel1 = new System.Windows.Forms.Panel();
            this.crl_DistanceToSeal = new ControllerReadbackLabel(this.components);
            this.crl_SealConstant = new ControllerReadbackLabel(this.components);
            this.crl_Passed = new ControllerReadbackLabel(this.components);
            this.cl_DistanceToSealUnits = new ControllerLabel(this.components);
            this.cl_SealConstantUnits = new ControllerLabel(this.components);
            this.cl_DistanceToSeal = new ControllerLabel(this.components);
            this.cl_SealConstant = new ControllerLabel(this.components);
            this.cl_Passed = new ControllerLabel(this.components);
            this.cl_Results = new ControllerLabel(this.components);
            this.crl_FootOffset = new ControllerReadbackLabel(this.components);
            this.cl_FootOffsetUnits = new ControllerLabel(this.components);
            this.cl_FootOffset = new ControllerLabel(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel1.Controls.Add(this.crl_FootOffset);
            this.panel1.Controls.Add(this.cl_FootOffsetUnits);
            this.panel1.Controls.Add(this.cl_FootOffset);
            this.panel1.Controls.Add(this.crl_DistanceToSeal);
            this.panel1.Controls.Add(this.crl_SealConstant);
            this.panel1.Controls.Add(this.crl_Passed);
            this.panel1.Controls.Add(this.cl_DistanceToSealUnits);
            this.panel1.Controls.Add(this.cl_SealConstantUnits);
            this.panel1.Controls.Add(this.cl_DistanceToSeal);
            this.panel1.Controls.Add(this.cl_SealConstant);
            this.panel1.Controls.Add(this.cl_Passed);
            this.panel1.Controls.Add(this.cl_Results);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // crl_DistanceToSeal
            // 
            this.crl_DistanceToSeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_DistanceToSeal.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_DistanceToSeal, "crl_DistanceToSeal");
            this.crl_DistanceToSeal.FontStyle = FontStyleType.Readback;
            this.crl_DistanceToSeal.Name = "crl_DistanceToSeal";
            this.crl_DistanceToSeal.UpdateText = true;
            // 
            // crl_SealConstant
            // 
            this.crl_SealConstant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_SealConstant.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_SealConstant, "crl_SealConstant");
            this.crl_SealConstant.FontStyle = FontStyleType.Readback;
            this.crl_SealConstant.Name = "crl_SealConstant";
            this.crl_SealConstant.UpdateText = true;
            // 
            // crl_Passed
            // 
            this.crl_Passed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_Passed.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_Passed, "crl_Passed");
            this.crl_Passed.FontStyle = FontStyleType.Readback;
            this.crl_Passed.Name = "crl_Passed";
            this.crl_Passed.UpdateText = true;
            // 
            // cl_DistanceToSealUnits
            // 
            this.cl_DistanceToSealUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_DistanceToSealUnits.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_DistanceToSealUnits, "cl_DistanceToSealUnits");
            this.cl_DistanceToSealUnits.FontStyle = FontStyleType.Normal;
            this.cl_DistanceToSealUnits.Name = "cl_DistanceToSealUnits";
            // 
            // cl_SealConstantUnits
            // 
            this.cl_SealConstantUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SealConstantUnits.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_SealConstantUnits, "cl_SealConstantUnits");
            this.cl_SealConstantUnits.FontStyle = FontStyleType.Normal;
            this.cl_SealConstantUnits.Name = "cl_SealConstantUnits";
            // 
            // cl_DistanceToSeal
            // 
            this.cl_DistanceToSeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_DistanceToSeal.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_DistanceToSeal, "cl_DistanceToSeal");
            this.cl_DistanceToSeal.FontStyle = FontStyleType.Normal;
            this.cl_DistanceToSeal.Name = "cl_DistanceToSeal";
            // 
            // cl_SealConstant
            // 
            this.cl_SealConstant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_SealConstant.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_SealConstant, "cl_SealConstant");
            this.cl_SealConstant.FontStyle = FontStyleType.Normal;
            this.cl_SealConstant.Name = "cl_SealConstant";
            // 
            // cl_Passed
            // 
            this.cl_Passed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_Passed.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_Passed, "cl_Passed");
            this.cl_Passed.FontStyle = FontStyleType.Normal;
            this.cl_Passed.Name = "cl_Passed";
            // 
            // cl_Results
            // 
            this.cl_Results.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_Results.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_Results, "cl_Results");
            this.cl_Results.FontStyle = FontStyleType.Normal;
            this.cl_Results.Name = "cl_Results";
            // 
            // crl_FootOffset
            // 
            this.crl_FootOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crl_FootOffset.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_FootOffset, "crl_FootOffset");
            this.crl_FootOffset.FontStyle = FontStyleType.Readback;
            this.crl_FootOffset.Name = "crl_FootOffset";
            this.crl_FootOffset.UpdateText = true;
            // 
            // cl_FootOffsetUnits
            // 
            this.cl_FootOffsetUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_FootOffsetUnits.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_FootOffsetUnits, "cl_FootOffsetUnits");
            this.cl_FootOffsetUnits.FontStyle = FontStyleType.Normal;
            this.cl_FootOffsetUnits.Name = "cl_FootOffsetUnits";
            // 
            // cl_FootOffset
            // 
            this.cl_FootOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_FootOffset.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_FootOffset, "cl_FootOffset");
            this.cl_FootOffset.FontStyle = FontStyleType.Normal;
            this.cl_FootOffset.Name = "cl_FootOffset";
            // 
            // CharacterizeSealResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Name = "CharacterizeSealResults";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ControllerLabel cl_Results;
        private ControllerLabel cl_DistanceToSeal;
        private ControllerLabel cl_SealConstant;
        private ControllerLabel cl_Passed;
        private ControllerLabel cl_DistanceToSealUnits;
        private ControllerLabel cl_SealConstantUnits;
        private ControllerReadbackLabel crl_Passed;
        private ControllerReadbackLabel crl_DistanceToSeal;
        private ControllerReadbackLabel crl_SealConstant;
        private ControllerReadbackLabel crl_FootOffset;
        private ControllerLabel cl_FootOffsetUnits;
        private ControllerLabel cl_FootOffset;
    }
}
