using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    partial class CalibrateNeedleXY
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrateNeedleXY));
            this.cl_Blank = new ControllerLabel(this.components);
            this.crb_01 = new ControllerRadioButton(this.components);
            this.controllerRadioButton1 = new ControllerRadioButton(this.components);
            this.cl_Displacement = new ControllerLabel(this.components);
            this.controlCalibrate1 = new ControlCalibrate(this.components);
            this.SuspendLayout();
            // 
            // cl_Blank
            // 
            this.cl_Blank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_Blank.BackStyle = BackgroundStyleType.Title;
            resources.ApplyResources(this.cl_Blank, "cl_Blank");
            this.cl_Blank.FontStyle = FontStyleType.Large;
            this.cl_Blank.Name = "cl_Blank";
            // 
            // crb_01
            // 
            this.crb_01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.crb_01.BackStyle = BackgroundStyleType.Panel;
            this.crb_01.Checked = true;
            this.crb_01.ControlTabIndex = new System.Drawing.Point(1, 0);
            this.crb_01.Editing = false;
            resources.ApplyResources(this.crb_01, "crb_01");
            this.crb_01.FontStyle = FontStyleType.Large;
            this.crb_01.Name = "crb_01";
            this.crb_01.Value = "true";
            this.crb_01.CheckedChanged += new System.EventHandler(this.crb_01_CheckedChanged);
            // 
            // controllerRadioButton1
            // 
            this.controllerRadioButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.controllerRadioButton1.BackStyle = BackgroundStyleType.Panel;
            this.controllerRadioButton1.ControlTabIndex = new System.Drawing.Point(2, 0);
            this.controllerRadioButton1.Editing = false;
            resources.ApplyResources(this.controllerRadioButton1, "controllerRadioButton1");
            this.controllerRadioButton1.FontStyle = FontStyleType.Large;
            this.controllerRadioButton1.Name = "controllerRadioButton1";
            this.controllerRadioButton1.TabStop = false;
            this.controllerRadioButton1.Value = "false";
            // 
            // cl_Displacement
            // 
            this.cl_Displacement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.cl_Displacement.BackStyle = BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_Displacement, "cl_Displacement");
            this.cl_Displacement.FontStyle = FontStyleType.Large;
            this.cl_Displacement.Name = "cl_Displacement";
            // 
            // controlCalibrate1
            // 
            this.controlCalibrate1.BorderColor = System.Drawing.Color.Blue;
            this.controlCalibrate1.CalibrateZOnly = false;
            this.controlCalibrate1.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.controlCalibrate1.Editing = false;
            resources.ApplyResources(this.controlCalibrate1, "controlCalibrate1");
            this.controlCalibrate1.Name = "controlCalibrate1";
            this.controlCalibrate1.SmallIncrements = true;
            this.controlCalibrate1.TabStop = false;
            this.controlCalibrate1.Value = "";
            // 
            // CalibrateNeedleXY
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.controlCalibrate1);
            this.Controls.Add(this.cl_Displacement);
            this.Controls.Add(this.crb_01);
            this.Controls.Add(this.controllerRadioButton1);
            this.Controls.Add(this.cl_Blank);
            this.Name = "CalibrateNeedleXY";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.cl_Blank, 0);
            this.Controls.SetChildIndex(this.controllerRadioButton1, 0);
            this.Controls.SetChildIndex(this.crb_01, 0);
            this.Controls.SetChildIndex(this.cl_Displacement, 0);
            this.Controls.SetChildIndex(this.controlCalibrate1, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private ControllerLabel cl_Blank;
        private ControllerRadioButton crb_01;
        private ControllerRadioButton controllerRadioButton1;
        private ControllerLabel cl_Displacement;
        private ControlCalibrate controlCalibrate1;
    }
}
