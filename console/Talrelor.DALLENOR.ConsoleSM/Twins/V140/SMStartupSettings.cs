/*
 * Holds the sample manager startup options for one configuration and moves them between three
 * forms: an XML string, values under the configuration's Startup Settings registry key in HKLM,
 * and built-in defaults. SMStartupSettings owns a current and a default SMStartupParameters;
 * SetDefaults copies the defaults, Set parses XML, and Restore and Store read and write the
 * registry. SMStartupParameters is the plain value set, with its own indented XML form and an
 * implicit conversion to the namespace-level type. Both XML forms share element names, but
 * temperatures are written with the current culture and two decimals in one and with the invariant
 * culture and one decimal in the other.
 */
using System;
using System.Xml;
using System.Text;
using Microsoft.Win32;
using System.Globalization;
using LogWriter = Talrelor.DALLENOR.LogWriter;

namespace Talrelor.DALLENOR.V140
{
    internal class SMStartupSettings : SysStartupSettings
    {
        private string configName;

        /// <summary>
        /// Registry path under HKLM for this configuration's values; for example, the id "SM1" ends
        /// the path in Configurations\SM1\Startup Settings.
        /// </summary>
        public string smKeyName;

        public bool enablePrime = true;
        public bool enableEquil = true;
        public bool enableCharacterize = true;

        /// <summary>
        /// Current values: SetDefaults replaces the object, while Set and Restore overwrite its
        /// fields in place.
        /// </summary>
        public SMStartupParameters parameters = new SMStartupParameters();
        /// <summary>
        /// Holds the SMStartupParameters field initializers; SetDefaults copies it, so later edits
        /// to parameters leave it unchanged.
        /// </summary>
        public readonly SMStartupParameters defaults = new SMStartupParameters();

        /// <summary>
        /// Each name is used both as the XML element name and as the registry value name.
        /// </summary>
        public const string primeWeakWashName = "PrimeWeakWash";
        public const string primeStrongWashName = "PrimeStrongWash";
        public const string primeSampleSyringeName = "PrimeSampleSyringe";
        public const string primeStrongWashCyclesName = "PrimeStrongWashCycles";

        public const string sampleTemperatureName = "SampleTemperature";
        public const string columnTemperatureName = "ColumnTemperature";

        public const string characterizeSealName = "CharacterizeSeal";
        public const string characterizeNeedleAndLoopName = "CharacterizeNeedleAndLoop";
        /// <summary>
        /// Registry value name only; both XML forms use the element name LampOn instead.
        /// </summary>
        public const string lampOnName = "Lamp";

        public const string rootKeyName = @"Software\Talrelor\Instruments";

        /// <summary>
        /// Private so that every instance carries a configuration id and key path.
        /// </summary>
        private SMStartupSettings()
        {
        }

        public SMStartupSettings(string id)
        {
            this.configName = id;
            this.smKeyName = @"Software\Talrelor\Instruments\ACQ-SM\Configurations\" + id + @"\Startup Settings";
        }

        public override void SetDefaults()
        {
            parameters = new SMStartupParameters(defaults);
        }

        /// <summary>
        /// Standard defaults with the column at 35.0 and the sample at 8.0 in place of the 0.0
        /// defaults.
        /// </summary>
        public override void SetNanoDefaults()
        {
            this.SetDefaults();
            parameters.columnTemperature = 35.0f;
            parameters.sampleTemperature = 8.0f;
        }

        /// <summary>
        /// Parses the flat XML that ToString writes. There is no catch here: a missing element
        /// makes root[name] null and throws, and a non-numeric cycle count makes Convert.ToInt32
        /// throw, leaving the fields before the failure already updated.
        /// </summary>
        public override void Set(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;

            // Only the exact text "true" sets a flag; "True" or "1" read as false.
            parameters.primeWeakWash = root[primeWeakWashName].InnerText == "true";
            parameters.primeStrongWash = root[primeStrongWashName].InnerText == "true";
            parameters.primeStrongWashCycles = Convert.ToInt32(root[primeStrongWashCyclesName].InnerText);
            parameters.primeSampleSyringe = root[primeSampleSyringeName].InnerText == "true";

            double result;
            string xmlString = root[sampleTemperatureName].InnerText;
            // Uses the current culture, like ToString, so text written under another culture can
            // fail to parse and fall back to 0.0, e.g. "8,00" read under a period-decimal culture.
            if (double.TryParse(xmlString, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out result))
                parameters.sampleTemperature = (float) result;
            else
                parameters.sampleTemperature = 0.0f;

            xmlString = root[columnTemperatureName].InnerText;
            if (double.TryParse(xmlString, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out result))
                parameters.columnTemperature = (float) result;
            else
                parameters.columnTemperature = 0.0f;

            parameters.characterizeSeal = root[characterizeSealName].InnerText == "true";
            parameters.characterizeNeedleAndLoop = root[characterizeNeedleAndLoopName].InnerText == "true";
            parameters.lampOn = root["LampOn"].InnerText == "true";
        }

        /// <summary>
        /// Builds flat XML with no whitespace; temperatures use two decimals in the current
        /// culture, so 8.0 becomes 8.00 under a period-decimal culture. The two characterize flags
        /// are written here but are not stored in the registry.
        /// </summary>
        public override string ToString()
        {
            string xml = "<Startup>"
                       + "<" + primeWeakWashName + ">" + (parameters.primeWeakWash ? "true" : "false") + "</" + primeWeakWashName + ">"
                       + "<" + primeStrongWashName + ">" + (parameters.primeStrongWash ? "true" : "false") + "</" + primeStrongWashName + ">"
                       + "<" + primeStrongWashCyclesName + ">" + parameters.primeStrongWashCycles.ToString() + "</" + primeStrongWashCyclesName + ">"
                       + "<" + primeSampleSyringeName + ">" + (parameters.primeSampleSyringe ? "true" : "false") + "</" + primeSampleSyringeName + ">"
                       + "<" + sampleTemperatureName + ">" + parameters.sampleTemperature.ToString("F2", NumberFormatInfo.CurrentInfo) + "</" + sampleTemperatureName + ">"
                       + "<" + columnTemperatureName + ">" + parameters.columnTemperature.ToString("F2", NumberFormatInfo.CurrentInfo) + "</" + columnTemperatureName + ">"
                       + "<" + characterizeSealName + ">" + (parameters.characterizeSeal ? "true" : "false") + "</" + characterizeSealName + ">"
                       + "<" + characterizeNeedleAndLoopName + ">" + (parameters.characterizeNeedleAndLoop ? "true" : "false") + "</" + characterizeNeedleAndLoopName + ">"
                       + "<LampOn>" + (parameters.lampOn ? "true" : "false") + "</LampOn>"
                       + "</Startup>";
            return xml;
        }

        public override void Restore()
        {
            // OpenSubKey opens the key read-only and returns null when it does not exist yet, so a
            // first run gets the defaults.
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(this.smKeyName))
            {
                // The characterize flags are not kept in the registry, so every restore clears
                // them.
                this.parameters.characterizeNeedleAndLoop = false;
                this.parameters.characterizeSeal = false;
                this.parameters.primeWeakWash = GetBoolean(rk, primeWeakWashName, this.defaults.primeWeakWash);
                this.parameters.primeStrongWash = GetBoolean(rk, primeStrongWashName, this.defaults.primeStrongWash);
                this.parameters.primeStrongWashCycles = GetInt(rk, primeStrongWashCyclesName, this.defaults.primeStrongWashCycles);
                this.parameters.primeSampleSyringe = GetBoolean(rk, primeSampleSyringeName, this.defaults.primeSampleSyringe);
                this.parameters.sampleTemperature = GetFloat(rk, sampleTemperatureName, this.defaults.sampleTemperature);
                this.parameters.columnTemperature = GetFloat(rk, columnTemperatureName, this.defaults.columnTemperature);
                // Read under the registry name Lamp, matching Store.
                this.parameters.lampOn = GetBoolean(rk, lampOnName, this.defaults.lampOn);
            }
        }

        public override void Store()
        {
            // CreateSubKey opens the key for writing or creates it; the null check skips the
            // writes when no key comes back.
            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(this.smKeyName))
            {
                if (rk != null)
                {
                    SetBoolean(rk, primeWeakWashName, this.parameters.primeWeakWash);
                    SetBoolean(rk, primeStrongWashName, this.parameters.primeStrongWash);
                    SetInt(rk, primeStrongWashCyclesName, this.parameters.primeStrongWashCycles);
                    SetBoolean(rk, primeSampleSyringeName, this.parameters.primeSampleSyringe);
                    SetFloat(rk, sampleTemperatureName, this.parameters.sampleTemperature);
                    SetFloat(rk, columnTemperatureName, this.parameters.columnTemperature);
                    SetBoolean(rk, lampOnName, this.parameters.lampOn);
                }
            }
        }

        public override string ConfigName
        {
            get
            {
                return this.configName;
            }
        }
    }

    /// <summary>
    /// Plain copy of the startup options with its own XML form; it converts implicitly to
    /// Talrelor.ACQUITY.SMStartupParameters.
    /// </summary>
    public class SMStartupParameters
    {
        public const string primeWeakWashName = "PrimeWeakWash";
        public const string primeStrongWashName = "PrimeStrongWash";
        public const string primeSampleSyringeName = "PrimeSampleSyringe";
        public const string primeStrongWashCyclesName = "PrimeStrongWashCycles";

        public const string sampleTemperatureName = "SampleTemperature";
        public const string columnTemperatureName = "ColumnTemperature";

        public const string characterizeSealName = "CharacterizeSeal";
        public const string characterizeNeedleAndLoopName = "CharacterizeNeedleAndLoop";
        public const string lampOnName = "LampOn";

        /// <summary>
        /// Decimal places for the F format strings in ToString; a precision of 1 writes 7.96 as
        /// "8.0".
        /// </summary>
        public const int washTimePrecision = 1;
        public const int temperaturePrecision = 1;

        /// <summary>
        /// These initializers are the defaults that SMStartupSettings.defaults holds: all three
        /// primes on with 10 strong-wash cycles, both temperatures at 0.0, the characterize steps
        /// off and the lamp on.
        /// </summary>
        public bool primeWeakWash = true;
        public bool primeStrongWash = true;
        public int primeStrongWashCycles = 10;
        public bool primeSampleSyringe = true;
        public float sampleTemperature = 0.0f;
        public float columnTemperature = 0.0f;
        public bool characterizeSeal = false;
        public bool characterizeNeedleAndLoop = false;
        public bool lampOn = true;

        public SMStartupParameters()
        {
        }

        /// <summary>
        /// Copies every field; all of them are value types, so the new object shares no state with
        /// src.
        /// </summary>
        public SMStartupParameters(SMStartupParameters src)
        {
            this.primeWeakWash = src.primeWeakWash;
            this.primeStrongWash = src.primeStrongWash;
            this.primeStrongWashCycles = src.primeStrongWashCycles;
            this.primeSampleSyringe = src.primeSampleSyringe;
            this.sampleTemperature = src.sampleTemperature;
            this.columnTemperature = src.columnTemperature;
            this.characterizeSeal = src.characterizeSeal;
            this.characterizeNeedleAndLoop = src.characterizeNeedleAndLoop;
            this.lampOn = src.lampOn;
        }

        /// <summary>
        /// Starts from the field defaults; because Set swallows errors, any field it fails to reach
        /// keeps its default.
        /// </summary>
        public SMStartupParameters(string xml)
        {
            this.Set(xml);
        }

        /// <summary>
        /// Field-for-field copy into the namespace-level SMStartupParameters, so a V140 value can
        /// be passed wherever that type is expected.
        /// </summary>
        static public implicit operator Talrelor.DALLENOR.SMStartupParameters(Talrelor.DALLENOR.V140.SMStartupParameters value)
        {
            Talrelor.DALLENOR.SMStartupParameters rv = new Talrelor.DALLENOR.SMStartupParameters();

            rv.primeWeakWash = value.primeWeakWash;
            rv.primeStrongWash = value.primeStrongWash;
            rv.primeStrongWashCycles = value.primeStrongWashCycles;
            rv.primeSampleSyringe = value.primeSampleSyringe;
            rv.sampleTemperature = value.sampleTemperature;
            rv.columnTemperature = value.columnTemperature;
            rv.characterizeSeal = value.characterizeSeal;
            rv.characterizeNeedleAndLoop = value.characterizeNeedleAndLoop;
            rv.lampOn = value.lampOn;

            return rv;
        }

        /// <summary>
        /// Any parse error is swallowed, so fields assigned before the failure take their new
        /// values and the rest keep their old ones. Flags accept only the exact text "true".
        /// </summary>
        public void Set(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlElement root = doc.DocumentElement;

                primeWeakWash = root[primeWeakWashName].InnerText == "true";
                primeStrongWash = root[primeStrongWashName].InnerText == "true";
                primeStrongWashCycles = Convert.ToInt32(root[primeStrongWashCyclesName].InnerText);
                primeSampleSyringe = root[primeSampleSyringeName].InnerText == "true";

                double result;
                string xmlString = root[sampleTemperatureName].InnerText;
                // Parsed with the invariant culture to match the invariant form ToString writes.
                if (double.TryParse(xmlString, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out result))
                    sampleTemperature = (float) result;
                else
                    sampleTemperature = 0.0f;

                xmlString = root[columnTemperatureName].InnerText;
                if (double.TryParse(xmlString, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out result))
                    columnTemperature = (float) result;
                else
                    columnTemperature = 0.0f;

                characterizeSeal = root[characterizeSealName].InnerText == "true";
                characterizeNeedleAndLoop = root[characterizeNeedleAndLoopName].InnerText == "true";
                lampOn = root[lampOnName].InnerText == "true";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes an XML fragment with no declaration and indented children under Startup.
        /// Temperatures get one decimal in the invariant culture, so Set reads them back the same
        /// under any culture.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            XmlWriter w = XmlWriter.Create(sb, settings);
            w.WriteStartElement("Startup");

            String f1 = "F" + washTimePrecision.ToString();
            String f2 = "F" + temperaturePrecision.ToString();

            w.WriteElementString(primeWeakWashName, primeWeakWash ? "true" : "false");
            w.WriteElementString(primeStrongWashName, primeStrongWash ? "true" : "false");
            w.WriteElementString(primeStrongWashCyclesName, primeStrongWashCycles.ToString());
            w.WriteElementString(primeSampleSyringeName, primeSampleSyringe ? "true" : "false");
            w.WriteElementString(sampleTemperatureName, sampleTemperature.ToString(f2, NumberFormatInfo.InvariantInfo));
            w.WriteElementString(columnTemperatureName, columnTemperature.ToString(f2, NumberFormatInfo.InvariantInfo));
            w.WriteElementString(characterizeSealName, characterizeSeal ? "true" : "false");
            w.WriteElementString(characterizeNeedleAndLoopName, characterizeNeedleAndLoop ? "true" : "false");
            w.WriteElementString(lampOnName, lampOn ? "true" : "false");

            w.WriteEndElement();
            // Flush pushes buffered output into the StringBuilder before it is read; Close then
            // ends the writer.
            w.Flush();
            w.Close();

            return sb.ToString();
        }
    }
}
