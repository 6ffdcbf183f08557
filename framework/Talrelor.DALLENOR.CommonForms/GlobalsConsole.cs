using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Kinds of system the console shows its status styles for.
    /// </summary>
    public enum SystemTypes
    {
        Talrelor,
        Syn,
    }

    /// <summary>
    /// The status style of the connected system.
    /// </summary>
    public class SystemStyle
    {
        public SystemTypes Type { get; set; }

        /// <summary>Name of the style (also names the style's folders).</summary>
        public string Name
        {
            get { return Type.ToString(); }
        }

        /// <summary>
        /// Takes the style from a system configuration or instrument list: a nano solvent manager
        /// makes it Syn.
        /// </summary>
        public void SetType(string configXml)
        {
            if (configXml != null && configXml.Contains(">ACQ-nBSM<"))
                Type = SystemTypes.Syn;
        }
    }

    /// <summary>
    /// Client side of the process-wide state: the console's windows, its form managers, pressure
    /// units and the shared menu and toolbar handlers.
    /// </summary>
    public static partial class Globals
    {
        /// <summary>The console's MDI parent (an IParentForm).</summary>
        public static Form theParentForm;

        /// <summary>The console's system window (an ISystemForm).</summary>
        public static Form theSystemForm;

        /// <summary>True while the service items of the menus are shown.</summary>
        public static bool isServiceMode;

        /// <summary>Set when the home button asked for the system window.</summary>
        public static bool bGoHome;

        /// <summary>A page another form asked the shell to show: the parent node and the form.</summary>
        public static string showPageParentNode;
        public static string showPageForm;

        public static SystemStyle systemStyle = new SystemStyle();

        /// <summary>The user logged on to the console.</summary>
        public static string User
        {
            get { return Environment.UserName; }
        }

        /// <summary>
        /// A client-side adapter of the named instrument that caches its state and queues its
        /// commands (see CachedRemoteAdapter2); it connects on its own thread.
        /// </summary>
        public static T GetRemoteInstrument<T>(string consoleArgs, string instrumentId) where T : CachedRemoteAdapter2, new()
        {
            T adapter = new T();
            adapter.Connect(consoleArgs, instrumentId);
            return adapter;
        }

        public static T GetRemoteInstrument<T>(string instrumentId) where T : CachedRemoteAdapter2, new()
        {
            return GetRemoteInstrument<T>(null, instrumentId);
        }

        /// <summary>
        /// The form manager registered in the parent form under this key: the whole key
        /// ("TYPE@name"), the instrument name or the instrument type, first in tree order.
        /// </summary>
        public static object GetFormManager(string key)
        {
            IParentForm parent = theParentForm as IParentForm;
            if (parent == null)
                return null;
            foreach (DictionaryEntry entry in parent.InstrumentFormList)
            {
                string k = entry.Key.ToString();
                int at = k.IndexOf('@');
                if (k == key || k.Substring(at + 1) == key || (at > 0 && k.Substring(0, at) == key))
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Pressure units of the console: the setting /Settings/PressureUnits (psi, bar or kPa),
        /// stored there when set.
        /// </summary>
        public static string PressureUnits
        {
            get
            {
                using (XmlSettings settings = new XmlSettings(AcquitySettings.SettingsFilePath))
                    return settings.GetSetting("/Settings/PressureUnits", "psi");
            }
            set
            {
                using (new AcquitySettingsLock())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(AcquitySettings.SettingsFilePath);
                    XmlElement units = doc.DocumentElement["PressureUnits"];
                    if (units == null)
                        units = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("PressureUnits"));
                    units.InnerText = value;
                    doc.Save(AcquitySettings.SettingsFilePath);
                }
            }
        }

        /// <summary>
        /// Factor from psi to the console's pressure units.
        /// </summary>
        public static float PressureConversionFactor
        {
            get
            {
                switch (PressureUnits)
                {
                    case "bar": return 0.0689476f;
                    case "kPa": return 6.89476f;
                    default: return 1f;
                }
            }
        }

        /// <summary>
        /// A pressure in psi as the instrument writes it, in the console's units, with the decimals
        /// the instrument gives (at least two, more in a larger unit) and no trailing zeros; text
        /// that is no number is given back as it is.
        /// </summary>
        public static string LocalizePressure(string psi)
        {
            float value;
            if (!float.TryParse(psi, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return psi;
            float factor = PressureConversionFactor;
            int point = psi.IndexOf('.');
            int decimals = Math.Max(2, (point < 0 ? 0 : psi.Length - point - 1) - (int)Math.Floor(Math.Log10(factor)));
            return (value * factor).ToString("0." + new string('#', decimals));
        }

        /// <summary>
        /// Enables the flow buttons of a form's toolbar while the console is connected to a system.
        /// </summary>
        public static void ManageFlowButtons(Form form, ConsoleToolBar toolBar)
        {
            toolBar.EnableButton(ConsoleToolBar.ToolButton.Stop, Remote != null);
        }

        /// <summary>
        /// Stops the flow of the system: every instrument is told to stop its pump.
        /// </summary>
        public static void StopFlow_click(object sender, EventArgs e)
        {
            if (Remote == null)
                return;
            foreach (IInstrumentBase instrument in Remote.RemoteInterfaces)
            {
                try { instrument.DoCommand("<StopPump></StopPump>"); }
                catch (Exception ex) { TraceLog.WriteException(ex, "Globals.StopFlow_click"); }
            }
        }

        /// <summary>
        /// Goes back to the system window.
        /// </summary>
        public static void ReturnHome_Click(object sender, EventArgs e)
        {
            bGoHome = true;
            IParentForm parent = theParentForm as IParentForm;
            if (parent != null)
                parent.ShowSystem(sender, e);
        }

        /// <summary>
        /// A new menu bar for a console form.
        /// </summary>
        public static MenuControl CreateMenu()
        {
            return new MenuControl();
        }

        /// <summary>
        /// Adds the service mode switch to a Troubleshoot menu; service mode is entered with the
        /// service password.
        /// </summary>
        public static void AddServiceMenuItems(MenuCommand menu)
        {
            MenuCommand service = new MenuCommand("Service mode", delegate
            {
                if (isServiceMode)
                    isServiceMode = false;
                else
                    new ServicePassword().ShowDialog();
            });
            service.Update += delegate { service.Checked = isServiceMode; };
            menu.MenuCommands.Add(service);
        }

        /// <summary>
        /// Adds the Help menu to a menu bar: help on the active form.
        /// </summary>
        public static void AddHelpMenu(MenuControl menu)
        {
            MenuCommand help = new MenuCommand("Help");
            help.MenuCommands.Add(new MenuCommand("Help on this page", delegate { F1HelpFilter.ShowContextHelp(); }));
            menu.MenuCommands.Add(help);
        }

        /// <summary>
        /// The node at a path of node names joined with "|", and the collection it is in.
        /// </summary>
        public static TreeNode FindNode(TreeNodeCollection nodes, string path, out TreeNodeCollection level)
        {
            level = nodes;
            TreeNode node = null;
            foreach (string name in path.Split('|'))
            {
                if (node != null)
                    level = node.Nodes;
                node = null;
                foreach (TreeNode n in level)
                    if (n.Name == name)
                        node = n;
                if (node == null)
                    return null;
            }
            return node;
        }

        /// <summary>
        /// True when the other data system runs on this computer.
        /// </summary>
        public static bool MassLynxIsRunning()
        {
            return Process.GetProcessesByName("MassLynx").Length > 0;
        }
    }
}
