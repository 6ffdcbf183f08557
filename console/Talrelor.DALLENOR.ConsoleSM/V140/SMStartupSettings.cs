/*
 * Keeps one configuration's startup parameters and moves them between memory, XML text and the
 * registry under HKEY_LOCAL_MACHINE. The id given to the constructor fixes both ConfigName and the
 * registry path. parameters holds the working values, while defaults supplies the fallbacks used
 * by SetDefaults and Restore. Restore and Store handle seven values; the two characterization
 * flags live only in memory and XML, and each Restore resets them to false. XML here uses the
 * current culture with two decimals, unlike SMStartupParameters, which uses the invariant culture
 * with one.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using Talrelor.DALLENOR;



namespace Talrelor.DALLENOR.V140
{
    /// <summary>
    /// This is the class that parses the startup settings and 
    /// provides the means of marshalling them to and from the registry
    /// </summary>
    internal class SMStartupSettings : SysStartupSettings
    {
        #region Static Data Members

        /// <summary>
        /// Restore and Store use these as registry value names, and Set uses them as XML element
        /// names, except for the lamp value noted below.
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
        /// Used only as the registry value name; Set and ToString use the element name LampOn
        /// instead.
        /// </summary>
        public const string lampOnName = "Lamp";
        /// <summary>
        /// Relative to HKEY_LOCAL_MACHINE; Restore and Store open it from Registry.LocalMachine.
        /// </summary>
        public const string rootKeyName = @"Software\Talrelor\Instruments";

        /// <summary>
        /// The relative path of the Startup Settings key in the registry
        /// </summary>
        public string smKeyName;

        /// <summary>
        /// Set only by the id constructor; the private constructor leaves both this and smKeyName
        /// null.
        /// </summary>
        private string configName;
        #endregion



        #region Data Members

        // Startup Settings
        public bool enablePrime = true;
        public bool enableEquil = true;
        public bool enableCharacterize = true;
        public SMStartupParameters parameters = new SMStartupParameters();
        /// <summary>
        /// readonly fixes only the reference; the fields inside stay public and writable, and
        /// SetDefaults copies them so that edits to parameters never reach them.
        /// </summary>
        public readonly SMStartupParameters defaults = new SMStartupParameters();

        #endregion

        #region Ctor

        private SMStartupSettings()
        {
        }

        public SMStartupSettings(string id)
        {
            configName = id;
            // For an id of Cfg1 this gives
            // Software\Talrelor\Instruments\ACQ-SM\Configurations\Cfg1\Startup Settings.
            smKeyName = SMStartupSettings.rootKeyName + @"\ACQ-SM\Configurations\" + id + @"\Startup Settings";
        }

        #endregion

        #region Public Methods

        public override void SetDefaults()
        {
            // Replaces parameters with a fresh copy, so an object a caller fetched earlier from
            // parameters is no longer the one this class edits.
            parameters = new SMStartupParameters(defaults);
        }

        public override void SetNanoDefaults()
        {
            // Resets everything first, then changes only the two setpoints: column 35 and sample 8
            // deg C.
            SetDefaults();

            parameters.columnTemperature = 35;
            parameters.sampleTemperature = 8;
        }

        /// <summary>
        /// Unlike SMStartupParameters.Set, this has no catch. Malformed XML, a missing element or a
        /// bad cycle count throws to the caller, and the fields read before the failure have
        /// already changed.
        /// </summary>
        public override void Set(string xml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            XmlElement root = xmlDoc.DocumentElement;

            // startup settings
            parameters.primeWeakWash = root[primeWeakWashName].InnerText == "true";
            parameters.primeStrongWash = root[primeStrongWashName].InnerText == "true";
            parameters.primeStrongWashCycles = Convert.ToInt32(root[primeStrongWashCyclesName].InnerText);
            parameters.primeSampleSyringe = root[primeSampleSyringeName].InnerText == "true";

            double dTemp;

            string text = root[sampleTemperatureName].InnerText;
            // Parsed with the current culture to match this class's ToString; text that does not
            // parse under it becomes 0.
            if (double.TryParse(text, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out dTemp))
                parameters.sampleTemperature = (float)dTemp;
            else
                parameters.sampleTemperature = 0;


            text = root[columnTemperatureName].InnerText;
            if (double.TryParse(text, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out dTemp))
                parameters.columnTemperature = (float)dTemp;
            else
                parameters.columnTemperature = 0;

            parameters.characterizeSeal = root[characterizeSealName].InnerText == "true";
            parameters.characterizeNeedleAndLoop = root[characterizeNeedleAndLoopName].InnerText == "true";
            // Reads the literal LampOn, the element ToString writes, and not lampOnName, which is
            // Lamp.
            parameters.lampOn = root["LampOn"].InnerText == "true";
        }

        /// <summary>
        /// Gets an XML string representing the current Startup Settings values
        /// </summary>
        public override string ToString()
        {
            // Built by concatenation with no escaping, which works because every value is a bool
            // word or a number. Temperatures use F2, so 8 is written as 8.00 in a culture with a
            // dot as its decimal separator.
            String xml = "<Startup>" +
                "<PrimeWeakWash>" + ((parameters.primeWeakWash) ? "true" : "false") + "</PrimeWeakWash>" +
                "<PrimeStrongWash>" + ((parameters.primeStrongWash) ? "true" : "false") + "</PrimeStrongWash>" +
                "<PrimeStrongWashCycles>" + parameters.primeStrongWashCycles.ToString() + "</PrimeStrongWashCycles>" +
                "<PrimeSampleSyringe>" + ((parameters.primeSampleSyringe) ? "true" : "false") + "</PrimeSampleSyringe>" +
                "<SampleTemperature>" + parameters.sampleTemperature.ToString("F2", NumberFormatInfo.CurrentInfo) + "</SampleTemperature>" +
                "<ColumnTemperature>" + parameters.columnTemperature.ToString("F2", NumberFormatInfo.CurrentInfo) + "</ColumnTemperature>" +
                "<CharacterizeSeal>" + ((parameters.characterizeSeal) ? "true" : "false") + "</CharacterizeSeal>" +
                "<CharacterizeNeedleAndLoop>" + ((parameters.characterizeNeedleAndLoop) ? "true" : "false") + "</CharacterizeNeedleAndLoop>" +
                "<LampOn>" + ((parameters.lampOn) ? "true" : "false") + "</LampOn>" +
                "</Startup>";

            return xml;
        }

        /// <summary>
        /// Restores the Startup Settings values from the registry
        /// </summary>
        public override void Restore()
        {


            // OpenSubKey opens the key read-only and returns null when it does not exist yet, so a
            // first Restore on a new configuration takes every value from the defaults.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(smKeyName))
            {
                // These two flags are never read from or written to the registry, so every Restore
                // turns them off, whatever was set before.
                parameters.characterizeNeedleAndLoop = false;
                parameters.characterizeSeal = false;

                // Each missing value falls back to the matching field of defaults, the same values
                // SetDefaults would give.
                parameters.primeWeakWash = SysStartupSettings.GetBoolean(key, SMStartupSettings.primeWeakWashName, defaults.primeWeakWash);
                parameters.primeStrongWash = SysStartupSettings.GetBoolean(key, SMStartupSettings.primeStrongWashName, defaults.primeStrongWash);
                parameters.primeStrongWashCycles = SysStartupSettings.GetInt(key, SMStartupSettings.primeStrongWashCyclesName, defaults.primeStrongWashCycles);
                parameters.primeSampleSyringe = SysStartupSettings.GetBoolean(key, SMStartupSettings.primeSampleSyringeName, defaults.primeSampleSyringe);
                parameters.sampleTemperature = SysStartupSettings.GetFloat(key, SMStartupSettings.sampleTemperatureName, defaults.sampleTemperature);
                parameters.columnTemperature = SysStartupSettings.GetFloat(key, SMStartupSettings.columnTemperatureName, defaults.columnTemperature);
                parameters.lampOn = SysStartupSettings.GetBoolean(key, SMStartupSettings.lampOnName, defaults.lampOn);
            }
        }

        /// <summary>
        /// Stores the Startup Settings values to the registry
        /// </summary>
        public override void Store()
        {
            // CreateSubKey opens the key for writing and creates the path if it is absent; nothing
            // is written when it returns null.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(smKeyName))
            {
                if (key != null)
                {
                    SysStartupSettings.SetBoolean(key, SMStartupSettings.primeWeakWashName, parameters.primeWeakWash);
                    SysStartupSettings.SetBoolean(key, SMStartupSettings.primeStrongWashName, parameters.primeStrongWash);
                    SysStartupSettings.SetInt(key, SMStartupSettings.primeStrongWashCyclesName, parameters.primeStrongWashCycles);
                    SysStartupSettings.SetBoolean(key, SMStartupSettings.primeSampleSyringeName, parameters.primeSampleSyringe);
                    SysStartupSettings.SetFloat(key, SMStartupSettings.sampleTemperatureName, parameters.sampleTemperature);
                    SysStartupSettings.SetFloat(key, SMStartupSettings.columnTemperatureName, parameters.columnTemperature);
                    // Seven values are written; the characterization flags are left out, matching
                    // Restore.
                    SysStartupSettings.SetBoolean(key, SMStartupSettings.lampOnName, parameters.lampOn);
                }
            }
        }

        #endregion

        #region Accessors/Mutators

        /// <summary>
        /// Returns the id passed to the public constructor, or null after the private one.
        /// </summary>
        public override string ConfigName
        {
            get { return configName; }
        }

        #endregion

    }



}
