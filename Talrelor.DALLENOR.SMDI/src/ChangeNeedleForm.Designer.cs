namespace Talrelor.DALLENOR
{
    partial class ChangeNeedleForm : Talrelor.DALLENOR.CompactUtilities.WizardBaseForm
    {
        private System.ComponentModel.IContainer components;
        private Talrelor.DALLENOR.CompactUtilities.WizardPageControl ChangeNeedle1;
        private Talrelor.DALLENOR.CompactUtilities.WizardPageControl ChangeNeedle2;

        public ChangeNeedleForm.BasicInstrumentAction Page1Action;
        public ChangeNeedleForm.BasicInstrumentAction Page2Action;
        public ChangeNeedleForm.BasicInstrumentAction Page3Action;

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
            this.ChangeNeedle1 = new Talrelor.DALLENOR.CompactUtilities.WizardPageControl();
            this.ChangeNeedle2 = new Talrelor.DALLENOR.CompactUtilities.WizardPageControl();
            this.SuspendLayout();
            // 
            // ChangeNeedle1
            // 
            this.ChangeNeedle1.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.ChangeNeedle1.DefaultMessage = "";
            this.ChangeNeedle1.Editing = false;
            this.ChangeNeedle1.EnabledBack = true;
            this.ChangeNeedle1.Exclusive = false;
            this.ChangeNeedle1.Location = new System.Drawing.Point(0, 26);
            this.ChangeNeedle1.Name = "ChangeNeedle1";
            this.ChangeNeedle1.Offline = false;
            this.ChangeNeedle1.Size = new System.Drawing.Size(320, 200);
            this.ChangeNeedle1.TabIndex = 0;
            // 
            // ChangeNeedle2
            // 
            this.ChangeNeedle2.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
            this.ChangeNeedle2.DefaultMessage = "";
            this.ChangeNeedle2.Editing = false;
            this.ChangeNeedle2.EnabledBack = false;
            this.ChangeNeedle2.Exclusive = false;
            this.ChangeNeedle2.Location = new System.Drawing.Point(0, 26);
            this.ChangeNeedle2.Name = "ChangeNeedle2";
            this.ChangeNeedle2.Offline = false;
            this.ChangeNeedle2.Size = new System.Drawing.Size(320, 200);
            this.ChangeNeedle2.TabIndex = 0;
            // 
            // ChangeNeedleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChangeNeedleForm";
            this.Pages.Add(this.ChangeNeedle1);
            this.Pages.Add(this.ChangeNeedle2);
            this.Text = "Change Needle";
            this.PageChanging += new Talrelor.DALLENOR.CompactUtilities.WizardBaseForm.PageChangingDelegate(this.ChangeNeedleForm_PageChanging);
            this.ResumeLayout(false);
        }
    }
}
