/*
 * Shows the outcome of a seal calibration. On each activation a background thread reads the
 * calibration results XML for SystemName and builds a PageControl XML document that addresses the
 * crl_ labels by name. That document carries a localized Yes or No for the pass flag and the seal
 * constant, distance to seal and foot offset text. The document is applied on the UI thread
 * through UpdateUserControls, and deactivation aborts the thread only while threadRunning shows it
 * has not ended.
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
    public partial class CharacterizeSealResults : WizardPageControl
    {
        #region Local Variables

        /// <summary>
        /// A new worker is created on every activation, and only the latest one is kept here.
        /// </summary>
        private Thread updateThread = null;

        /// <summary>
        /// Set when a worker is started, and cleared in the finally block of the latest worker only.
        /// </summary>
        private bool threadRunning = false;

        #endregion

        #region Constructor

        public CharacterizeSealResults()
        {
            InitializeComponent();

            Initialize();

            EnabledBack = false;
        }

        #endregion

        #region Event Handlers

        protected override void OnPageActivated(EventArgs e)
        {
            updateThread = new Thread(UpdateThreadMethod);
            updateThread.IsBackground = true;
            threadRunning = true;
            updateThread.Start();

            base.OnPageActivated(e);
        }

        protected override void OnPageDeactivated(EventArgs e)
        {
            try
            {
                // A worker that has already finished is left alone; only one still fetching or
                // writing is aborted.
                if (threadRunning)
                {
                    updateThread.Abort();
                }
            }
            catch (Exception) { }

            base.OnPageDeactivated(e);
        }

        #endregion

        #region Update Thread Methods

        private void UpdateThreadMethod()
        {
            try
            {
                string controlsXml = "";
                // The document element must hold PassCalSeal, SealConstant_NperMM,
                // DistanceToSeal_MM and FootOffset_MM children; if one is missing the indexer
                // yields null, the InnerText access throws, and the catch below leaves the labels
                // as they were.
                string calibrateSealResultsXml = CoreSMInterface.InstrumentControl.GetCalibrateSealResults(SystemName);
                XmlDocument calibResultsDocument = new XmlDocument();
                calibResultsDocument.LoadXml(calibrateSealResultsXml);
                XmlNode calibResultsNode = calibResultsDocument.DocumentElement;
                StringBuilder sb = new StringBuilder();
                XmlWriter xw = XmlWriter.Create(sb);

                xw.WriteStartElement("PageControl");
                xw.WriteAttributeString("name", Name);

                string passedString = "";
                // Only the exact text "true" counts as passed; "True" or an empty value shows No.
                if (calibResultsNode["PassCalSeal"].InnerText == "true")
                {
                    passedString = StandardResources.GetString("MsgBox_Yes");
                }
                else
                {
                    passedString = StandardResources.GetString("MsgBox_No");
                }

                // Each Control element names one label and holds a Text property, e.g. <Control
                // name="crl_Passed"><Property name="Text">Yes</Property></Control>.
                xw.WriteStartElement("Control");
                xw.WriteAttributeString("name", "crl_Passed");
                xw.WriteStartElement("Property");
                xw.WriteAttributeString("name", "Text");
                xw.WriteValue(passedString);
                xw.WriteEndElement();
                xw.WriteEndElement();

                xw.WriteStartElement("Control");
                xw.WriteAttributeString("name", "crl_SealConstant");
                xw.WriteStartElement("Property");
                xw.WriteAttributeString("name", "Text");
                xw.WriteValue(calibResultsNode["SealConstant_NperMM"].InnerText);
                xw.WriteEndElement();
                xw.WriteEndElement();

                xw.WriteStartElement("Control");
                xw.WriteAttributeString("name", "crl_DistanceToSeal");
                xw.WriteStartElement("Property");
                xw.WriteAttributeString("name", "Text");
                xw.WriteValue(calibResultsNode["DistanceToSeal_MM"].InnerText);
                xw.WriteEndElement();
                xw.WriteEndElement();

                xw.WriteStartElement("Control");
                xw.WriteAttributeString("name", "crl_FootOffset");
                xw.WriteStartElement("Property");
                xw.WriteAttributeString("name", "Text");
                xw.WriteValue(calibResultsNode["FootOffset_MM"].InnerText);
                xw.WriteEndElement();
                xw.WriteEndElement();

                xw.WriteEndElement();

                // XmlWriter buffers its output, so it must be flushed before the StringBuilder
                // holds the whole document.
                xw.Flush();
                controlsXml = sb.ToString();

                UpdateTheControls(controlsXml);
            }
            catch(Exception) {}
            finally
            {
                // Cleared even after a failure, so deactivation does not try to abort a worker
                // that has ended.
                if (updateThread == Thread.CurrentThread)
                {
                    threadRunning = false;
                }
            }
        }

        delegate void VoidStringDelegate(string value);

        /// <summary>
        /// Re-enters itself on the UI thread with a blocking Invoke, so the worker ends only after
        /// the labels are updated.
        /// </summary>
        private void UpdateTheControls(string controlsXml)
        {
            if (this.panel1.InvokeRequired)
            {
                VoidStringDelegate d = UpdateTheControls;
                Invoke(d, new object[] { controlsXml });
            }
            else
            {
                this.UpdateUserControls(controlsXml);
            }
        }

        #endregion
    }
}
