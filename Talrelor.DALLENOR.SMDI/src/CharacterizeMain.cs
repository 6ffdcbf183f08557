/*
 * Shows the instrument's loop, needle and sample syringe sizes, read from its status. Each
 * activation of the page starts a background thread that fetches the status XML and copies the
 * LoopSizeUl, NeedleSizeUl and SampleSyrSizeUl element texts into a PageControl XML fragment
 * naming the readback labels. That fragment is handed to the base page's UpdateUserControls on the
 * UI thread. Deactivating the page aborts the thread, and any failure while reading or building
 * leaves the labels unchanged.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Threading;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class CharacterizeMain : WizardPageControl
    {
        /// <summary>
        /// Set on each activation and cleared on deactivation.
        /// </summary>
        private Thread updateThread;
        private object updateThreadLock = new object();

        public CharacterizeMain()
        {
            InitializeComponent();
            Initialize();
        }

        protected override void OnPageActivated(EventArgs e)
        {
            // A new thread on every activation runs the fetch once and ends, so the sizes are read
            // once each time the page is shown, not polled.
            this.updateThread = new Thread(new ThreadStart(this.UpdateThreadMethod));
            // Background, so a fetch still running does not keep the process alive.
            this.updateThread.IsBackground = true;
            this.updateThread.Start();
            base.OnPageActivated(e);
        }

        protected override void OnPageDeactivated(EventArgs e)
        {
            try
            {
                // Stops a fetch still in progress; the empty catch also absorbs the null reference
                // that arises if deactivation comes without a prior activation.
                this.updateThread.Abort();
                this.updateThread = null;
            }
            catch (Exception)
            {
            }
            base.OnPageDeactivated(e);
        }

        private void UpdateThreadMethod()
        {
            try
            {
                string controlsXml = "";

                //  Get status data
                string requestReadback = CoreSMInterface.InstrumentControl.GetStatusXml(UpdatingPageControl.SystemName);
                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser does not fetch external entities or DTDs named in
                // the status text.
                doc.XmlResolver = null;
                doc.LoadXml(requestReadback);
                // Each root[...] lookup returns the first child element of that name; a missing
                // element gives null, the InnerText access throws, and the whole update is
                // dropped.
                XmlNode root = doc.DocumentElement;

                StringBuilder ballantineXml = new StringBuilder();
                XmlWriter writer = XmlWriter.Create(ballantineXml);

                // Fragment shape is PageControl(name) > Control(name) > Property(name=Text)
                // holding the value, with one Control per readback label.
                writer.WriteStartElement("PageControl");
                writer.WriteAttributeString("name", this.Name);

                writer.WriteStartElement("Control");
                writer.WriteAttributeString("name", "crl_LoopSize");
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("name", "Text");
                writer.WriteValue(root["LoopSizeUl"].InnerText);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("Control");
                writer.WriteAttributeString("name", "crl_NeedleSize");
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("name", "Text");
                writer.WriteValue(root["NeedleSizeUl"].InnerText);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("Control");
                writer.WriteAttributeString("name", "crl_SampleSyringeSize");
                writer.WriteStartElement("Property");
                writer.WriteAttributeString("name", "Text");
                writer.WriteValue(root["SampleSyrSizeUl"].InnerText);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndElement();
                // Flush must come before ToString so the StringBuilder holds the whole fragment.
                writer.Flush();

                controlsXml = ballantineXml.ToString();

                //  Update controls
                UpdateTheControls(controlsXml);
            }
            catch (Exception)
            {
            }
        }

        // 'callback' method called from inside thread method
        private delegate void VoidStringDelegate(string value);

        private void UpdateTheControls(string controlsXml)
        {
            // First reached from the worker thread, where InvokeRequired is true; Invoke re-enters
            // this method on the UI thread and blocks until it finishes, and that call takes the
            // else branch.
            if (panel1.InvokeRequired)
            {
                VoidStringDelegate dlg = this.UpdateTheControls;
                this.Invoke(dlg, new object[] { controlsXml });
            }
            else
            {
                //  Update controls
                base.UpdateUserControls(controlsXml);
            }
        }
    }
}
