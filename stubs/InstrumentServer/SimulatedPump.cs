// Stand-in for the instrument control server: a plain simulated pump of the system, enough for the
// sample manager code that stops the pump or asks whether it is a nano pump.
using System;
using System.Globalization;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR.InstrumentServer
{
    public class SimulatedPump : MarshalByRefObject, IPumpBase2
    {
        private readonly string name;
        private readonly bool nano;
        private float flowRate = 0.5f;

        public SimulatedPump(string name, bool nano)
        {
            this.name = name;
            this.nano = nano;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string Name { get { return name; } }
        public string ProductName { get; set; }
        public string SerialNumber { get { return "P" + name.GetHashCode().ToString("X8"); } }
        public bool IsOnLine { get { return true; } }
        public bool IsAvailable { get { return true; } }
        public bool IsExclusive { get { return false; } }
        public bool IsIdle { get { return flowRate == 0; } }
        public string ConfigurationXml { get { return "<Configuration><IsNano>" + (nano ? "true" : "false") + "</IsNano></Configuration>"; } }

        public string StatusXml
        {
            get { return string.Format(CultureInfo.InvariantCulture, "<Status><FlowRate>{0}</FlowRate></Status>", flowRate); }
        }

        public void ResetInstrument()
        {
            flowRate = 0;
        }

        public void StopFlow()
        {
            flowRate = 0;
        }

        /// <summary>
        /// StopPump stops the flow; IsNanoPump answers whether the pump is a nano one. Other commands are not known.
        /// </summary>
        public bool DoCommand(string xml)
        {
            string reply;
            return DoCommand(xml, out reply);
        }

        public bool DoCommand(string xml, out string reply)
        {
            reply = string.Empty;
            if (xml.StartsWith("<StopPump"))
            {
                StopFlow();
                return true;
            }
            return xml.StartsWith("<IsNanoPump") && nano;
        }
    }
}
