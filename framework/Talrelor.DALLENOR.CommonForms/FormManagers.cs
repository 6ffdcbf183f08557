using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// What the console shell asks of the form manager of an instrument: it creates the manager by
    /// reflection from the components file, initializes it, registers its navigator pages and
    /// shows its forms on demand.
    /// </summary>
    public interface IFormManager
    {
        /// <summary>
        /// Binds the manager to an instrument of the connected system; the forms become MDI
        /// children of mdiParentForm, whose ShowSystem and ShowPage handlers they call.
        /// </summary>
        void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler);
        void RegisterCallbacks(ConsoleTreeView navigatorTree);
        TreeNode GetSubSystemNavigatorNode(string configuration);
        void LoadForms();
        string TopFormNodeName { get; }
        bool UseLongName { set; }
        /// <summary>Shows a form by its space-separated navigator names (saved window layouts).</summary>
        void ShowForm(string formName);
        /// <summary>Instrument types whose form managers the shell adds for this instrument.</summary>
        string[] AdditionalForms { get; }
        IInstrumentBase Instrument { get; }
        string InstrumentId { get; }
        InstrumentImage Image { get; }
        UserControl ControlPanel { get; }
        UserControl StatusControl { get; }
    }

    /// <summary>
    /// The system window's part of a form manager: toolbar, menu, instrument image, panels.
    /// </summary>
    public interface IFormManager2 : IFormManager
    {
        void SetSystemToolBar(ConsoleToolBar toolBar);
        void SetSystemMenu(MenuControl systemMenu);
        /// <summary>Refreshes the instrument image of the system window; called on a timer.</summary>
        void UpdateSystemGui();
        bool XmlToText(string xmlIn, out string textOut);
        IParameterControl FlowControl { get; }
        Panel ControlPanelViewPort(int height, int width);
        ICounterControl[] CounterControls { get; }
        float SampleTemperatureMinimum { get; }
        float SampleTemperatureMaximum { get; }
    }

    /// <summary>
    /// The pages and settings of an instrument on the startup tab.
    /// </summary>
    public interface IStartupFormManager
    {
        UserControl PrimeControl { get; }
        UserControl EquilControl { get; }
        UserControl CharacterizeControl { get; }
        string DefaultStartupSettings();
        string PersistStartupSettings(bool toXml, bool isAMT);
        void LoadSettings();
        void Set(string parameter, string value);
        string Get(string parameter);
        void UpdateData(bool readFromForms);
        bool Validate(out string msg);
        XmlDocument doc { get; }
    }

    /// <summary>
    /// A startup form manager that hands the running of the startup to its IStartup.
    /// </summary>
    public interface IStartupFormManager2 : IStartupFormManager
    {
        IStartupFormManager CompatStartupFormManager { get; }
        IStartup Startup { get; }
        MessageLog Log { get; set; }
    }

    /// <summary>
    /// Startup and shutdown tabs of an instrument.
    /// </summary>
    public interface IStartupShutdownFormManager : IStartupFormManager
    {
        string DefaultShutdownSettings();
        string PersistShutdownSettings(bool toXml, bool isAMT);
        void DefaultNanoSettings();
        UserControl ShutdownControl { get; }
        ArrayList ShutdownOptions { get; set; }
    }

    /// <summary>
    /// Runs the startup procedure of an instrument: the shell starts, advances and interrupts it
    /// and watches its state and stage, then logs its results.
    /// </summary>
    public interface IStartup
    {
        bool RunStartup();
        bool AdvanceStartup();
        StState StartupState { get; }
        void InterruptStartup();
        bool LogResult(string functionName, string instrumentName, string context);
        MessageLog Log { get; set; }
    }

    /// <summary>
    /// The leak detector tiles of an instrument.
    /// </summary>
    public interface ILeakDetectors
    {
        LeakDetectorUserControl[] LeakDetControls { get; }
    }

    /// <summary>
    /// A form manager that is told the console's command line (the server address).
    /// </summary>
    public interface IConsoleArguments
    {
        string ConsoleArguments { get; set; }
    }

    /// <summary>
    /// Maintenance summary and diagnostic logging of an instrument.
    /// </summary>
    public interface IMaintenanceReport
    {
        string DetailXml { get; }
        object DiagnosticData { get; }
        bool LogResult(bool isAMT, string functionName, string instrumentName, string context);
    }

    /// <summary>
    /// The console's MDI parent window, as the form managers and forms see it.
    /// </summary>
    public interface IParentForm
    {
        bool FreezePainting { get; set; }
        void SetFormCaption(string caption);
        void SetSchematicSize();
        string SystemDesciption { get; }
        ConsoleTreeView NavigatorTree { get; }
        /// <summary>The form managers, keyed by FormKey.</summary>
        SortedList InstrumentFormList { get; }
        void ShowSystem(object sender, EventArgs e);
        void ShowPage(object sender, EventArgs e);
        Control InjectionsRemainingValue { get; }
        Control InjectionsRemainingText { get; }
    }

    /// <summary>
    /// The console's system window.
    /// </summary>
    public interface ISystemForm
    {
        /// <summary>Rebuilds the picture of the system after its instruments changed.</summary>
        void UpdateSystemImage();
    }

    /// <summary>
    /// Key of a form manager in IParentForm.InstrumentFormList: the place in the navigator and
    /// "TYPE@instrument name". Keys sort by tree order, then by name.
    /// </summary>
    public class FormKey : IComparable
    {
        public readonly int TreeOrder;
        public readonly string Key;

        public FormKey(int treeOrder, string key)
        {
            TreeOrder = treeOrder;
            Key = key;
        }

        public int CompareTo(object obj)
        {
            FormKey other = (FormKey)obj;
            return TreeOrder != other.TreeOrder ? TreeOrder.CompareTo(other.TreeOrder) : string.CompareOrdinal(Key, other.Key);
        }

        public override bool Equals(object obj)
        {
            return obj is FormKey && CompareTo(obj) == 0;
        }

        public override int GetHashCode()
        {
            return TreeOrder ^ Key.GetHashCode();
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
