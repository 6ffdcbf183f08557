namespace Talrelor.DALLENOR
{
    using System;
    using System.Web;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// Core provider that allows a client to access a SAMPLEMANAGER Control for SAMPLEMANAGER instrument functionality.
    /// </summary>
    public abstract class CoreSMService : InstrWebControl
    {
        #region Web Methods

        /// <summary>
        /// Returns the sample manager instrument to a known state.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void ResetInstrument(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).ResetInstrument(systemname);
        }

        /// <summary>
        /// Returns the current status of the sample manager.
        /// </summary>
        [WebMethod]
        public String GetStatusXml(String systemname)
        {
            // Methods that return a value cannot be OneWay, so remoting errors from these calls
            // reach the client as SOAP faults. The OneWay methods give the client no error and no
            // completion signal.
            return ((CoreSMCom)this.BaseInstrCom).GetStatusXml(systemname);
        }

        /// <summary>
        /// Sets the set-point of the column heater.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void SetColumnTemp(String systemname, float setpoint)
        {
            ((CoreSMCom)this.BaseInstrCom).SetColumnTemp(systemname, setpoint);
        }

        /// <summary>
        /// Sets the set-point of the sample manager's sample temperature regulator.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void SetSampleTemp(String systemname, float setpoint)
        {
            ((CoreSMCom)this.BaseInstrCom).SetSampleTemp(systemname, setpoint);
        }
        
        /// <summary>
        /// Completely fills the sample and wash syringes with mobile phase and expels the contents of the needle assembly.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void PrimeSyringes(String systemname, int numberofprimes, bool samplesyringeonly)
        {
            ((CoreSMCom)this.BaseInstrCom).PrimeSyringes(systemname, numberofprimes, samplesyringeonly);
        }

        /// <summary>
        /// Washes the sample injector assembly with weak and strong solvents.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void WashNeedle(String systemname, float strongwashvolui, float weakwashvolui)
        {
            ((CoreSMCom)this.BaseInstrCom).WashNeedle(systemname, strongwashvolui, weakwashvolui);
        }

        /// <summary>
        /// Toggles the state of the sample manager's status lights.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void ToggleLights(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).ToggleLights(systemname);
        }

        /// <summary>
        /// Changes the needle (for inspection).
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void ChangeNeedle(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).ChangeNeedle(systemname);
        }

        /// <summary>
        /// Changes the sample syringe (for inspection).
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void ChangeSampleSyringe(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).ChangeSampleSyringe(systemname);
        }

        /// <summary>
        /// Changes the wash syringe (for inspection).
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void ChangeWashSyringe(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).ChangeWashSyringe(systemname);
        }

        /// <summary>
        /// This method is not marked OneWay, so the caller blocks until the control process
        /// answers. The Boolean reports whether the characterization request was accepted, and
        /// GetCharacterizationResults collects the outcome.
        /// </summary>
        [WebMethod]
        public Boolean SampleManagerCharacterization(String systemname)
        {
            // A SOAP fault here means a remoting failure, not a false result.
            return ((CoreSMCom)this.BaseInstrCom).SampleManagerCharacterization(systemname);
        }

        /// <summary>
        /// Return the SymBIOS characterization results.
        /// </summary>
        /// <returns>
        /// Returns the SymBIOS characterization result.
        /// </returns>
        [WebMethod]
        public String GetCharacterizationResults(String systemname)
        {
            // The result text is passed through exactly as the control process returns it.
            return ((CoreSMCom)this.BaseInstrCom).GetCharacterizationResults(systemname);
        }

        /// <summary>
        /// Set the SM to Calibration SymBIOS CalibrateSeal Mode.
        /// </summary>
        /// <returns>
        /// Returns true if command was issued successfully.
        /// </returns>
        [WebMethod]
        public Boolean CalibrateSeal(String systemname)
        {
            // The Boolean only says whether the command was issued. GetCalibrateSealResults
            // returns the outcome.
            return ((CoreSMCom)this.BaseInstrCom).CalibrateSeal(systemname);
        }

        /// <summary>
        /// Return the results of SymBIOS CalibrateSeal Test.
        /// </summary>
        /// <returns>
        /// Returns the result of SymBIOS CalibrateSeal Test.
        /// </returns>
        [WebMethod]
        public String GetCalibrateSealResults(String systemname)
        {
            // The result text is passed through exactly as the control process returns it.
            return ((CoreSMCom)this.BaseInstrCom).GetCalibrateSealResults(systemname);
        }

        /// <summary>
        /// This call is synchronous and returns the runtime status as text straight from the
        /// control process.
        /// </summary>
        [WebMethod]
        public String GetRuntimeStatus(String systemname)
        {
            // The status text is passed through unchanged.
            return ((CoreSMCom)this.BaseInstrCom).GetRuntimeStatus(systemname);
        }

        /// <summary>
        /// This starts the XY calibration sequence. The XYMove calls that follow, then CalibrateXY
        /// and GetCalibrateXYZpResults, are meant to run after it on the same systemname.
        /// </summary>
        [WebMethod]
        public Boolean StartXYCalibration(String systemname)
        {
            return ((CoreSMCom)this.BaseInstrCom).StartXYCalibration(systemname);
        }

        /// <summary>
        /// Each call moves one step along an axis. posDirection picks the sign and smallIncrement
        /// picks between the fine and coarse step. These calls are synchronous, so a client that
        /// issues them in order gets them applied in order.
        /// </summary>
        [WebMethod]
        public void XYMoveX(String systemname, Boolean posDirection, Boolean smallIncrement)
        {
            ((CoreSMCom)this.BaseInstrCom).XYMoveX(systemname, posDirection, smallIncrement);
        }

        [WebMethod]
        public void XYMoveY(String systemname, Boolean posDirection, Boolean smallIncrement)
        {
            ((CoreSMCom)this.BaseInstrCom).XYMoveY(systemname, posDirection, smallIncrement);
        }

        [WebMethod]
        public void XYMoveZ(String systemname, Boolean posDirection, Boolean smallIncrement)
        {
            ((CoreSMCom)this.BaseInstrCom).XYMoveZ(systemname, posDirection, smallIncrement);
        }

        /// <summary>
        /// This call returns nothing. Read the results with GetCalibrateXYZpResults.
        /// </summary>
        [WebMethod]
        public void CalibrateXY(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).CalibrateXY(systemname);
        }

        [WebMethod]
        public String GetCalibrateXYZpResults(String systemname)
        {
            // This returns the results of the sequence that StartXYCalibration began.
            return ((CoreSMCom)this.BaseInstrCom).GetCalibrateXYZpResults(systemname);
        }

        /// <summary>
        /// This call returns nothing, and its outcome is not returned by this service.
        /// </summary>
        [WebMethod]
        public void CalibrateXYZFoot(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).CalibrateXYZFoot(systemname);
        }

        /// <summary>
        /// This starts the Z-only calibration sequence, which pairs with ZMoveZ, CalibrateZ and
        /// GetCalibrateZResults.
        /// </summary>
        [WebMethod]
        public Boolean StartZCalibration(String systemname)
        {
            // The Boolean only says whether the start command was issued.
            return ((CoreSMCom)this.BaseInstrCom).StartZCalibration(systemname);
        }

        [WebMethod]
        public void ZMoveZ(String systemname, Boolean posDirection, Boolean smallIncrement)
        {
            ((CoreSMCom)this.BaseInstrCom).ZMoveZ(systemname, posDirection, smallIncrement);
        }

        [WebMethod]
        public void CalibrateZ(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).CalibrateZ(systemname);
        }

        [WebMethod]
        public String GetCalibrateZResults(String systemname)
        {
            // This returns the results of the sequence that StartZCalibration began.
            return ((CoreSMCom)this.BaseInstrCom).GetCalibrateZResults(systemname);
        }
        
        /// <summary>
        /// Defrost is fire-and-forget. The client cannot tell from this call whether the instrument
        /// accepted it.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void Defrost(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).Defrost(systemname);
        }

        /// <summary>
        /// Sets the sample syringe reference voltage.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void CalibrateAirSensorVol(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).CalibrateAirSensorVol(systemname);
        }

        /// <summary>
        /// Places the injector valve in a position suitable for high pressure flushing.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(OneWay = true)]
        public void ParkInjectValve(String systemname)
        {
            ((CoreSMCom)this.BaseInstrCom).ParkInjectValve(systemname);
        }

        #endregion
    }

    /// <summary>
    /// A provider that allows a client to access a SAMPLEMANAGER Control for SAMPLEMANAGER instrument functionality.
    /// </summary>
    public class SMService : CoreSMService
    {
        private SMCom com;
        
        /// <summary>
        /// Every web method in the base class casts this property to CoreSMCom, so the object
        /// returned here has to be an SMCom that also derives from CoreSMCom, or every call fails
        /// with an InvalidCastException.
        /// </summary>
        protected override InstrCom BaseInstrCom
        {
            get
            {
                // The proxy is created on first use and cached in this instance. ASMX normally
                // builds a new service object per request, so in practice a proxy is made for each
                // call.
                if (this.com == null)
                {
                    // Activator.GetObject makes a .NET Remoting proxy for the TCP endpoint without
                    // connecting, so no failure shows here; an unreachable control process only
                    // surfaces when the first method call is made through the proxy.
                    this.com = (SMCom)Activator.GetObject(typeof(SMCom), "Tcp://localhost:8584/SMCom");
                }
                return this.com;                
            }
        }

        [WebMethod]
        public String GetControlStatusXml(String systemname)
        {
            // This call exists only on SMService. It is kept apart from GetStatusXml in the base
            // class, which returns the instrument status rather than the control status.
            return ((SMCom)this.BaseInstrCom).GetControlStatusXml(systemname);
        }

    }
}
