/*
 * Binds a wizard page's wash and purge choices to the Startup element of the settings XML, in both
 * directions. Assigning SettingXml loads the WashTime, PurgeCycles, WashSolvent and PurgeSolvent
 * text into two value labels and two check boxes. After that, each control's change handler writes
 * its own element back. Each check box also enables or disables its matching value label through
 * UpdateEnabledState, so clearing a box locks its number.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Four change handlers, one per control, each write one fixed element name. The SettingXml
    /// setter is the only place in this class that reads those elements.
    /// </summary>
    public class SMSysStartupPrime : WizardPageControl
    {
        private System.ComponentModel.IContainer components;
        private ControllerLabel cl_Title;
        private bool firstTimeActivated = true;
        /// <summary>
        /// Built once in the constructor from InstrumentType and used by every read and write, so
        /// all of them address the same Startup element.
        /// </summary>
        private string startupNodePath = String.Empty;
        private ControllerLabel cl_WashSolventUnits;
        private ControllerCheckBox ccb_WashSolvent;
        private ControllerWritableLabel cwl_WashSolvent;
        /// <summary>
        /// Added as a child of cwl_WashSolvent in InitializeComponent. Nothing else in this class
        /// touches it.
        /// </summary>
        private ControllerReadbackLabel object_1d0a9c72_ae92_4280_b76c_996268e36608;
        private ControllerLabel cl_PurgeSolventUnits;
        private ControllerCheckBox ccb_PurgeSolvent;
        private ControllerWritableLabel cwl_PurgeSolvent;
        /// <summary>
        /// Added as a child of cwl_PurgeSolvent in InitializeComponent. Nothing else in this class
        /// touches it.
        /// </summary>
        private ControllerReadbackLabel object_a817f8c8_e679_4fb7_afa1_6eba06554e31;
        #region Construction
        public SMSysStartupPrime()
        {
            // Built before InitializeComponent from the InstrumentType value at construction time.
            // For an InstrumentType of X it is StartupSettings/X/Startup.
            this.startupNodePath = string.Format("StartupSettings/{0}/Startup", 
                                                 this.InstrumentType);

            // Must come before the title assignment, since cl_Title is only created inside
            // InitializeComponent.
            InitializeComponent();
            // The SSPrime_Caption resource is used as a format string, with LCCDisplayShortName as
            // {0}.
            this.cl_Title.Text = string.Format(Resources.GetString("SSPrime_Caption"), 
                                               this.LCCDisplayShortName);
            this.Initialize();
        }
        #endregion

        #region Event Handling
        protected override void OnPageActivated(EventArgs e)
        {
            if (this.firstTimeActivated)
            {
                this.firstTimeActivated = false;
            }
            base.OnPageActivated(e);
        }
        #endregion   
     
        #region Properties
        public override System.Xml.XmlNode SettingXml
        {
            get
            {
                return base.SettingXml;
            }
            set
            {
                // Set on the base before reading, because every read below goes through the
                // getter.
                base.SettingXml = value;

                // All four reads share one try. A missing element, or text that Boolean.Parse
                // rejects, skips the remaining lines and leaves those controls as they were.
                try
                {
                    // The raw element text is passed to Value unparsed. The numbers are read
                    // before the check boxes, so they load even when a boolean below fails to
                    // parse.
                    this.cwl_WashSolvent.Value = this.SettingXml.SelectSingleNode(this.startupNodePath)["WashTime"].InnerText;
                    this.cwl_PurgeSolvent.Value = this.SettingXml.SelectSingleNode(this.startupNodePath)["PurgeCycles"].InnerText;
                    // The value labels' Enabled is not set here. It changes only when a
                    // check-change handler calls UpdateEnabledState.
                    this.ccb_WashSolvent.Checked = Boolean.Parse(this.SettingXml.SelectSingleNode(this.startupNodePath)["WashSolvent"].InnerText);
                    this.ccb_PurgeSolvent.Checked = Boolean.Parse(this.SettingXml.SelectSingleNode(this.startupNodePath)["PurgeSolvent"].InnerText);
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Wired in InitializeComponent to ccb_WashSolvent.CheckStateChanged. It writes
        /// WashSolvent, then updates the enabled state of both labels.
        /// </summary>
        private void ccb_WashSolvent_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Writes lowercase "true" or "false". A box that is checked but hidden on a shown
                // page is stored as "false", since both conditions must hold.
                this.SettingXml.SelectSingleNode(this.startupNodePath)["WashSolvent"].InnerText = (this.ccb_WashSolvent.Checked && (this.ccb_WashSolvent.Visible || !this.Visible)).ToString().ToLower();
            }
            catch
            {
            }

            // Runs after the write whether or not it succeeded, so the wash value label's enabled
            // state follows the box.
            this.UpdateEnabledState();

        }

        /// <summary>
        /// Same steps as the wash handler, applied to the PurgeSolvent element and the purge value
        /// label.
        /// </summary>
        private void ccb_PurgeSolvent_CheckStateChanged(object sender, System.EventArgs e)
        {

            try
            {
                this.SettingXml.SelectSingleNode(this.startupNodePath)["PurgeSolvent"].InnerText = (this.ccb_PurgeSolvent.Checked && (this.ccb_PurgeSolvent.Visible || !this.Visible)).ToString().ToLower();
            }
            catch
            {
            }

            this.UpdateEnabledState();

        }

        /// <summary>
        /// Wired to cwl_WashSolvent.ValueChanged. It reads the new number from the label itself
        /// rather than from the event arguments.
        /// </summary>
        private void cwl_WashSolvent_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            try
            {
                // Stores the label's Value as its ToString text, which is the same text the setter
                // later reads back from WashTime.
                this.SettingXml.SelectSingleNode(this.startupNodePath)["WashTime"].InnerText = this.cwl_WashSolvent.Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors the wash handler for PurgeCycles. A failed lookup, such as a null SettingXml or
        /// a missing element, is swallowed and nothing is written.
        /// </summary>
        private void cwl_PurgeSolvent_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            try
            {
                this.SettingXml.SelectSingleNode(this.startupNodePath)["PurgeCycles"].InnerText = this.cwl_PurgeSolvent.Value.ToString();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Each value label's Enabled follows only its own box's Checked, not Visible, so a box
        /// that is hidden but checked still leaves its label enabled.
        /// </summary>
        private void UpdateEnabledState()
        {
            // Example: clearing ccb_PurgeSolvent while ccb_WashSolvent stays checked disables
            // cwl_PurgeSolvent and leaves cwl_WashSolvent enabled. Both labels are set on every
            // call, whichever box changed.
            this.cwl_PurgeSolvent.Enabled = this.ccb_PurgeSolvent.Checked;
            this.cwl_WashSolvent.Enabled = this.ccb_WashSolvent.Checked;
        }

        /// <summary>
        /// Unlike the other controls, the two writable labels were created without the components
        /// container. base.Dispose runs for both values of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both boxes start checked. Wash time is given a range of 1 to 600 and purge cycles a
        /// range of 1 to 50, both with precision 0, until SettingXml loads the stored values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SMSysStartupPrime));
            this.cl_Title = new ControllerLabel(this.components);
            this.cl_WashSolventUnits = new ControllerLabel(this.components);
            this.ccb_WashSolvent = new ControllerCheckBox(this.components);
            this.cwl_WashSolvent = new ControllerWritableLabel();
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608 = new ControllerReadbackLabel(this.components);
            this.cl_PurgeSolventUnits = new ControllerLabel(this.components);
            this.ccb_PurgeSolvent = new ControllerCheckBox(this.components);
            this.cwl_PurgeSolvent = new ControllerWritableLabel();
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31 = new ControllerReadbackLabel(this.components);
            this.cwl_WashSolvent.SuspendLayout();
            this.cwl_PurgeSolvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cl_Title
            // 
            this.cl_Title.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_Title.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_Title, "cl_Title");
            this.cl_Title.FontStyle = Talrelor.DALLENOR.FontStyleType.StandardBold;
            this.cl_Title.Name = "cl_Title";
            // 
            // cl_WashSolventUnits
            // 
            this.cl_WashSolventUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_WashSolventUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_WashSolventUnits, "cl_WashSolventUnits");
            this.cl_WashSolventUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Small;
            this.cl_WashSolventUnits.Name = "cl_WashSolventUnits";
            // 
            // ccb_WashSolvent
            // 
            this.ccb_WashSolvent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.ccb_WashSolvent.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.ccb_WashSolvent.Checked = true;
            this.ccb_WashSolvent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccb_WashSolvent.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.ccb_WashSolvent.Editing = false;
            resources.ApplyResources(this.ccb_WashSolvent, "ccb_WashSolvent");
            this.ccb_WashSolvent.FontStyle = Talrelor.DALLENOR.FontStyleType.StandardBold;
            this.ccb_WashSolvent.Name = "ccb_WashSolvent";
            this.ccb_WashSolvent.Value = "true";
            this.ccb_WashSolvent.CheckStateChanged += new System.EventHandler(this.ccb_WashSolvent_CheckStateChanged);
            // 
            // cwl_WashSolvent
            // 
            this.cwl_WashSolvent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cwl_WashSolvent.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.cwl_WashSolvent.Controls.Add(this.object_1d0a9c72_ae92_4280_b76c_996268e36608);
            this.cwl_WashSolvent.ControlTabIndex = new System.Drawing.Point(1, 0);
            resources.ApplyResources(this.cwl_WashSolvent, "cwl_WashSolvent");
            this.cwl_WashSolvent.FontStyle = Talrelor.DALLENOR.FontStyleType.Standard;
            this.cwl_WashSolvent.Maximum = 600;
            this.cwl_WashSolvent.Minimum = 1;
            this.cwl_WashSolvent.Name = "cwl_WashSolvent";
            this.cwl_WashSolvent.Precision = 0;
            this.cwl_WashSolvent.RangeExceptionValue = Double.NaN;
            this.cwl_WashSolvent.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_WashSolvent.UpdateText = true;
            this.cwl_WashSolvent.ZeroIsOff = false;
            this.cwl_WashSolvent.ValueChanged += new Talrelor.DALLENOR.ControllerWritableLabel.ValueChangedEventHandler(this.cwl_WashSolvent_ValueChanged);
            // 
            // object_1d0a9c72_ae92_4280_b76c_996268e36608
            // 
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.object_1d0a9c72_ae92_4280_b76c_996268e36608, "object_1d0a9c72_ae92_4280_b76c_996268e36608");
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608.FontStyle = Talrelor.DALLENOR.FontStyleType.Standard;
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608.ForeColor = System.Drawing.Color.Blue;
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608.Name = "object_1d0a9c72_ae92_4280_b76c_996268e36608";
            this.object_1d0a9c72_ae92_4280_b76c_996268e36608.UpdateText = true;
            // 
            // cl_PurgeSolventUnits
            // 
            this.cl_PurgeSolventUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cl_PurgeSolventUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_PurgeSolventUnits, "cl_PurgeSolventUnits");
            this.cl_PurgeSolventUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Small;
            this.cl_PurgeSolventUnits.Name = "cl_PurgeSolventUnits";
            // 
            // ccb_PurgeSolvent
            // 
            this.ccb_PurgeSolvent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.ccb_PurgeSolvent.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.ccb_PurgeSolvent.Checked = true;
            this.ccb_PurgeSolvent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ccb_PurgeSolvent.ControlTabIndex = new System.Drawing.Point(0, 1);
            this.ccb_PurgeSolvent.Editing = false;
            resources.ApplyResources(this.ccb_PurgeSolvent, "ccb_PurgeSolvent");
            this.ccb_PurgeSolvent.FontStyle = Talrelor.DALLENOR.FontStyleType.StandardBold;
            this.ccb_PurgeSolvent.Name = "ccb_PurgeSolvent";
            this.ccb_PurgeSolvent.Value = "true";
            this.ccb_PurgeSolvent.CheckStateChanged += new System.EventHandler(this.ccb_PurgeSolvent_CheckStateChanged);
            // 
            // cwl_PurgeSolvent
            // 
            this.cwl_PurgeSolvent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.cwl_PurgeSolvent.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.cwl_PurgeSolvent.Controls.Add(this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31);
            this.cwl_PurgeSolvent.ControlTabIndex = new System.Drawing.Point(1, 1);
            resources.ApplyResources(this.cwl_PurgeSolvent, "cwl_PurgeSolvent");
            this.cwl_PurgeSolvent.FontStyle = Talrelor.DALLENOR.FontStyleType.Standard;
            this.cwl_PurgeSolvent.Maximum = 50;
            this.cwl_PurgeSolvent.Minimum = 1;
            this.cwl_PurgeSolvent.Name = "cwl_PurgeSolvent";
            this.cwl_PurgeSolvent.Precision = 0;
            this.cwl_PurgeSolvent.RangeExceptionValue = Double.NaN;
            this.cwl_PurgeSolvent.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_PurgeSolvent.UpdateText = true;
            this.cwl_PurgeSolvent.ZeroIsOff = false;
            this.cwl_PurgeSolvent.ValueChanged += new Talrelor.DALLENOR.ControllerWritableLabel.ValueChangedEventHandler(this.cwl_PurgeSolvent_ValueChanged);
            // 
            // object_a817f8c8_e679_4fb7_afa1_6eba06554e31
            // 
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31, "object_a817f8c8_e679_4fb7_afa1_6eba06554e31");
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31.FontStyle = Talrelor.DALLENOR.FontStyleType.Standard;
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31.ForeColor = System.Drawing.Color.Blue;
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31.Name = "object_a817f8c8_e679_4fb7_afa1_6eba06554e31";
            this.object_a817f8c8_e679_4fb7_afa1_6eba06554e31.UpdateText = true;
            // 
            // SMDISysStartupPrime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cl_WashSolventUnits);
            this.Controls.Add(this.ccb_WashSolvent);
            this.Controls.Add(this.cwl_WashSolvent);
            this.Controls.Add(this.cl_PurgeSolventUnits);
            this.Controls.Add(this.ccb_PurgeSolvent);
            this.Controls.Add(this.cwl_PurgeSolvent);
            this.Controls.Add(this.cl_Title);
            this.Name = "SMDISysStartupPrime";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.cl_Title, 0);
            this.Controls.SetChildIndex(this.cwl_PurgeSolvent, 0);
            this.Controls.SetChildIndex(this.ccb_PurgeSolvent, 0);
            this.Controls.SetChildIndex(this.cl_PurgeSolventUnits, 0);
            this.Controls.SetChildIndex(this.cwl_WashSolvent, 0);
            this.Controls.SetChildIndex(this.ccb_WashSolvent, 0);
            this.Controls.SetChildIndex(this.cl_WashSolventUnits, 0);
            this.cwl_WashSolvent.ResumeLayout(false);
            this.cwl_PurgeSolvent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
