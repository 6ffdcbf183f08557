/*
 * Builds the sample handling module's MDI child windows and supplies what the console shell asks
 * for: the navigator name, the instrument picture, the control panel and any extra navigator
 * entries. LoadForms creates the top status form first, because both schematic forms take it as
 * their owner, and every form docks into the same parent form. The maintenance members read seal
 * calibration results and diagnostic XML from the same remote instrument. DetailXml is built from
 * DiagnosticData, so each read of either property queries the instrument again.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using Talrelor.DALLENOR;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
  /// <summary>
  /// SampleManagerFormManager support MDI child forms
  /// </summary>
  public class SMFormManager : CoreSMFormManager, IMaintenanceReport
  {

    #region --- CoreFormManager overrides ---

    public override void InitializeCompatibility(string id)
    {
      this.compat = new SMFormManagerCompatibility(id);
    }
    
    /// <summary>
    /// Initialize all top-level forms. This is where different form managers are instantiated.
    /// </summary>
    public override void LoadForms()
    {
      iParentForm = (IParentForm)this.parentForm;

      // Lock in case SM CommandQuery tries to access forms while initializing.
      lock (syncObject)
      {
        // instantiates top-level forms
        // System Status
        if (sampleManagerTopForm == null)
        {
          // Each form is created only while its field is still null, so a repeated LoadForms call
          // keeps the existing windows and attaches no second set of handlers.
          sampleManagerTopForm = new SampleManagerTopForm(this.iRemoteSM);
          SampleManagerTopForm instance = (SampleManagerTopForm)sampleManagerTopForm;
          instance.MdiParent = this.parentForm;
          instance.Dock = DockStyle.Fill;
          // Toolbar clicks on every form go to showSystem, so all views share one navigation
          // handler.
          instance.toolbar.ToolButtonClick += showSystem;
          instance.InitializeConsoleForm();
        }

        // SampleManager Schematic
        if (smSchematicForm == null)
        {
          // The schematic takes the status form as a constructor argument, which is why the status
          // form is created above.
          smSchematicForm = new SMSchematicForm((SampleManagerTopForm)sampleManagerTopForm, this.iRemoteSM);
          SMSchematicForm instance = (SMSchematicForm)smSchematicForm;
          instance.MdiParent = this.parentForm;
          instance.Dock = DockStyle.Fill;
          instance.toolbar.ToolButtonClick += showSystem;
          // Clicking the pump picture goes to showPage instead of the shared toolbar handler.
          instance.VistaPump.Click += showPage;
        }

        // XYZ schematic
        if (smSchematicForm2 == null)
        {
          bool isXY;
          try
          {
            // Only a product id equal to RMT_SM_XY_PID selects the XY schematic; any other id
            // selects the R-theta one. If the lookup throws, the XY layout is used.
            isXY = (SMGlobals.Compat(iRemoteSM.Name).ProductID == ServerLibEnum.ProductId.RMT_SM_XY_PID);
          }
          catch
          {
            // First time initialization try/catch
            isXY = true;
          }
          if (isXY)
          {
            smSchematicForm2 = new SMSchematicFormXY(sampleManagerTopForm, this.iRemoteSM);
            SMSchematicFormXY instance = (SMSchematicFormXY)smSchematicForm2;
            instance.MdiParent = this.parentForm;
            instance.Dock = DockStyle.Fill;
            instance.toolbar.ToolButtonClick += showSystem;
          }
          else
          {
            smSchematicForm2 = new SMSchematicFormRTheta(sampleManagerTopForm, this.iRemoteSM);
            SMSchematicFormRTheta instance = (SMSchematicFormRTheta)smSchematicForm2;
            instance.MdiParent = this.parentForm;
            instance.Dock = DockStyle.Fill;
            instance.toolbar.ToolButtonClick += showSystem;
          }
        }
      } // lock
    }

    /// <summary>
    /// Return the name of the top node in the Navigator pane.
    /// </summary>
    public override string TopFormNodeName
    {
      get
      {
        // The long form inserts the serial number into the formatted resource string; otherwise a
        // fixed short name is returned.
        if (useLongName)
        {
          return string.Format(Resources.GetString("Navigator_SampleManagerLongName"), this.serialNumber);
        }
        return Resources.GetString("SM_SAMPMAN");
      }
    }

    /// <summary>
    /// The instrument image to be used in the pre-roll and on the Welcome Page.
    /// </summary>
    public override InstrumentImage Image
    {
      get
      {
        // The image is built on first access from the remote instrument's name and then reused.
        if (instrumentImage == null)
          instrumentImage = new SmInstrumentImage(this.iRemoteSM.Name);
        return instrumentImage;
      }
    }

    /// <summary>
    /// Return default UI associated with this system.
    /// </summary>
    public override System.Windows.Forms.UserControl ControlPanel
    {
      get
      {
        // Each read of this property builds, connects and configures a new panel instance.
        SM140ControlPanel cp = new SM140ControlPanel(InstrumentId);
        // SM drawing does not have square corners
        cp.RoundedCorners = true;
        cp.ConnectToServer(ConsoleArguments);
        cp.SetConfig(InstrumentId);
        cp.UseLongName = useLongName;
        return cp;
      }
    }

    /// <summary>
    /// Gets the names of additional forms to be displayed in the Navigator tree.
    /// </summary>
    public override string[] AdditionalForms
    {
      get
      {
        // With both an elevator and a column heater, both entries are returned. With neither, the
        // result is an empty array, not null.
        if (iRemoteSM.HasElevator)
        {
          if (iRemoteSM.HasColumnHeater)
            return new string[] { "ACQ-COLUMN", "ACQ-SAMPLEORGANIZER" };
          return new string[] { "ACQ-SAMPLEORGANIZER" };

        }
        else
        {
          if (iRemoteSM.HasColumnHeater)
            return new string[] { "ACQ-COLUMN" };
          return new string[] { };
        }
      }
    }

    #endregion

    #region --- IMaintenanceReport ---

    /// <summary>
    /// Record a diagnostic data report into the AMT instrument logs or
    /// a MobileConsole log file.
    /// </summary>
    /// <param name="isAMT">true if AMT</param>
    /// <param name="functionName">context of the diagnostic</param>
    /// <param name="instrumentName">the diagnostic source (typically the system name)</param>
    /// <param name="context">valid AMT context or file path to write log to</param>
    /// <returns>true if succeeded</returns>
    public override bool LogResult(bool isAMT, string functionName, string instrumentName, string context)
    {
      bool bSuccess = true;

      // A null or empty name falls back to the remote instrument's name.
      if (instrumentName == null || instrumentName.Length == 0)
        instrumentName = iRemoteSM.Name;

      string qualifier = "";
      // The qualifier is the text before the first comma, so "Seal,Check" gives "Seal". If there
      // is no comma, or the comma is first, the qualifier stays empty. A null functionName throws
      // here.
      int i = functionName.IndexOf(',');
      if (i > 0)
      {
        qualifier = functionName.Substring(0, i);
      }
      LogWriter log = null;

      string content;
      SMRemoteStartupSettings startupSettings =
        new SMRemoteStartupSettings(this.InstrumentId, isAMT);

      // The saved settings are restored before characterizeSeal is read, so the flag comes from
      // the stored settings for this instrument and mode.
      startupSettings.Restore();

      // Seal
      if (startupSettings.Parameters.characterizeSeal)
      {
        content = "";
        // When seal characterization is off, nothing is written and the method returns true. When
        // the results can't be read, it returns false and writes nothing.
        if (iRemoteSM.GetCalibrateSealResults(out content))
        {
          // The writer is created only when there is content, so no log is opened at context
          // otherwise.
          if (log == null)
            log = new LogWriter(context);
          log.Diagnostic(qualifier, instrumentName, content);
        }
        else
          bSuccess = false;
      }

      return bSuccess;
    }

    /// <summary>
    /// Return a Details xml string.
    /// </summary>
    public string DetailXml
    {
      get
      {
        string detailXml = null;
        // The result is null when no data came back or the object is not SMDiagnosticData.
        SMDiagnosticData dx = this.DiagnosticData as SMDiagnosticData;
        if (dx != null)
        {
          detailXml = dx.GetXml();
        }
        return detailXml;
      }
    }

    /// <summary>
    /// Access parsed diagnostic data.
    /// </summary>
    public object DiagnosticData
    {
      get
      {
        SMDiagnosticData dx = null;
        string XmlData = String.Empty;
        // The data is parsed only when the call succeeds and returns a non-empty string; otherwise
        // null is returned.
        if (iRemoteSM.GetDiagnosticData(out XmlData) && !String.IsNullOrEmpty(XmlData))
        {
          dx = new SMDiagnosticData(iRemoteSM);
          dx.Parse(XmlData);
        }
        else
          dx = null;
        return dx;
      }
    }

    #endregion
  }
}
