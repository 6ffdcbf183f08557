using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Menus;

using Talrelor.DALLENOR.CommonForms.Properties;
using Talrelor.DALLENOR.CounterControl;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// The derivable form manager for the ConsoleSM140 server.
	/// </summary>
	public class CoreSMFormManager : IStartupShutdownFormManager, IStartupFormManager2, IFormManager2, IFormManager, ILeakDetectors, IConsoleArguments, ISMFormManagerCompatibility
	{
		protected ICounterControl[] counterControls;
		protected LeakDetectorUserControl[] leakDetControls;
		protected const int leakDetCount = 2; // The SM has 2 leak detectors.

		protected ConsoleForm				sampleManagerTopForm = null;
		protected ConsoleForm				smSchematicForm = null;
		protected ConsoleForm				smSchematicForm2 = null;

		protected Talrelor.DALLENOR.Remote.IRemoteSM	iRemoteSM = null;
		protected string			serialNumber = string.Empty;
		protected bool				useLongName = false;
		protected IParentForm		iParentForm = null;
		protected object 			syncObject = new object();

		protected Form			parentForm = null;
		protected EventHandler	showSystem = null;
		protected EventHandler	showPage = null;

		protected ConsoleTreeView	navigator = null;
		protected InstrumentImage	instrumentImage = null;
		protected string			instrumentId = "SM";
		protected SMPrimeControl	smPrimeControl = null;
		protected SMEquilControl	smEquilControl  = null;
		protected SMCharacterizeControl	smCharacterizeControl = null;
		protected string consoleArgs = string.Empty;
		private IdentityInfo identityInfo = Identity.Info();

		protected CoreSMFormManagerCompatibility compat = null;

		//
		// Private fields to support product actualization
		//
		private bool? _IsServer140 = null;
		private bool? _IsServer145 = null;
		private bool? _IsServer150 = null;
		private bool? _IsServer160 = null;
		private bool? _IsServer170 = null;
		private string _ClientVersion = null;
		private string _ServerVersion = null;
		private bool? _HasSampleHeaterCooler = null;
		private bool? _HasSampleOrganizerTemp = null;
		private bool? _HasPreHeater = null;
		private float? _MinSampleTemp = null;
		private float? _MaxSampleTemp = null;
		private bool? _HasTrizaic = null;
		private bool? _IsTrizaicChipConnected = null;

		/// <summary>
		/// This constructor for the base class is not normally called.
		/// </summary>
		public CoreSMFormManager()
		{
		}

		/// <summary>
		/// Create and return the remote communications interface object.
		/// </summary>
		/// <param name="consoleArgs">a string of command line args</param>
		/// <param name="instrumentId">an instrument identifier</param>
		/// <returns>an IInstrumentBase</returns>
		protected internal virtual IInstrumentBase CreateRemoteInterface(string consoleArgs, string instrumentId)
		{
			return Globals.Remote.GetRemoteInterface(instrumentId);
		}

		/// <summary>
		/// Custom initialization provided by the derived FormManager.
		/// </summary>
		public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
		{
			// save arguments
			parentForm = mdiParentForm;
			showSystem = showSystemHandler;
			showPage = showPageHandler;
			instrumentId = instId;

			// setup backward compatibility layer
			InitializeCompatibility(instId);

			// Create the communication interface object
			iRemoteSM = CreateRemoteInterface(consoleArgs, instrumentId) as IRemoteSM;
			// Initialize assumes the remote object implements IRemoteSM; if the "as" cast yields
			// null, this line throws before the serial number is parsed.
			iRemoteSM.ProductName = TopFormNodeName;

			// Get the serial number from the instrument ID (passed from Console).
			int offset = instrumentId.IndexOf("#");
			// A "#" at index 0 is ignored as well as a missing one, so serialNumber stays empty
			// unless some text precedes the "#". For "SM#ABC123" the offset is 2 and serialNumber
			// becomes "ABC123".
			if(offset > 0)
				serialNumber = instrumentId.Remove(0, offset+1);
		}

		/// <summary>
		/// backwards compatibility layer
		/// </summary>
		/// <param name="id">instrument id</param>
		public virtual void InitializeCompatibility(string id)
		{	
		}

		/// <summary>
		/// Custom initialization to remain permanently compatible with the Console server.
		/// </summary>
		public virtual void RegisterCallbacks(ConsoleTreeView navigatorTree)
		{
			using(new EnglishResourceContext())
			{
				// Stays empty when none of the server checks match, which registers a callback
				// under the top node name followed by a bare "|".
				string schematicName2 = string.Empty;

				// Are we sm140?
				if (SMGlobals.IsServer140(iRemoteSM.Name) == true)
				{
					schematicName2 = Resources.GetString("Schematic_XY");
				}
				else if (SMGlobals.IsServer145(false, iRemoteSM.Name) == true)
				{
					schematicName2 = Resources.GetString("Schematic_RTheta");
				}
				else if (SMGlobals.IsServer150(true, iRemoteSM.Name) == true)
				{
					try
					{
						// Find out the type of SM we have
						if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID)
						{
							schematicName2 = Resources.GetString("Schematic_XY");
						}
						else
						{
							schematicName2 = Resources.GetString("Schematic_RTheta");
						}
					}
					catch // Catch any exception and use the XY named schematic by default
					{
						schematicName2 = Resources.GetString("Schematic_XY");
					}
				}

				navigator = navigatorTree;

				// These callback keys are built inside the English resource context, so they match
				// the English node Names set in GetSubSystemNavigatorNode rather than the
				// localized node text.
				navigatorTree.SetCallback(TopFormNodeName, new ConsoleTreeView.TreeViewDelegate(ShowSampleManagerTopForm));
				navigatorTree.SetCallback(TopFormNodeName + "|"+ Resources.GetString("SM_InteractiveDisplay"), new ConsoleTreeView.TreeViewDelegate(ShowSMSchematicForm));
				navigatorTree.SetCallback(TopFormNodeName + "|" + schematicName2, new ConsoleTreeView.TreeViewDelegate(ShowSMSchematicForm2));
			}
		}

		/// <summary>
		/// Define a Navigator folder that contains additional (not loaded) TreeView nodes.
		/// </summary>
		/// <param name="configuration">the loaded instrument configuration from EDCACQ</param>
		/// <returns>an additional TreeView node</returns>
		public virtual TreeNode GetSubSystemNavigatorNode(string configuration)
		{
			// add the Sample Manager Interactive Display
			string schematicName1 = Resources.GetString("SM_InteractiveDisplay");

			TreeNode subNode1 = new TreeNode(schematicName1);
			subNode1.Name = schematicName1;
			string schematicName2 = string.Empty;

			// Are we server 140?
			if (SMGlobals.IsServer140(iRemoteSM.Name) == true)
			{
				schematicName2 = Resources.GetString("Schematic_XY");
			}
			else if (SMGlobals.IsServer145(false, iRemoteSM.Name) == true)
			{
				schematicName2 = Resources.GetString("Schematic_RTheta");
			}
			else if (SMGlobals.IsServer150(true, iRemoteSM.Name) == true)
			{
				try
				{
					// Find out the type of SM we have
					if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID)
					{
						schematicName2 = Resources.GetString("Schematic_XY");
					}
					else
					{
						schematicName2 = Resources.GetString("Schematic_RTheta");
					}
				}
				catch // Catch any exception and use the XY named schematic by default
				{
					schematicName2 = Resources.GetString("Schematic_XY");
				}
			}
			
			// Node text is built from localized resources before the English context is entered;
			// only the Name values below are reset to English so that saved layouts do not depend
			// on the UI language.
			TreeNode subNode2 = new TreeNode(schematicName2);
			subNode2.Name = schematicName2;
			TreeNode[] nodes = new TreeNode[] { subNode1, subNode2 };
			TreeNode node = new TreeNode(TopFormNodeName, nodes);

			// Always use English names for saving form layouts
			using(new EnglishResourceContext())
			{
				// TopFormNodeName is read again inside the English context, so the Name holds the
				// English top-node text while the Text keeps the localized form.
				node.Name = TopFormNodeName;
				subNode1.Name = Resources.GetString("SM_InteractiveDisplay");

				// Are we sm140?
				if (SMGlobals.IsServer140(iRemoteSM.Name) == true)
				{
					subNode2.Name = Resources.GetString("Schematic_XY");
				}
				else if (SMGlobals.IsServer145(false, iRemoteSM.Name) == true)
				{
					subNode2.Name = Resources.GetString("Schematic_RTheta");
				}
				else if (SMGlobals.IsServer150(true, iRemoteSM.Name) == true)
				{
					try
					{
						// Find out the type of SM we have
						if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID)
						{
							subNode2.Name = Resources.GetString("Schematic_XY");
						}
						else
						{
							subNode2.Name = Resources.GetString("Schematic_RTheta");
						}
					}
					catch // Catch any exception and use the XY named schematic by default
					{
						subNode2.Name = Resources.GetString("Schematic_XY");
					}
				}
			}

			return node;
		}

		/// <summary>
		/// Override to create UI form objects.
		/// </summary>
		public virtual void LoadForms()
		{
			// This is an abstract base class. Override this method.
			// to register a callback for the Sample Manager status form,
			// alter the configuration form, etc.
		}

		/// <summary>
		/// These functions are necessary to support multiple SM connectivity.
		/// </summary>
		public virtual string TopFormNodeName
		{
			get 
			{
				if(useLongName)
					return string.Format(Resources.GetString("Navigator_SampleManagerLongName"), serialNumber);
				else
					return Resources.GetString("SM_SAMPMAN");
			}
		}

		/// <summary>
		/// Control which Navigator node text displays: Navigator_SampleManagerLongName or SM_SAMPMAN
		/// </summary>
		public bool UseLongName
		{
			set { useLongName = value; }
		}

		/// <summary>
		/// Give the form manager the opportunity to step in before a specific form is shown.
		/// </summary>
		/// <param name="formName">form navigator node text (can be English text to remain compatible with a MultiLab window layout</param>
		public void ShowForm(string formName)
		{
			string mainText = TopFormNodeName;
			// These keys join with a space, whereas the navigator callbacks join with "|";
			// formName is expected in this space-separated caption form.
			string schemText = TopFormNodeName + " " + Resources.GetString("SM_InteractiveDisplay");
			string schemText2 = string.Empty;

			// Check which schematic version we are using.
			if (SMGlobals.IsServer140(iRemoteSM.Name) == true)
			{
				schemText2 = TopFormNodeName + " " + Resources.GetString("Schematic_XY");
			}
			else if (SMGlobals.IsServer145(false, iRemoteSM.Name) == true)
			{
				schemText2 = TopFormNodeName + " " + Resources.GetString("Schematic_RTheta");
			}
			else if (SMGlobals.IsServer150(true, iRemoteSM.Name) == true)
			{
				try
				{
					// Find out the type of SM we have
					if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID)
					{
						schemText2 = TopFormNodeName + " " + Resources.GetString("Schematic_XY");
					}
					else
					{
						schemText2 = TopFormNodeName + " " + Resources.GetString("Schematic_RTheta");
					}
				}
				catch // Catch any exception and use the XY named schematic by default
				{
					schemText2 = TopFormNodeName + " " + Resources.GetString("Schematic_XY");
				}
			}

			// The branches compare in order: main form first, then the interactive display, then
			// the second schematic. When schemText2 is empty it matches only an empty formName.
			if(formName == mainText) ShowSampleManagerTopForm();
			else if(formName == schemText) ShowSMSchematicForm();
			else if(formName == schemText2) ShowSMSchematicForm2();
		}

		/// <summary>
		/// Return an array of node names for additional forms when no sub-nodes are provided.
		/// </summary>
		public virtual string[] AdditionalForms
		{
			get
			{
				// The result depends on two hardware flags: elevator and column heater give both
				// entries, only one of them gives one entry, and neither gives an empty array,
				// never null.
				if (iRemoteSM.HasElevator)
				{
					if (iRemoteSM.HasColumnHeater)
						return new string[] { "ACQ-COLUMN", "ACQ-SAMPLEORGANIZER" };
					else
						return new string[] { "ACQ-SAMPLEORGANIZER" };
				}
				else
				{
					if (iRemoteSM.HasColumnHeater)
						return new string[] { "ACQ-COLUMN" };
					else
						return new string[0];
				}			
			}
		}

		/// <summary>
		/// Modify the System ToolBar.
		/// </summary>
		public void SetSystemToolBar(ConsoleToolBar toolBar)
		{
			if (toolBar is SystemToolBar)
			{
				// The flow button is added only on nano systems, and only once. The Contains check
				// keeps repeated calls from adding a duplicate Blank1 button.
				if (SystemParameters.ToBool(@"IsNano"))
				{
					if(!((SystemToolBar)toolBar).Contains(ConsoleToolBar.ToolButton.Blank1)) toolBar.AddButton(ConsoleToolBar.ToolButton.Blank1);
					((SystemToolBar)toolBar).SetButtonRoleDelegate(ConsoleToolBar.ToolButton.Blank1, new RoleDelegate(null, new SMFlowControl(), (IInstrumentBase2)this.Instrument), InstrumentId);
				}
			}
		}

		/// <summary>
		/// Replace or add additional items to the System menu.
		/// </summary>
		/// <param name="systemMenu"></param>
		public void SetSystemMenu(MenuControl systemMenu)
		{
		}

		/// <summary>
		/// Update the InstrumentImage LED.
		/// </summary>
		public void UpdateSystemGui()
		{
			// The first LED always shows green. The second LED starts as red flashing and keeps
			// that value whenever the status XML cannot be read or has no LedState element.
			string ledDesired = "Green";

			// Flash the LED if we are off
			string ledState = "Red Flashing"; // Put ledState to Red when we are not on

			try
			{
				string xmlSM = SMGlobals.StatusXml(instrumentId);
				XmlDocument domSM = new XmlDocument();
				domSM.LoadXml(xmlSM);
				XmlNode nodeSM = domSM.DocumentElement;

				// A missing LedState element makes the indexer return null; the resulting
				// NullReferenceException is swallowed by the catch below.
				ledState = nodeSM["LedState"].InnerText;
			}
			catch	// Can't get state - Leave LED Red
			{
			}

			if(instrumentImage != null)
				instrumentImage.UpdateLedStates(new string[] {ledDesired, ledState});
		}

		/// <summary>
		/// Convert specific SM diagnostic xml into text.
		/// </summary>
		/// <param name="xmlIn">xml to convert</param>
		/// <param name="textOut">converted xml</param>
		/// <returns>true if success</returns>
		public virtual bool XmlToText(string xmlIn, out string textOut)
		{
			// We are only interested in converting the standard diagnostic xml
			// If it is not then just return false
			bool success = false;
			textOut = string.Empty;
			try
			{
				XmlDocument dom = new XmlDocument();
				dom.LoadXml(xmlIn);
				XmlNode node = dom.DocumentElement;

				// The root element name is mapped through the identity info to a class name, and
				// that class must live in this assembly under the prefix below.
				string typename = identityInfo.GetXmlTypeEntityBySibling("RootElement", node.Name, "Class");

				if(!string.IsNullOrEmpty(typename))
				{
					string prefix = @"Talrelor.ACQUITY.";
					typename = prefix + typename;
					
					// get a reference to the current assembly
					Assembly assem = Assembly.GetExecutingAssembly();
					
					// get a reference to one of the types in this assembly
					Type type = assem.GetType(typename);

					// get a reference to the XmlToText function
					MethodInfo method = type.GetMethod("XmlToText", new Type[]{ typeof(string) });
					// The type found must have a static XmlToText(string) method; a missing type
					// or method makes this throw, and the method then returns false.
					Object retObj = method.Invoke(null, new Object[]{ xmlIn });
					textOut = retObj as string;
					
					// Output that begins with '<' is still XML, so it does not count as a
					// conversion. Text that is empty or null also counts as a failure.
					if(!string.IsNullOrEmpty(textOut) && textOut[0] != '<')
						success = true;
				}
			}
			catch
			{
			}

			return success;
		}


		/// <summary>
		/// Custom control panel associated with this instrument.
		/// </summary>
		public virtual UserControl ControlPanel
		{
			get 
			{
				return null;	// Must be overridden by the derived class
			}
		}

		public IParameterControl FlowControl
		{
			get
			{
				SMFlowControl useControl = null;
				if(SystemParameters.ToBool(@"IsNano"))
				{
					useControl = new SMFlowControl();
					useControl.Remote = this.Instrument as IInstrumentBase2;
				}
				return useControl;
			}
		}

		/// <summary>
		/// This is an additional process required to stay compatible with the legacy Console server.
		/// </summary>
		/// <param name="height"></param>
		/// <param name="width"></param>
		/// <returns></returns>
		public Panel ControlPanelViewPort(int height, int width)
		{
			Panel viewPort = new Panel();
			viewPort.Height = height;
			viewPort.Width = width;

			UserControl panel = ControlPanel;
			// The small negative offsets shift the panel up and left inside the view port.
			// ControlPanel returns null in this base class, so a derived class must override it
			// before this is called.
			panel.Left = -3;
			panel.Top = -2;
			
			viewPort.Controls.Add(panel);

			return viewPort;
		}

		/// <summary>
		/// Custom status control panel associated with this instrument.
		/// </summary>
		public virtual UserControl StatusControl
		{
			get { return new SMStatusControl(iRemoteSM, useLongName); }
		}

		/// <summary>
		/// Array of counter items if the derived form manager supports counters.
		/// </summary>
		public ICounterControl[] CounterControls
		{
			get
			{
				// Created lazily once and cached, so every caller shares the same single injection
				// counter control.
				if(counterControls == null)
				{
					counterControls = new ICounterControl[1];	// SM supports 1 counter type
					SMInjectionsCounterControl control = new SMInjectionsCounterControl();
					control.RemoteSM = iRemoteSM;
					counterControls[0] = control;
				}

				return counterControls;
			}
		}

		/// <summary>
		/// Array of leak detector UI objects if the derived form manager supports leak detectors.
		/// </summary>
		public LeakDetectorUserControl[] LeakDetControls
		{
			get
			{
				try
				{
					//
					// This method will be called many times, only create the detector controls once
					//
					string xmlStatusSM = ((IInstrumentBase)iRemoteSM).StatusXml;
					XmlDocument domSM = new XmlDocument();
					domSM.LoadXml(xmlStatusSM);
					XmlNode nodeSM = domSM.DocumentElement;
					 
					if(leakDetControls == null)
					{
						leakDetControls = new LeakDetectorUserControl[leakDetCount];
						for(int i = 0; i < leakDetCount; i++)
						{
							leakDetControls[i] = new LeakDetectorUserControl();
							leakDetControls[i].Index = i;
							leakDetControls[i].InstrumentId = InstrumentId;
							// Index 0 is the column leak detector and index 1 is the sample
							// manager's own detector; both share the same remote interface.
							leakDetControls[i].Name = (i == 0) ? Resources.GetString("ColLeakDetector_Name") : Resources.GetString("SMName");
							leakDetControls[i].LeakDetector = this.iRemoteSM as ILeakDetector;
						}
					}
				}
				catch(Exception e)
				{
					TraceLog.WriteException(e, "CoreSMFormManager");
				}

				return leakDetControls;
			}
		}

		/// <summary>
		/// Get a reference to the instrument remote interface object.
		/// </summary>
		public IInstrumentBase Instrument
		{
			get { return iRemoteSM; }
		}

		/// <summary>
		/// Custom InstrumentImage that is displayed at the top of the status tab.
		/// </summary>
		public virtual InstrumentImage Image
		{
			get { return null; }		// Must be overridden by the derived class
		}

		/// <summary>
		/// Get the instrument ID from the configuration file (used by the derived class).
		/// </summary>
		public string InstrumentId
		{
			get { return instrumentId; }
		}

		/// <summary>
		/// Minimum temperature that the user will be able to set on the sample manager.
		/// </summary>
		public virtual float SampleTemperatureMinimum
		{
			get { return 4.0f; }	// Override this for derived classes.
		}

		/// <summary>
		/// Maximum temperature that the user will be able to set on the sample manager.
		/// </summary>
		public virtual float SampleTemperatureMaximum
		{
			get { return 40.0f; }	// Override this for derived classes.
		}

		//
		// **START** Must not remove this interface and functions
		//
		/// <summary>
		/// Restores the last saved shutdown settings from the instrument server (AMT only). 
		/// Called only once when the Shutdown tab is created.
		/// If instrument does not support AMT or AMT is not active, does nothing and returns null (which is the default).
		/// If instrument supports AMT and AMT is active, restore instrument's shutdown settings, return the settings as a string.
		/// </summary>
		/// <returns>Shutdown settings string.</returns>
		public string DefaultShutdownSettings()
		{
			return null;
		}

		/// <summary>
		/// Gets or applies custom shutdown settings from or to the instrument server via AMT.
		/// This function only works if the instrument supports AMT, AMT is active, and the instrument can be downed right now.
		/// If toXml, gets the current shutdown settings from the instrument server and return them as an xml string.
		/// Otherwise, applies the given isAMT settings to the instrument server immediately (including save the settings to the instrument file for next use). Returns null.
		/// </summary>
		/// <param name="toXml">true to get current shutdown settings from instrument server, false to apply the given shutdown settings.</param>
		/// <param name="isAMT">Settings string to apply to instrument, when toXml is false.</param>
		/// <returns>Current shutdown settings from instrument, when toXml is true; otherwise, null.</returns>
		public string PersistShutdownSettings(bool toXml, bool isAMT)
		{
			return null;
		}

		/// <summary>
		/// Sets or gets custom startup settings to or from the instrument server via AMT.
		/// This function only works if the instrument supports AMT, AMT is active, and the instrument is ready to start-up.
		/// If toXml, gets the current startup settings from the instrument server and returns an xml string; otherwise,
		/// applies the given isAMT settings to the instrument server immediately and returns null.
		/// </summary>
		/// <param name="toXml">true to get current startup settings from instrument server, false to apply the given startup settings.</param>
		/// <param name="isAMT">Settings string to apply to instrument, when toXml is false.</param>
		/// <returns>Current shutdown settings string from instrument, when toXml is true; otherwise, null.</returns>
		public string PersistStartupSettings(bool toXml, bool isAMT)
		{
			string startup = null;

			IRemoteStartup iRemStart = iRemoteSM as IRemoteStartup;
			if (iRemStart != null)
			{
				if (toXml)
				{
					SMStartupParameters retParams = new SMStartupParameters();
					((SMPrimeControl)PrimeControl).Retrieve(retParams);
					((SMEquilControl)EquilControl).Retrieve(retParams);
					((SMCharacterizeControl)CharacterizeControl).Retrieve(retParams);

					startup = retParams.ToString();

					// With toXml true, the values are read from the three controls into one
					// parameter set and then also stored on the instrument, so the getter saves as
					// a side effect.
					iRemStart.StoreSettings(isAMT, false, startup);
				}
				else
				{
					startup = iRemStart.RestoreSettings(isAMT, false);

					// The restored string is parsed and pushed into all three controls. The casts
					// assume the Prime, Equil and Characterize properties still return the SM
					// control types.
					SMStartupParameters appParams = new SMStartupParameters(startup);
					((SMPrimeControl)PrimeControl).Apply(appParams);
					((SMEquilControl)EquilControl).Apply(appParams);
					((SMCharacterizeControl)CharacterizeControl).Apply(appParams);
				}
			}

			return startup;
		}

		/// <summary>
		/// Called only once when the Shutdown tab is created.
		/// </summary>
		public void DefaultNanoSettings()
		{
		}
		
		/// <summary>
		/// Cast current object to IStartupFormManager interface
		/// </summary>
		public IStartupFormManager CompatStartupFormManager
		{
			get { return compat; }
		}

		/// <summary>
		/// retrieve shutdown control panel
		/// </summary>
		/// <returns>shutdown control panel</returns>
		public UserControl ShutdownControl
		{
			get { return null; }
		}

		/// <summary>
		/// get/set the shutdown options
		/// </summary>
		public ArrayList ShutdownOptions
		{
			get { return null; }
			set {}
		}

		/// <summary>
		/// retrieve default startup settings
		/// </summary>
		/// <returns>default startup settings</returns>
		public string DefaultStartupSettings()
		{
			// Despite the name, this applies a fresh default parameter set to the controls, which
			// resets them, and then returns its text.
			SMStartupParameters retParams = new SMStartupParameters();
			((SMPrimeControl)PrimeControl).Apply(retParams);
			((SMEquilControl)EquilControl).Apply(retParams);
			((SMCharacterizeControl)CharacterizeControl).Apply(retParams);

			return retParams.ToString();
		}

		/// <summary>
		/// retrieve Equilibration settings control
		/// </summary>
		/// <returns>Equilibration settings control</returns>
		public virtual UserControl EquilControl
		{
			get 
			{
				// Lazily created and cached, so startup retrieve and apply act on the same
				// instance that is shown.
				if (smEquilControl == null)
					smEquilControl = new SMEquilControl(iRemoteSM);
				return smEquilControl; 
			}
		}

		/// <summary>
		/// retrieve Characterization settings control
		/// </summary>
		/// <returns>Characterization settings control</returns>
		public virtual UserControl CharacterizeControl
		{
			get 
			{				
				if (smCharacterizeControl == null)
					smCharacterizeControl = new SMCharacterizeControl(iRemoteSM);
				return smCharacterizeControl; 
			}
		}

		/// <summary>
		/// do nothing
		/// </summary>
		public void LoadSettings()
		{
		}

		/// <summary>
		/// retrieve Prime settings control
		/// </summary>
		/// <returns>Prime settings control</returns>
		public virtual UserControl PrimeControl
		{
			get
			{
				if (smPrimeControl == null)
					smPrimeControl = new SMPrimeControl();
				return smPrimeControl; 
			}
		}

		/// <summary>
		/// Set injector multi-aspirate value
		/// </summary>
		/// <param name="parameter">NULL - do nothing</param>
		/// <param name="value">NULL - do nothing</param>
		public void Set(string parameter, string value)
		{
		}

		/// <summary>
		/// parameter value
		/// </summary>
		/// <param name="parameter">NULL</param>
		/// <returns>NULL</returns>
		public string Get(string parameter)
		{
			return null;
		}
		
		/// <summary>
		/// force calibrate parameters to and from form elements
		/// </summary>
		/// <param name="readFromForms">get (true) or set (false) to the forms</param>
		public void UpdateData(bool readFromForms)
		{
		}

		/// <summary>
		/// validate data
		/// </summary>
		/// <param name="msg">error message if false</param>
		/// <returns>true if success</returns>
		public bool Validate (out string msg)
		{
			msg = "";
			return true;
		}

		/// <summary>
		/// retrieve xml doc not supported
		/// </summary>
		/// <returns>NULL</returns>
		public XmlDocument doc
		{
			get { return new XmlDocument(); }
		}

		//
		// Primarily for internal members and private functions
		// 

		protected void ShowSampleManagerTopForm()
		{
			Cursor.Current = Cursors.WaitCursor;
			// LoadForms is expected to create the form fields; this class's LoadForms leaves them
			// null, so nothing is shown unless a derived class sets them.
			LoadForms();
			Cursor.Current = Cursors.Default;

			if(sampleManagerTopForm != null)
			{
				// Painting is frozen around Show and BringToFront so that the parent does not
				// redraw between the two calls.
				iParentForm.FreezePainting = true;
				sampleManagerTopForm.Show();
				sampleManagerTopForm.BringToFront();
				iParentForm.FreezePainting = false;
				iParentForm.SetFormCaption(TopFormNodeName);
			}
		}

		protected void ShowSMSchematicForm()
		{
			Cursor.Current = Cursors.WaitCursor;
			LoadForms();
			Cursor.Current = Cursors.Default;

			if(smSchematicForm != null)
			{
				iParentForm.FreezePainting = true;
				smSchematicForm.Show();
				smSchematicForm.BringToFront();
				iParentForm.FreezePainting = false;
				iParentForm.SetFormCaption(TopFormNodeName + " " + Resources.GetString("SM_InteractiveDisplay"));

				// Only the interactive display resizes the schematic; the second schematic does
				// not.
				iParentForm.SetSchematicSize();
			}
		}

		protected void ShowSMSchematicForm2()
		{
			Cursor.Current = Cursors.WaitCursor;
			LoadForms();
			Cursor.Current = Cursors.Default;

			if(smSchematicForm2 != null)
			{
				iParentForm.FreezePainting = true;
				smSchematicForm2.Show();
				smSchematicForm2.BringToFront();
				iParentForm.FreezePainting = false;

				// Determine Schematic product type
				string schemText2 = string.Empty;

				// Unlike ShowForm, the caption here does not check the server version; it always
				// derives the product type, and falls back to XY on failure.
				try
				{
					// Find out the type of SM we have
					if (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID)
					{
						schemText2 = Resources.GetString("Schematic_XY");
					}
					else
					{
						schemText2 = Resources.GetString("Schematic_RTheta");
					}
				}
				catch // Catch any exception and use the XY named schematic by default
				{
					schemText2 = Resources.GetString("Schematic_XY");
				}

				iParentForm.SetFormCaption(TopFormNodeName + " " + schemText2);
			}
		}

		/// <summary>
		/// Get or set the command line argument string.
		/// </summary>
		public string ConsoleArguments
		{
			get { return consoleArgs; }
			set { consoleArgs = value; }
		}

		internal static ParameterForm GetSampleTemperatureForm(string helpFile)
		{
			// These limits of 4 to 40 °C match SampleTemperatureMinimum and
			// SampleTemperatureMaximum; change both places together.
			ParameterForm form = new ParameterForm(helpFile, @"Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
			// With OffIsZero set, a value of 0 stands for off and does not count as out of range.
			form.OffIsZero = true;
			form.Prompt = Resources.GetString("SM_SampleTemperature");
			form.Units = Resources.GetString("SM_DegreeC");
			form.Minimum = 4.0f;
			form.Maximum = 40.0f;
			return form;
		}

		internal static ParameterForm GetColumnTemperatureForm(string helpFile)
		{
			ParameterForm form = new ParameterForm(null, "Preparing_the_System/Column_Considerations/setting_the_column_temperature.htm");
			form.Prompt = Resources.GetString("SM_ColumnTemperature");
			form.OffIsZero = true;
			form.Units = Resources.GetString("SM_DegreeC");
			form.Minimum = 4.0f;
			// The column range tops out at 65 °C, higher than the 40 °C limit for the sample
			// compartment.
			form.Maximum = 65.0f;
			return form;
		}

		/// <summary>
		/// Returns the raw IcsVersion text and parses its first two dot-separated fields; "1.45.2"
		/// gives major 1 and minor 45. On a missing node or parse failure, major and minor are 0,
		/// which makes every IsServerNNN check false.
		/// </summary>
		private string IcsVersion(out int major, out int minor)
		{
			string version = null;
			major = minor = 0;

			try
			{
				// Get the configuration string
				string xmlConfig = iRemoteSM.ConfigurationXml;
				if (string.IsNullOrEmpty(xmlConfig) == false)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xmlConfig);

					// Read the node
					XmlNode node = doc.DocumentElement["IcsVersion"];
					if (node != null)
					{
						version = node.InnerText;
						if (string.IsNullOrEmpty(version) == false)
						{
							string[] parts = version.Split(new char[] { '.' });
							// TryParse writes 0 on failure, so a field that is not a number, such
							// as "x", gives 0 rather than throwing.
							int.TryParse(parts[0], out major);
							if (parts.Length > 1)
								int.TryParse(parts[1], out minor);
						}
					}
				}
			}
			catch (Exception)
			{
				version = null;
				major = minor = 0;
			}

			return version;
		}

		/// <summary>
		/// Return the IStartup interface from subsystem
		/// This interface is implemented by the SMStartup class.
		/// DO NOT override this function. 
		/// </summary>
		public IStartup Startup
		{
			get { return compat; }
		}

		/// <summary>
		/// Property to get and set the IStartup's message log
		/// </summary>
		public MessageLog Log
		{
			get { return compat.Log; }
			set { compat.Log = value; }
		}

		/// <summary>
		/// Return true if the current SM server is ICS1.40.x
		/// Use this to venture into specific deprecated functionality in the Console
		/// </summary>
		public bool IsServer140
		{ 
			get 
			{
				if (_IsServer140 == null)
				{
					// The version numbers will stay private
					int major, minor;
					string version = IcsVersion(out major, out minor);
					// Cached after the first read, so a server change after that is not seen; this
					// also applies to the IsServerNNN methods below.
					_IsServer140 = ((major == 1) && (minor == 40));
				}

				return (_IsServer140 == true); 
			}
		}

		/// <summary>
		/// Return true if the current SM server is between ICS1.45.x and ICS2, exclusive.
		/// Use this to venture into specific deprecated functionality in the Console
		/// </summary>
		public bool IsServer145(bool orLater)
		{ 
			if (_IsServer145 == null)
			{
				// The version numbers will stay private
				int major, minor;
				string version = IcsVersion(out major, out minor);
				// The orLater argument only matters on the first call. The cached result is
				// returned afterwards whatever flag is passed, so a call with true and a call with
				// false can give the same answer.
				if (orLater)
					_IsServer145 = ((major > 1) || (major == 1 && (minor >= 45)));
				else
					_IsServer145 = ((major == 1) && (minor > 40 && minor < 50));
			}

			return (_IsServer145 == true); 
		}

		/// <summary>
		/// Return true if the current SM server is between ICS1.50.x and ICS2, exclusive.
		/// Use this to venture into specific deprecated functionality in the Console
		/// </summary>
		public bool IsServer150(bool orLater)
		{
			if (_IsServer150 == null)
			{
				// The version numbers will stay private
				int major, minor;
				string version = IcsVersion(out major, out minor);
				if (orLater)
					_IsServer150 = ((major > 1) || (major == 1 && (minor >= 50)));
				else
					_IsServer150 = ((major == 1) && (minor >= 50 && minor < 60));		
			}

			return (_IsServer150 == true); 
		}

		/// <summary>
		/// Return true if the current SM server is between ICS1.60.x and ICS2, exclusive.
		/// Use this to venture into specific deprecated functionality in the Console
		/// </summary>
		public bool IsServer160(bool orLater)
		{ 
			if (_IsServer160 == null)
			{
				// The version numbers will stay private
				int major, minor;
				string version = IcsVersion(out major, out minor);
				if (orLater)
					_IsServer160 = ((major > 1) || (major == 1 && (minor >= 60)));
				else
					_IsServer160 = ((major == 1) && (minor >= 60 && minor < 70));			
			}

			return (_IsServer160 == true); 
		}

		/// <summary>
		/// Return true if the current SM server is ICS1.70.x
		/// Use this to venture into specific deprecated functionality in the Console
		/// </summary>
		public bool IsServer170(bool orLater)
		{ 
			if (_IsServer170 == null)
			{
				// The version numbers will stay private
				int major, minor;
				string version = IcsVersion(out major, out minor);
				if (orLater)
					_IsServer170 = ((major > 1) || (major == 1 && (minor >= 70)));
				else
					_IsServer170 = ((major == 1) && (minor >= 70 && minor < 71));			
			}

			return (_IsServer170 == true); 
		}

		/// <summary>
		/// Return the literal ACQUITY UPLC version string
		/// Use the test function in Globals to determine suite version
		/// </summary>
		public string ClientVersion
		{
			get
			{
				// An empty result is treated like a missing one, so a failed read is tried again
				// on the next access instead of being cached.
				if (string.IsNullOrEmpty(_ClientVersion))
				{
					_ClientVersion = string.Empty;
					try
					{
						// Read the file information of the server program
						string clientProgram = string.Format("{0}\\{1}Server.exe", AcquitySettings.BinDirectory, Identity.Info().ProductRoot);
						FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(clientProgram);
						_ClientVersion = versionInfo.FileVersion;
					}
					catch (Exception)
					{
						// Reset the private variable to null in case of exception
						_ClientVersion = null;
					}
				}

				return _ClientVersion;
			}
		}

		/// <summary>
		/// Return the literal ACQUITY UPLC version string
		/// Use the test function in Globals to determine suite version
		/// </summary>
		public string ServerVersion
		{
			get
			{
				// An empty or null version is retried on every access because IcsVersion gives
				// null on failure.
				if (string.IsNullOrEmpty(_ServerVersion))
				{
					int major, minor;
					_ServerVersion = IcsVersion(out major, out minor);
				}

				return _ServerVersion;
			}
		}

		/// <summary>
		/// True if the Sample Organizer has heating and/or cooling capability
		/// </summary>
		public bool HasSampleHeaterCooler
		{ 
			get 
			{
				if (_HasSampleHeaterCooler == null)
				{
					try
					{
						_HasSampleHeaterCooler = true;
					}
					catch (Exception)
					{
						_HasSampleHeaterCooler = null;
					}
				}

				// Null also counts as true, so this property reports heater/cooler support even
				// when the value is unknown.
				return (_HasSampleHeaterCooler == true || _HasSampleHeaterCooler == null);
			}
		}

		/// <summary>
		/// True if the Sample Organizer has cooling capability
		/// </summary>
		public bool HasSampleOrganizerTemp
		{ 
			get 
			{
				if (_HasSampleOrganizerTemp == null)
				{
					try
					{
						_HasSampleOrganizerTemp = false;
					}
					catch (Exception)
					{
						_HasSampleOrganizerTemp = null;
					}
				}
			
				return (_HasSampleOrganizerTemp == true);
			}
		}

		/// <summary>
		/// True if the Pump (Left of instrument) has a built in pre-heater
		/// </summary>
		public bool HasPreHeater
		{
			get 
			{
				if (_HasPreHeater == null)
				{
					try
					{
						_HasPreHeater = false;
					}
					catch (Exception)
					{
						_HasPreHeater = null;
					}
				}
			
				return (_HasPreHeater == true);
			}
		}

		/// <summary>
		/// The minimum temperature that the sample syringe can uptake. At temperatures below
		/// this, the user risks freezing sample in the uptake tubing
		/// </summary>
		public float MinSampleTemp
		{
			get 
			{
				if (_MinSampleTemp == null)
				{
					try
					{
						_MinSampleTemp = 0;
					}
					catch (Exception)
					{
						_MinSampleTemp = null;
					}
				}

				// An unknown value falls back to 0, so callers see 0 °C rather than an error.
				return (_MinSampleTemp == null) ? 0 : _MinSampleTemp.Value;
			}
		}

		/// <summary>
		/// The maximum temperature allowed for the sample compartment
		/// </summary>
		public float MaxSampleTemp
		{
			get 
			{
				if (_MaxSampleTemp == null)
				{
					try
					{
						_MaxSampleTemp = 0;
					}
					catch (Exception)
					{
						_MaxSampleTemp = null;
					}
				}

				return (_MaxSampleTemp == null) ? 0 : _MaxSampleTemp.Value;
			}
		}

		/// <summary>
		/// Plate traversal direction
		/// </summary>
		public string PlateTraversal
		{
			get 
			{
				try 
				{
				}
				catch (Exception)
				{
				}
				// Return last known state
				return compat.plateTraversal;
			}
			set 
			{
				try 
				{
				}
				catch (Exception)
				{
				}
				// Save the state
				compat.plateTraversal = value;
			}

		}

		/// <summary>
		/// True if the the robotic injector module has an available Trizaic interface
		/// </summary>
		public bool HasTrizaic
		{ 
			get
			{
				if (_HasTrizaic == null)
				{
					try
					{
						_HasTrizaic = false;
					}
					catch (Exception)
					{
						_HasTrizaic = null;
					}
				}

				return (_HasTrizaic == true);
			}
		}

		/// <summary>
		/// True when the robotic injector module has the Trizaic interface physically connected (in the injector valve)
		/// </summary>
		public bool IsTrizaicChipConnected
		{ 
			get
			{
				if (_IsTrizaicChipConnected == null)
				{
					try
					{
						_IsTrizaicChipConnected = false;
					}
					catch (Exception)
					{
						_IsTrizaicChipConnected = null;
					}
				}

				return (_IsTrizaicChipConnected == true);
			}
		}

		/// <summary>
		/// If the server is CPSO or GenX (or indeed legacy SO)
		/// </summary>
		public bool IsCPSO()
		{
			bool result = false;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		/// <summary>
		/// Move sample organizer - degrees is an absolute position, which is
		/// 0 degrees is the traverse position, anything other than 0 is a plate
		/// </summary>
		/// <param name="degrees">The tray position</param>
		public void SetTrayPosition(int degrees)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Set the instrument's internal clock to the number of seconds supplied
		/// i.e. 1/JAN/1970 epoch
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		public bool SetClockTime(uint time)
		{
			bool result = false;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		/// <summary>
		/// Get calibrate tray results
		/// </summary>
		/// <param name="resultsXml">xml string containing the results</param>
		/// <returns>true when there are results</returns>
		public bool GetCalibrateTrayResults(out string resultsXml)
		{
			resultsXml = null;
			bool result = false;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		#region SamplerDiag

		/// <summary>
		/// Perform step N (presumably this log class will know the steps and orders !!)
		/// </summary>
		/// <param name="stepNumber"></param>
		public void CalibrateTray(int stepNumber)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Start a needle seal readiness test sequence
		/// </summary>
		/// <returns>true on success</returns>
		public bool NeedleSealReadinessTest()
		{
			bool result = false;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		/// <summary>
		/// Get the results (now). Beware that the results might not be available yet - this function is non-blocking
		/// If the results are not final then the sampler returns <STATUS>BUSY</STATUS>
		/// </summary>
		/// <param name="resultsXml"></param>
		/// <returns>true when there are results</returns>
		public bool GetNeedleSealReadinessResults(out string resultsXml)
		{
			bool result = false;
			resultsXml = null;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		/// <summary>
		/// Move needle to top of seal ready for technician to remove peek tube etc.
		/// </summary>
		public void ChangeSeal()
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// CPSO-only diagnostic - start/stop the very slow automatic plate-transfer mechanism
		/// (function works by repeatedly opening and closing the plate latch
		/// if the argument is false, the behaviour is undefined
		/// </summary>
		/// <param name="cycles"></param>
		public void SOPlateTransfer(int cycles)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// CPSO and legacy SO only (function does nothing on non-SO systems) -
		/// Turn on/off the plate location optical sensor, which is mounted in the
		/// lower closure, by applying or removing the logical 24-volt supply power on demand
		/// </summary>
		/// <param name="bOn">Has power if the state is true</param>
		public void SOPlateSensor(bool bOn)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// CPSO ONLY diagnostic (function does nothing on non-CPSO systems) -
		/// Activate/deactivate the linear actuator (plate latch) whose function is to lock
		/// the bottom of the current plate - to do this we simply open/close the associated
		/// relay which actuates the linear actuator
		/// </summary>
		/// <param name="bOn"></param>
		public void SOSetPlateLatch(bool bOn)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Only CPSO and GenX support this diagnostic.
		/// In such systems, a linear actuator is mounted on the underside of the SO.
		/// Although the purpose of the actuator was to physically prevent 
		/// the user from opening the front/bottom-loading lid, it can be used in software
		/// to allow a special plate which is flushed thoroughly with solvent to be removed.
		/// </summary>
		/// <param name="bOn"></param>
		public void SOSetDumpValve(bool bOn)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// When enabled, the shelf sensor is disabled, resulting in the permanent absence of an "unsafe" event for
		/// plate storage compartment occlusion. In all other aspects the sample organizer operates normally, i.e. by default.
		/// If the system is restarted this safety overide is cancelled.
		/// </summary>
		/// <param name="bOn"></param>
		public void SODisableShelfCheck(bool bOn)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		#endregion SamplerDiag

		#region take the values from the plates/vials form and read and write to SM Server cache immediately
		/// <summary>
		/// If the item name is blank or the parameter is null, the entire array of 100 items are returned.
		/// </summary>
		/// <returns>String array of customised plate names</returns>
		public string[] GetPlateNames()
		{
			string[] names = null;

			try
			{
			}
			catch(Exception)
			{
				// Ignore exceptions
			}

			return names;
		}

		/// <summary>
		/// Update the server's cache with all the supplied non-deleted plate names
		/// </summary>
		/// <param name="plates">a hash table of key position and name</param>
		public void SetPlateNames(Dictionary<int, string> plates)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}
		#endregion

		/// <summary>
		/// The server's current product id based on isSM if the function is available
		/// </summary>
		public ServerLibEnum.ProductId ProductID
		{
			get
			{
				// Defaults to the XY product id, which is the same default the schematic naming
				// uses.
				ServerLibEnum.ProductId productId = ServerLibEnum.ProductId.RMT_SM_XY_PID;
				try
				{
				}
				catch (Exception)
				{
					// Ignore exceptions
				}
				return productId;
			}
		}

		#region SamplerDiag

		/// <summary>
		/// Software inject valve switching to service position, injector valve
		/// </summary>
		/// <param name="position"></param>
		public void SetInjectValvePosition(ServerLibEnum.InjectValvePosition position)
		{
			try
			{
				// Values outside the four listed cases are ignored without notice. Each case maps
				// the ServerLibEnum value to the enum member of the same name in the remote
				// library.
				switch (position)
				{
					case ServerLibEnum.InjectValvePosition.RMT_INJVLPOS_ERROR:
						iRemoteSM.SetInjectValvePosition(Talrelor.DALLENOR.Remote.InjectValvePosition.RMT_INJVLPOS_ERROR);
						break;
					case ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_BLOCKED:
						iRemoteSM.SetInjectValvePosition(Talrelor.DALLENOR.Remote.InjectValvePosition.RMT_INJVLVPOS_BLOCKED);
						break;
					case ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_LOAD:
						iRemoteSM.SetInjectValvePosition(Talrelor.DALLENOR.Remote.InjectValvePosition.RMT_INJVLVPOS_LOAD);
						break;
					case ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_INJECT:
						iRemoteSM.SetInjectValvePosition(Talrelor.DALLENOR.Remote.InjectValvePosition.RMT_INJVLVPOS_INJECT);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Software sample syringe valve switching to service position.
		/// </summary>
		/// <param name="position"></param>
		public void SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition position)
		{
			try
			{
				switch (position) 
				{
					case ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_ERROR:
						iRemoteSM.SetSampleSyringeValvePosition(Talrelor.DALLENOR.Remote.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_ERROR);
						break;
					case ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_FILL:
						iRemoteSM.SetSampleSyringeValvePosition(Talrelor.DALLENOR.Remote.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_FILL);
						break;
					case ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_NEEDLE:
						iRemoteSM.SetSampleSyringeValvePosition(Talrelor.DALLENOR.Remote.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_NEEDLE);
						break;
					case ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_BYPASS:
						iRemoteSM.SetSampleSyringeValvePosition(Talrelor.DALLENOR.Remote.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_BYPASS);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Software needle service position.
		/// </summary>
		/// <param name="position"></param>
		public void SetNeedlePosition(ServerLibEnum.NeedlePosition position)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Software X axis Home, Away and Reference location position.
		/// </summary>
		/// <param name="location"></param>
		public void XMoveDiag(ServerLibEnum.XAxisLocations location)
		{
			try
			{
				// Only away, home and reference are forwarded; any other value does nothing.
				switch (location) 
				{
					case ServerLibEnum.XAxisLocations.RMT_XAWAY: //! Away position.
						iRemoteSM.XMoveDiag(XAxisLocations.RMT_XAWAY);
						break;
					case ServerLibEnum.XAxisLocations.RMT_XHOME: //! The Home position.
						iRemoteSM.XMoveDiag(XAxisLocations.RMT_XHOME);
						break;
					case ServerLibEnum.XAxisLocations.RMT_XREF: //! The Reference position.
						iRemoteSM.XMoveDiag(XAxisLocations.RMT_XREF);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the top-level Y-drive away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void YMoveDiag(ServerLibEnum.MotorLocations location)
		{
			try
			{
				// Only the away and home positions are forwarded; the same applies to the Z,
				// syringe, shutter and shuttle moves below.
				switch (location)
				{
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY: //! Away position.
						iRemoteSM.YMoveDiag(MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME: //! The Home position.
						iRemoteSM.YMoveDiag(MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the Z-drive lowest part of the needle seal assembly, away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void ZMoveDiag(ServerLibEnum.MotorLocations location)
		{
			try
			{
				switch (location)
				{
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY: //! Away position.
						iRemoteSM.ZMoveDiag(MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME: //! The Home position.
						iRemoteSM.ZMoveDiag(MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the Z-Prime assembly away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations location)
		{
			try
			{
				switch (location)
				{
					case ServerLibEnum.ZPrimeAxisLocations.RMT_ZPAWAY: //! Away position.
						iRemoteSM.ZPrimeMoveDiag(ZPrimeAxisLocations.RMT_ZPAWAY);
						break;
					case ServerLibEnum.ZPrimeAxisLocations.RMT_ZPHOME: //! The Home position.
						iRemoteSM.ZPrimeMoveDiag(ZPrimeAxisLocations.RMT_ZPHOME);
						break;
					case ServerLibEnum.ZPrimeAxisLocations.RMT_ZPPLATE: //! The Plate position.
						iRemoteSM.ZPrimeMoveDiag(ZPrimeAxisLocations.RMT_ZPPLATE);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the "Sample Syringe Motor" away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations location)
		{
			try
			{
				switch (location)
				{
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY: //! Away position.
						iRemoteSM.SampSyrMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME: //! The Home position.
						iRemoteSM.SampSyrMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the velocity profiled "Wash Syringe Motor" away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations location)
		{
			try
			{
				switch (location)
				{
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY: //! Away position.
						iRemoteSM.WashSyrMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME: //! The Home position.
						iRemoteSM.WashSyrMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the "Shutter Motor" away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void ShutterMotorMoveDiag(ServerLibEnum.MotorLocations location)
		{
			try
			{
				switch (location)
				{
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY: //! Away position.
						iRemoteSM.ShutterMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME: //! The Home position.
						iRemoteSM.ShutterMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Move the "Shuttle Motor" away from, or to, the zero position
		/// </summary>
		/// <param name="location"></param>
		public void ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations location)
		{
			try
			{
				switch (location)
				{
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY: //! Away position.
						iRemoteSM.ShuttleMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_AWAY);
						break;
					case ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME: //! The Home position.
						iRemoteSM.ShuttleMotorMoveDiag(MotorLocations.RMT_OTHERMOTORS_HOME);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Set the type of needle to use in all ejections
		/// </summary>
		/// <param name="type"></param>
		public void SetNeedleType(ServerLibEnum.NeedleType type)
		{
			try
			{
				switch (type)
				{
					case ServerLibEnum.NeedleType.TYPE_PEEK:
						iRemoteSM.SetNeedleType(NeedleType.TYPE_PEEK);
						break;
					case ServerLibEnum.NeedleType.TYPE_PEEKSIL:
						iRemoteSM.SetNeedleType(NeedleType.TYPE_PEEKSIL);
						break;
					case ServerLibEnum.NeedleType.TYPE_STAINLESS_STEEL_1:
						iRemoteSM.SetNeedleType(NeedleType.TYPE_STAINLESS_STEEL_1);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Select the size of syringe that is fitted
		/// </summary>
		/// <param name="size"></param>
		public void SetSampSyrSize(ServerLibEnum.SampleSyringeSizes size)
		{
			try
			{
				// The mapping is by member name, not by numeric value, so the two enums may be
				// ordered differently without breaking it.
				switch (size)
				{
					case ServerLibEnum.SampleSyringeSizes.Sm1000uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm1000uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm100uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm100uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm12_5uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm12_5uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm2500uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm2500uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm250uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm250uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm25uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm25uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm5000uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm5000uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm500uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm500uL);
						break;
					case ServerLibEnum.SampleSyringeSizes.Sm50uL:
						iRemoteSM.SetSampSyrSize(SampleSyringeSizes.Sm50uL);
						break;
				}

			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Switch external device, ON or OFF.
		/// </summary>
		/// <param name="sw"></param>
		/// <param name="bOn"></param>
		public void SetSwitchState(ServerLibEnum.SMSwitches sw, bool bOn)
		{
			try
			{
				// Any switch not listed is ignored, and an exception from the remote call is
				// swallowed, so the caller gets no sign of failure.
				switch (sw)
				{
					case ServerLibEnum.SMSwitches.RMT_SW_1:
						iRemoteSM.SetSwitchState(SMSwitches.RMT_SW_1, bOn);
						break;
					case ServerLibEnum.SMSwitches.RMT_SW_2:
						iRemoteSM.SetSwitchState(SMSwitches.RMT_SW_2, bOn);
						break;
					case ServerLibEnum.SMSwitches.RMT_SW_3:
						iRemoteSM.SetSwitchState(SMSwitches.RMT_SW_3, bOn);
						break;
					case ServerLibEnum.SMSwitches.RMT_SW_4:
						iRemoteSM.SetSwitchState(SMSwitches.RMT_SW_4, bOn);
						break;
					case ServerLibEnum.SMSwitches.RMT_SW_INJ_START:
						iRemoteSM.SetSwitchState(SMSwitches.RMT_SW_INJ_START, bOn);
						break;
					case ServerLibEnum.SMSwitches.RMT_SW_STOP_RUN:
						iRemoteSM.SetSwitchState(SMSwitches.RMT_SW_STOP_RUN, bOn);
						break;
				}
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Set the pre-heater.
		/// </summary>
		/// <param name="setting"></param>
		public void SetPreheater(ServerLibEnum.PreheaterSet setting)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Perform software start of sample heater/cooler user check
		/// </summary>
		public void HeaterCoolerUserCheck()
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Return the results
		/// </summary>
		/// <param name="resultsXml"></param>
		/// <returns>true when there are results</returns>
		public bool GetHeaterCoolerUserCheckResults(out string resultsXml)
		{
			resultsXml = null;
			bool result = false;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		/// <summary>
		/// Fire off a server side thread that performs the heater/cooler test
		/// </summary>
		public void HeaterCoolerServDiagTest()
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// Returns all results
		/// </summary>
		/// <param name="resultsXml"></param>
		/// <returns>true when there are results</returns>
		public bool GetHeaterCoolerServDiagTestResults(out string resultsXml)
		{
			resultsXml = null;
			bool result = false;
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
			return result;
		}

		/// <summary>
		/// a front light function - i.e. a function that allows some front light to be turned on and off
		/// </summary>
		/// <param name="sw"></param>
		public void TurnLightOn(bool sw)
		{
			try
			{
			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		/// <summary>
		/// a front light function - i.e. a function that allows the automatic defrost function
		/// </summary>
		/// <param name="sw"></param>
		public void EnableAutoDefrost(bool sw)
		{
			try
			{

			}
			catch (Exception)
			{
				// Ignore exceptions
			}
		}

		#endregion SamplerDiag 
	}
}
