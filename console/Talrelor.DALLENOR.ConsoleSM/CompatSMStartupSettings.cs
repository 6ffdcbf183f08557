/*
 * Keeps one configuration's startup parameters for the sample handling module and moves them
 * between three places: a built-in defaults object, an XML string that ToString builds and Set
 * reads back, and a registry key under HKEY_LOCAL_MACHINE named from the instrument type and
 * configuration id. Set and ToString go through the name-keyed accessors of
 * CompatSMStartupParameters, while Restore and Store read and write its fields directly. The two
 * characterize flags travel only through XML, because Restore clears them and Store never writes
 * them.
 */
using System;
using System.Xml;
using Microsoft.Win32;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Misc uic properties settable.
	/// </summary>
	class CompatSMStartupSettings : SysStartupSettings
	{
		/// <summary>
		/// Set looks up XML elements by these names, Restore and Store use them as registry value
		/// names, and the parameter accessors match on them. ToString writes its tags as literals
		/// that must stay equal to these names.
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
		/// Used as the registry value name and accessor key, but the XML element for the lamp is
		/// LampOn instead, in both Set and ToString.
		/// </summary>
		public const string lampOnName = "Lamp";
		public const string rootKeyName = @"Software\Talrelor\Instruments";
		public bool enablePrime = true;
		public bool enableEquil = true;
		public bool enableCharacterize = true;
		public string smKeyName;
		/// <summary>
		/// Holds the live values that Set, Restore and ToString work on. SetDefaults swaps in a new
		/// object, so references taken earlier keep the old values.
		/// </summary>
		public CompatSMStartupParameters parameters = new CompatSMStartupParameters();

		// Default parameters.
		public readonly CompatSMStartupParameters defaults = new CompatSMStartupParameters();

		private string configName;
		/// <summary>
		/// Field initializers run before the constructor body, so this is already set when the
		/// public constructor builds smKeyName from its InstrumentType.
		/// </summary>
		private IdentityInfo identityInfo = Identity.Info();
		
		private CompatSMStartupSettings()
		{
		}
		
		public CompatSMStartupSettings(string id)
		{
			configName = id;
			// With id "A" the key becomes
			// Software\Talrelor\Instruments\<InstrumentType>\Configurations\A\Startup Settings,
			// opened under HKEY_LOCAL_MACHINE by Restore and Store.
			smKeyName = string.Format(@"{0}\{1}\Configurations\{2}\Startup Settings", rootKeyName, identityInfo.InstrumentType, id);
		}

		public override void SetDefaults()
		{
			// Copies defaults rather than sharing it, so later edits to parameters cannot change
			// the readonly defaults object.
			parameters = new CompatSMStartupParameters(defaults);
		}

		public override void SetNanoDefaults() 
		{
			SetDefaults();

			// Starts from defaults and then overrides only the two temperatures, setting column to
			// 35 and sample to 8. Every other field keeps its default value.
			parameters.columnTemperature = 35;
			parameters.sampleTemperature = 8;
		}

		public override void Set(string xml)
		{
			XmlDocument d = new XmlDocument();
			d.LoadXml(xml);
			XmlElement e = d.DocumentElement;

			// Only the exact text true gives true, so True or 1 reads as false. A missing element
			// makes the indexer return null, and reading its InnerText then throws.
			parameters.SetBoolean(primeWeakWashName, e[primeWeakWashName].InnerText == "true"); 
			parameters.SetBoolean(primeStrongWashName, e[primeStrongWashName].InnerText == "true");
			// Convert.ToInt32 throws on text that is not an integer, unlike the temperatures
			// below, which fall back to 0.
			parameters.SetInt(primeStrongWashCyclesName, Convert.ToInt32(e[primeStrongWashCyclesName].InnerText));
			parameters.SetBoolean(primeSampleSyringeName, e[primeSampleSyringeName].InnerText == "true");

			double doubleToParse;
			string stringToParse = e[sampleTemperatureName].InnerText;
			// Parsed with the current culture to match ToString, which writes with that same
			// culture. Text that fails to parse stores 0 rather than raising an error.
			if (Double.TryParse(stringToParse, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out doubleToParse))
				parameters.SetFloat(sampleTemperatureName, (float) doubleToParse);
			else
				parameters.SetFloat(sampleTemperatureName, 0);

			stringToParse = e[columnTemperatureName].InnerText;
			if (Double.TryParse(stringToParse, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out doubleToParse))
				parameters.SetFloat(columnTemperatureName, (float) doubleToParse);
			else
				parameters.SetFloat(columnTemperatureName, 0);

			parameters.characterizeSeal = e[characterizeSealName].InnerText == "true";
			parameters.characterizeNeedleAndLoop = e[characterizeNeedleAndLoopName].InnerText == "true";
			// The element is LampOn, matching the tag ToString writes, not lampOnName.
			parameters.lampOn = e["LampOn"].InnerText == "true"; 
		}
		
		public override string ToString()
		{
			// Temperatures are written with two decimals in the current culture, so 8 becomes 8.00
			// under one culture and 8,00 under another. Set running under a culture with a
			// different decimal separator fails the parse and stores 0.
			string xml = "<Startup>" +
				"<PrimeWeakWash>"   			+ (parameters.GetBoolean (primeWeakWashName)   ? "true" : "false") + "</PrimeWeakWash>" +
				"<PrimeStrongWash>" 			+ (parameters.GetBoolean (primeStrongWashName) ? "true" : "false") + "</PrimeStrongWash>" +
				"<PrimeStrongWashCycles>"		+ parameters.GetInt (primeStrongWashCyclesName).ToString() + "</PrimeStrongWashCycles>" +
				"<PrimeSampleSyringe>" 			+ (parameters.GetBoolean (primeSampleSyringeName) ? "true" : "false") + "</PrimeSampleSyringe>" +
				"<SampleTemperature>" 			+ parameters.GetFloat (sampleTemperatureName).ToString ("F2", System.Globalization.NumberFormatInfo.CurrentInfo) + "</SampleTemperature>" +
				"<ColumnTemperature>" 			+ parameters.GetFloat (columnTemperatureName).ToString ("F2", System.Globalization.NumberFormatInfo.CurrentInfo) + "</ColumnTemperature>" +
				"<CharacterizeSeal>" 			+ (parameters.characterizeSeal ? "true" : "false") + "</CharacterizeSeal>" +
				"<CharacterizeNeedleAndLoop>" 	+ (parameters.characterizeNeedleAndLoop ? "true" : "false") + "</CharacterizeNeedleAndLoop>" +
				"<LampOn>" 						+ (parameters.GetBoolean (lampOnName) ? "true" : "false") + "</LampOn>" +
				"</Startup>";
			return xml;
		}
		
		public override void Restore()
		{
			// OpenSubKey opens the key read-only and returns null when it does not exist yet, so
			// a restore needs no write access. A missing key, or each value missing from the key,
			// falls back to the matching field of defaults.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(smKeyName))
			{
				// The characterize flags are never written to the registry, so a restore
				// always turns them off.
				parameters.characterizeNeedleAndLoop = false;
				parameters.characterizeSeal = false;

				parameters.primeWeakWash            = SysStartupSettings.GetBoolean (key, primeWeakWashName,            defaults.primeWeakWash);
				parameters.primeStrongWash          = SysStartupSettings.GetBoolean (key, primeStrongWashName,          defaults.primeStrongWash);
				parameters.primeStrongWashCycles	= SysStartupSettings.GetInt     (key, primeStrongWashCyclesName,    defaults.primeStrongWashCycles);
				parameters.primeSampleSyringe       = SysStartupSettings.GetBoolean (key, primeSampleSyringeName,       defaults.primeSampleSyringe);
				parameters.sampleTemperature        = SysStartupSettings.GetFloat   (key, sampleTemperatureName,        defaults.sampleTemperature);
				parameters.columnTemperature        = SysStartupSettings.GetFloat   (key, columnTemperatureName,        defaults.columnTemperature);
				parameters.lampOn                   = SysStartupSettings.GetBoolean (key, lampOnName,                   defaults.lampOn);
			}
		}
		
		public override void Store()
		{
			// Writes only the seven prime, temperature and lamp values, so the characterize flags
			// are not persisted here.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(smKeyName))
			{
				if (key != null)
				{
					SysStartupSettings.SetBoolean (key, primeWeakWashName,      parameters.primeWeakWash);
					SysStartupSettings.SetBoolean (key, primeStrongWashName,    parameters.primeStrongWash);
					SysStartupSettings.SetInt     (key, primeStrongWashCyclesName,    parameters.primeStrongWashCycles);
					SysStartupSettings.SetBoolean (key, primeSampleSyringeName, parameters.primeSampleSyringe);
					SysStartupSettings.SetFloat   (key, sampleTemperatureName,  parameters.sampleTemperature);
					SysStartupSettings.SetFloat   (key, columnTemperatureName,  parameters.columnTemperature);
					SysStartupSettings.SetBoolean (key, lampOnName,             parameters.lampOn);
				}
			}
		}

		/// <summary>
		/// Returns the id given to the public constructor, the same id that names the configuration
		/// key in smKeyName.
		/// </summary>
		public override string ConfigName
		{
			get
			{
				return configName;
			}
		}
	}
}
