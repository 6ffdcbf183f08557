using System.Web.Services;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Base of an instrument's ASMX web service: the web methods every instrument offers, each
    /// forwarded to the instrument's web control object.
    /// </summary>
    public abstract class InstrWebControl : WebService
    {
        /// <summary>
        /// The web control object of the instrument type.
        /// </summary>
        protected abstract InstrCom BaseInstrCom { get; }

        /// <summary>
        /// Returns the default property values of the controls of a front-panel page.
        /// </summary>
        [WebMethod]
        public string GetPageControlDefaultsXml(string systemname, string pagecontrolname)
        {
            return BaseInstrCom.GetPageControlDefaultsXml(systemname, pagecontrolname);
        }

        /// <summary>
        /// Returns the configuration XML of the instrument.
        /// </summary>
        [WebMethod]
        public string GetConfigXml(string systemname)
        {
            return BaseInstrCom.GetConfigXml(systemname);
        }
    }
}
