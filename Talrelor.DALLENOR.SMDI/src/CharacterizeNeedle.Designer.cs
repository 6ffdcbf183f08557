namespace Talrelor.DALLENOR
{
    partial class CharacterizeNeedle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterizeNeedle));
            this.ccb_Seal = new Talrelor.DALLENOR.ControllerCheckBox(this.components);
            this.ccb_Needle = new Talrelor.DALLENOR.ControllerCheckBox(this.components);
            this.cl_Title = new Talrelor.DALLENOR.ControllerLabel(this.components);
            this.SuspendLayout();
            // 
            // ccb_Seal
            // 
            this.ccb_Seal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ccb_Seal.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.ccb_Seal.Checked = true;
            this.ccb_Seal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccb_Seal.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.ccb_Seal.Editing = false;
            resources.ApplyResources(this.ccb_Seal, "ccb_Seal");
            this.ccb_Seal.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.ccb_Seal.Name = "ccb_Seal";
            this.ccb_Seal.Value = "true";
            // 
            // ccb_Needle
            // 
            this.ccb_Needle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ccb_Needle.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.ccb_Needle.Checked = true;
            this.ccb_Needle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccb_Needle.ControlTabIndex = new System.Drawing.Point(0, 1);
            this.ccb_Needle.Editing = false;
            resources.ApplyResources(this.ccb_Needle, "ccb_Needle");
            this.ccb_Needle.FontStyle = Talrelor.DALLENOR.FontStyleType.Controller;
            this.ccb_Needle.Name = "ccb_Needle";
            this.ccb_Needle.Value = "true";
            // 
            // cl_Title
            // 
            this.cl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_Title.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            resources.ApplyResources(this.cl_Title, "cl_Title");
            this.cl_Title.FontStyle = Talrelor.DALLENOR.FontStyleType.WizardDescription;
            this.cl_Title.Name = "cl_Title";
            // 
            // CharacterizeNeedle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cl_Title);
            this.Controls.Add(this.ccb_Needle);
            this.Controls.Add(this.ccb_Seal);
            this.Name = "CharacterizeNeedle";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
