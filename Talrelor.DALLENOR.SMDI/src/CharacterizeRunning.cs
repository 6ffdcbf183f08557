/*
 * Runs a needle or seal characterization and shows its progress. Activation starts a background
 * worker that first polls the runtime status until the instrument reports finished, resetting it
 * once on error. It then issues the command chosen by DiagnosticCharacterizeType and waits briefly
 * for the instrument to turn busy. Next it polls status text and run time until the instrument
 * finishes, then requests the next page. Leaving the page while the worker runs asks for
 * confirmation; on yes the UI sets threadAborting, waits up to four seconds for threadRunning to
 * clear, and aborts the wizard.
 */
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class CharacterizeRunning : WizardPageControl
    {
        #region Local Variables

        private CharacterizeType _DiagnosticCharacterizeType = CharacterizeType.Needle;

        private Thread updateThread = null;

        /// <summary>
        /// Set and cleared by the worker; the UI reads it to decide whether leaving needs
        /// confirmation.
        /// </summary>
        private bool threadRunning = false;

        /// <summary>
        /// Set by the UI on cancel and checked by every worker loop, so the worker can end on its
        /// own.
        /// </summary>
        private bool threadAborting = false;

        #endregion

        #region Constructor

        public CharacterizeRunning() : this(CharacterizeType.Needle) {}

        public CharacterizeRunning(CharacterizeType characterizetype)
        {
            DiagnosticCharacterizeType = characterizetype;

            InitializeComponent();

            Initialize();

            // With custom action strings the Back button reads Cancel and the Next button shows no
            // text.
            UseCustomActionStrings = true;
            BackString = StandardResources.GetString("Wizard_Cancel");
            NextString = string.Empty;

            crt_RunTime.Units = StandardResources.GetString("General_Minutes");
        }

        #endregion

        #region Properties

        public CharacterizeType DiagnosticCharacterizeType
        {
            get { return _DiagnosticCharacterizeType; }
            set { _DiagnosticCharacterizeType = value; }
        }

        #endregion

        #region Event Handlers

        protected override void OnPageActivated(EventArgs e)
        {
            if (updateThread != null && updateThread.IsAlive)
            {
                updateThread.Join();
            }
            // Cleared before each run, once any earlier worker has ended, so a cancel from an
            // earlier run does not stop this one.
            threadAborting = false;
            threadRunning = true;
            updateThread = new Thread(UpdateThreadMethod);
            updateThread.IsBackground = true;
            updateThread.Start();

            base.OnPageActivated(e);
        }

        protected override void OnPageDeactivating(PageActivatingEventArgs e)
        {
            // When the worker has ended, the page leaves without asking.
            if (threadRunning)
            {
                DialogResult result = ControllerMessageBox.Show(StandardResources.GetString("Wizard_CancelConfirm"), ControllerMessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    try
                    {
                        threadAborting = true;

                        // Waits at most four seconds, checking every 200 ms (roughly 20 checks);
                        // the wizard is aborted whether or not the worker stopped in time.
                        DateTime s = DateTime.Now.AddSeconds(4);
                        while (threadRunning)
                        {
                            if (s.CompareTo(DateTime.Now) < 0)
                            {
                                break;
                            }
                            Thread.Sleep(200);
                        }
                    }
                    catch {}

                    e.ShouldAbortWizard = true;
                }
            }
            
            base.OnPageDeactivating(e);
        }

        #endregion

        #region Update Thread Methods

        private void UpdateThreadMethod()
        {
            threadRunning = true;

            bool finished = false;
            bool error = false;
            bool resetInstrument = false;
            // The wait for the instrument to become idle ends after 120 seconds even if it never
            // reports finished.
            DateTime timeoutTimestamp = DateTime.Now.AddSeconds(120);

            while (!finished && !threadAborting)
            {
                try
                {
                    string statusXML = CoreSMInterface.InstrumentControl.GetRuntimeStatus(SystemName);
                    XmlReader reader = XmlReader.Create(new System.IO.StringReader(statusXML));
                    // ReadToFollowing only moves forward, so StatusText, IsError and Finished must
                    // appear in that order; a missing element, or text that Boolean.Parse rejects,
                    // throws and ends the loop.
                    if (reader.Name != "StatusText") { reader.ReadToFollowing("StatusText"); }
                    string statustext = reader.ReadElementContentAsString();

                    if (reader.Name != "IsError") { reader.ReadToFollowing("IsError"); }
                    error = Boolean.Parse(reader.ReadElementContentAsString());

                    if (reader.Name != "Finished") { reader.ReadToFollowing("Finished"); }
                    finished = Boolean.Parse(reader.ReadElementContentAsString());

                    UpdateControlsXml controlsXml = new UpdateControlsXml(this.Name);
                    controlsXml.SetProperty("crl_FunctionText", "Text", statustext);
                    UpdateTheControls(controlsXml.ToString());

                    // On the first error the instrument is reset and polling goes on; a second
                    // error ends the loop.
                    if (error)
                    {
                        if (!resetInstrument)
                        {
                            CoreSMInterface.InstrumentControl.ResetInstrument(SystemName);
                            resetInstrument = true;
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                catch { break; }

                if (timeoutTimestamp.CompareTo(DateTime.Now) < 0)
                {
                    break;
                }

                Thread.Sleep(500);
            }

            // The command is sent however the idle wait ended; any other enum value sends nothing.
            switch (DiagnosticCharacterizeType)
            {
                case CharacterizeType.Needle:
                    CoreSMInterface.InstrumentControl.SampleManagerCharacterization(SystemName);
                    break;
                case CharacterizeType.Seal:
                    CoreSMInterface.InstrumentControl.CalibrateSeal(SystemName);
                    break;
            }

            try
            {
                bool stillBusy = false;
                // Polls every 500 ms for up to 10 seconds, waiting for Finished to read false,
                // which shows the instrument has taken the command; on timeout it just moves on.
                timeoutTimestamp = DateTime.Now.AddSeconds(10);
                while (!stillBusy && !threadAborting)
                {
                    try
                    {
                        string statusXML = CoreSMInterface.InstrumentControl.GetRuntimeStatus(SystemName);
                        XmlReader reader = XmlReader.Create(new System.IO.StringReader(statusXML));
                        reader.ReadToFollowing("Finished");
                        string temp = reader.ReadElementContentAsString();
                        stillBusy = !Boolean.Parse(temp);
                    }
                    catch { break; }
                    if (timeoutTimestamp.CompareTo(DateTime.Now) < 0)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                }
                bool isFinished = false;

                // This loop has no time limit. It ends when Finished reads true, when the user
                // cancels, or when a missing element or bad value throws into the catch below.
                while (!isFinished && !threadAborting)
                {
                    string statusXML = CoreSMInterface.InstrumentControl.GetRuntimeStatus(SystemName);
                    XmlDocument statusDocument = new XmlDocument();
                    statusDocument.LoadXml(statusXML);
                    XmlNode statusNode = statusDocument.DocumentElement;

                    UpdateControlsXml controlsXml = new UpdateControlsXml(this.Name);
                    controlsXml.SetProperty("crl_FunctionText", "Text", statusNode["StatusText"].InnerText);
                    // RuntimeValue feeds the run-time display, whose units were set to minutes in
                    // the constructor.
                    controlsXml.SetProperty("crt_RunTime", "CurrentValue", statusNode["RuntimeValue"].InnerText);
                    if (!threadAborting)
                    {
                        UpdateTheControls(controlsXml.ToString());
                    }

                    isFinished = Boolean.Parse(statusNode["Finished"].InnerText);

                    Thread.Sleep(200);
                }
            }
            catch (Exception) { }
            finally
            {
                threadRunning = false;
                // After a cancel the page does not advance; otherwise the next page is requested
                // from this worker thread, even after a failure.
                if (!threadAborting)
                {
                    OnRequestingNextPage(new EventArgs());
                }
            }
        }

        delegate void VoidStringDelegate(string value);

        private void UpdateTheControls(string controlsXml)
        {
            // BeginInvoke posts without waiting, so the worker never blocks on a UI thread that
            // may be sleeping in the wait loop of OnPageDeactivating.
            if (crl_FunctionText.InvokeRequired)
            {
                VoidStringDelegate d = UpdateTheControls;
                BeginInvoke(d, new object[] { controlsXml });
            }
            else
            {
                this.UpdateUserControls(controlsXml);
            }
        }

        #endregion

        #region Characterize Type

        /// <summary>
        /// Needle sends SampleManagerCharacterization and Seal sends CalibrateSeal.
        /// </summary>
        public enum CharacterizeType
        {
            Needle = 0,
            Seal = 1
        }

        #endregion
    }
}
