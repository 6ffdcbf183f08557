/*
 * The sample organizer's form manager, named under ACQ-SAMPLEORGANIZER in the components file. The
 * console creates it for a sample manager whose form manager lists ACQ-SAMPLEORGANIZER among its
 * additional forms (or SampleManagerTopForm.ExposeSampleOrganizer does, once an organizer is
 * attached), with that sample manager's name. The organizer is driven through the sample manager,
 * so both forms get the sample manager's remote; their compatibility queries
 * (SMGlobals.Compat(name)) go to the sample manager's form manager, which therefore comes first in
 * the tree order.
 */
using System;
using System.Windows.Forms;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Builds the sample organizer's status screen and interactive display on first use, docks them
	/// into the console and registers their navigator pages.
	/// </summary>
	public class SampleOrganizerFormManager : IFormManager
	{
		private IRemoteSM iRemoteSM = null;
		private string instrumentId = null;
		private Form parentForm = null;
		private EventHandler showSystem = null;
		private SampleOrganizerTopForm topForm = null;
		private SOSchematicForm schematicForm = null;
		private bool useLongName = false;

		public void Initialize(string instId, Form mdiParentForm, EventHandler showSystemHandler, EventHandler showPageHandler)
		{
			instrumentId = instId;
			parentForm = mdiParentForm;
			showSystem = showSystemHandler;
			iRemoteSM = Globals.Remote.GetRemoteInterface(instId) as IRemoteSM;
		}

		public void RegisterCallbacks(ConsoleTreeView navigatorTree)
		{
			navigatorTree.SetCallback(TopFormNodeName, delegate { Show(false); });
			navigatorTree.SetCallback(TopFormNodeName + "|" + Resources.GetString("InteractiveDisplayName"), delegate { Show(true); });
		}

		/// <summary>
		/// The organizer's node with the interactive display under it; the node names are the
		/// callback keys of RegisterCallbacks.
		/// </summary>
		public TreeNode GetSubSystemNavigatorNode(string configuration)
		{
			TreeNode display = new TreeNode(Resources.GetString("InteractiveDisplayName"));
			display.Name = display.Text;
			TreeNode top = new TreeNode(TopFormNodeName, new TreeNode[] { display });
			top.Name = top.Text;
			return top;
		}

		/// <summary>
		/// The status screen first: the interactive display takes it for its menu and scan state.
		/// </summary>
		public void LoadForms()
		{
			if (topForm != null)
				return;
			topForm = new SampleOrganizerTopForm(iRemoteSM);
			schematicForm = new SOSchematicForm(iRemoteSM, topForm);
			foreach (ConsoleForm form in new ConsoleForm[] { topForm, schematicForm })
			{
				form.MdiParent = parentForm;
				form.Dock = DockStyle.Fill;
			}
			topForm.toolbar.ToolButtonClick += showSystem;
			schematicForm.toolbar.ToolButtonClick += showSystem;
		}

		private void Show(bool schematic)
		{
			Cursor.Current = Cursors.WaitCursor;
			LoadForms();
			Cursor.Current = Cursors.Default;
			IParentForm iParentForm = (IParentForm)parentForm;
			ConsoleForm form = schematic ? (ConsoleForm)schematicForm : topForm;
			iParentForm.FreezePainting = true;
			form.Show();
			form.BringToFront();
			iParentForm.FreezePainting = false;
			iParentForm.SetFormCaption(schematic ? TopFormNodeName + " " + Resources.GetString("InteractiveDisplayName") : TopFormNodeName);
			if (schematic)
				iParentForm.SetSchematicSize();
		}

		/// <summary>
		/// Named as its sample manager's node: with several sample managers, with the part of the
		/// sample manager's name after '#'; else the one name SampleManagerTopForm.ExposeSampleOrganizer
		/// looks for.
		/// </summary>
		public string TopFormNodeName
		{
			get { return Resources.GetString("SOName") + (useLongName ? " " + instrumentId.Substring(instrumentId.IndexOf('#') + 1) : ""); }
		}

		public bool UseLongName
		{
			set { useLongName = value; }
		}

		public void ShowForm(string formName)
		{
			if (formName == TopFormNodeName)
				Show(false);
			else if (formName == TopFormNodeName + " " + Resources.GetString("InteractiveDisplayName"))
				Show(true);
		}

		public string[] AdditionalForms
		{
			get { return new string[] { }; }
		}

		public IInstrumentBase Instrument
		{
			get { return iRemoteSM; }
		}

		public string InstrumentId
		{
			get { return instrumentId; }
		}

		public InstrumentImage Image
		{
			get { return null; }
		}

		public UserControl ControlPanel
		{
			get { return null; }
		}

		public UserControl StatusControl
		{
			get { return null; }
		}
	}
}
