/*
 * Binds one check box on a wizard page to the CharacterizeSeal element of the Startup settings
 * XML, and lays out read-only labels for syringe, needle and loop sizes inside a panel. Assigning
 * SettingXml loads the box from the XML. Each later check change writes the value back through a
 * handler that finds the element by the box's name.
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
    /// Only the check box writes to the XML. The readback and unit labels in panel2 take their text
    /// from resources and their own settings, and no method here changes them.
    /// </summary>
    public class SMSysStartupCharVol : WizardPageControl
    {
        private System.ComponentModel.IContainer components;
        private ControllerLabel cl_Title;
        private ControllerCheckBox ccb_CharacterizeSeal;
        private System.Windows.Forms.Panel panel2;
        private ControllerReadbackLabel crl_SampleSyringeSize;
        private ControllerReadbackLabel crl_NeedleSize;
        private ControllerReadbackLabel crl_LoopSize;
        private ControllerLabel cl_SampleSyringeSizeUnits;
        private ControllerLabel cl_NeedleSizeUnits;
        private ControllerLabel cl_LoopSizeUnits;
        private ControllerLabel controllerLabel1;
        private ControllerLabel controllerLabel2;
        private ControllerLabel controllerLabel3;
        private ControllerLabel controllerLabel4;
		private bool firstTimeActivated = true;
        /// <summary>
        /// Formed once in the constructor from InstrumentType, so every read and write targets the
        /// same Startup element.
        /// </summary>
        private string startupNodePath = String.Empty;

		#region Construction
        public SMSysStartupCharVol()
        {
            // Built before InitializeComponent from the InstrumentType value at construction time.
            // For an InstrumentType of X the path is StartupSettings/X/Startup.
            this.startupNodePath = string.Format("StartupSettings/{0}/Startup",
                                                 this.InstrumentType);
            // Creates cl_Title and the other controls, so it must run before cl_Title.Text is set
            // on the next line. The reverse order would dereference a null field.
            InitializeComponent();
            // The resource text is a format string whose {0} is replaced by LCCDisplayShortName.
            this.cl_Title.Text = String.Format(Resources.GetString("SSCharVol_Caption"), 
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
			// Base handling runs on every activation, including the first.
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
				// Stored through the base first, because the read below goes through the getter,
				// which returns base.SettingXml.
				base.SettingXml = value;

				// If SettingXml is null, the call below throws, and this empty catch absorbs that
				// as well.
				try
				{
                    // Boolean.Parse accepts "true" or "false" in any letter case. A missing
                    // element or any other text leaves the box as it was.
                    this.ccb_CharacterizeSeal.Checked = Boolean.Parse(this.SettingXml.SelectSingleNode(this.startupNodePath)["CharacterizeSeal"].InnerText);
				}
				catch
				{
				}
			}
		}
		#endregion
     
        /// <summary>
        /// Shared handler: it needs no code per box, because the box's Name selects the element to
        /// write.
        /// </summary>
        private void ccb_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Find the checkbox, determine which checkbox it is, and update the settings xml accordingly
            try
            {
                // A sender that is not a ControllerCheckBox throws here, and the empty catch ends
                // the handler without a write.
                ControllerCheckBox theCheckBox = (ControllerCheckBox)sender;
                // The element name comes from the control name: "ccb_CharacterizeSeal" becomes
                // "CharacterizeSeal". If the box or the element is renamed, the lookup finds
                // nothing and the XML stays unchanged.
                string nodePrefix = theCheckBox.Name.Replace("ccb_", string.Empty);
                // Stores lowercase text, and stores "false" whenever the box is hidden on a shown
                // page, even if it is checked, since both conditions must hold.
                this.SettingXml.SelectSingleNode(this.startupNodePath)[String.Format("{0}", nodePrefix)].InnerText = (theCheckBox.Checked && (theCheckBox.Visible || !this.Visible)).ToString().ToLower();
            }
            catch
            {
            }
        }

        /// <summary>
        /// When disposing is true, the components container is disposed before the base runs. When
        /// it is false, only the base runs.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The check box is wired to the shared name-based handler, so any other ccb_ box given
        /// that handler writes to the element named after it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SMSysStartupCharVol));
            this.cl_Title = new ControllerLabel(this.components);
            this.ccb_CharacterizeSeal = new ControllerCheckBox(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.crl_SampleSyringeSize = new ControllerReadbackLabel(this.components);
            this.crl_NeedleSize = new ControllerReadbackLabel(this.components);
            this.crl_LoopSize = new ControllerReadbackLabel(this.components);
            this.cl_SampleSyringeSizeUnits = new ControllerLabel(this.components);
            this.cl_NeedleSizeUnits = new ControllerLabel(this.components);
            this.cl_LoopSizeUnits = new ControllerLabel(this.components);
            this.controllerLabel1 = new ControllerLabel(this.components);
            this.controllerLabel2 = new ControllerLabel(this.components);
            this.controllerLabel3 = new ControllerLabel(this.components);
            this.controllerLabel4 = new ControllerLabel(this.components);
            this.panel2.SuspendLayout();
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
            // ccb_CharacterizeSeal
            // 
            this.ccb_CharacterizeSeal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
            this.ccb_CharacterizeSeal.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.ccb_CharacterizeSeal.ControlTabIndex = new System.Drawing.Point(0, 0);
            this.ccb_CharacterizeSeal.Editing = false;
            resources.ApplyResources(this.ccb_CharacterizeSeal, "ccb_CharacterizeSeal");
            this.ccb_CharacterizeSeal.FontStyle = Talrelor.DALLENOR.FontStyleType.Small;
            this.ccb_CharacterizeSeal.Name = "ccb_CharacterizeSeal";
            this.ccb_CharacterizeSeal.TabStop = false;
            this.ccb_CharacterizeSeal.Value = "false";
            this.ccb_CharacterizeSeal.CheckStateChanged += new System.EventHandler(this.ccb_CheckStateChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.panel2.Controls.Add(this.crl_SampleSyringeSize);
            this.panel2.Controls.Add(this.crl_NeedleSize);
            this.panel2.Controls.Add(this.crl_LoopSize);
            this.panel2.Controls.Add(this.cl_SampleSyringeSizeUnits);
            this.panel2.Controls.Add(this.cl_NeedleSizeUnits);
            this.panel2.Controls.Add(this.cl_LoopSizeUnits);
            this.panel2.Controls.Add(this.controllerLabel1);
            this.panel2.Controls.Add(this.controllerLabel2);
            this.panel2.Controls.Add(this.controllerLabel3);
            this.panel2.Controls.Add(this.controllerLabel4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // crl_SampleSyringeSize
            // 
            this.crl_SampleSyringeSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.crl_SampleSyringeSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_SampleSyringeSize, "crl_SampleSyringeSize");
            this.crl_SampleSyringeSize.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.crl_SampleSyringeSize.Name = "crl_SampleSyringeSize";
            this.crl_SampleSyringeSize.UpdateText = true;
            // 
            // crl_NeedleSize
            // 
            this.crl_NeedleSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.crl_NeedleSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_NeedleSize, "crl_NeedleSize");
            this.crl_NeedleSize.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.crl_NeedleSize.Name = "crl_NeedleSize";
            this.crl_NeedleSize.UpdateText = true;
            // 
            // crl_LoopSize
            // 
            this.crl_LoopSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.crl_LoopSize.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.crl_LoopSize, "crl_LoopSize");
            this.crl_LoopSize.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.crl_LoopSize.Name = "crl_LoopSize";
            this.crl_LoopSize.UpdateText = true;
            // 
            // cl_SampleSyringeSizeUnits
            // 
            this.cl_SampleSyringeSizeUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.cl_SampleSyringeSizeUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_SampleSyringeSizeUnits, "cl_SampleSyringeSizeUnits");
            this.cl_SampleSyringeSizeUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_SampleSyringeSizeUnits.Name = "cl_SampleSyringeSizeUnits";
            // 
            // cl_NeedleSizeUnits
            // 
            this.cl_NeedleSizeUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.cl_NeedleSizeUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_NeedleSizeUnits, "cl_NeedleSizeUnits");
            this.cl_NeedleSizeUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_NeedleSizeUnits.Name = "cl_NeedleSizeUnits";
            // 
            // cl_LoopSizeUnits
            // 
            this.cl_LoopSizeUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.cl_LoopSizeUnits.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.cl_LoopSizeUnits, "cl_LoopSizeUnits");
            this.cl_LoopSizeUnits.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.cl_LoopSizeUnits.Name = "cl_LoopSizeUnits";
            // 
            // controllerLabel1
            // 
            this.controllerLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.controllerLabel1.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.controllerLabel1, "controllerLabel1");
            this.controllerLabel1.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.controllerLabel1.Name = "controllerLabel1";
            // 
            // controllerLabel2
            // 
            this.controllerLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.controllerLabel2.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.controllerLabel2, "controllerLabel2");
            this.controllerLabel2.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.controllerLabel2.Name = "controllerLabel2";
            // 
            // controllerLabel3
            // 
            this.controllerLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.controllerLabel3.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.controllerLabel3, "controllerLabel3");
            this.controllerLabel3.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.controllerLabel3.Name = "controllerLabel3";
            // 
            // controllerLabel4
            // 
            this.controllerLabel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
            this.controllerLabel4.BackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            resources.ApplyResources(this.controllerLabel4, "controllerLabel4");
            this.controllerLabel4.FontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.controllerLabel4.Name = "controllerLabel4";
            // 
            // SMDISysStartupCharVol
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ccb_CharacterizeSeal);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cl_Title);
            this.Name = "SMDISysStartupCharVol";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.cl_Title, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.ccb_CharacterizeSeal, 0);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
