using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Marks a resource class whose static Initialize(Assembly) the framework calls when its
    /// assembly is loaded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InitializeResourcesAttribute : Attribute
    {
    }

    /// <summary>
    /// Localised strings of each assembly and the ICS enumeration texts of each instrument
    /// (the words the instrument writes into its status, keyed "type__id").
    /// </summary>
    public class AcquityResources
    {
        private static readonly object sync = new object();
        // ICS resource sets per instrument file-name root.
        private static readonly Dictionary<string, List<ResourceManager>> icsTables = new Dictionary<string, List<ResourceManager>>();
        private static readonly List<Assembly> initialized = new List<Assembly>();

        static AcquityResources()
        {
            AppDomain.CurrentDomain.AssemblyLoad += delegate(object sender, AssemblyLoadEventArgs e) { InitializeResourceClasses(e.LoadedAssembly); };
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                InitializeResourceClasses(a);
        }

        /// <summary>
        /// Calls Initialize(Assembly) of each class of the assembly marked [InitializeResources].
        /// </summary>
        public static void InitializeResourceClasses(Assembly a)
        {
            lock (sync)
            {
                if (initialized.Contains(a) || a.IsDynamic)
                    return;
                initialized.Add(a);
            }
            Type[] types;
            try { types = a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types; }
            foreach (Type t in types)
            {
                if (t == null || !t.IsDefined(typeof(InitializeResourcesAttribute), false))
                    continue;
                MethodInfo init = t.GetMethod("Initialize", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(Assembly) }, null);
                if (init != null)
                    init.Invoke(null, new object[] { a });
            }
        }

        /// <summary>
        /// Numbers in instrument XML are written in the invariant culture.
        /// </summary>
        public static IFormatProvider NumericFormat
        {
            get { return NumberFormatInfo.InvariantInfo; }
        }

        /// <summary>
        /// Uses the culture of the operating system for the user interface.
        /// </summary>
        public static void SetCulture()
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// The resource set "name" of the assembly.
        /// </summary>
        public static ResourceManager Initialize(string name, Assembly a)
        {
            return new ResourceManager(name, a);
        }

        /// <summary>
        /// A localised string; the name itself when the resource set lacks it.
        /// </summary>
        public static string GetString(string resourceName, string name, Assembly a, ref ResourceManager rm)
        {
            if (rm == null && a != null)
                rm = Initialize(name, a);
            string s = null;
            if (rm != null)
            {
                try { s = rm.GetString(resourceName, EnglishResourceContext.Culture); }
                catch (MissingManifestResourceException) { }
            }
            return s ?? resourceName;
        }

        /// <summary>
        /// Loads the ICS enumeration texts of an instrument (the named resource sets, from any
        /// loaded assembly that holds them) under its file-name root.
        /// </summary>
        public static void AddICSResources(string instrumentType, string filenameRoot, string coreResources, string resources)
        {
            AddICSResources(instrumentType, filenameRoot, coreResources);
            AddICSResources(instrumentType, filenameRoot, resources);
        }

        public static void AddICSResources(string instrumentType, string filenameRoot, string resources)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic || Array.IndexOf(a.GetManifestResourceNames(), resources + ".resources") < 0)
                    continue;
                lock (sync)
                {
                    List<ResourceManager> list;
                    if (!icsTables.TryGetValue(filenameRoot, out list))
                        icsTables[filenameRoot] = list = new List<ResourceManager>();
                    if (!list.Exists(delegate(ResourceManager m) { return m.BaseName == resources; }))
                        list.Add(new ResourceManager(resources, a));
                }
            }
        }

        /// <summary>
        /// The ICS text of enumeration value id of type typeName, for the instrument with the
        /// given file-name root; the id itself when it is unknown.
        /// </summary>
        public static string GetICSEnumeration(string filenameRoot, string typeName, string id)
        {
            List<ResourceManager> list;
            lock (sync)
            {
                if (!icsTables.TryGetValue(filenameRoot, out list))
                    return id;
                list = new List<ResourceManager>(list);
            }
            foreach (ResourceManager rm in list)
            {
                string s = rm.GetString(typeName + "__" + id, EnglishResourceContext.Culture);
                if (s != null)
                    return s;
            }
            return id;
        }
    }

    /// <summary>
    /// The same resource helper under its other name.
    /// </summary>
    public class DallenorResources : AcquityResources
    {
    }

    /// <summary>
    /// While an instance is alive, resource strings of this thread are given in English.
    /// </summary>
    public class EnglishResourceContext : IDisposable
    {
        [ThreadStatic]
        private static int depth;

        public EnglishResourceContext()
        {
            depth++;
        }

        /// <summary>
        /// The culture resource strings are read in: English inside a context, else the UI culture.
        /// </summary>
        public static CultureInfo Culture
        {
            get { return depth > 0 ? CultureInfo.InvariantCulture : Thread.CurrentThread.CurrentUICulture; }
        }

        public void Dispose()
        {
            depth--;
        }
    }
}
