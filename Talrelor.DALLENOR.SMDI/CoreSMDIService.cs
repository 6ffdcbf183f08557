/*
 * Gives the front panel one method per remote operation of the sample manager's SOAP service, each
 * passing the system name and any settings through the inherited Invoke. Queries go through Call,
 * which takes the reply's first value and casts it to string or bool. Commands with no reply call
 * Invoke directly. The only state is the base class's Url, set once in the constructor and used by
 * every call. The start, move, calibrate and get-results methods of each calibration group can be
 * called in any order, since the client checks no sequence.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// SOAP client of the sample manager's web service (part 003's SMService) at the address the
    /// front panel is given. The commands marked one-way on the service are sent one-way here too.
    /// </summary>
    [WebServiceBinding(Name = "SMServiceSoap", Namespace = Ns)]
    public class CoreSMDIService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Forms every SOAPAction and the binding namespace, so it must match the namespace the
        /// service declares or the server will not recognise the calls.
        /// </summary>
        private const string Ns = "http://tempuri.org/";

        /// <summary>
        /// The address is stored without checks, so a null or wrong address only fails when the
        /// first call is made.
        /// </summary>
        public CoreSMDIService(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Invoke returns the reply's values as an array whose first item is the return value.
        /// Casting a null result to bool throws, while casting it to string just gives null.
        /// </summary>
        private object Call(string method, params object[] args)
        {
            return Invoke(method, args)[0];
        }

        /// <summary>
        /// With OneWay the request is sent without waiting for a reply, so a fault on the server
        /// does not surface here.
        /// </summary>
        [SoapDocumentMethod(Ns + "ResetInstrument", OneWay = true)]
        public void ResetInstrument(string systemname) { Invoke("ResetInstrument", new object[] { systemname }); }

        /// <summary>
        /// Returns the XML as a plain string, and parsing it is left to the caller.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetStatusXml")]
        public string GetStatusXml(string systemname) { return (string)Call("GetStatusXml", systemname); }

        [SoapDocumentMethod(Ns + "SetColumnTemp", OneWay = true)]
        public void SetColumnTemp(string systemname, float setpoint) { Invoke("SetColumnTemp", new object[] { systemname, setpoint }); }

        [SoapDocumentMethod(Ns + "SetSampleTemp", OneWay = true)]
        public void SetSampleTemp(string systemname, float setpoint) { Invoke("SetSampleTemp", new object[] { systemname, setpoint }); }

        [SoapDocumentMethod(Ns + "PrimeSyringes", OneWay = true)]
        public void PrimeSyringes(string systemname, int numberofprimes, bool samplesyringeonly) { Invoke("PrimeSyringes", new object[] { systemname, numberofprimes, samplesyringeonly }); }

        [SoapDocumentMethod(Ns + "WashNeedle", OneWay = true)]
        public void WashNeedle(string systemname, float strongwashvolui, float weakwashvolui) { Invoke("WashNeedle", new object[] { systemname, strongwashvolui, weakwashvolui }); }

        [SoapDocumentMethod(Ns + "ChangeNeedle", OneWay = true)]
        public void ChangeNeedle(string systemname) { Invoke("ChangeNeedle", new object[] { systemname }); }

        [SoapDocumentMethod(Ns + "ChangeSampleSyringe", OneWay = true)]
        public void ChangeSampleSyringe(string systemname) { Invoke("ChangeSampleSyringe", new object[] { systemname }); }

        [SoapDocumentMethod(Ns + "ChangeWashSyringe", OneWay = true)]
        public void ChangeWashSyringe(string systemname) { Invoke("ChangeWashSyringe", new object[] { systemname }); }

        /// <summary>
        /// Only the success flag comes back here, and the details are fetched separately with
        /// GetCharacterizationResults.
        /// </summary>
        [SoapDocumentMethod(Ns + "SampleManagerCharacterization")]
        public bool SampleManagerCharacterization(string systemname) { return (bool)Call("SampleManagerCharacterization", systemname); }

        [SoapDocumentMethod(Ns + "GetCharacterizationResults")]
        public string GetCharacterizationResults(string systemname) { return (string)Call("GetCharacterizationResults", systemname); }

        [SoapDocumentMethod(Ns + "CalibrateSeal")]
        public bool CalibrateSeal(string systemname) { return (bool)Call("CalibrateSeal", systemname); }

        [SoapDocumentMethod(Ns + "GetCalibrateSealResults")]
        public string GetCalibrateSealResults(string systemname) { return (string)Call("GetCalibrateSealResults", systemname); }

        [SoapDocumentMethod(Ns + "GetRuntimeStatus")]
        public string GetRuntimeStatus(string systemname) { return (string)Call("GetRuntimeStatus", systemname); }

        [SoapDocumentMethod(Ns + "StartXYCalibration")]
        public bool StartXYCalibration(string systemname) { return (bool)Call("StartXYCalibration", systemname); }

        /// <summary>
        /// Unlike the one-way commands, the move calls are not marked one-way, so each blocks until
        /// the service replies even though it returns nothing.
        /// </summary>
        [SoapDocumentMethod(Ns + "XYMoveX")]
        public void XYMoveX(string systemname, bool posDirection, bool smallIncrement) { Invoke("XYMoveX", new object[] { systemname, posDirection, smallIncrement }); }

        [SoapDocumentMethod(Ns + "XYMoveY")]
        public void XYMoveY(string systemname, bool posDirection, bool smallIncrement) { Invoke("XYMoveY", new object[] { systemname, posDirection, smallIncrement }); }

        [SoapDocumentMethod(Ns + "XYMoveZ")]
        public void XYMoveZ(string systemname, bool posDirection, bool smallIncrement) { Invoke("XYMoveZ", new object[] { systemname, posDirection, smallIncrement }); }

        /// <summary>
        /// Also not one-way, so the caller waits for the service to finish replying, and any fault
        /// is reported.
        /// </summary>
        [SoapDocumentMethod(Ns + "CalibrateXY")]
        public void CalibrateXY(string systemname) { Invoke("CalibrateXY", new object[] { systemname }); }

        /// <summary>
        /// The name string must keep the service's exact spelling, or Invoke will not find the
        /// method.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetCalibrateXYZpResults")]
        public string GetCalibrateXYZpResults(string systemname) { return (string)Call("GetCalibrateXYZpResults", systemname); }

        [SoapDocumentMethod(Ns + "StartZCalibration")]
        public bool StartZCalibration(string systemname) { return (bool)Call("StartZCalibration", systemname); }

        [SoapDocumentMethod(Ns + "ZMoveZ")]
        public void ZMoveZ(string systemname, bool posDirection, bool smallIncrement) { Invoke("ZMoveZ", new object[] { systemname, posDirection, smallIncrement }); }

        [SoapDocumentMethod(Ns + "CalibrateZ")]
        public void CalibrateZ(string systemname) { Invoke("CalibrateZ", new object[] { systemname }); }

        [SoapDocumentMethod(Ns + "GetCalibrateZResults")]
        public string GetCalibrateZResults(string systemname) { return (string)Call("GetCalibrateZResults", systemname); }

        [SoapDocumentMethod(Ns + "ParkInjectValve", OneWay = true)]
        public void ParkInjectValve(string systemname) { Invoke("ParkInjectValve", new object[] { systemname }); }

        [SoapDocumentMethod(Ns + "GetControlStatusXml")]
        public string GetControlStatusXml(string systemname) { return (string)Call("GetControlStatusXml", systemname); }

        /// <summary>
        /// Sends two values, the system name first and then the page control name, in the order the
        /// parameters are declared.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetPageControlDefaultsXml")]
        public string GetPageControlDefaultsXml(string systemname, string pagecontrolname) { return (string)Call("GetPageControlDefaultsXml", systemname, pagecontrolname); }

        [SoapDocumentMethod(Ns + "GetConfigXml")]
        public string GetConfigXml(string systemname) { return (string)Call("GetConfigXml", systemname); }
    }
}
