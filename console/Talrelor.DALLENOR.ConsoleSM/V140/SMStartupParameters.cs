/*
 * Holds the startup options as public fields with initializer defaults: the prime flags and cycle
 * count, sample and column setpoints in deg C, the characterization flags and the lamp flag. An
 * instance can be copied, converted implicitly into the namespace-level SMStartupParameters, or
 * round-tripped through XML. ToString writes a Startup fragment with temperatures in the invariant
 * culture to one decimal, and Set reads the same element names back. Set swallows every failure,
 * so bad input leaves a mix of parsed and earlier values instead of raising an exception.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Xml;

namespace Talrelor.DALLENOR.V140
{
    /// <summary>
    /// Parameters for System Management startup.
    /// </summary>
    public class SMStartupParameters
    {
		#region Static Data Members

		/// <summary>
		/// Set and ToString both use these names as element names, so changing one changes the XML
		/// format that is read and written.
		/// </summary>
		public const string primeWeakWashName = "PrimeWeakWash";
		public const string primeStrongWashName = "PrimeStrongWash";
		public const string primeSampleSyringeName = "PrimeSampleSyringe";
		public const string primeStrongWashCyclesName = "PrimeStrongWashCycles";
		public const string sampleTemperatureName = "SampleTemperature";
        public const string columnTemperatureName = "ColumnTemperature";
        public const string characterizeSealName = "CharacterizeSeal";
		public const string characterizeNeedleAndLoopName = "CharacterizeNeedleAndLoop";
        public const string lampOnName = "LampOn";
        public const int washTimePrecision = 1;
        /// <summary>
        /// ToString turns this into the format string F1, so a setpoint of 7.96 is written as 8.0.
        /// </summary>
        public const int temperaturePrecision = 1;

        #endregion

		// Wash settings
		public bool primeWeakWash = true;
		public bool primeStrongWash = true;
		public int primeStrongWashCycles = 10;
		public bool primeSampleSyringe = true;
		// Temperature setpoints
		public float sampleTemperature = 0.0f;	// deg C
		public float columnTemperature = 0.0f;	// deg C
		// Miscellaneous options
		public bool characterizeSeal = false;
        public bool characterizeNeedleAndLoop = false;
        public bool lampOn = true;

		// Sets parameters to default values
		public SMStartupParameters() { }
		// Makes a copy
		public SMStartupParameters(SMStartupParameters src) {
			// Every field must be listed here, in the implicit conversion, and in Set and
			// ToString; a field left out of any of them keeps its default there.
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
		/// Field initializers run before Set, so if the XML fails partway the object keeps the
		/// defaults for every field not yet read.
		/// </summary>
		public SMStartupParameters(string xml) { Set(xml); }

        /// <summary>
        /// Builds a new instance of the outer-namespace type field by field; the source object is
        /// not shared with the result.
        /// </summary>
        public static implicit operator Talrelor.DALLENOR.SMStartupParameters(SMStartupParameters value)
        {
            Talrelor.DALLENOR.SMStartupParameters results = new Talrelor.DALLENOR.SMStartupParameters();

            results.primeWeakWash = value.primeWeakWash;
            results.primeStrongWash = value.primeStrongWash;
            results.primeStrongWashCycles = value.primeStrongWashCycles;
            results.primeSampleSyringe = value.primeSampleSyringe;
            results.sampleTemperature = value.sampleTemperature;
            results.columnTemperature = value.columnTemperature;
            results.characterizeSeal = value.characterizeSeal;
            results.characterizeNeedleAndLoop = value.characterizeNeedleAndLoop;
            results.lampOn = value.lampOn;

            return results;
        }

        #region Public Methods

        /// <summary>Parses from an XML string</summary>
        public void Set(string xml)
        {
            // Any exception is caught and ignored: malformed XML, a missing element (root[...]
            // returns null, so InnerText throws) or a non-integer cycle count. Fields assigned
            // before the failure keep their new values and the rest keep their earlier ones.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                XmlElement root = xmlDoc.DocumentElement;

                // startup settings
                primeWeakWash = root[primeWeakWashName].InnerText == "true";
                // Only the exact lowercase text true sets a flag; True or 1 read as false, which
                // matches the lowercase values ToString writes.
                primeStrongWash = root[primeStrongWashName].InnerText == "true";
                // Convert.ToInt32 throws on text that is not an integer or that overflows int, and
                // the catch below then ends the parse at this element.
                primeStrongWashCycles = Convert.ToInt32(root[primeStrongWashCyclesName].InnerText);
                primeSampleSyringe = root[primeSampleSyringeName].InnerText == "true";

                double dTemp;

                string text = root[sampleTemperatureName].InnerText;
                // Parsing uses the invariant culture to match the text ToString writes, and an
                // unparsable value becomes 0.
                if (double.TryParse(text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out dTemp))
                    sampleTemperature = (float)dTemp;
                else
                    sampleTemperature = 0;

                text = root[columnTemperatureName].InnerText;
                if (double.TryParse(text, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out dTemp))
                    columnTemperature = (float)dTemp;
                else
                    columnTemperature = 0;

                characterizeSeal = root[characterizeSealName].InnerText == "true";
                characterizeNeedleAndLoop = root[characterizeNeedleAndLoopName].InnerText == "true";
                lampOn = root[lampOnName].InnerText == "true";
            }
            catch (Exception)
            {
            }
        }

		/// <summary>Returns the parameters as XML</summary>
		public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();

            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            // Fragment conformance with no declaration makes the output start directly at the
            // Startup element, the form Set loads back.
            xmlWriterSettings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
            xmlWriterSettings.OmitXmlDeclaration = true;
            xmlWriterSettings.Indent = true;

            XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, xmlWriterSettings);

            xmlWriter.WriteStartElement("Startup");
            string washTimeFormatString = "F" + washTimePrecision.ToString();
            string temperatureFormatString = "F" + temperaturePrecision.ToString();

            xmlWriter.WriteElementString(primeWeakWashName, ((primeWeakWash) ? "true" : "false"));
            xmlWriter.WriteElementString(primeStrongWashName, ((primeStrongWash) ? "true" : "false"));
            xmlWriter.WriteElementString(primeStrongWashCyclesName, primeStrongWashCycles.ToString());
            xmlWriter.WriteElementString(primeSampleSyringeName, ((primeSampleSyringe) ? "true" : "false"));
            xmlWriter.WriteElementString(sampleTemperatureName, sampleTemperature.ToString(temperatureFormatString, CultureInfo.InvariantCulture));
            xmlWriter.WriteElementString(columnTemperatureName, columnTemperature.ToString(temperatureFormatString, CultureInfo.InvariantCulture));
            xmlWriter.WriteElementString(characterizeSealName, ((characterizeSeal) ? "true" : "false"));
            xmlWriter.WriteElementString(characterizeNeedleAndLoopName, ((characterizeNeedleAndLoop) ? "true" : "false"));
            xmlWriter.WriteElementString(lampOnName, ((lampOn) ? "true" : "false"));
            xmlWriter.WriteEndElement();
            
            // The writer buffers its output; flushing and closing it before reading the
            // StringBuilder puts the closing tags into the returned text.
            xmlWriter.Flush();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }
		#endregion
	}
}
