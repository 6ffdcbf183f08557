/*
 * Sample manager panel showing column and sample temperature readbacks next to editable set
 * points. InitializeDefaults fetches the instrument's configuration XML and replaces the column
 * set point's designer limits with the configured heater range. Edits to either set point go
 * straight to the instrument for the page's system. On each status update,
 * instrumentSpecificUpdate copies the run-time fields into TheRuntimeInfo, trims the status
 * document to this panel's controls and returns it. Work that touches controls is moved onto the
 * UI thread through the private delegates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class SMSystemControl: AAutoSamplerComponent
    {
        #region delegates
        private delegate void stringDelegate(string xml);
        private delegate void voidDelegate();
        #endregion

        public SMSystemControl()
        {
            this.InitializeComponent();
            base.Initialize();
        }

        #region Required AAutoSamplerComponent Members
        public override bool IsOffline
        {
            get
            {
                return base.Offline;
            }
        }

        public override bool IsExclusive
        {
            get { return base.Exclusive; }
        }

        public override System.Windows.Forms.Control.ControlCollection SubControls
        {
            get { return Controls; }
        }

        /// <summary>
        /// Returns true only when non-empty configuration XML was applied. An exception from the
        /// fetch or the parse, including one that Invoke rethrows from the UI thread, gives false.
        /// If the maximum fails after the minimum was read, the new minimum stays in place.
        /// </summary>
        public override bool InitializeDefaults()
        {
            try
            {
                string xml = CoreSMInterface.InstrumentControl.GetConfigXml(this.InstrumentID);
                if (!String.IsNullOrEmpty(xml))
                {
                    this.updateSMConfigDefaults(xml);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }

        private void updateSMConfigDefaults(string xml)
        {
            if (this.InvokeRequired)
            {
                stringDelegate d = new stringDelegate(updateSMConfigDefaults);
                this.Invoke(d, new object[] { xml });
                return;
            }
            if (String.IsNullOrEmpty(xml))
            {
                return;
            }
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                // The reader only moves forward, so the minimum must come before the maximum in
                // the XML. For example, Min 20 followed by Max 80 gives a column range of 20 to
                // 80.
                if (reader.Name != "MinColumnHeaterTemp")
                {
                    reader.ReadToFollowing("MinColumnHeaterTemp");
                }
               
                cwl_ColumnTempSetPoint.Minimum = double.Parse(reader.ReadElementContentAsString());

                // Reading the minimum leaves the reader on the next node, which is the maximum
                // when the two are adjacent. ReadToFollowing would then move past it, so the call
                // is skipped.
                if (reader.Name != "MaxColumnHeaterTemp")
                {
                    reader.ReadToFollowing("MaxColumnHeaterTemp");
                } 
               
                cwl_ColumnTempSetPoint.Maximum = double.Parse(reader.ReadElementContentAsString());
            }
        }

        /// <summary>
        /// xn is replaced only when status XML comes back; otherwise the caller's node is left as
        /// it was. A crt_RunTime field with empty text leaves its TheRuntimeInfo value unchanged.
        /// For example, MinimumValue 0, MaximumValue 10 and an empty CurrentValue set StartTime 0
        /// and EndTime 10 but keep the previous Value.
        /// </summary>
        public override void instrumentSpecificUpdate(ref XmlNode xn)
        {
            String XML = CoreSMInterface.InstrumentControl.GetControlStatusXml(UpdatingPageControl.SystemName);
            if (!String.IsNullOrEmpty(XML))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);
                doc.DocumentElement["Page"]["Name"].InnerText = this.Name;
                String v = String.Empty;
                v = doc.DocumentElement["Page"]["ControlsState"]["crt_RunTime"]["MinimumValue"].InnerText;
                if (!String.IsNullOrEmpty(v))
                {
                    TheRuntimeInfo.StartTime = Double.Parse(v);
                }
                v = doc.DocumentElement["Page"]["ControlsState"]["crt_RunTime"]["MaximumValue"].InnerText;
                if (!String.IsNullOrEmpty(v))
                {
                    TheRuntimeInfo.EndTime = Double.Parse(v);
                }
                v = doc.DocumentElement["Page"]["ControlsState"]["crt_RunTime"]["Visible"].InnerText;
                if (!String.IsNullOrEmpty(v))
                {
                    TheRuntimeInfo.Enabled = bool.Parse(v);
                }
                v = doc.DocumentElement["Page"]["ControlsState"]["crt_RunTime"]["Unbounded"].InnerText;
                if (!String.IsNullOrEmpty(v))
                {
                    TheRuntimeInfo.Unbounded = bool.Parse(v);
                }
                v = doc.DocumentElement["Page"]["ControlsState"]["crt_RunTime"]["CurrentValue"].InnerText;
                if (!String.IsNullOrEmpty(v))
                {
                    TheRuntimeInfo.Value = Double.Parse(v);
                }
                // Nodes are collected first because removing children while enumerating ChildNodes
                // would disturb the loop. Only elements named in controlNames are kept.
                List<XmlNode> removeList = new List<XmlNode>();
                foreach (XmlNode n in doc.DocumentElement["Page"]["ControlsState"].ChildNodes)
                {
                    if (!this.controlNames.Contains(n.Name))
                    {
                        removeList.Add(n);
                    }
                }
                foreach (XmlNode n in removeList)
                {
                    doc.DocumentElement["Page"]["ControlsState"].RemoveChild(n);
                }
                xn = doc;
            }
            // Checked on every update, even when no status XML arrived.
            if (ForceHideCM)
            {
                HideCM();
            }
        }
        
        /// <summary>
        /// Hides the column temperature name, units and set point, but leaves the column readback
        /// label visible.
        /// </summary>
        private void HideCM()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new voidDelegate(this.HideCM));
            }
            else
            {
                cl_ColumnTempName.Visible = false;
                cl_ColumnTempUnits.Visible = false;
                cwl_ColumnTempSetPoint.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// Always reports "False" and ignores assignments.
        /// </summary>
        public override string Value
        {
            get
            {
                return "False";
            }
            set
            {
            }
        }


        /// <summary>
        /// Sends the edited sample set point, cast to float, to the updating page's system. The
        /// designer bounds it to 4–40 with one decimal.
        /// </summary>
        private void lbl_SampleTempStatus_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            CoreSMInterface.InstrumentControl.SetSampleTemp(UpdatingPageControl.SystemName, (float)(e.Value));
        }

        private void lbl_ColumnTempStatus_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            CoreSMInterface.InstrumentControl.SetColumnTemp(UpdatingPageControl.SystemName, (float)(e.Value));
        }
    }
}
