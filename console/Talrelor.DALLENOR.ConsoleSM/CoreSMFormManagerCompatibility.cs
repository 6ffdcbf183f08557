using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// The console side of a sample manager's startup: its startup pages and settings (kept by
	/// CompatSMStartupSettings under the instrument id) and the startup run. RunStartup runs
	/// StartupProc on a thread of its own; the shell steps it through its stages with
	/// AdvanceStartup and stops it with InterruptStartup.
	/// </summary>
	public class CoreSMFormManagerCompatibility : IStartupFormManager, IStartup
	{
		/// <summary>
		/// Stages of the startup run.
		/// </summary>
		public enum Stage
		{
			Conditioning,
			Priming,
			Characterizing,
			Idle,
		}

		protected Stage startupStage = Stage.Idle;
		private StState startupState = StState.Idle;
		internal CompatSMStartupSettings smStartupSettings;
		protected IRemoteSM iRemoteSM;
		public string plateTraversal;
		private Thread startupThread;
		private SMPrimeControl primeControl;
		private SMEquilControl equilControl;
		private SMCharacterizeControl characterizeControl;

		public CoreSMFormManagerCompatibility()
		{
		}

		/// <summary>
		/// Startup of the instrument id: its stored settings and the instrument of the connected
		/// system.
		/// </summary>
		public CoreSMFormManagerCompatibility(string id)
		{
			smStartupSettings = new CompatSMStartupSettings(id);
			smStartupSettings.Restore();
			if (Globals.Remote != null)
				iRemoteSM = Globals.Remote.GetRemoteInterface(id) as IRemoteSM;
		}

		public IInstrumentBase Instrument
		{
			get { return iRemoteSM; }
		}

		public MessageLog Log { get; set; }

		public Stage StartupStage
		{
			get { return startupStage; }
			set { startupStage = value; }
		}

		public StState StartupState
		{
			get { return startupState; }
		}

		protected void SetState(StState state)
		{
			startupState = state;
		}

		#region IStartup
		/// <summary>
		/// Starts the startup with the settings the pages stored last (a restore would clear the
		/// characterize flags, which are never stored); false while one is running.
		/// </summary>
		public bool RunStartup()
		{
			if (startupThread != null && startupThread.IsAlive)
				return false;
			startupThread = new Thread(StartupProc);
			startupThread.IsBackground = true;
			startupThread.Name = "Startup " + smStartupSettings.ConfigName;
			startupThread.Start();
			return true;
		}

		/// <summary>
		/// Steps the running startup to its next stage: conditioning to priming, priming to
		/// characterizing, characterizing to idle.
		/// </summary>
		public bool AdvanceStartup()
		{
			if (startupStage == Stage.Idle)
				return false;
			startupStage = startupStage + 1;
			return true;
		}

		/// <summary>
		/// Stops the startup: resets the instrument, the state and the stage.
		/// </summary>
		public void InterruptStartup()
		{
			iRemoteSM.ResetAutosampler();
			SetState(StState.Idle);
			startupStage = Stage.Idle;
		}

		protected virtual void StartupProc()
		{
			startupStage = Stage.Idle;
		}

		public virtual bool LogResult(string functionName, string instrumentName, string context)
		{
			return true;
		}
		#endregion

		#region IStartupFormManager
		public UserControl PrimeControl
		{
			get { return primeControl ?? (primeControl = new SMPrimeControl()); }
		}

		public UserControl EquilControl
		{
			get { return equilControl ?? (equilControl = new SMEquilControl(iRemoteSM)); }
		}

		public UserControl CharacterizeControl
		{
			get { return characterizeControl ?? (characterizeControl = new SMCharacterizeControl(iRemoteSM)); }
		}

		public string DefaultStartupSettings()
		{
			smStartupSettings.SetDefaults();
			UpdateData(false);
			return smStartupSettings.ToString();
		}

		/// <summary>
		/// toXml: stores the settings shown on the pages; else shows the stored settings.
		/// </summary>
		public string PersistStartupSettings(bool toXml, bool isAMT)
		{
			if (toXml)
			{
				UpdateData(true);
				smStartupSettings.Store();
			}
			else
			{
				smStartupSettings.Restore();
				UpdateData(false);
			}
			return smStartupSettings.ToString();
		}

		public void LoadSettings()
		{
			smStartupSettings.Restore();
		}

		public void Set(string parameter, string value)
		{
			smStartupSettings.parameters.SetFloat(parameter, Convert.ToSingle(value, AcquityResources.NumericFormat));
		}

		public string Get(string parameter)
		{
			return smStartupSettings.parameters.GetFloat(parameter).ToString(AcquityResources.NumericFormat);
		}

		/// <summary>
		/// Moves the settings from the pages (readFromForms) or to them.
		/// </summary>
		public void UpdateData(bool readFromForms)
		{
			CompatSMStartupParameters p = smStartupSettings.parameters;
			if (readFromForms)
			{
				((SMPrimeControl)PrimeControl).Retrieve(p);
				((SMEquilControl)EquilControl).Retrieve(p);
				((SMCharacterizeControl)CharacterizeControl).Retrieve(p);
			}
			else
			{
				((SMPrimeControl)PrimeControl).Apply(p);
				((SMEquilControl)EquilControl).Apply(p);
				((SMCharacterizeControl)CharacterizeControl).Apply(p);
			}
		}

		public bool Validate(out string msg)
		{
			msg = "";
			return true;
		}

		public XmlDocument doc
		{
			get
			{
				XmlDocument d = new XmlDocument();
				d.LoadXml(smStartupSettings.ToString());
				return d;
			}
		}
		#endregion
	}
}
