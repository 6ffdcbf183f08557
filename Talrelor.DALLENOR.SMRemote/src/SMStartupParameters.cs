using System;
using System.Text;
using System.Xml;
using System.Globalization;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Holds the parameters to SM.StartUp().
    /// </summary>
    public class SMStartupParameters
    {
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string primeWeakWashName = "PrimeWeakWash";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string primeStrongWashName = "PrimeStrongWash";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string primeSampleSyringeName = "PrimeSampleSyringe";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string primeStrongWashCyclesName = "PrimeStrongWashCycles";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string sampleTemperatureName = "SampleTemperature";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string columnTemperatureName = "ColumnTemperature";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string characterizeSealName = "CharacterizeSeal";
        /// <summary>
        /// Expected XML block element names.
        /// </summary>
        public const string characterizeNeedleAndLoopName = "CharacterizeNeedleAndLoop";
        /// <summary>
        /// Expected XML block element name.
        /// </summary>
        public const string lampOnName = "LampOn";


        /// <summary>
        /// Number of decimal places for automatic washes,
        /// matching that in SM.ControlPanel.
        /// </summary>
        public const int washTimePrecision = 1;

        /// <summary>
        /// Number of decimal places for temperatures,
        /// matching that in SM.ControlPanel.
        /// </summary>
        public const int temperaturePrecision = 1;

        // Default values set here.
        public bool primeWeakWash = true;
        /// <summary>
        /// The field initializers below are the program defaults; SMStartupSettingsBase relies on a
        /// fresh instance holding them.
        /// </summary>
        public bool primeStrongWash = true;
        public int primeStrongWashCycles = 10;

        /// <summary>
        /// Whether to actuate sample syringe on startup.
        /// </summary>
        public bool primeSampleSyringe = true;
        /// <summary>
        /// Initial sample temperature in Celsius.
        /// </summary>
        public float sampleTemperature = 0f;
        /// <summary>
        /// Initial column temperature in Celsius.
        /// </summary>
        public float columnTemperature = 0;

        //
        // seal and needle and loop
        //
        public bool characterizeSeal = false;
        public bool characterizeNeedleAndLoop = false;
        /// <summary>
        /// Whether to turn on the lamp on startup.
        /// </summary>
        public bool lampOn = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public SMStartupParameters()
        {
            // values are set above
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="src">Source to copy from</param>
        public SMStartupParameters(SMStartupParameters src)
        {
            // Field-by-field copy; any field added to this class has to be added here too, or
            // copies and SetDefaults() fall back to the initializer value.
            primeWeakWash = src.primeWeakWash;
            primeStrongWash = src.primeStrongWash;
            primeStrongWashCycles = src.primeStrongWashCycles;
            primeSampleSyringe = src.primeSampleSyringe;
            sampleTemperature = src.sampleTemperature;
            columnTemperature = src.columnTemperature;
            characterizeSeal = src.characterizeSeal;
            characterizeNeedleAndLoop = src.characterizeNeedleAndLoop;
            lampOn = src.lampOn;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xml">XML block to parse.</param>
        public SMStartupParameters (string xml)
        {
            // Starts from the field defaults, so fields the XML does not set keep those values.
            Set(xml);
        }

        /// <summary>
        /// Parse the given XML data into corresponding members.
        /// </summary>
        /// <param name="xml">XML block to parse.</param>
        public void Set(string xml)
        {
            // Any failure (malformed XML, a missing element or an unparsable cycle count) is
            // swallowed. Fields assigned before the failing step keep their new values, and later
            // fields keep their old ones.
            try
            {
                XmlDocument parms = new XmlDocument();
                parms.LoadXml(xml);
                XmlElement Startup = parms.DocumentElement;

                // Booleans match only the exact lowercase text "true", as written by ToString();
                // "True" or "1" reads as false.
                primeWeakWash = Startup[primeWeakWashName].InnerText == "true";
                primeStrongWash = Startup[primeStrongWashName].InnerText == "true";
                // Unlike the temperatures, a non-numeric cycle count throws here, which ends
                // parsing and leaves the remaining fields unchanged.
                primeStrongWashCycles = Convert.ToInt32(Startup[primeStrongWashCyclesName].InnerText);
                primeSampleSyringe = Startup[primeSampleSyringeName].InnerText == "true";

                double tmp;
                string s = Startup[sampleTemperatureName].InnerText;
                // Parsed with the invariant culture to match ToString(), so "21.5" reads the same
                // whatever the client locale is. Unparsable text gives 0 instead of aborting.
                if (double.TryParse(s, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out tmp))
                    sampleTemperature = (float)tmp;
                else
                    sampleTemperature = 0;
                // The same invariant-culture parse and zero fallback as the sample temperature.
                s = Startup[columnTemperatureName].InnerText;
                if (double.TryParse(s, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out tmp))
                    columnTemperature = (float)tmp;
                else
                    columnTemperature = 0;

                // Element order in the XML does not matter; each value is looked up by element
                // name.
                characterizeSeal = (Startup[characterizeSealName].InnerText == "true");
                characterizeNeedleAndLoop = (Startup[characterizeNeedleAndLoopName].InnerText == "true"); 
                lampOn = Startup[lampOnName].InnerText == "true";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Formats the object as an XML block for transmisson to the server.
        /// </summary>
        /// <returns>XML block.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Fragment conformance with no declaration, so the result is a bare <Startup> element
            // that Set() can load again.
            XmlWriterSettings xrSets = new XmlWriterSettings();
            xrSets.ConformanceLevel = ConformanceLevel.Fragment;
            xrSets.OmitXmlDeclaration = true;
            xrSets.Indent = true;

            XmlWriter xr = XmlWriter.Create(sb, xrSets);
            xr.WriteStartElement("Startup");
            // Built but not used below; only the temperature format f2 is applied.
            string f = "F" + washTimePrecision.ToString();  // automated washes
            // With temperaturePrecision 1 this is "F1", so 4.25 is written as "4.3" and only one
            // decimal place survives a round trip.
            string f2 = "F" + temperaturePrecision.ToString(); // temperatures
            xr.WriteElementString(primeWeakWashName, primeWeakWash ? "true" : "false");
            xr.WriteElementString(primeStrongWashName, primeStrongWash ? "true" : "false");
            // Written with the current culture, while Set() reads it with Convert.ToInt32, also
            // current culture; plain integers are unaffected.
            xr.WriteElementString(primeStrongWashCyclesName, primeStrongWashCycles.ToString());
            xr.WriteElementString(primeSampleSyringeName, primeSampleSyringe ? "true" : "false");
            xr.WriteElementString(sampleTemperatureName, sampleTemperature.ToString(f2, NumberFormatInfo.InvariantInfo));
            xr.WriteElementString(columnTemperatureName, columnTemperature.ToString(f2, NumberFormatInfo.InvariantInfo));
            xr.WriteElementString(characterizeSealName, characterizeSeal ? "true" : "false");
            xr.WriteElementString(characterizeNeedleAndLoopName, characterizeNeedleAndLoop ? "true" : "false");
            xr.WriteElementString(lampOnName, lampOn ? "true" : "false");
            xr.WriteEndElement();
            // Flush and Close must come before sb.ToString(), or the StringBuilder may be missing
            // buffered output.
            xr.Flush();
            xr.Close();

            return sb.ToString();
        }
    }
}
