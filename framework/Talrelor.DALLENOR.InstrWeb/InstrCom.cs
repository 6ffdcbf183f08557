using System;
using System.IO;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Base of an instrument's web control object. It runs inside the instrument server process,
    /// where the web service reaches it over .NET Remoting. A system name is the id of an instrument
    /// of the local remote system (Globals.Remote). It keeps the page status document the front
    /// panel polls: PageStatus/Page{Name, ControlsState, GeneralStatus}.
    /// </summary>
    public abstract class InstrCom : MarshalByRefObject
    {
        /// <summary>
        /// Put in front of the titles of the diagnostic log entries written for web clients.
        /// </summary>
        protected const string LCCLogPrefix = "LCC: ";

        protected XmlDocument XD = new XmlDocument();
        protected XmlElement PageRoot;
        protected XmlElement PageControlsState;
        protected XmlElement PageGeneralStatus;

        protected InstrCom()
        {
            PageRoot = (XmlElement)XD.AppendChild(XD.CreateElement("PageStatus")).AppendChild(XD.CreateElement("Page"));
            PageRoot.AppendChild(XD.CreateElement("Name"));
            PageControlsState = (XmlElement)PageRoot.AppendChild(XD.CreateElement("ControlsState"));
            PageGeneralStatus = (XmlElement)PageRoot.AppendChild(XD.CreateElement("GeneralStatus"));
            XmlInitialization();
        }

        /// <summary>
        /// The published object lives as long as the server.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Name of the page configuration file (without ".PageConfig.xml") beside the assembly of
        /// the concrete type.
        /// </summary>
        protected abstract string PageConfigFilename { get; }

        /// <summary>
        /// Adds the page elements; derived classes add theirs first. Adds the general status every
        /// instrument reports.
        /// </summary>
        protected virtual void XmlInitialization()
        {
            foreach (string name in new string[] { "Offline", "Exclusive", "Error", "StatusMessage" })
                PageGeneralStatus.AppendChild(XD.CreateElement(name));
            PageGeneralStatus["Offline"].InnerText = "true";
            PageGeneralStatus["Exclusive"].InnerText = "false";
            PageGeneralStatus["Error"].InnerText = "false";
        }

        /// <summary>
        /// The remote interface of the instrument, or null when the system has no such instrument.
        /// </summary>
        protected IInstrumentBase GetInstrumentInterface(string systemname)
        {
            return Globals.Remote.GetRemoteInterface(systemname);
        }

        /// <summary>
        /// The remote system the instrument belongs to.
        /// </summary>
        protected IRemote GetSystemInterface(string systemname)
        {
            return Globals.Remote;
        }

        /// <summary>
        /// The default property values of the controls of a page:
        /// PageControl(name){Control(name){Property(name)}}, or "" when the page has none.
        /// </summary>
        public virtual string GetPageControlDefaultsXml(string systemname, string pagecontrolname)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), PageConfigFilename + ".PageConfig.xml"));
            foreach (XmlElement page in doc.DocumentElement.SelectNodes("PageControl"))
                if (page.GetAttribute("name") == pagecontrolname)
                    return page.OuterXml;
            return "";
        }

        /// <summary>
        /// The configuration XML of the instrument, or "" when it is not connected.
        /// </summary>
        public virtual string GetConfigXml(string systemname)
        {
            IInstrumentBase2 instr = GetInstrumentInterface(systemname) as IInstrumentBase2;
            return instr == null ? "" : instr.ConfigurationXml;
        }

        /// <summary>
        /// Sets a property of a control of a page in a page-control document, adding what is missing.
        /// </summary>
        protected void setPropertyXml(XmlDocument doc, string page, string control, string property, string value)
        {
            XmlElement p = (XmlElement)doc.SelectSingleNode("//PageControl[@name='" + page + "']");
            Named(Named(p, "Control", control), "Property", property).InnerText = value;
        }

        private static XmlElement Named(XmlElement parent, string tag, string name)
        {
            foreach (XmlElement e in parent.SelectNodes(tag))
                if (e.GetAttribute("name") == name)
                    return e;
            XmlElement added = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(tag));
            added.SetAttribute("name", name);
            return added;
        }

        /// <summary>
        /// The LED selection for the LedState text of an instrument status ("Green", "Red Flashing",
        /// ...).
        /// </summary>
        protected string LEDHelper(string ledState)
        {
            switch (ledState.Replace(" ", "").ToLowerInvariant())
            {
                case "off": return LEDHelper(LED.Mode.Off);
                case "green": return LEDHelper(LED.Mode.Solid);
                case "greenflashing": return LEDHelper(LED.Mode.WAITING);
                case "red": return LEDHelper(LED.Mode.SteadyRed);
                case "redflashing": return LEDHelper(LED.Mode.ERROR);
                case "amber": return LEDHelper(LED.Mode.SteadyAmber);
                case "amberflashing": return LEDHelper(LED.Mode.Amb);
            }
            return LEDHelper(LED.Mode.Grey);
        }

        /// <summary>
        /// The LED selection of a mode: its number.
        /// </summary>
        protected string LEDHelper(LED.Mode mode)
        {
            return ((int)mode).ToString();
        }
    }
}
