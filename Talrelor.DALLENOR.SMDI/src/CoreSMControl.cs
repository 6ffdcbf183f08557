/*
 * Sends edited sample and column temperature set points to the instrument, loads page defaults on
 * the control's own thread, and turns the GeneralStatus block of the status document into six
 * read-only flags. UpdateControls reads whether the column temperature readback is visible. When
 * it is not, the four sample temperature controls move up, and they go back to their saved
 * positions when it shows again. The layout state lives in firstCall, noColumnHeater and
 * controlPositions, and only setNoColumnHeaterLayout changes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CompactUtilities;

using System.Xml;

namespace Talrelor.DALLENOR
{
    public partial class CoreSMControl : UpdatingPageControl
    {
        /// <summary>
        /// Stays true until the first layout change saves the designer positions of the sample
        /// temperature controls.
        /// </summary>
        bool firstCall = true;
        public CoreSMControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the edited value to float and sends it as this system's sample temperature; the
        /// designer limits this label to 4 to 40 with one decimal.
        /// </summary>
        private void lbl_SampleTempSetPoint_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            CoreSMInterface.InstrumentControl.SetSampleTemp(SystemName, (float)e.Value);
        }

        /// <summary>
        /// Same path for the column temperature, whose label the designer limits to 10 to 90.
        /// </summary>
        private void lbl_ColumnTempSetPoint_ValueChanged(object sender, ControllerWritableLabel.ValueEventArgs e)
        {
            CoreSMInterface.InstrumentControl.SetColumnTemp(SystemName, (float)e.Value);
        }

        /// <summary>
        /// Loads the page control defaults from the instrument and applies them to the user controls.
        /// </summary>
        /// <returns>True if the method executes successfully, otherwise false.</returns>
        public override bool InitializeDefaults()
        {
            try
            {
                string defaults_xml = CoreSMInterface.InstrumentControl.GetPageControlDefaultsXml(SystemName, Identity.LCCMainControlName);

                // When called from another thread, Invoke runs UpdateUserControls synchronously on
                // the thread that owns this control; otherwise it is called directly.
                if (InvokeRequired)
                {
                    Invoke(new UpdateUserControlsDelegate(UpdateUserControls), new object[] { defaults_xml });
                }
                else
                {
                    UpdateUserControls(defaults_xml);
                }
            }
            catch
            {
                // Any exception while fetching or applying the defaults is swallowed and reported
                // as false.
                return false;
            }
            return true;
        }

        public override void instrumentSpecificUpdate(ref XmlNode xn)
        {
            string ss = CoreSMInterface.InstrumentControl.GetControlStatusXml(SystemName);
            // A null status string leaves xn and all six flags unchanged.
            if (ss != null)
            {
                System.Xml.XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ss);
                // The caller's node is replaced by the freshly loaded document.
                xn = xmlDoc;
                XmlNode o = xmlDoc.DocumentElement.FirstChild["GeneralStatus"];
                // Each flag changes only when its element has text, so an empty element keeps the
                // previous value; Boolean.Parse accepts "true" or "false" in any case and throws
                // on other text.
                if (o["IsLightsOn"].InnerText != null && o["IsLightsOn"].InnerText != "")
                    this._IsLightsOn = Boolean.Parse(o["IsLightsOn"].InnerText);
                if (o["HasElevator"].InnerText != null && o["HasElevator"].InnerText != "")
                    this._HasElevator = Boolean.Parse(o["HasElevator"].InnerText);
                if (o["IsDoorOpen"].InnerText != null && o["IsDoorOpen"].InnerText != "")
                    this._IsDoorOpen = Boolean.Parse(o["IsDoorOpen"].InnerText);
                if (o["IsElevatorDoorOpen"].InnerText != null && o["IsElevatorDoorOpen"].InnerText != "")
                    this._IsElevatorDoorOpen = Boolean.Parse(o["IsElevatorDoorOpen"].InnerText);
                if (o["IsDefrosting"].InnerText != null && o["IsDefrosting"].InnerText != "")
                    this._IsDefrosting = Boolean.Parse(o["IsDefrosting"].InnerText);
                if (o["IsSMInjectValveParked"].InnerText != null && o["IsSMInjectValveParked"].InnerText != "")
                    this._IsSMInjectValveParked =Boolean.Parse(o["IsSMInjectValveParked"].InnerText);
            }
        }

        public override void UpdateControls(object statusXMLNode)
        {
            try
            {
                // Layout changes only while visible, but the finally block still calls
                // base.UpdateControls after an early return or a swallowed exception.
                if (Visible)
                {
                    if (statusXMLNode == null || !(statusXMLNode is XmlDocument))
                        return;

                    XmlDocument xml = (XmlDocument)statusXMLNode;

                    // The argument is negated, so a Visible value of "False" selects the layout
                    // without a column heater.
                    this.setNoColumnHeaterLayout(!Boolean.Parse(xml.DocumentElement.FirstChild["ControlsState"]["crl_ColumnTempStatus"]["Visible"].InnerText));
                }
            }
            catch
            {
            }
            finally
            {
                base.UpdateControls(statusXMLNode);
            }
        }

        private void setNoColumnHeaterLayout(bool nocolumnheater)
        {
            // Acts only when the state changes, so repeated polls with the same state do not keep
            // moving the controls up by 46.
            if (noColumnHeater != nocolumnheater)
            {
                // Because noColumnHeater starts false, the first change always shifts the controls
                // up, so the positions saved here are the designer ones.
                if (firstCall)
                {
                    controlPositions = new Dictionary<string, Point>();
                    controlPositions.Add(cl_SampeTempName.Name, cl_SampeTempName.Location);
                    controlPositions.Add(crl_SampleTempStatus.Name, crl_SampleTempStatus.Location);
                    controlPositions.Add(cwl_SampleTempSetPoint.Name, cwl_SampleTempSetPoint.Location);
                    controlPositions.Add(cl_SampleTempUnits.Name, cl_SampleTempUnits.Location);
                    firstCall = false;
                }
                if (!nocolumnheater)
                {
                    cl_SampeTempName.Location = controlPositions[cl_SampeTempName.Name];
                    crl_SampleTempStatus.Location = controlPositions[crl_SampleTempStatus.Name];
                    cwl_SampleTempSetPoint.Location = controlPositions[cwl_SampleTempSetPoint.Name];
                    cl_SampleTempUnits.Location = controlPositions[cl_SampleTempUnits.Name];
                }
                else
                {
                    // Example: a control at Y 120 moves to 74. A later restore sets it back to the
                    // saved 120 rather than adding 46.
                    int distance = 46;
                    cl_SampeTempName.Top = cl_SampeTempName.Location.Y - distance;
                    crl_SampleTempStatus.Top = crl_SampleTempStatus.Location.Y - distance;
                    cwl_SampleTempSetPoint.Top = cwl_SampleTempSetPoint.Location.Y - distance;
                    cl_SampleTempUnits.Top = cl_SampleTempUnits.Location.Y - distance;
                }

                noColumnHeater = nocolumnheater;

            }
        }

        /// <summary>
        /// Keyed by control Name and filled once, on the first layout change.
        /// </summary>
        private Dictionary<string, Point> controlPositions;

        /// <summary>
        /// Holds the layout currently applied; false matches the designer layout.
        /// </summary>
        private bool noColumnHeater = false;

        /// <summary>
        /// These flags keep the last values parsed by instrumentSpecificUpdate and read false until
        /// a status element with text arrives.
        /// </summary>
        private bool _IsLightsOn;
        public bool IsLightsOn { get { return _IsLightsOn; } }

        private bool _HasElevator;
        public bool HasElevator { get { return _HasElevator; } }

        private bool _IsDoorOpen;
        public bool IsDoorOpen { get { return _IsDoorOpen; } }

        private bool _IsElevatorDoorOpen;
        public bool IsElevatorDoorOpen { get { return _IsElevatorDoorOpen; } }

        private bool _IsDefrosting;
        public bool IsDefrosting { get { return _IsDefrosting; } }

        private bool _IsSMInjectValveParked;
        public bool IsSMInjectValveParked { get { return _IsSMInjectValveParked; } }
    }

}
