using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CompactUtilities;

namespace PageSwapper
{
    /// <summary>
    /// Starts the sample manager's front panel with the settings in Settings/FrontPanel.xml: the
    /// web service address, the instrument's system name, type and short name.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            string path = Path.Combine(AcquitySettings.SettingsDirectory, "FrontPanel.xml");
            XmlDocument settings = new XmlDocument();
            settings.Load(path);
            XmlElement s = settings.DocumentElement;
            InstrumentPageInterface.TheSystemName = s["SystemName"].InnerText;
            InstrumentPageInterface.TheInstrumentType = s["InstrumentType"].InnerText;
            InstrumentPageInterface.TheDisplayShortName = s["DisplayShortName"].InnerText;
            SMInterface sm = new SMInterface(s["WebService"].InnerText);
            Application.Run(new FrontPanelForm(sm, new AAutoSamplerComponent[] { new SMSystemControl() },
                delegate { return new WizardPageControl[] { new SMSysStartupEqu(), new SMSysStartupPrime(), new SMSysStartupCharVol() }; },
                settings, path));
        }
    }
}
