using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Named values about the connected system that every form can read (e.g. "IsNano",
    /// "IsTrapping").
    /// </summary>
    public static class SystemParameters
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool ToBool(string name)
        {
            object value;
            lock (values)
                values.TryGetValue(name, out value);
            return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public static void SetValue(string name, object value)
        {
            lock (values)
                values[name] = value;
        }
    }

    /// <summary>
    /// The message log of a system, named by its context (the log folder).
    /// </summary>
    public class MessageLog
    {
        public MessageLog(string context)
        {
            Context = context;
        }

        public string Context { get; private set; }
    }

    /// <summary>
    /// The brand the console shows ("Dallenor", "nanoDallenor").
    /// </summary>
    public static class Brand
    {
        public static string Name { get; private set; }

        public static void Set(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Registration of COM controls that a browser may script and initialize.
    /// </summary>
    public static class ComHelper
    {
        private const string SafeForScripting = "{7DD95801-9882-11CF-9FA9-00AA006C42C4}";
        private const string SafeForInitializing = "{7DD95802-9882-11CF-9FA9-00AA006C42C4}";

        private static string CategoriesKey(Type t)
        {
            return @"CLSID\{" + t.GUID.ToString().ToUpperInvariant() + @"}\Implemented Categories";
        }

        public static void RegisterSafeForScripting(Type t)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(CategoriesKey(t)))
            {
                key.CreateSubKey(SafeForScripting).Close();
                key.CreateSubKey(SafeForInitializing).Close();
            }
        }

        public static void UnregisterSafeForScripting(Type t)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(CategoriesKey(t), false);
        }
    }

    /// <summary>
    /// Helpers of controls that are loaded outside the console.
    /// </summary>
    public class Utilities
    {
        private static bool demandLoading;

        /// <summary>
        /// The status light, under its older name.
        /// </summary>
        public class LED : Talrelor.DALLENOR.LED
        {
        }

        /// <summary>
        /// Lets a host that loaded a console control from the console's folder find the other
        /// console assemblies there when they are first needed.
        /// </summary>
        public static void DemandLoad()
        {
            if (demandLoading)
                return;
            demandLoading = true;
            string folder = Path.GetDirectoryName(typeof(Utilities).Assembly.Location);
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }
    }

    /// <summary>
    /// Status of the instruments of the console, by instrument id: from the instrument's form
    /// manager (its cached adapter) when it has one, else from the remote system.
    /// </summary>
    public static class InstrumentGlobals<T> where T : class, IInstrumentBase
    {
        public static string StatusXml(string id)
        {
            IFormManager formManager = Globals.GetFormManager(id) as IFormManager;
            T instrument = (formManager != null ? formManager.Instrument : Globals.Remote.GetRemoteInterface(id)) as T;
            return instrument == null ? string.Empty : instrument.StatusXml;
        }
    }

    /// <summary>
    /// Base of the startup settings of an instrument kept in the registry.
    /// </summary>
    public abstract class SysStartupSettings
    {
        public abstract void SetDefaults();
        public abstract void SetNanoDefaults();
        public abstract void Set(string xml);
        public abstract void Restore();
        public abstract void Store();
        public abstract string ConfigName { get; }

        // The readers give the default for a value that is not stored, and for every value when
        // the key itself does not exist yet (a null key).
        public static bool GetBoolean(RegistryKey key, string name, bool def)
        {
            object value = key == null ? null : key.GetValue(name);
            return value == null ? def : Convert.ToInt32(value, CultureInfo.InvariantCulture) != 0;
        }

        public static int GetInt(RegistryKey key, string name, int def)
        {
            object value = key == null ? null : key.GetValue(name);
            return value == null ? def : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(RegistryKey key, string name, float def)
        {
            object value = key == null ? null : key.GetValue(name);
            return value == null ? def : Convert.ToSingle(value, CultureInfo.InvariantCulture);
        }

        public static void SetBoolean(RegistryKey key, string name, bool value)
        {
            key.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord);
        }

        public static void SetInt(RegistryKey key, string name, int value)
        {
            key.SetValue(name, value, RegistryValueKind.DWord);
        }

        public static void SetFloat(RegistryKey key, string name, float value)
        {
            key.SetValue(name, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }
}
