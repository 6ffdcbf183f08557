using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    partial class CharacterizeRunning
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterizeRunning));
            this.crl_FunctionText = new ControllerReadbackLabel(this.components);
            this.crt_RunTime = new ControlRunTime();
            this.SuspendLayout();
            // 
            // crl_FunctionText
            // 
            this.crl_FunctionText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crl_FunctionText.BackStyle = BackgroundStyleType.Title;
            this.crl_FunctionText.Error = false;
            this.crl_FunctionText.Exclusive = false;
            resources.ApplyResources(this.crl_FunctionText, "crl_FunctionText");
            this.crl_FunctionText.FontStyle = FontStyleType.Large;
            this.crl_FunctionText.Name = "crl_FunctionText";
            this.crl_FunctionText.Offline = false;
            this.crl_FunctionText.UpdateText = true;
            // 
            // crt_RunTime
            // 
            this.crt_RunTime.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.crt_RunTime.BackStyle = BackgroundStyleType.Title;
            this.crt_RunTime.Completed = false;
            this.crt_RunTime.CurrentValue = 0D;
            this.crt_RunTime.DecimalPlaces = 1;
            resources.ApplyResources(this.crt_RunTime, "crt_RunTime");
            this.crt_RunTime.FontStyle = FontStyleType.Large;
            this.crt_RunTime.FrontFillColor = System.Drawing.Color.Green;
            this.crt_RunTime.MaximumValue = 1D;
            this.crt_RunTime.MinimumValue = 0D;
            this.crt_RunTime.Name = "crt_RunTime";
            this.crt_RunTime.ShowExtents = false;
            this.crt_RunTime.Unbounded = true;
            this.crt_RunTime.Units = "minutes";
            // 
            // CharacterizeRunning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.crt_RunTime);
            this.Controls.Add(this.crl_FunctionText);
            this.Name = "CharacterizeRunning";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.crl_FunctionText, 0);
            this.Controls.SetChildIndex(this.crt_RunTime, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private ControllerReadbackLabel crl_FunctionText;
        private ControlRunTime crt_RunTime;
    }
}
