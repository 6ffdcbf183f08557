/*
 * Turns the Sample Manager's plain-text diagnostic report into typed fields, then writes those
 * fields out as an XML fragment of read-only properties. Parse reads the text line by line. It
 * remembers each bare section header and passes every other line to ParseLine along with the
 * current header. The header matters for keys such as "Changes" or "Leak count", which repeat
 * under several headers. GetXml later reads every field and writes them in a fixed category order,
 * taking display names, categories and units from localized resources. Call Parse before GetXml;
 * fields not found in the text stay at zero, empty or false.
 */
using System.IO;
using System.Xml;
using System.Text;
using System.Globalization;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Contains methods for parsing Sample Manager diagnostic data.
	/// </summary>
	public class SMDiagnosticData
	{
		/// <summary>
		/// Written as the name attribute of the root Properties element; the public constructor
		/// replaces it with the instrument's Name.
		/// </summary>
		string instName = "Instrument";
		/// <summary>
		/// Copied from the instrument's HasElevator; when false, GetXml leaves out the whole sample
		/// organizer category.
		/// </summary>
		bool hasSampleOrganizer = false;
		/// <summary>
		/// Controls whether GetXml writes the AutoDefrostEnabled property; Parse records
		/// autoDefrostEnabled either way.
		/// </summary>
		bool hasAutoDefrost = false;

		// Software
		string version = string.Empty;
		string serialNumber = string.Empty;
		/// <summary>
		/// Holds the text after "CS:" on the Version line.
		/// </summary>
		string checksum = string.Empty;

		// Counters
		uint countPowerOnMinutes = 0;
		/// <summary>
		/// Derived when the total minutes line is parsed, as minutes divided by 60; for example 90
		/// minutes gives 1.5, written as "1.5" by the F1 format.
		/// </summary>
		float countPowerOnHours = 0;
		uint countPowerCycles = 0;
		uint countInjections = 0;
		uint currentPowerOnMinutes = 0;
		/// <summary>
		/// Derived the same way from currentPowerOnMinutes, divided by 60.
		/// </summary>
		float currentPowerOnHours = 0;
		uint runCountThreshold = 0;
		uint trapValve = 0;
		// Sample organizer
		float compressOn = 0;
		uint getPlates = 0;
		uint putPlates = 0;
		// Solenoids
		uint washSolvent = 0;
		uint strongFill = 0;
		uint weakFill = 0;
		uint pressureAssist = 0;
		// Sample syringe parameters
		float sampleSyringe = 0;
		// Wash syringe
		float washSyringe = 0;
		// Rotary Valves
		uint injectValve = 0;
		uint sampleValve = 0;
		// Axis errors
		uint tAxis = 0;		
		/// <summary>
		/// Filled from the re-home part of the T-axis line, which carries two values on one line.
		/// </summary>
		uint tAxisRehome = 0;
		uint rAxis = 0;
		uint zAxis = 0;
		uint zpAxis = 0;
		// Sample syringe
		uint sampleSyringeLostStepsChecks = 0;
		uint sampleSyringeTimesLostSteps = 0;
		// Wash syringe
		uint washSyringeLostStepsChecks = 0;
		uint washSyringeTimesLostSteps = 0;

		// Temperature changes
		bool autoDefrostEnabled = false;
		/// <summary>
		/// Count from the "Changes" key under the Chamber temp header; columnTemp takes the same
		/// key under the Column temp header.
		/// </summary>
		uint chamberTemp = 0;
		uint columnTemp = 0;

		// Leak detectors
		uint columnLeakCount = 0;
		bool columnLeakDetSupported = false;
		uint sampleLeakCount = 0;
		bool sampleLeakDetSupported = false;


		/// <summary>
		/// Private and parameterless, so any caller must supply an IRemoteSM.
		/// </summary>
		private SMDiagnosticData()
		{
		}

		/// <summary>
		/// Constructor that accepts a Remote.IRemoteSM object.
		/// </summary>
		/// <param name="iRemoteSM">The instrument object</param>
		public SMDiagnosticData(Remote.IRemoteSM iRemoteSM)
		{
			instName = iRemoteSM.Name;
			hasSampleOrganizer = iRemoteSM.HasElevator;
		}

		/// <summary>
		/// Parses the incoming diagnostic data for Sample Manager.
		/// Stores the parsed data.
		/// </summary>
		/// <param name="text">To be parsed</param>
		/// <returns>True if parsing was successful</returns>
		public bool Parse(string text)
		{
			bool isSuccessful = true;
			string line;
			// Holds the last header line seen, colon included; it is null until the first header
			// and is passed to ParseLine with every non-header line.
			string section = null;
			
			try
			{
				StringReader sr = new StringReader(text);
				line = sr.ReadLine();
				while (line != null)
				{
					// A header line replaces the current section and is never parsed as a value
					// itself.
					if (IsSectionStart(line))
						section = line;
					else
						ParseLine(section,line);

					line = sr.ReadLine();
				}
			}
			catch(System.Exception)
			{
				// Any exception while reading or parsing ends the loop and makes Parse return
				// false; fields set by earlier lines keep their values.
				isSuccessful = false;
			}

			return isSuccessful;
		}

		/// <summary>
		/// If the line is the start of a section.
		/// </summary>
		public bool IsSectionStart(string line)
		{
			// A line counts as a header only when nothing but whitespace follows its first colon
			// and it begins with one of these texts. For example, "Wash syringe:" is a header but
			// "Wash syringe: 3" is not. Matching is case-sensitive, and "Wash syringes: 2" is not
			// a header because it does not start with "Wash syringe:".
			string[] sectionStarts = { "Sample syringe:", "Wash syringe:", "Chamber temp:", "Column temp:", "Column leak det:", "Sample leak det:", "Auto Defrost:" };

			string[] splits = line.Split(':');
			if (splits.Length > 0)
			{
				// One element means the line has no colon at all.
				if (splits.Length == 1 || splits[1].Trim().Length == 0)
				{
					foreach (string sectionStart in sectionStarts)
						if (line.StartsWith(sectionStart))
							return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Generates an XML string of the parsed data. Includes empty
		/// categories as markers for where data was expected but not available.
		/// </summary>
		/// <returns>An XML string of the data</returns>
		public string GetXml()
		{
			// Builds a string of xml
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			// Fragment conformance without a declaration produces a bare Properties element rather
			// than a standalone document.
			settings.ConformanceLevel = ConformanceLevel.Fragment;
			settings.OmitXmlDeclaration = true;
			settings.Indent = true;
			XmlWriter writer = XmlWriter.Create(sb, settings);

			writer.WriteStartElement("Properties");
			writer.WriteAttributeString("name", instName);
			// Each category is a localized resource lookup and is repeated on every Property
			// element in that group.
			string category = Resources.GetString("Category_Software");
			AppendPropertyXml(writer,"Version",category, "string", version, "", "");
			AppendPropertyXml(writer, "SerialNumber", category, "string", serialNumber, "", "");
			AppendPropertyXml(writer, "Checksum", category, "checksum", checksum, "", "");

			category = Resources.GetString("Category_Counters");
			// Hours are written with one decimal and syringe volumes with two; these formats
			// follow the current thread culture.
			AppendPropertyXml(writer,"CountPowerOnHours",category, "float", countPowerOnHours.ToString("F1"), Resources.GetString("Units_Hours"), "");
			AppendPropertyXml(writer,"CurrentPowerOnHours",category, "float", currentPowerOnHours.ToString("F1"), Resources.GetString("Units_Hours"), "");
			AppendPropertyXml(writer, "CountPowerCycles", category, "int", countPowerCycles.ToString(), "", "");
			AppendPropertyXml(writer, "CountInjections", category, "int", countInjections.ToString(), "", "");
			AppendPropertyXml(writer, "RunCountThreshold", category, "int", runCountThreshold.ToString(),"","");
			AppendPropertyXml(writer, "TrapValve", category, "int", trapValve.ToString(), "", "");

			// The organizer figures are written only for instruments that reported an elevator.
			if (hasSampleOrganizer)
			{
				category = Resources.GetString("Category_SampleOrganizer");
				AppendPropertyXml(writer, "CompressOn", category, "float", compressOn.ToString("F1"), Resources.GetString("Units_Minutes"), "");
				AppendPropertyXml(writer, "GetPlates", category, "int", getPlates.ToString(), "", "");
				AppendPropertyXml(writer, "PutPlates", category, "int", putPlates.ToString(), "", "");
			}

			category = Resources.GetString("Category_Solenoids");
			AppendPropertyXml(writer,"WashSolvent",category, "int", washSolvent.ToString(), "", "");
			AppendPropertyXml(writer,"StrongFill",category, "int", strongFill.ToString(),"","");
			AppendPropertyXml(writer,"WeakFill",category, "int", weakFill.ToString(), "", "");
			AppendPropertyXml(writer,"PressureAssist",category, "int", pressureAssist.ToString(), "", "");

			category = Resources.GetString("Category_SampleSyringe");
			AppendPropertyXml(writer, "SampleSyringe", category, "float", sampleSyringe.ToString("F2"), Resources.GetString("Units_Liters"), "");
			AppendPropertyXml(writer, "SampleSyrLostStepsChecks", category, "int", sampleSyringeLostStepsChecks.ToString(), "", "");
			AppendPropertyXml(writer, "SampleSyrTimesLostSteps", category, "int", sampleSyringeTimesLostSteps.ToString(), "", "");

			category = Resources.GetString("Category_WashSyringe");
			AppendPropertyXml(writer, "WashSyringe", category, "float", washSyringe.ToString("F2"), Resources.GetString("Units_Liters"), "");
			AppendPropertyXml(writer, "WashSyrLostStepsChecks", category, "int", washSyringeLostStepsChecks.ToString(), "", "");
			AppendPropertyXml(writer, "WashSyrTimesLostSteps", category, "int", washSyringeTimesLostSteps.ToString(), "", "");

			category = Resources.GetString("Category_RotaryValves");
			AppendPropertyXml(writer,"InjectValve",category, "int", injectValve.ToString(),"","");
			AppendPropertyXml(writer,"SampleValve",category, "int", sampleValve.ToString(), "", "");

			category = Resources.GetString("Category_Axes");
			AppendPropertyXml(writer,"TAxis",category, "int", tAxis.ToString(), "", "");
			AppendPropertyXml(writer, "TAxisRehome", category, "int", tAxisRehome.ToString(), "", "");
			AppendPropertyXml(writer,"RAxis",category, "int", rAxis.ToString(), "", "");
			AppendPropertyXml(writer,"ZAxis",category, "int", zAxis.ToString(), "", "");
			AppendPropertyXml(writer,"ZPAxis",category, "int", zpAxis.ToString(), "", "");

			category = Resources.GetString("Category_TemperatureChanges");
			// AutoDefrostEnabled is written only when hasAutoDefrost is true; both temperature
			// change counts are always written.
			if (hasAutoDefrost)
			AppendPropertyXml(writer, "AutoDefrostEnabled", category, "bool-yesno", autoDefrostEnabled ? "true" : "false", "", "");
			AppendPropertyXml(writer, "ChamberTempChanges", category, "int", chamberTemp.ToString(), "", "");
			AppendPropertyXml(writer, "ColumnTempChanges", category, "int", columnTemp.ToString(), "", "");

			category = Resources.GetString("Category_LeakDetectors");
			AppendPropertyXml(writer, "ColumnLeakCount", category, "int", columnLeakCount.ToString(), "", "");
			AppendPropertyXml(writer, "ColumnLeakDetSupported", category, "bool-yesno", columnLeakDetSupported ? "true" : "false", "", "");
			AppendPropertyXml(writer, "SampleLeakCount", category, "int", sampleLeakCount.ToString(), "", "");
			AppendPropertyXml(writer, "SampleLeakDetSupported", category, "bool-yesno", sampleLeakDetSupported ? "true" : "false", "", "");

			writer.WriteEndElement();
			writer.Flush();
			// Flushing and closing the writer push all output into sb before it is read.
			writer.Close();

			return sb.ToString();
		}


		/// <summary>
		/// Appends a property using its localized display name.
		/// </summary>
		void AppendPropertyXml(XmlWriter xtw, string propertyName, string category, string type, string initial, string units, string comment)
		{
			// The name attribute is the localized text stored under "DisplayName_" plus the
			// internal name, so each new property needs a matching resource entry.
			string local = Resources.GetString("DisplayName_" + propertyName);
			AppendPropertyXmlWithName(xtw, local, category, type, initial, units, comment);
		}


		/// <summary>
		/// Appends a property with a specified name.
		/// </summary>
		void AppendPropertyXmlWithName(XmlWriter xtw,string propertyName, string category, string type, string initial, string units, string comment)
		{
			// Writes one Property element with its attributes in a fixed order and the value as
			// element text; every property is marked readonly, and units and comment are written
			// even when empty.
			xtw.WriteStartElement("Property");
			xtw.WriteAttributeString("category", category);
			xtw.WriteAttributeString("name", propertyName);
			xtw.WriteAttributeString("type", type);
			xtw.WriteAttributeString("units", units);
			xtw.WriteAttributeString("comment", comment);
			xtw.WriteAttributeString("readonly", "true");
			xtw.WriteValue(initial);
			xtw.WriteEndElement();
		}


		/// <summary>
		/// Appends the property value to the XML.
		/// </summary>
		void AppendPropertyValue(XmlWriter xtw, string propertyName, string tick, string type, string initial, string units)
		{
			// Writes a Value element that carries a tick attribute alongside name, type and units.
			xtw.WriteStartElement("Value");
			xtw.WriteAttributeString("name", propertyName);
			xtw.WriteAttributeString("tick", tick);
			xtw.WriteAttributeString("type", type);
			xtw.WriteAttributeString("units", units);
			xtw.WriteValue(initial);
			xtw.WriteEndElement();
		}


		/// <summary>
		/// Parses the text to get the second item
		/// </summary>
		/// <param name="segments">The split items of the text</param>
		string StringValue(string[] segments)
		{
			// Returns the trimmed text after the first colon; ParseLine calls it only with arrays
			// of exactly two elements.
			return segments[1].Trim();
		}


		/// <summary>
		/// Parses the text to get the second item as a uint.
		/// </summary>
		/// <param name="segments">The split items of the text</param>
		uint IntValue(string[] segments)
		{
			string str = StringValue(segments);
			uint res;
			// Empty, non-numeric, negative or out-of-range text yields 0 instead of an error; for
			// example "-3" gives 0.
			if (!uint.TryParse(str, out res))
				res = 0;
			return res;
		}


		/// <summary>
		/// Parses the text to get the second item as a float.
		/// </summary>
		/// <param name="segments">The split items of the text</param>
		float FloatValue(string[] segments)
		{
			string str = StringValue(segments);
			float res;
			// Text that cannot be parsed yields 0.
			if (!float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out res))
				res = 0;
			return res;
		}


		/// <summary>
		/// Parses a single line. Updates member varaibles accordingly.
		/// </summary>
		/// <param name="section">Current section being parsed</param>
		/// <param name="line">The line to be parsed</param>
		void ParseLine(string section, string line)
		{
			string[] splits = line.Split(':');
			// Three or more parts means the line has at least two colons; only the Version and
			// T-axis lines are handled here, and any other such line is ignored.
			if (splits.Length > 2) //Separated into 3 sections
			{
				if (line.StartsWith("Version:"))
				{
					int cs = line.IndexOf("CS:");
					// Offset 8 skips "Version:". The version is the text up to "CS:", and the
					// checksum is everything after it; for example "Version: abc CS: 1F" gives
					// "abc" and "1F".
					version = line.Substring(8, cs - 8).Trim();
					checksum = line.Substring(cs + 3).Trim();
				}
				else if (line.StartsWith("T-axis:")) //Special case - Separate out the rehome part.
				{
					int reHome = line.IndexOf("re-home:");
					// Offset 7 skips "T-axis:" and offset 8 skips "re-home:", so "T-axis: 4
					// re-home: 1" sets tAxis to 4 and tAxisRehome to 1. A failed TryParse sets the
					// field to 0.
					uint.TryParse(line.Substring(7, reHome - 7).Trim(), out tAxis);
					uint.TryParse(line.Substring(reHome + 8).Trim(), out tAxisRehome);
				}
			}
			else if (splits.Length == 2 && splits[1].Trim().Length > 0) //Else it has one colon 
			{
				// Matches the key before the colon untrimmed and case-sensitively, so a line with
				// a leading space or different casing is ignored.
				switch (splits[0])
				{
					case "SM sn":
						serialNumber = StringValue(splits);
						break;
					case "Total on mins.":
						countPowerOnMinutes = IntValue(splits);
						countPowerOnHours = (float)countPowerOnMinutes / 60;
						break;
					case "Power cycles":
						countPowerCycles = IntValue(splits);
						break;
					case "Injections":
						countInjections = IntValue(splits);
						break;
					case "Cur on mins":
						currentPowerOnMinutes = IntValue(splits);
						currentPowerOnHours = (float)currentPowerOnMinutes / 60;
						break;
					case "Run cnt. threshold":
						runCountThreshold = IntValue(splits);
						break;
					case "Trap Valve":
						trapValve = IntValue(splits);
						break;
					case "Compress. On Mins":
						compressOn = FloatValue(splits);
						break;
					case "Get plates":
						getPlates = IntValue(splits);
						break;
					case "Put Plates":
						putPlates = IntValue(splits);
						break;
					case "Wash solvent":
						washSolvent = IntValue(splits);
						break;
					case "Strong fill":
						strongFill = IntValue(splits);
						break;
					case "Weak fill":
						weakFill = IntValue(splits);
						break;
					case "Pressure assist":
						pressureAssist = IntValue(splits);
						break;
					case "Sample syringe":
						sampleSyringe = FloatValue(splits);
						break;
					case "Wash syringes":
						washSyringe = FloatValue(splits);
						break;
					case "Inject valve":
						injectValve = IntValue(splits);
						break;
					case "Sample valve":
						sampleValve = IntValue(splits);
						break;
					case "R-axis":
						rAxis = IntValue(splits);
						break;
					case "Z-axis":
						zAxis = IntValue(splits);
						break;
					case "Zp-axis":
						zpAxis = IntValue(splits);
						break;
					case "Lost steps checks":
						 // A syringe key that appears under any other header is dropped.
						 if (section.StartsWith("Sample syringe:"))
							sampleSyringeLostStepsChecks = IntValue(splits);
						 else if (section.StartsWith("Wash syringe:"))
							washSyringeLostStepsChecks = IntValue(splits);
						break;
					case "Times lost steps":
						 if (section.StartsWith("Sample syringe:"))
							sampleSyringeTimesLostSteps = IntValue(splits);
						 else if (section.StartsWith("Wash syringe:"))
							washSyringeTimesLostSteps = IntValue(splits);
						break;
					case "Changes":
						// Have to check section to get Chamber/Column Temp
						if(section.StartsWith("Chamber temp:"))
							chamberTemp = IntValue(splits);
						else if (section.StartsWith("Column temp:"))
							columnTemp = IntValue(splits);
						break;
					case "Leak count":
						// Have to check section to get Column/Sample leak
						if (section.StartsWith("Column leak det:"))
							columnLeakCount = IntValue(splits);
						else if (section.StartsWith("Sample leak det:"))
							sampleLeakCount = IntValue(splits);
						break;
					// Only an exact "Yes" after trimming counts as true; any other text gives
					// false.
					case "Is supported":
						// Have to check section to get Column/Sample leak
						if (section.StartsWith("Column leak det:"))
							columnLeakDetSupported = StringValue(splits)=="Yes";
						else if (section.StartsWith("Sample leak det:"))
							sampleLeakDetSupported = StringValue(splits)=="Yes";
						break;
					case "Is enabled":
						// The value is recorded only under the Auto Defrost header.
						if(section.StartsWith("Auto Defrost:"))
						{
							hasAutoDefrost = true;
							autoDefrostEnabled = StringValue(splits)=="Yes";
						}
						break;
				}
			}
		}
	}
}
