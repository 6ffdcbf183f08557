/*
 * A wizard page that edits the column and sample startup temperatures held in the page's settings
 * XML. When SettingXml is assigned, the page first reads the instrument configuration once to
 * decide whether the column heater controls are shown and what range they accept. It then copies
 * both temperatures from the settings node into the writable labels. Each label's ValueChanged
 * handler writes the edited value back into that same node, so the settings document always
 * carries the user's latest entries.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for SMSysStartupEqu.
	/// </summary>
    [TalrelorControl(UseMnemonics = false, KeyMode = TalrelorControlAttribute.KeyModeType.None, BackgroundEnabled = false, PropertyImages = false, PropertyPages = false, HelpLink = "HelpID_SysStartupEqu")]
    public class SMSysStartupEqu : CompactUtilities.WizardPageControl
    {
        /// <summary>
        /// Becomes true only after the configuration XML is fully parsed, so every SettingXml
        /// assignment retries the parse until one succeeds.
        /// </summary>
        private bool formInitialized;
        private System.ComponentModel.IContainer components;
        bool firstTimeActivated = true;
        string startupNodePath = string.Empty;

		public SMSysStartupEqu()
		{   
            // A relative XPath resolved against SettingXml, built from InstrumentType when the
            // page is constructed; both temperature elements must be children of this node.
            startupNodePath = string.Format("StartupSettings/{0}/Startup", InstrumentType);

            //This call is required for Win Form Designer.
			InitializeComponent();

			//Setup Page Title
            cl_Title.Text = string.Format(Resources.GetString("SSEqu_Caption"), LCCDisplayShortName);

			Initialize();
        }

        protected override void OnPageActivated(EventArgs e)
        {
            if (firstTimeActivated)
                firstTimeActivated = false;

            base.OnPageActivated(e);
        }

        public override XmlNode SettingXml
        {
            get
            {
                return base.SettingXml;
            }
            set
            {
                // The base value is stored first so that the SettingXml getter used below returns
                // the new document.
                base.SettingXml = value;
                // Runs before the values are copied in, so the column label already has its
                // configured Minimum and Maximum when it receives its value.
                if (!formInitialized)
                {
                    initializeFormControls();
                }

                // If the startup node or either element is missing, the indexer yields null and
                // the NullReferenceException is swallowed, leaving both labels with their previous
                // values.
                try
                {
                    cwl_ColumnTempSetPoint.Value = SettingXml.SelectSingleNode(startupNodePath)["ColumnTemperature"].InnerText;
                    cwl_SampleTempSetPoint.Value = SettingXml.SelectSingleNode(startupNodePath)["SampleTemperature"].InnerText;
                }
                catch
                {
                }
            }
        }

        private void cwl_ColumnTempSetPoint_ValueChanged(object sender, CompactUtilities.ControllerWritableLabel.ValueEventArgs e)
        {
            try
            {
                // Writes into the node the setter read from; if SettingXml or the node is absent,
                // the edit stays only in the label.
                SettingXml.SelectSingleNode(startupNodePath)["ColumnTemperature"].InnerText = cwl_ColumnTempSetPoint.Value.ToString();
            }
            catch { }
        }

        private void cwl_SampleTempSetPoint_ValueChanged(object sender, CompactUtilities.ControllerWritableLabel.ValueEventArgs e)
        {
            try
            {
                SettingXml.SelectSingleNode(startupNodePath)["SampleTemperature"].InnerText = cwl_SampleTempSetPoint.Value.ToString();
            }
            catch { }
        }

        private void initializeFormControls()
        {
            // With no instrument control, nothing changes: the column controls keep their designer
            // visibility and the 10 to 90 range.
            if (CoreSMInterface.InstrumentControl != null)
            {
                string instrumentConfigXmlString = CoreSMInterface.InstrumentControl.GetConfigXml(CompactUtilities.InstrumentPageInterface.TheSystemName);
                if (!string.IsNullOrEmpty(instrumentConfigXmlString))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(instrumentConfigXmlString);

                        bool columnTempIsVisible = false;

                        // A missing ColumnHeater element or text that is not "true" or "false"
                        // throws, so none of the settings below are applied.
                        columnTempIsVisible = bool.Parse(doc.DocumentElement["ColumnHeater"].InnerText);

                        cl_ColumnTempName.Visible = columnTempIsVisible;
                        cl_ColumnTempUnits.Visible = columnTempIsVisible;
                        cwl_ColumnTempSetPoint.Visible = columnTempIsVisible;

                        // The limits are read only when the heater is fitted; otherwise the hidden
                        // label keeps its designer range of 10 to 90.
                        if (columnTempIsVisible)
                        {
                            // double.Parse uses the invariant culture, so "35.5" parses as 35.5
                            // whatever the system's decimal separator is.
                            cwl_ColumnTempSetPoint.Minimum = double.Parse(doc.DocumentElement["MinColumnHeaterTemp"].InnerText, CultureInfo.InvariantCulture);
                            cwl_ColumnTempSetPoint.Maximum = double.Parse(doc.DocumentElement["MaxColumnHeaterTemp"].InnerText, CultureInfo.InvariantCulture);
                        }
                        
                        formInitialized = true;
                    }
                    catch { }
                }
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSysStartupEqu));
            this.cl_Title = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cwl_SampleTempSetPoint = new Talrelor.DALLENOR.CompactUtilities.ControllerWritableLabel();
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78 = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.cwl_ColumnTempSetPoint = new Talrelor.DALLENOR.CompactUtilities.ControllerWritableLabel();
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0 = new Talrelor.DALLENOR.CompactUtilities.ControllerReadbackLabel(this.components);
            this.cl_ColumnTempUnits = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_SampleTempUnits = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_SampeTempName = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cl_ColumnTempName = new Talrelor.DALLENOR.CompactUtilities.ControllerLabel(this.components);
            this.cwl_SampleTempSetPoint.SuspendLayout();
            this.cwl_ColumnTempSetPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // cl_Title
            // 
            this.cl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_Title.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_Title, "cl_Title");
            this.cl_Title.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.Title;
            this.cl_Title.Name = "cl_Title";
            // 
            // cwl_SampleTempSetPoint
            // 
            this.cwl_SampleTempSetPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_SampleTempSetPoint.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            this.cwl_SampleTempSetPoint.Controls.Add(this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78);
            this.cwl_SampleTempSetPoint.ControlTabIndex = new System.Drawing.Point(0, 1);
            resources.ApplyResources(this.cwl_SampleTempSetPoint, "cwl_SampleTempSetPoint");
            this.cwl_SampleTempSetPoint.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.WritableData;
            this.cwl_SampleTempSetPoint.Maximum = 40;
            this.cwl_SampleTempSetPoint.Minimum = 4;
            this.cwl_SampleTempSetPoint.Name = "cwl_SampleTempSetPoint";
            this.cwl_SampleTempSetPoint.Precision = 1;
            this.cwl_SampleTempSetPoint.RangeExceptionValue = 0;
            this.cwl_SampleTempSetPoint.TabStop = false;
            this.cwl_SampleTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_SampleTempSetPoint.UpdateText = true;
            this.cwl_SampleTempSetPoint.ZeroIsOff = true;
            this.cwl_SampleTempSetPoint.ValueChanged += new Talrelor.DALLENOR.CompactUtilities.ControllerWritableLabel.ValueChangedEventHandler(this.cwl_SampleTempSetPoint_ValueChanged);
            // 
            // object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78
            // 
            resources.ApplyResources(this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78, "object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78");
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.WritableData;
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78.ForeColor = System.Drawing.Color.Blue;
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78.Name = "object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78";
            this.object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78.UpdateText = true;
            // 
            // cwl_ColumnTempSetPoint
            // 
            this.cwl_ColumnTempSetPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cwl_ColumnTempSetPoint.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            this.cwl_ColumnTempSetPoint.Controls.Add(this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0);
            this.cwl_ColumnTempSetPoint.ControlTabIndex = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.cwl_ColumnTempSetPoint, "cwl_ColumnTempSetPoint");
            this.cwl_ColumnTempSetPoint.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.WritableData;
            this.cwl_ColumnTempSetPoint.Maximum = 90;
            this.cwl_ColumnTempSetPoint.Minimum = 10;
            this.cwl_ColumnTempSetPoint.Name = "cwl_ColumnTempSetPoint";
            this.cwl_ColumnTempSetPoint.Precision = 1;
            this.cwl_ColumnTempSetPoint.RangeExceptionValue = 0;
            this.cwl_ColumnTempSetPoint.TabStop = false;
            this.cwl_ColumnTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cwl_ColumnTempSetPoint.UpdateText = true;
            this.cwl_ColumnTempSetPoint.ZeroIsOff = true;
            this.cwl_ColumnTempSetPoint.ValueChanged += new Talrelor.DALLENOR.CompactUtilities.ControllerWritableLabel.ValueChangedEventHandler(this.cwl_ColumnTempSetPoint_ValueChanged);
            // 
            // object_180b9ae8_f887_4960_9c42_5c88269f4ca0
            // 
            resources.ApplyResources(this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0, "object_180b9ae8_f887_4960_9c42_5c88269f4ca0");
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.WritableData;
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0.ForeColor = System.Drawing.Color.Blue;
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0.Name = "object_180b9ae8_f887_4960_9c42_5c88269f4ca0";
            this.object_180b9ae8_f887_4960_9c42_5c88269f4ca0.UpdateText = true;
            // 
            // cl_ColumnTempUnits
            // 
            this.cl_ColumnTempUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_ColumnTempUnits.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_ColumnTempUnits, "cl_ColumnTempUnits");
            this.cl_ColumnTempUnits.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_ColumnTempUnits.Name = "cl_ColumnTempUnits";
            // 
            // cl_SampleTempUnits
            // 
            this.cl_SampleTempUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_SampleTempUnits.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_SampleTempUnits, "cl_SampleTempUnits");
            this.cl_SampleTempUnits.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_SampleTempUnits.Name = "cl_SampleTempUnits";
            // 
            // cl_SampeTempName
            // 
            this.cl_SampeTempName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_SampeTempName.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_SampeTempName, "cl_SampeTempName");
            this.cl_SampeTempName.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_SampeTempName.Name = "cl_SampeTempName";
            // 
            // cl_ColumnTempName
            // 
            this.cl_ColumnTempName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.cl_ColumnTempName.BackStyle = Talrelor.DALLENOR.CompactUtilities.BackgroundStyleType.Opaque;
            resources.ApplyResources(this.cl_ColumnTempName, "cl_ColumnTempName");
            this.cl_ColumnTempName.FontStyle = Talrelor.DALLENOR.CompactUtilities.FontStyleType.DisplayData;
            this.cl_ColumnTempName.Name = "cl_ColumnTempName";
            // 
            // SMSysStartupEqu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cwl_SampleTempSetPoint);
            this.Controls.Add(this.cwl_ColumnTempSetPoint);
            this.Controls.Add(this.cl_ColumnTempUnits);
            this.Controls.Add(this.cl_SampleTempUnits);
            this.Controls.Add(this.cl_SampeTempName);
            this.Controls.Add(this.cl_ColumnTempName);
            this.Controls.Add(this.cl_Title);
            this.Name = "SMDISysStartupEqu";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.cl_Title, 0);
            this.Controls.SetChildIndex(this.cl_ColumnTempName, 0);
            this.Controls.SetChildIndex(this.cl_SampeTempName, 0);
            this.Controls.SetChildIndex(this.cl_SampleTempUnits, 0);
            this.Controls.SetChildIndex(this.cl_ColumnTempUnits, 0);
            this.Controls.SetChildIndex(this.cwl_ColumnTempSetPoint, 0);
            this.Controls.SetChildIndex(this.cwl_SampleTempSetPoint, 0);
            this.cwl_SampleTempSetPoint.ResumeLayout(false);
            this.cwl_ColumnTempSetPoint.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private ControllerLabel cl_Title;
        private ControllerWritableLabel cwl_SampleTempSetPoint;
        private ControllerReadbackLabel object_e079dc2b_c9dd_4af8_a3a3_61e8fe49ed78;
        private ControllerWritableLabel cwl_ColumnTempSetPoint;
        private ControllerReadbackLabel object_180b9ae8_f887_4960_9c42_5c88269f4ca0;
        private ControllerLabel cl_ColumnTempUnits;
        private ControllerLabel cl_SampleTempUnits;
        private ControllerLabel cl_SampeTempName;
        private ControllerLabel cl_ColumnTempName;
    }
}
