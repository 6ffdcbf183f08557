/*
 * Maintains an XML page model for the SMControl panel in the shared document XD inherited from
 * CoreSMCom. XmlInitialization adds the control-state and general-status elements, then calls the
 * base initialization. GetPageControlDefaultsXml narrows the column temperature set-point range to
 * the instrument's limits. GetControlStatusXml reads one status snapshot from the instrument,
 * writes it into those elements and returns the whole document. XmlInitialization must run before
 * GetControlStatusXml, because every status write finds its target by element-name lookup, and a
 * missing element makes that lookup return null.
 */
using System;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Stores all page state in the inherited XD document through its PageRoot, PageControlsState
    /// and PageGeneralStatus nodes, so each call to GetControlStatusXml overwrites the values left
    /// by the previous call.
    /// </summary>
    public class SMCom : CoreSMCom
    {
        /// <summary>
        /// Constructor for SMCom
        ///   
        /// </summary>
        public SMCom() { }

        /// <summary>
        /// Object Initialization 
        /// </summary>
        protected override void XmlInitialization()
        {
            // The derived elements are all appended before base.XmlInitialization runs at the end
            // of this method.
            PageRoot["Name"].InnerText = "SMControl";
            // Each control element must be appended before the property children below, because
            // those are attached by looking the parent up by name.
            PageControlsState.AppendChild(XD.CreateElement("crl_State"));
            PageControlsState.AppendChild(XD.CreateElement("lsc_Running"));
            PageControlsState.AppendChild(XD.CreateElement("crl_ColumnTempStatus"));
            PageControlsState.AppendChild(XD.CreateElement("cwl_ColumnTempSetPoint"));
            // a label for the column thermal status caption 
            PageControlsState.AppendChild(XD.CreateElement("cl_ColumnTempName"));
            // a label for the column thermal measured value result - the units of measure 
            PageControlsState.AppendChild(XD.CreateElement("cl_ColumnTempUnits"));
            PageControlsState.AppendChild(XD.CreateElement("crl_SampleTempStatus"));
            PageControlsState.AppendChild(XD.CreateElement("cwl_SampleTempSetPoint"));
            PageControlsState.AppendChild(XD.CreateElement("crt_RunTime"));
            // Each child holds one property as its InnerText. GetControlStatusXml fills exactly
            // these children, so any name used there has to be created here.
            PageControlsState["crl_State"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["crl_State"].AppendChild(XD.CreateElement("Error"));
            PageControlsState["lsc_Running"].AppendChild(XD.CreateElement("Selection"));
            PageControlsState["crl_ColumnTempStatus"].AppendChild(XD.CreateElement("Text"));
            //Column Thermal parameters
            PageControlsState["crl_ColumnTempStatus"].AppendChild(XD.CreateElement("Visible"));
            // Only the column temperature controls get a Visible child. The sample temperature
            // controls have Text only, so their visibility is never switched.
            PageControlsState["cwl_ColumnTempSetPoint"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["cwl_ColumnTempSetPoint"].AppendChild(XD.CreateElement("Visible"));
            PageControlsState["cl_ColumnTempName"].AppendChild(XD.CreateElement("Visible"));
            PageControlsState["cl_ColumnTempUnits"].AppendChild(XD.CreateElement("Visible"));
            //Sample Thermal parameters
            PageControlsState["crl_SampleTempStatus"].AppendChild(XD.CreateElement("Text"));
            PageControlsState["cwl_SampleTempSetPoint"].AppendChild(XD.CreateElement("Text"));

            // Instrument status related paremeters
            PageGeneralStatus.AppendChild(XD.CreateElement("HasElevator"));
            PageGeneralStatus.AppendChild(XD.CreateElement("IsDefrosting"));
            PageGeneralStatus.AppendChild(XD.CreateElement("IsDoorOpen"));
            PageGeneralStatus.AppendChild(XD.CreateElement("IsElevatorDoorOpen"));
            PageGeneralStatus.AppendChild(XD.CreateElement("IsLightsOn"));
            PageGeneralStatus.AppendChild(XD.CreateElement("IsSMInjectValveParked"));
            
            //System progress related paremeters
            PageControlsState["crt_RunTime"].AppendChild(XD.CreateElement("CurrentValue"));
            PageControlsState["crt_RunTime"].AppendChild(XD.CreateElement("MinimumValue"));
            PageControlsState["crt_RunTime"].AppendChild(XD.CreateElement("MaximumValue"));
            PageControlsState["crt_RunTime"].AppendChild(XD.CreateElement("Unbounded"));
            PageControlsState["crt_RunTime"].AppendChild(XD.CreateElement("Visible"));        
            
            // Runs after the derived elements are in place.
            base.XmlInitialization();
        }

        /// <summary>
        /// Returns the base defaults XML for the named control, with the column set-point limits
        /// replaced when the control is SMControl.
        /// </summary>
        public override string GetPageControlDefaultsXml(string systemname, string pagecontrolname)
        {
            string controlxml = base.GetPageControlDefaultsXml(systemname, pagecontrolname);
            // An empty base result is passed through as the empty string and is not parsed.
            if (controlxml == "") return "";

            // Only SMControl is rewritten; every other control gets the base XML unchanged.
            if (pagecontrolname == "SMControl")
            {
            	// Fallback limits of 10 and 90, used when no instrument interface is returned for
            	// the system.
            	float minTemp = 10;
            	float maxTemp = 90;
            	IRemoteSM theSM = (IRemoteSM)GetInstrumentInterface(systemname);
            	if(null != theSM)
            	{
            		minTemp = theSM.MinColumnHeaterTemp;
            		maxTemp = theSM.MaxColumnHeaterTemp;
            	}
            	XmlDocument sMControlControlDoc = new XmlDocument();
                sMControlControlDoc.LoadXml(controlxml);
                // The limits are formatted with float.ToString(), so the decimal separator follows
                // the current culture.
                setPropertyXml(sMControlControlDoc, "SMControl", "cwl_ColumnTempSetPoint", "Maximum", maxTemp.ToString());
                setPropertyXml(sMControlControlDoc, "SMControl", "cwl_ColumnTempSetPoint", "Minimum", minTemp.ToString());
                return sMControlControlDoc.OuterXml;
            }
            return controlxml;
        }

        /// <summary>
        /// Gets the Status for all controllers.
        /// </summary>
        /// <returns>The overall Status xml</returns>
        public string GetControlStatusXml(string systemname)
        {
            // Any exception in the body, such as a missing status element or an unparsable value,
            // is logged and turns the result into null.
            try
            {
            	Console.WriteLine("SM GetControlStatusXml()");
                // These defaults describe the not-connected case and survive unchanged when no
                // instrument interface is returned.
                bool offLine = true;
                bool exclusive = false;
                bool blError = false;
                string ssStatusMessage = "";
                string ssError = "";

                bool blHasElevator = false;
                bool blIsDoorOpen = false;
                bool blIsElevatorDoorOpen = false;
                bool blIsDefrosting = false;
                bool blIsLightsOn = false;
                bool blIsSMInjectValveParked = false;

                // Localized text for "off", compared by string equality against the temperature
                // state fields.
                string strBooleanOff = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                        
                IRemoteSM theSM = (IRemoteSM)GetInstrumentInterface(systemname);
                if (theSM != null)
                {
             	
                	// Most values come from this one parsed StatusXml snapshot. IsOnLine,
                	// HasElevator and HasColumnHeater are instead read live from the interface.
                	string statusXml = theSM.StatusXml;
                    
                	XmlDocument statusDocument = new XmlDocument();
                    statusDocument.LoadXml(statusXml);
                    
                    XmlNode statusRoot = statusDocument.DocumentElement;

                    XmlNode theLedAlarm = statusRoot["LedAlarm"];
                	offLine = !theSM.IsOnLine;
                    // bool.Parse accepts only "true" or "false", in any letter case, and throws on
                    // any other text.
                    exclusive = bool.Parse(statusRoot["IsExclusive"].InnerText);
                    blHasElevator = theSM.HasElevator;
                    blIsDoorOpen = bool.Parse(statusRoot["IsDoorOpen"].InnerText);
                    
                    // The elevator door field is read only when an elevator exists; otherwise it
                    // stays false.
                    if (blHasElevator)
                    {
                        blIsElevatorDoorOpen = bool.Parse(statusRoot["IsElevDoorOpen"].InnerText);
                    }
                    
                    // Lights count as on only when both the chamber light and the spot light
                    // report true.
                    if ((bool.Parse(statusRoot["IsChamberLightOn"].InnerText) == true)
                    	&&(bool.Parse(statusRoot["IsSpotLightOn"].InnerText) == true))
                    {
                    	blIsLightsOn = true;
                    }

                        // progress bar setup
                        PageControlsState["crt_RunTime"]["Unbounded"].InnerText = bool.FalseString;
                        // Each call first resets the progress bar to hidden and bounded; only the
                        // Running branch below shows it again.
                        PageControlsState["crt_RunTime"]["Visible"].InnerText = bool.FalseString;

                    //column
                    string ssHasColumnHeater = theSM.HasColumnHeater ? "true" : "false";
                    
                    // The column status, set-point, caption and units controls are shown or hidden
                    // together, based on HasColumnHeater.
                    PageControlsState["crl_ColumnTempStatus"]["Visible"].InnerText = ssHasColumnHeater;
                    PageControlsState["cwl_ColumnTempSetPoint"]["Visible"].InnerText = ssHasColumnHeater;
                    PageControlsState["cl_ColumnTempName"]["Visible"].InnerText = ssHasColumnHeater;
                    PageControlsState["cl_ColumnTempUnits"]["Visible"].InnerText = ssHasColumnHeater;
                    PageControlsState["crl_ColumnTempStatus"]["Text"].InnerText = statusRoot["ColumnTemperatureDegC"].InnerText;
                    PageControlsState["crl_SampleTempStatus"]["Text"].InnerText = statusRoot["SampleTemperatureDegC"].InnerText;
                    string column_temp_control = statusRoot["ColumnTempState"].InnerText;
                    // When the heater state equals the localized off text, that text is displayed;
                    // otherwise the numeric set point is displayed.
                    if (column_temp_control == strBooleanOff)
                    {
                    	column_temp_control = strBooleanOff; 
                    }
                    else
                    {
                    	column_temp_control = statusRoot["ColumnTempSetPointDegC"].InnerText;
                    }
                    PageControlsState["cwl_ColumnTempSetPoint"]["Text"].InnerText = column_temp_control;

                    //Sample
                    string sample_temp_control = statusRoot["SampleTempState"].InnerText;
                    if (sample_temp_control == strBooleanOff)
                    {
                    	sample_temp_control = strBooleanOff; 
                    }
                    else
                    {
                    	sample_temp_control = statusRoot["SampleTempSetPointDegC"].InnerText;
                    }
                    PageControlsState["cwl_SampleTempSetPoint"]["Text"].InnerText = sample_temp_control;
                    
                    string strState = statusRoot["State"].InnerText;
                   
                    // States are matched by comparing localized enumeration strings, so the
                    // instrument must report its state in the same localized text.
                    string strStateError = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                    string strStateGettingReady = Resources.GetICSEnumeration("tSystemState", "SystemStateGettingReady_2");
                    string strStateRunning = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                    string strStateInitializing = Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
                    string strStateIdle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                    
                    string strInjectValveState = statusRoot["InjectionValveState"].InnerText;
                    string strInjectionValveLoad = Resources.GetICSEnumeration("tInjectionValveState", "InjectionValveLoad_2");
                    
                    // The injection valve counts as parked only when its state equals the
                    // localized Load text.
                    blIsSMInjectValveParked = (strInjectValveState == strInjectionValveLoad) ? true : false;
                    
                    // An error state uses the LedAlarm text as the error detail when it is
                    // non-empty, and the generic error string otherwise. LedAlarm is dereferenced
                    // only in this branch.
                    if (strState == strStateError)
                    {
                        blError = true;
                        if (theLedAlarm["Text"].InnerText != "")
                        {
                        	ssStatusMessage = Resources.GetString("SMTopForm_SMError");
                        	ssError = theLedAlarm["Text"].InnerText;
                        }
                    	else
                    	{
                    		ssStatusMessage = Resources.GetString("SMTopForm_SMError");
                        	ssError = Resources.GetString("SMTopForm_SMError");
                    	} 
                    }
                    else if ((strState == strStateGettingReady) || 
                    	     (strState == strStateRunning))
                    {
                        // A non-inject function is shown with its name as a prefix. For example,
                        // Function "X" with FunctionTextID "Y" gives "X: Y". Inject shows only the
                        // FunctionTextID.
                        if (statusRoot["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "Fid_Inject_1001"))
                        {                       	

                            if (statusRoot["Function"].InnerText == Resources.GetICSEnumeration("tFunction", "Fid_Defrost_1004"))
                            {
                            	blIsDefrosting =true;
                            }
                        	 ssStatusMessage = (statusRoot["Function"].InnerText + ": " + statusRoot["FunctionTextID"].InnerText); 
                        }
                        else
                        {
                        	ssStatusMessage = statusRoot["FunctionTextID"].InnerText;
                        }
                        

                        // The progress bar is filled only in Running; GettingReady keeps it hidden
                        // from the reset above.
                        if (strState == strStateRunning)
                        {

                        	PageControlsState["crt_RunTime"]["Visible"].InnerText = bool.TrueString;
                        	PageControlsState["crt_RunTime"]["CurrentValue"].InnerText = statusRoot["RunTime"].InnerText;
                            // For example, TotalRunTime 120 and RunTime 30 give maximum "120",
                            // current "30" and minimum "0". A total of 0 or less sets the maximum
                            // to 1.0 and marks the bar unbounded.
                            double dRunTimeMax = double.Parse(statusRoot["TotalRunTime"].InnerText);
                            if (dRunTimeMax > 0.0)
                                PageControlsState["crt_RunTime"]["MaximumValue"].InnerText = dRunTimeMax.ToString();
                            else
                            {
                                PageControlsState["crt_RunTime"]["MaximumValue"].InnerText = "1.0";
                                PageControlsState["crt_RunTime"]["Unbounded"].InnerText = bool.TrueString;
                            }
                            PageControlsState["crt_RunTime"]["MinimumValue"].InnerText = "0";
                        }
                    }
                    else if (strState == strStateInitializing)
                    {
                    	ssStatusMessage = statusRoot["FunctionTextID"].InnerText;
                    }
                    else if (strState == strStateIdle)
                    {
                    	// Idle shows no status message.
                    	ssStatusMessage = "";
                    }
                    else
                    {
                    	// Any unrecognized state is displayed as its raw State text.
                    	ssStatusMessage = statusRoot["State"].InnerText;
                    }

                    //LED parsing
                    PageControlsState["lsc_Running"]["Selection"].InnerText = LEDHelper(statusRoot["LedState"].InnerText);
                }
                else
                {
                    //Offline - not connected
                    PageControlsState["lsc_Running"]["Selection"].InnerText = LEDHelper(LED.Mode.Grey);
                    // blError is left false in this branch, so crl_State shows ssStatusMessage,
                    // and the not-connected text in ssError is not displayed.
                    offLine = true;
                    ssStatusMessage = Resources.GetString("SMTopForm_SMError");
                    ssError = Resources.GetString("SMControlPanel_NotConnected");
                }

                // Error mode shows the error detail and sets the Error flag; every other case
                // shows the status message.
                if (blError)
                {
                    PageControlsState["crl_State"]["Text"].InnerText = ssError;
                    PageControlsState["crl_State"]["Error"].InnerText = "true";
                }
                else
                {
                    PageControlsState["crl_State"]["Text"].InnerText = ssStatusMessage;
                    PageControlsState["crl_State"]["Error"].InnerText = "false";
                }

                // bool.ToString() writes "True" or "False", whereas the summary flags below are
                // written as lowercase "true" or "false".
                PageGeneralStatus["HasElevator"].InnerText = blHasElevator.ToString();
                PageGeneralStatus["IsDoorOpen"].InnerText = blIsDoorOpen.ToString();
                PageGeneralStatus["IsElevatorDoorOpen"].InnerText = blIsElevatorDoorOpen.ToString();
                PageGeneralStatus["IsDefrosting"].InnerText = blIsDefrosting.ToString();
                PageGeneralStatus["IsLightsOn"].InnerText = blIsLightsOn.ToString();
                PageGeneralStatus["IsSMInjectValveParked"].InnerText = blIsSMInjectValveParked.ToString();
                //sm summary
                PageGeneralStatus["Offline"].InnerText = (offLine) ? "true" : "false";
                PageGeneralStatus["Exclusive"].InnerText = (exclusive) ? "true" : "false";
                PageGeneralStatus["Error"].InnerText = (blError) ? "true" : "false";
                // StatusMessage copies the displayed crl_State text, so in the error state it
                // holds the error detail, not ssStatusMessage.
                PageGeneralStatus["StatusMessage"].InnerText = PageControlsState["crl_State"]["Text"].InnerText;
                
                // Returns the entire page document, including PageRoot and all control states, not
                // only the status section.
                return XD.OuterXml;
            }
            catch (Exception e)
            {
            	// On failure the method returns null, and PageControlsState may keep values
            	// written before the exception.
            	Console.WriteLine("EXCEPTION SM GetControlStatusXml(): " + e.Message);
            	TraceLog.WriteException(e);
            }
            return null;
        }

    }
}
