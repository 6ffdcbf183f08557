/*
 * Adapts a remote sample-manager instrument to the console's form-manager interfaces: it builds
 * the navigator subtree and its callbacks, shows the top and schematic forms, and hands out
 * status, counter, leak-detector, flow and startup controls. Initialize must run first, after
 * ConsoleArguments is set: it stores the parent form and handlers, runs InitializeCompatibility,
 * then creates iRemoteSM through the overridable factory, which most other members dereference.
 * The navigator, ShowForm and caption code each choose the schematic page name from the server
 * version and product id, falling back to XY when the product query throws. Version and capability
 * answers are cached in nullable fields. The many wrapper methods at the end forward to the remote
 * and swallow exceptions, returning false, null or a default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Common;
using Talrelor.DALLENOR.CommonForms;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
using static Talrelor.DALLENOR.Remote.ServerLibEnum;
public class CoreSMFormManager : IStartupShutdownFormManager, IStartupFormManager2, IFormManager2, IFormManager, ILeakDetectors, IConsoleArguments, ISMFormManagerCompatibility
{
    /// <summary>
    /// Built lazily by CounterControls with a single injections counter bound to the remote; null
    /// until first read.
    /// </summary>
    protected ICounterControl[] counterControls = null;
	/// <summary>
	/// Built once by LeakDetControls with leakDetCount entries, and only after the status XML has
	/// loaded without error.
	/// </summary>
	protected LeakDetectorUserControl[] leakDetControls = null;
    protected const int leakDetCount = 2;

    /// <summary>
    /// These forms are shown only when non-null, and nothing in this class assigns them, so a
    /// LoadForms override has to create them for the navigator callbacks to display anything.
    /// </summary>
    protected ConsoleForm sampleManagerTopForm = null;
    protected ConsoleForm smSchematicForm      = null;
    protected ConsoleForm smSchematicForm2     = null;
    /// <summary>
    /// Null until Initialize runs; it holds whatever CreateRemoteInterface returned, cast to
    /// IRemoteSM.
    /// </summary>
    protected IRemoteSM   iRemoteSM            = null;
    /// <summary>
    /// Holds the text after '#' in the instrument id; TopFormNodeName formats it into the long
    /// name.
    /// </summary>
    protected string      serialNumber         = string.Empty;
    protected bool        useLongName          = false;

    /// <summary>
    /// Used by the Show methods to freeze painting around Show/BringToFront and to set the caption.
    /// </summary>
    protected IParentForm iParentForm = null;
    protected object      syncObject  = new object();

    protected Form  parentForm     = null;

    // Ui 50 Implementation
    protected EventHandler showSystem  = null;
    protected EventHandler showPage    = null;
    /// <summary>
    /// The tree passed to RegisterCallbacks; it is kept for later use.
    /// </summary>
    protected ConsoleTreeView navigator = null;
    /// <summary>
    /// UpdateSystemGui pushes LED states only when this is non-null.
    /// </summary>
    protected InstrumentImage instrumentImage = null;

    /// <summary>
    /// Default id until Initialize replaces it; leak detectors and status lookups are keyed on it.
    /// </summary>
    protected string instrumentId = "SM";

    // hard-coded form controls
    protected SMPrimeControl smPrimeControl               = null;
    /// <summary>
    /// The three startup controls are created lazily by their properties, and the persist and
    /// default-settings methods cast them back to these concrete types.
    /// </summary>
    protected SMEquilControl smEquilControl               = null;
    protected SMCharacterizeControl smCharacterizeControl = null;

    // Analysis
    protected string consoleArgs = string.Empty;

    /// <summary>
    /// XmlToText uses this to map an XML root element name to the class that translates it.
    /// </summary>
    IdentityInfo identityInfo = Identity.Info();


    // compatibility
    protected CoreSMFormManagerCompatibility compat = null;

    /// <summary>
    /// Null means not yet asked. Each IsServer flag is computed once from the ICS version and then
    /// kept, even when the version could not be read, because the parse then yields 0.0 and the
    /// flag is stored as false.
    /// </summary>
    private bool? _IsServer140 = null;
    private bool? _IsServer145 = null;
    private bool? _IsServer150 = null;
    private bool? _IsServer160 = null;
    private bool? _IsServer170 = null;
    private string _ClientVersion = null;
    private string _ServerVersion = null;
    /// <summary>
    /// Capability caches are reset to null when the remote query throws, so the next read asks the
    /// remote again instead of keeping a failure.
    /// </summary>
    private bool? _HasSampleHeaterCooler = null;
    private bool? _HasSampleOrganizerTemp = null;
    private bool? _HasPreHeater = null;
    private float? _MinSampleTemp = null;
    private float? _MaxSampleTemp = null;
    private bool? _HasTrizaic = null;
    private bool? _IsTrizaicChipConnected = null;


    /// <summary>
    /// All setup happens in Initialize, not here.
    /// </summary>
    public CoreSMFormManager()
    {
    }

    /// <summary>
    /// Overridable factory method used to obtain instrument remote
    /// </summary>
    protected internal virtual IInstrumentBase CreateRemoteInterface(string consoleArgs, string instrumentId)
    {
        // Initialize casts the result to IRemoteSM with 'as', so an override that returns an
        // object not implementing it leaves iRemoteSM null.
        return Globals.GetRemoteInstrument<CachedRemoteSMAdapter>(consoleArgs, instrumentId);
    }

    public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
    {
        parentForm = mdiParentForm;
        showSystem = showSystemHandler;
        showPage   = showPageHandler;
        instrumentId = instId;
        // Runs before the remote is created so that any subclass setup keyed on the id is in place
        // when CreateRemoteInterface is called.
        InitializeCompatibility(instId);
        // create remote
        // NOTE: The cast to IInstrumentRemote is stupid but necessary.
        //       How can the Remote Interface be defined to be derived from the Instrument Interface?
        iRemoteSM = (CreateRemoteInterface(consoleArgs, instrumentId) as IInstrumentBase) as IRemoteSM;

        // initialize product name
        iRemoteSM.ProductName = TopFormNodeName;

        // Serial number is required to form the correct localized nav tree string
        int nSharpPos = instrumentId.IndexOf("#");
        // For instId "SM#1234", nSharpPos is 2 and serialNumber becomes "1234". A '#' at position
        // 0 is ignored by the > 0 test, and an id without '#' leaves serialNumber as it was.
        if((nSharpPos) > 0) serialNumber = instrumentId.Remove(0, nSharpPos +1);
    }

    /// <summary>
    /// Some implementation specific initialization that happens inside Initialize() must precede the creation of RemoteInterface
    /// </summary>
    /// <param name="id"></param>
    public virtual void InitializeCompatibility(string id)
    {
    }

    /// <summary>
    /// The English resource context makes the callback keys the English strings, matching the Name
    /// values that GetSubSystemNavigatorNode sets under the same context, whatever the display
    /// culture.
    /// </summary>
    public virtual void RegisterCallbacks(ConsoleTreeView navigatorTree)
    {
        using (new Talrelor.DALLENOR.EnglishResourceContext())
        {
            string SchematicName2 = string.Empty;
            // The version checks are tried in order and the first match wins. If none matches,
            // SchematicName2 stays empty and the third callback is keyed on the top name followed
            // by a bare '|'.
            if (SMGlobals.IsServer140(iRemoteSM.Name)) SchematicName2 = Resources.GetString("Schematic_XY");
            else if (SMGlobals.IsServer145(false, iRemoteSM.Name)) SchematicName2 = Resources.GetString("Schematic_RTheta");
            else if (SMGlobals.IsServer150(true, iRemoteSM.Name)) // RTheta or XY
            {
                try
                {
                    // From 1.50 on, the page name depends on the product: RMT_SM_XY_PID gets XY and
                    // any other product gets RTheta. If the product query throws, XY is used.
                    if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID) SchematicName2 = Resources.GetString("Schematic_XY");
                    else SchematicName2 = Resources.GetString("Schematic_RTheta");
                }
                catch
                {
                    SchematicName2 = Resources.GetString("Schematic_XY");
                }
            }

            // Kept so the manager holds a reference to the tree it registered with.
            navigator = navigatorTree;
            // Keys are paths joined with '|', such as "<top>|<interactive display>". They use
            // TopFormNodeName as it reads now, so changing UseLongName later changes the name but
            // not the registered keys.
            navigatorTree.SetCallback(TopFormNodeName, new Talrelor.DALLENOR.ConsoleTreeView.TreeViewDelegate(ShowSampleManagerTopForm));
            navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("SM_InteractiveDisplay"), new Talrelor.DALLENOR.ConsoleTreeView.TreeViewDelegate(ShowSMSchematicForm));
            navigatorTree.SetCallback(TopFormNodeName + "|" + SchematicName2, new ConsoleTreeView.TreeViewDelegate(ShowSMSchematicForm2));
        }
    }

    /// <summary>
    /// Builds a top node with two children: the interactive display and the XY or RTheta schematic.
    /// Node Text comes from the current culture, while Name is set again below in English so it
    /// matches the callback keys.
    /// </summary>
    public virtual TreeNode GetSubSystemNavigatorNode(string configuration)
    {
        String strInteractiveDisplay = Resources.GetString("SM_InteractiveDisplay");
        TreeNode smTreeSecondNode = new TreeNode(strInteractiveDisplay);
        smTreeSecondNode.Name = strInteractiveDisplay;

        string SchematicName = string.Empty;
        // Same version and product chain as RegisterCallbacks, evaluated here in the display
        // culture for the node text.
        if (SMGlobals.IsServer140(iRemoteSM.Name)) SchematicName = Resources.GetString("Schematic_XY");
        else if (SMGlobals.IsServer145(false, iRemoteSM.Name)) SchematicName = Resources.GetString("Schematic_RTheta");
        else if (SMGlobals.IsServer150(true, iRemoteSM.Name)) // RTheta or XY
        {
            try
            {
                if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID) SchematicName = Resources.GetString("Schematic_XY");
                else SchematicName = Resources.GetString("Schematic_RTheta");
            }
            catch
            {
                SchematicName = Resources.GetString("Schematic_XY");
            }
        }

        // If no version check matched, SchematicName is empty and the node has empty text.
        TreeNode smTreeFourthNode = new TreeNode(SchematicName);
        smTreeFourthNode.Name = SchematicName;

        TreeNode[] nodeArr =
        {
            smTreeSecondNode, smTreeFourthNode
        };

        // The top node's text is TopFormNodeName as it reads now, including the serial number when
        // the long name is in use.
        TreeNode subTree = new TreeNode(TopFormNodeName, nodeArr);
        // The Names are overwritten in English; only Text stays localized.
        using (new Talrelor.DALLENOR.EnglishResourceContext())
        {
            subTree.Name = TopFormNodeName;
            smTreeSecondNode.Name = Resources.GetString("SM_InteractiveDisplay");
            if (SMGlobals.IsServer140(iRemoteSM.Name)) smTreeFourthNode.Name = Resources.GetString("Schematic_XY");
            else if (SMGlobals.IsServer145(false, iRemoteSM.Name)) smTreeFourthNode.Name = Resources.GetString("Schematic_RTheta");
            else if (SMGlobals.IsServer150(true, iRemoteSM.Name)) // RTheta or XY
            {
                try
                {
                    if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID) smTreeFourthNode.Name = Resources.GetString("Schematic_XY");
                    else smTreeFourthNode.Name = Resources.GetString("Schematic_RTheta");
                }
                catch
                {
                    smTreeFourthNode.Name = Resources.GetString("Schematic_XY");
                }
            }
        }

        return subTree;
    }


    /// <summary>
    /// Hook called by every Show method before it checks whether its form exists; the base does
    /// nothing.
    /// </summary>
    public virtual void LoadForms()
    {
    }

	/// <summary>
	/// The long name uses the resource string as a format with serialNumber as argument 0. This
	/// value serves as node text, callback key, caption and ShowForm match, so all of them follow
	/// the current useLongName.
	/// </summary>
	public virtual string TopFormNodeName
	{
		get
		{
			if (useLongName)
				return string.Format(Resources.GetString("Navigator_SampleManagerLongName"), serialNumber);
			else
				return Resources.GetString("SM_SAMPMAN");
		}
	}

	/// <summary>
	/// Write-only switch read by TopFormNodeName and passed to each new status control.
	/// </summary>
	public bool UseLongName
	{
		set { useLongName = value; }
	}

    /// <summary>
    /// Maps a form name to a Show method. Names here are joined with a space, not the navigator's
    /// '|'; for a top name "T" the interactive form is "T &lt;interactive display&gt;". The checks
    /// run in order, so a name equal to the top name always shows the top form.
    /// </summary>
    public void ShowForm(string formName)
    {
        string schematicFormName = string.Empty;
        string smForm2 = TopFormNodeName + " " + Resources.GetString("SM_InteractiveDisplay");
        if (SMGlobals.IsServer140(iRemoteSM.Name)) schematicFormName = TopFormNodeName + " " + Resources.GetString("Schematic_XY");
        else if (SMGlobals.IsServer145(false, iRemoteSM.Name)) schematicFormName = TopFormNodeName + " " + Resources.GetString("Schematic_RTheta");
        else if (SMGlobals.IsServer150(true, iRemoteSM.Name)) // RTheta or XY
        {
            try
            {
                if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID) schematicFormName = TopFormNodeName + " " + Resources.GetString("Schematic_XY");
                else schematicFormName = TopFormNodeName + " " + Resources.GetString("Schematic_RTheta");
            }
            catch
            {
                schematicFormName = TopFormNodeName + " " + Resources.GetString("Schematic_XY");
            }
        }

        // A formName that matches none of the three names does nothing.
        if (formName == TopFormNodeName)
            ShowSampleManagerTopForm();
        else if (formName == smForm2)
            ShowSMSchematicForm();
        else if (formName == schematicFormName)
            ShowSMSchematicForm2();
    }

	/// <summary>
	/// Chooses the extra acquisition forms from two remote flags. Elevator and column heater give
	/// both names, elevator alone gives only the sample organizer, heater alone gives only the
	/// column, and neither gives an empty array, never null.
	/// </summary>
	public virtual string[] AdditionalForms
	{
		get 
		{
            if (iRemoteSM.HasElevator)
            {
                if (iRemoteSM.HasColumnHeater)
                    return new string[] {	"ACQ-COLUMN",
										 	"ACQ-SAMPLEORGANIZER"
                                        };
                else
                    return new string[] {	"ACQ-SAMPLEORGANIZER"};
            }
            else
            {
                if (iRemoteSM.HasColumnHeater)
                    return new string[] {	"ACQ-COLUMN"
                                        };
                return new string[] {};
            }
		}
	}

	/// <summary>
	/// Acts only on a SystemToolBar and only when the IsNano system parameter is true. It adds the
	/// Flow button if absent, then binds it to a new flow control for this instrument, so every
	/// call replaces the binding.
	/// </summary>
	public void SetSystemToolBar(ConsoleToolBar toolBar)
	{
		SystemToolBar sysToolBar = toolBar as SystemToolBar;
		if (sysToolBar != null)
		{
			if (SystemParameters.ToBool("IsNano"))
			{
                if (!sysToolBar.Contains(ConsoleToolBar.ToolButton.Flow))
                    toolBar.AddButton(ConsoleToolBar.ToolButton.Flow);
                sysToolBar.SetButtonRoleDelegate(ConsoleToolBar.ToolButton.Flow,
                    new RoleDelegate(null, new Talrelor.DALLENOR.SMFlowControl(), Instrument as IInstrumentBase2), InstrumentId);
			}
		}
	}

    public void SetSystemMenu(MenuControl systemMenu)
    {
    }

    /// <summary>
    /// The first LED state is fixed to "Green". The second comes from the LedState element of the
    /// status XML and stays "Red Flashing" when the fetch fails, the XML does not parse, or the
    /// element is missing; a missing element makes the null dereference throw inside the try.
    /// </summary>
    public void UpdateSystemGui()
    {
        // update Graphical View
        string greenOn = "Green";
        string redFlashing = "Red Flashing";

        try
        {
            // get the docket status from Build Block
            string xml = InstrumentGlobals<IRemoteSM>.StatusXml(instrumentId);
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(xml);
            XmlNode root = doc.DocumentElement;

            // Get the Led values from the doc
            redFlashing = root["LedState"].InnerText;
        }
        catch
        {
        }

        // construct an full [on,red] state pair
        if (instrumentImage != null)
        {
            // Order matters: position 0 is the on state and position 1 the red state passed to the
            // image.
            string[] data = new string[] {greenOn, redFlashing,};
            instrumentImage.UpdateLedStates(data);
        }
    }

    /// <summary>
    /// Finds the translator class registered for the XML root element, prefixes the namespace, and
    /// reflectively calls its static XmlToText(string) in this assembly. It returns true only when
    /// the result is non-empty and does not start with '&lt;', so output that is still XML counts
    /// as failure even though textOut then holds it.
    /// </summary>
    public virtual bool XmlToText(string xmlIn, out string textOut)
    {
        bool isOk = false;
        textOut = string.Empty;
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlIn);

            XmlNode root = doc.DocumentElement;

            // Get the child node as the translation type
            string transClass = identityInfo.GetXmlTypeEntityBySibling("RootElement", root.Name, "Class");
            // An unregistered root leaves transClass empty, so the method returns false with
            // textOut empty.
            if (!string.IsNullOrEmpty(transClass))
            {
                // append the namespace 'Talrelor.DALLENOR.'
                transClass = "Talrelor.DALLENOR." + transClass;

                Assembly assembly = Assembly.GetExecutingAssembly();
                // An unknown type name gives null here; the next line then throws, and the catch
                // makes the call return false.
                Type myType = assembly.GetType(transClass);

                // GetMethod with a type list finds only public methods taking one string. Invoke
                // with a null target works only for a static method; an instance method throws and
                // is caught.
                MethodInfo xmlToText = myType.GetMethod("XmlToText", new Type[] { typeof(string) });
                object o = xmlToText.Invoke(null, new object[] { xmlIn });
                textOut = o as string;
                
                if (!string.IsNullOrEmpty(textOut) && (textOut[0] != '<'))
                    isOk = true;
            }
        }
        catch
        {
        }

        return isOk;
    }

    /// <summary>
    /// The base has no control panel; ControlPanelViewPort relies on a derived class returning one.
    /// </summary>
    public virtual UserControl ControlPanel
    {
        get { return null; }
    }

    /// <summary>
    /// Returns a new flow control bound to the remote on every read when IsNano is true, otherwise
    /// null.
    /// </summary>
    public IParameterControl FlowControl
    {
        get
        {
            SMFlowControl control = null;
            if (SystemParameters.ToBool("IsNano"))
            {
                control = new Talrelor.DALLENOR.SMFlowControl();
                control.Remote = Instrument as IInstrumentBase2;
            }

            return control;
        }
    }

    /// <summary>
    /// Places the control panel at (-3, -2) inside a panel of the requested size. The panel clips
    /// anything beyond its bounds, which trims a few pixels from the top-left edge.
    /// </summary>
    public Panel ControlPanelViewPort(int height, int width)
    {
        Panel viewPort = new Panel();
        viewPort.Height = height;
        viewPort.Width = width;

        UserControl controlPanel = this.ControlPanel;

        controlPanel.Left = -3;
        controlPanel.Top = -2;

        viewPort.Controls.Add(controlPanel);

        return viewPort;
    }

    /// <summary>
    /// Each read creates a new status control, so callers should keep the one they get.
    /// </summary>
    public virtual UserControl StatusControl
    {
        get { return new SMStatusControl(iRemoteSM, useLongName); }
    }

    /// <summary>
    /// Created on first read and reused after that; the array always has length 1.
    /// </summary>
    public ICounterControl[] CounterControls
    {
        get
        {
            if (this.counterControls == null)
            {
                this.counterControls = new ICounterControl[1];
                this.counterControls[0] = new SMInjectionsCounterControl();
                (this.counterControls[0] as SMInjectionsCounterControl).RemoteSM = this.iRemoteSM;
            }
            return this.counterControls;
        }
    }

	/// <summary>
	/// The status XML is fetched and parsed on every read. If that throws, the exception is logged
	/// and the current array is returned, which is null when the first read fails. Index 0 is named
	/// for the column leak detector and index 1 for the sample manager, and both share the remote
	/// as the ILeakDetector.
	/// </summary>
	public LeakDetectorUserControl[] LeakDetControls
	{
		get
		{
		    // Get Ld from config XML (hoping its not too stale)
		    try
		    {
		        // Get the docket status from Build Block
		        string xml = iRemoteSM.StatusXml;
		        XmlDocument doc = new XmlDocument();

		        doc.LoadXml(xml);
		        XmlNode root = doc.DocumentElement;

                if (leakDetControls == null)
                {
                    leakDetControls = new LeakDetectorUserControl[leakDetCount];

                    // build leak detectors
                    for (int i = 0; i < leakDetCount; i++)
                    {
                        leakDetControls[i] = new LeakDetectorUserControl();
                        leakDetControls[i].Index = i;
                        leakDetControls[i].InstrumentId = this.InstrumentId;
                        leakDetControls[i].Name = (i == 0) ? Resources.GetString("ColLeakDetector_Name") : Resources.GetString("SMName");
                        leakDetControls[i].LeakDetector = iRemoteSM as ILeakDetector;
                    }
                }
            }

			catch (Exception ex)	{ TraceLog.WriteException(ex, "CoreSMFormManager");	}

			return leakDetControls;
		}
	}

    /// <summary>
    /// The remote created in Initialize, exposed as the base instrument interface.
    /// </summary>
    public IInstrumentBase Instrument
    {
        get { return iRemoteSM; }
    }

    public virtual InstrumentImage Image
    {
        get { return null; }
    }

    public string InstrumentId
    {
        get { return instrumentId; }
    }

	/// <summary>
	/// Default sample temperature range of 4 to 40 °C, the same bounds GetSampleTemperatureForm
	/// uses.
	/// </summary>
	public virtual float SampleTemperatureMinimum
	{
		get { return 4.0f; }
	}

	public virtual float SampleTemperatureMaximum
	{
		get { return 40.0f; }
	}

    #region StartupShutdownFormManager
    //
    // Shutdown
    //

    /// <summary>
    /// Default Settings
    /// </summary>
    public string DefaultShutdownSettings()
    {
        // No shutdown settings exist for this manager, so both shutdown methods return null.
        return null;
    }

    /// <summary>
    /// SaveSettings External interface implementation
    /// </summary>
    public string PersistShutdownSettings(bool toXml, bool isAMT)
    {
        return null; // not applicable to SM
    }

    /// <summary>
    /// SaveSettings External interface implementation
    /// </summary>
    public string PersistStartupSettings(bool toXml, bool isAMT)
    {
        // With toXml, it collects the prime, equilibrate and characterize settings into one
        // parameter set, serializes it and stores it on the server. Otherwise it restores the XML
        // from the server and applies it to each control. It returns that XML, or null when the
        // remote does not implement IRemoteStartup.
        string xml = null;
        IRemoteStartup remoteStartup = iRemoteSM as IRemoteStartup;
        if (remoteStartup != null)
        {
            if (toXml)
            {
                // gather the individual startup control settings into one big Xml doc
                SMStartupParameters values = new SMStartupParameters();
                (this.PrimeControl as SMPrimeControl).Retrieve(values);
                (this.EquilControl as SMEquilControl).Retrieve(values);
                (this.CharacterizeControl as SMCharacterizeControl).Retrieve(values);

                xml = values.ToString();
                remoteStartup.StoreSettings(isAMT, false, xml);
            }
            else
            {
                // get Xml doc from Server
                xml = remoteStartup.RestoreSettings(isAMT, false);

                // update each startup control indivisualy
                SMStartupParameters settings = new SMStartupParameters(xml);
                (this.PrimeControl as SMPrimeControl).Apply(settings);
                (this.EquilControl as SMEquilControl).Apply(settings);
                (this.CharacterizeControl as SMCharacterizeControl).Apply(settings);
            }
        }
        return xml;
    }

    public void DefaultNanoSettings()
    {
    }

    public IStartupFormManager CompatStartupFormManager { get { return compat as IStartupFormManager; } }

    public UserControl ShutdownControl
    {
        get { return null; }
    }

    public ArrayList ShutdownOptions
    {
        get { return null; }
        set { }
    }
    //
    // Startup
    //

    /// <summary>
    /// Default Settings
    /// </summary>
    public string DefaultStartupSettings()
    {
        // Writes default parameters into all three controls as a side effect, then returns their
        // serialized form.
        SMStartupParameters settings = new SMStartupParameters();
        (this.PrimeControl as SMPrimeControl).Apply(settings);
        (this.EquilControl as SMEquilControl).Apply(settings);
        (this.CharacterizeControl as SMCharacterizeControl).Apply(settings);
        return settings.ToString();
    }

    /// <summary>
    /// This manager does not run startup: each startup-sequencing member below throws on any call.
    /// </summary>
    public virtual bool RunStartup()
    {
        throw new Exception("Invalid call from FMM");
    }

    public bool AdvanceStartup()
    {
        throw new Exception("Invalid call from FMM");
    }

    public StState StartupState
    {
        get { throw new Exception("Invalid call from FMM"); }
    }

    public int StartupStage
    {
        get { throw new Exception("Invalid call from FMM"); }
        set { throw new Exception("Invalid call from FMM"); }
    }

    public void InterruptStartup()
    {
        throw new Exception("Invalid call from FMM");
    }

    public virtual bool LogResult(bool isAMT, string functionName, string instrumentName, string context)
    {
        throw new Exception("Invalid call from FMM");
    }

    /// <summary>
    /// Created on first read with the remote and reused after that; it needs Initialize to have
    /// run, or the remote passed in is null.
    /// </summary>
    public virtual UserControl EquilControl
    {
        get 
        {
            if(smEquilControl == null)
                smEquilControl = new SMEquilControl(iRemoteSM);
            return smEquilControl;
        }
    }

    public virtual UserControl CharacterizeControl
    {
        get
        {
            if(smCharacterizeControl == null)
                smCharacterizeControl = new SMCharacterizeControl(iRemoteSM);
            return smCharacterizeControl;
        }
    }

    public void LoadSettings()
    {
    }

    /// <summary>
    /// Unlike the other two startup controls, this one is built without the remote.
    /// </summary>
    public virtual UserControl PrimeControl
    {
        get
        {
            if(smPrimeControl == null)
                smPrimeControl = new SMPrimeControl();
            return smPrimeControl;
        }
    }

    /// <summary>
    /// Parameter get and set are no-ops; Get always returns null.
    /// </summary>
    public void Set(string parameter, string value)
    {
        // empty
    }

    public string Get(string parameter)
    {
        // empty
        return null;
    }

    public void UpdateData(bool readFromForms)
    {
    }

    /// <summary>
    /// Validation always passes with an empty message.
    /// </summary>
    public bool Validate(out string msg)
    {
        msg = "";
        return true;
    }

    /// <summary>
    /// Returns a new empty document on every read; nothing written to it is kept.
    /// </summary>
    public XmlDocument doc
    {
        get { return new XmlDocument(); }
    }

    #region Navigator

    /// <summary>
    /// Show the Sample manger Top level form
    /// </summary>
    protected void ShowSampleManagerTopForm()
    {
        // Shows a wait cursor only while LoadForms runs.
        Cursor.Current = Cursors.WaitCursor;
        LoadForms();
        Cursor.Current = Cursors.Default;


        // When LoadForms has not produced the form, nothing is shown and the caption is left
        // unchanged.
        if (sampleManagerTopForm != null)
        {
            // added to stop flickering when double buffered 
            iParentForm.FreezePainting = true;

            sampleManagerTopForm.Show();
            sampleManagerTopForm.BringToFront();

            // added to stop flickering when double buffered 
            iParentForm.FreezePainting = false;

            // Sets the caption to TopFormNodeName.
            iParentForm.SetFormCaption(TopFormNodeName);
        }
    }

    /// <summary>
    /// Show the Sample Manager Schematic form
    /// </summary>
    protected void ShowSMSchematicForm()
    {
        Cursor.Current = Cursors.WaitCursor;
        LoadForms();
        Cursor.Current = Cursors.Default;


        if (smSchematicForm != null)
        {
            // added to stop flickering when double buffered 
            iParentForm.FreezePainting = true;

            smSchematicForm.Show();
            smSchematicForm.BringToFront();

            // added to stop flickering when double buffered 
            iParentForm.FreezePainting = false;

            iParentForm.SetFormCaption(TopFormNodeName + " " + Resources.GetString("SM_InteractiveDisplay"));
            // Only the interactive display form resizes the parent to schematic size.
            iParentForm.SetSchematicSize();
        }
    }

    protected void ShowSMSchematicForm2()
    {
        Cursor.Current = Cursors.WaitCursor;
        LoadForms();
        Cursor.Current = Cursors.Default;


        if (smSchematicForm2 != null)
        {
            // added to stop flickering when double buffered 
            iParentForm.FreezePainting = true;
            smSchematicForm2.Show();
            smSchematicForm2.BringToFront();

            // added to stop flickering when double buffered 
            iParentForm.FreezePainting = false;

            // Unlike the navigator and ShowForm, the caption ignores the server version and picks
            // XY or RTheta from the product id alone, using XY when the query throws.
            string SchematicName2 = string.Empty;
            try
            {
                if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID) SchematicName2 = Resources.GetString("Schematic_XY");
                else SchematicName2 = Resources.GetString("Schematic_RTheta");
            }
            catch
            {
                SchematicName2 = Resources.GetString("Schematic_XY");
            }

            iParentForm.SetFormCaption(TopFormNodeName + " " + SchematicName2);
        }
    }
    #endregion
    #endregion
    #region com_btn_functions

    /// <summary>
    /// Sets the console arguments
    /// </summary>
    public string ConsoleArguments
    {
        // Must be set before Initialize, which passes it to CreateRemoteInterface.
        get { return consoleArgs; }
        set { consoleArgs = value; }
    }
    #endregion
    /// <summary>
    /// With OffIsZero set, 0 appears to stand for off; other values are limited to 4–40 °C.
    /// </summary>
    internal static ParameterForm GetSampleTemperatureForm(string helpFile)
	{
		ParameterForm form = new ParameterForm(helpFile, "Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
		form.OffIsZero  = true;		
		form.Prompt     = Talrelor.DALLENOR.Resources.GetString("SM_SampleTemperature");
		form.Units      = Talrelor.DALLENOR.Resources.GetString("SM_DegreeC");
		form.Minimum    = 4.0f;		
		form.Maximum    = 40.0f;
		return form;		
	}

    /// <summary>
    /// Column temperature is limited to 4–65 °C.
    /// </summary>
    internal static ParameterForm GetColumnTemperatureForm(string helpFile)
    {
        ParameterForm form = new ParameterForm(null, "Preparing_the_System/Column_Considerations/setting_the_column_temperature.htm");
        form.Prompt = Talrelor.DALLENOR.Resources.GetString("SM_ColumnTemperature");
        form.OffIsZero = true;
        form.Units = Talrelor.DALLENOR.Resources.GetString("SM_DegreeC");
        form.Minimum = 4.0f;
        form.Maximum = 65.0f;
        return form;
    }

    // new compat layer

    string IcsVersion(out int major, out int minor)
    {
        // Reads the IcsVersion element from the remote configuration XML and parses its first two
        // dot-separated parts as integers. For "1.60.6", major is 1 and minor is 60. For "1.5",
        // minor is 5, not 50. A non-numeric part stays 0, and any exception gives null with 0.0.
        string version = null;
        major = minor = 0;
        try
        {
            string schemXml = iRemoteSM.ConfigurationXml;
            if (!string.IsNullOrEmpty(schemXml))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(schemXml);
                XmlNode config = doc.DocumentElement["IcsVersion"];
                if (config != null)
                {
                    version = config.InnerText;  // e.g. 1.60.6
                    if (!string.IsNullOrEmpty(version))
                    {
                        string[] bits = version.Split(new char[] { '.' });
                        // TryParse leaves 0 on failure, so "x.60" yields major 0 and every
                        // IsServer check below fails.
                        int.TryParse(bits[0], out major);
                        if (bits.Length > 1) int.TryParse(bits[1], out minor);
                    }
                }
            }
        }
        catch (Exception) { version = null; major = minor = 0; }
        return version;
    }

// --- ICoreSMFormManager implementation

    public IStartup Startup
    {
        // Only the compatibility object supplies startup; this returns null when compat is null or
        // does not implement IStartup.
        get { return compat as IStartup; }
    }

    public MessageLog Log
    {
        // Delegates to compat, which must be set before Log is read or written.
        get { return compat.Log; }
        set { compat.Log = value; }
    }

    /// <summary>
    /// True only for exactly 1.40. For "1.40.2", major is 1 and minor is 40, so the result is true.
    /// </summary>
    public bool IsServer140
    {
        get
        {
            if (!_IsServer140.HasValue)
            {
                int major, minor;
                string version = IcsVersion(out major, out minor);
                _IsServer140 = (major == 1) && (minor == 40);
            }
            return _IsServer140.HasValue && _IsServer140.Value;
        }
    }
    /// <summary>
    /// The cached result is shared by both values of orLater, so the first call fixes the answer
    /// for all later calls. On a 1.60 server, calling with false first caches false, and a later
    /// call with true also returns false. With false the range is 1.41–1.49; with true it is 1.45
    /// or any major above 1.
    /// </summary>
    public bool IsServer145(bool orLater)
    {
        if (!_IsServer145.HasValue)
        {
            int major, minor;
            string version = IcsVersion(out major, out minor);
            if (orLater) _IsServer145 = (major > 1) || ((major == 1) && (minor >= 45));
            else _IsServer145 = (major == 1) && (minor > 40 && minor < 50);
        }
        return _IsServer145.HasValue && _IsServer145.Value;
    }
    /// <summary>
    /// Exact range 1.50–1.59; with orLater, 1.50 or any higher major. The cache is shared by both
    /// argument values.
    /// </summary>
    public bool IsServer150(bool orLater)
    {
        if (!_IsServer150.HasValue)
        {
            int major, minor;
            string version = IcsVersion(out major, out minor);
            if (orLater) _IsServer150 = (major > 1) || ((major == 1) && (minor >= 50));
            else _IsServer150 = (major == 1) && (minor >= 50 && minor < 60);
        }
        return _IsServer150.HasValue && _IsServer150.Value;
    }

    /// <summary>
    /// Exact range 1.60–1.69; with orLater, 1.60 or any higher major. The cache is shared by both
    /// argument values.
    /// </summary>
    public bool IsServer160(bool orLater)
    {
        if (!_IsServer160.HasValue)
        {
            int major, minor;
            string version = IcsVersion(out major, out minor);
            if (orLater) _IsServer160 = (major > 1) || ((major == 1) && (minor >= 60));
            else _IsServer160 = (major == 1) && (minor >= 60 && minor < 70);
        }
        return _IsServer160.HasValue && _IsServer160.Value;
    }

    /// <summary>
    /// Exact form matches only minor 70 (minor &lt; 71); with orLater, 1.70 or any higher major.
    /// The cache is shared by both argument values.
    /// </summary>
    public bool IsServer170(bool orLater)
    {
        if (!_IsServer170.HasValue)
        {
            int major, minor;
            string version = IcsVersion(out major, out minor);
            if (orLater) _IsServer170 = (major > 1) || ((major == 1) && (minor >= 70));
            else _IsServer170 = (major == 1) && (minor >= 70 && minor < 71);
        }
        return _IsServer170.HasValue && _IsServer170.Value;
    }

    /// <summary>
    /// Reads the file version of "&lt;BinDirectory&gt;\&lt;ProductRoot&gt;Server.exe". A failure
    /// stores null, and an empty or null value is looked up again on the next read.
    /// </summary>
    public string ClientVersion
    {
        get
        {
            if (string.IsNullOrEmpty(_ClientVersion))
            {
                _ClientVersion = "";
                try
                {
                    string serverPath = string.Format(@"{0}\{1}Server.exe", AcquitySettings.BinDirectory, Identity.Info().ProductRoot);
                    System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(serverPath);
                    _ClientVersion = fvi.FileVersion;  // e.g. 1.60.6.00
                }
                catch (Exception) { _ClientVersion = null; }
            }
            return _ClientVersion;
        }
    }

    /// <summary>
    /// The raw IcsVersion text, such as "1.60.6". A null result from a failed read is retried on
    /// the next access.
    /// </summary>
    public string ServerVersion
    {
        get
        {
            if (string.IsNullOrEmpty(_ServerVersion))
            {
                int major, minor;
                _ServerVersion = IcsVersion(out major, out minor);
            }
            return _ServerVersion;
        }
    }

    /// <summary>
    /// Unlike the other capability flags, an unknown answer counts as true: when the remote query
    /// throws, this reports a heater/cooler.
    /// </summary>
    public bool HasSampleHeaterCooler
    {
        get
        {
            if (!_HasSampleHeaterCooler.HasValue)
            {
                try
                {
                    _HasSampleHeaterCooler = iRemoteSM.HasSampleHeaterCooler;
                }
                catch (Exception) { _HasSampleHeaterCooler = null; }
            }
            return !_HasSampleHeaterCooler.HasValue || _HasSampleHeaterCooler.Value;
        }
    }

    /// <summary>
    /// Reports false while the remote cannot answer; the query is retried on the next read.
    /// </summary>
    public bool HasSampleOrganizerTemp
    {
        get
        {
            if (!_HasSampleOrganizerTemp.HasValue)
            {
                try
                {
                    _HasSampleOrganizerTemp = iRemoteSM.HasSampleOrganizerTemp;
                }
                catch (Exception) { _HasSampleOrganizerTemp = null; }
            }
            return _HasSampleOrganizerTemp.HasValue && _HasSampleOrganizerTemp.Value;
        }
    }

    /// <summary>
    /// False while unknown, retried on each read until the remote answers.
    /// </summary>
    public bool HasPreHeater
    {
        get
        {
            if (!_HasPreHeater.HasValue)
            {
                try
                {
                    _HasPreHeater = iRemoteSM.HasPreHeater;
                }
                catch (Exception) { _HasPreHeater = null; }
            }
            return _HasPreHeater.HasValue && _HasPreHeater.Value;
        }
    }

    /// <summary>
    /// Returns 0.0 while the remote cannot supply the limit; the query is retried on each read.
    /// </summary>
    public float MinSampleTemp
    {
        get
        {
            if (!_MinSampleTemp.HasValue)
            {
                try
                {
                    _MinSampleTemp = iRemoteSM.MinSampleTemp;
                }
                catch (Exception) { _MinSampleTemp = null; }
            }
            return _MinSampleTemp.HasValue ? _MinSampleTemp.Value : (float)0.0;
        }
    }

    /// <summary>
    /// Same as MinSampleTemp: 0.0 while unknown, and retried.
    /// </summary>
    public float MaxSampleTemp
    {
        get
        {
            if (!_MaxSampleTemp.HasValue)
            {
                try
                {
                    _MaxSampleTemp = iRemoteSM.MaxSampleTemp;
                }
                catch (Exception) { _MaxSampleTemp = null; }
            }
            return _MaxSampleTemp.HasValue ? _MaxSampleTemp.Value : (float)0.0;
        }
    }

    /// <summary>
    /// Reads from the remote, falling back to the copy held by compat when the remote throws. The
    /// setter always updates the compat copy, even when the remote rejects the value, so a later
    /// fallback read returns it.
    /// </summary>
    public string PlateTraversal
    {
        get
        {
            string result;
            try { result = iRemoteSM.PlateTraversal; }
            catch (Exception) { result = compat.plateTraversal; }
            return result;
        }
        set
        {
            try { iRemoteSM.PlateTraversal = value; }
            catch (Exception) {}
            compat.plateTraversal = value;
        }
    }

    /// <summary>
    /// False while unknown; retried until the remote answers.
    /// </summary>
    public bool HasTrizaic
    {
        get
        {
            if (!_HasTrizaic.HasValue)
            {
                try { _HasTrizaic = iRemoteSM.HasTrizaic; }
                catch (Exception) { _HasTrizaic = null; }
            }
            return _HasTrizaic.HasValue && _HasTrizaic.Value;
        }
    }

    /// <summary>
    /// Cached after the first successful answer, so a chip connected or removed later is not seen
    /// through this property.
    /// </summary>
    public bool IsTrizaicChipConnected
    {
        get
        {
            if (!_IsTrizaicChipConnected.HasValue)
            {
                try { _IsTrizaicChipConnected = iRemoteSM.IsTrizaicChipConnected; }
                catch (Exception) { _IsTrizaicChipConnected = null; }
            }
            return _IsTrizaicChipConnected.HasValue && _IsTrizaicChipConnected.Value;
        }
    }

    /// <summary>
    /// Not cached: asks the remote on every call and returns false if it throws.
    /// </summary>
    public bool IsCPSO()
    {
        bool result = false;
        try { result = iRemoteSM.IsCPSO(); } catch (Exception) { }
        return result;
    }

    /// <summary>
    /// The wrappers from here on forward to the remote and discard any exception. Those with
    /// results return false or null on failure, and out parameters are preset to null before the
    /// call.
    /// </summary>
    public void SetTrayPosition(int degrees)
    {
        try { iRemoteSM.SetTrayPosition(degrees); } catch(Exception){ }
    }

    public bool SetClockTime(uint time)
    {
        bool result = false;
        try { result = iRemoteSM.SetClockTime(time); } catch (Exception) { }
        return result;
    }

    public bool GetCalibrateTrayResults(out string resultsXml)
    {
        resultsXml = null;
        bool result=false;
        try { result = iRemoteSM.GetCalibrateTrayResults(out resultsXml); } catch (Exception) { }
        return result;
    }
    public void CalibrateTray(int stepNumber)
    {
        try { iRemoteSM.CalibrateTray(stepNumber); } catch (Exception) { }
    }

    public bool NeedleSealReadinessTest()
    {
        bool result = false;
        try { result = iRemoteSM.NeedleSealReadinessTest(); } catch (Exception) { }
        return result;
    }

    public bool GetNeedleSealReadinessResults(out string resultsXml)
    {
        bool result = false;
        resultsXml = null;
        try { result = iRemoteSM.GetNeedleSealReadinessResults(out resultsXml); } catch (Exception) { }
        return result;
    }

    public void ChangeSeal()
    {
        try { iRemoteSM.ChangeSeal(); } catch (Exception) { }
    }

    public void SOPlateTransfer(int cycles)
    {
        try { iRemoteSM.SOPlateTransfer(cycles); } catch (Exception) { }
    }

    public void SOPlateSensor(bool bOn)
    {
        try { iRemoteSM.SOPlateSensor(bOn); } catch (Exception) { }
    }

    public void SOSetPlateLatch(bool bOn)
    {
        try { iRemoteSM.SOSetPlateLatch(bOn); } catch (Exception) { }
    }

    public void SOSetDumpValve(bool bOn)
    {
        try { iRemoteSM.SOSetDumpValve(bOn); } catch (Exception) { }
    }

    public void SODisableShelfCheck(bool bOn)
    {
        try { iRemoteSM.SODisableShelfCheck(bOn); } catch (Exception) { }
    }

    /// <summary>
    /// Null means either the remote returned null or the call threw; callers cannot tell which.
    /// </summary>
    public string[] GetPlateNames()
    {
        string[] names = null;
        try { names = iRemoteSM.GetPlateNames(); } catch (Exception) { }
        return names;
    }

    public void SetPlateNames(Dictionary<int, string> plates)
    {
        try { iRemoteSM.SetPlateNames(plates); } catch (Exception) { }
    }

    /// <summary>
    /// Not cached: the remote is queried on each read.
    /// </summary>
    public ProductId ProductID 
    {
        get
        {
            // RMT_SM_XY_PID is returned when the remote call throws, and this is the same product
            // for which the schematic code chooses the XY page.
            ProductId id = ProductId.RMT_SM_XY_PID;
            try { id = iRemoteSM.ProductID; } catch (Exception) { }
            return id;
        }
    }

    public void SetInjectValvePosition(InjectValvePosition position)
    {
        try { iRemoteSM.SetInjectValvePosition(position); } catch (Exception) { }
    }

    public void SetSampleSyringeValvePosition(SampleSyringeValvePosition position)
    {
        try { iRemoteSM.SetSampleSyringeValvePosition(position); } catch (Exception) { }
    }

    public void SetNeedlePosition(NeedlePosition position)
    {
        try { iRemoteSM.SetNeedlePosition(position); } catch (Exception) { }
    }

    public void XMoveDiag(XAxisLocations location)
    {
        try { iRemoteSM.XMoveDiag(location); } catch (Exception) { }
    }

    public void YMoveDiag(MotorLocations location)
    {
        try { iRemoteSM.YMoveDiag(location); } catch (Exception) { }
    }

    public void ZMoveDiag(MotorLocations location)
    {
        try { iRemoteSM.ZMoveDiag(location); } catch (Exception) { }
    }

    public void ZPrimeMoveDiag(ZPrimeAxisLocations location)
    {
        try { iRemoteSM.ZPrimeMoveDiag(location); } catch (Exception) { }
    }

    public void SampSyrMotorMoveDiag(MotorLocations location)
    {
        try { iRemoteSM.SampSyrMotorMoveDiag(location); } catch (Exception) { }
    }

    public void WashSyrMotorMoveDiag(MotorLocations location)
    {
        try { iRemoteSM.WashSyrMotorMoveDiag(location); } catch (Exception) { }
    }

    public void ShutterMotorMoveDiag(MotorLocations location)
    {
        try { iRemoteSM.ShutterMotorMoveDiag(location); } catch (Exception) { }
    }

    public void ShuttleMotorMoveDiag(MotorLocations location)
    {
        try { iRemoteSM.ShuttleMotorMoveDiag(location); } catch (Exception) { }
    }

    public void SetNeedleType(NeedleType type)
    {
        try { iRemoteSM.SetNeedleType(type); } catch (Exception) { }
    }

    public void SetSampSyrSize(SampleSyringeSizes size)
    {
        try { iRemoteSM.SetSampSyrSize(size); } catch (Exception) { }
    }

    public void SetSwitchState(SMSwitches sw, bool bOn)
    {
        try { iRemoteSM.SetSwitchState(sw, bOn); } catch (Exception) { }
    }

    public void SetPreheater(PreheaterSet setting)
    {
        try { iRemoteSM.SetPreheater(setting); } catch (Exception) { }
    }

    /// <summary>
    /// Heater/cooler and light calls are sent only when IsServer160(true) holds. That answer shares
    /// its cache with IsServer160(false), so an earlier exact-range check on a 1.70 server stores
    /// false and suppresses these calls.
    /// </summary>
    public void HeaterCoolerUserCheck()
    {
        try { if(IsServer160(true)) iRemoteSM.HeaterCoolerUserCheck(); } catch (Exception) { }
    }

    public bool GetHeaterCoolerUserCheckResults(out string resultsXml)
    {
        resultsXml = null;
        bool result = false;
        try { if (IsServer160(true)) result = iRemoteSM.GetHeaterCoolerUserCheckResults(out resultsXml); }
        catch (Exception) { }
        return result;
    }

    public void HeaterCoolerServDiagTest()
    {
        try { if (IsServer160(true)) iRemoteSM.HeaterCoolerServDiagTest(); } catch (Exception) { }
    }

    public bool GetHeaterCoolerServDiagTestResults(out string resultsXml)
    {
        resultsXml = null;
        bool result = false;
        try { if (IsServer160(true)) result = iRemoteSM.GetHeaterCoolerServDiagTestResults(out resultsXml); }
        catch (Exception) { }
        return result;
    }

    public void TurnLightOn(bool sw)
    {
        try { if (IsServer160(true)) iRemoteSM.TurnLightOn(sw); } catch (Exception) { }
    }

    public void EnableAutoDefrost(bool sw)
    {
        try 
        {
            // Auto-defrost needs the extended IRemoteSM2 interface; on a remote without it the
            // call does nothing.
            IRemoteSM2 iRemoteSM2 = iRemoteSM as IRemoteSM2;
            if (iRemoteSM2 != null)
            {
                iRemoteSM2.EnableAutoDefrost(sw);
            }
        } catch (Exception) { }
    }
}
}
