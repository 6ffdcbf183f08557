using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR.ConsoleStart
{
    /// <summary>
    /// The console's MDI parent: the navigator on the left, the system window and the instruments'
    /// forms in the client area, the injections-remaining line at the bottom. It connects to the
    /// instrument server and creates the form manager of each instrument of the system (and the
    /// additional ones they name) as the components file says.
    /// </summary>
    public class ConsoleParentForm : Form, IParentForm
    {
        private readonly ConsoleTreeView navigator = new ConsoleTreeView();
        private readonly SortedList formManagers = new SortedList();
        private readonly SortedList nodes = new SortedList();
        private readonly Panel statusPanel = new Panel();
        private readonly Label injectionsText = new Label();
        private readonly Label injectionsValue = new Label();
        private readonly XmlDocument components = new XmlDocument();
        private readonly string consoleArgs;
        private readonly string systemName = "System";
        private readonly string systemConfigXml;
        private readonly SystemForm systemForm;
        private Form shownPage;

        public ConsoleParentForm(string consoleArgs)
        {
            this.consoleArgs = consoleArgs;
            Globals.theParentForm = this;
            IsMdiContainer = true;
            navigator.Dock = DockStyle.Left;
            navigator.Width = 200;
            navigator.HideSelection = false;
            statusPanel.Dock = DockStyle.Bottom;
            statusPanel.Height = 22;
            injectionsText.Text = "Injections remaining:";
            injectionsText.SetBounds(4, 4, 140, 16);
            injectionsValue.SetBounds(146, 4, 80, 16);
            injectionsText.Visible = injectionsValue.Visible = false;
            statusPanel.Controls.Add(injectionsText);
            statusPanel.Controls.Add(injectionsValue);
            Controls.Add(navigator);
            Controls.Add(statusPanel);
            SetSchematicSize();

            IRemote remote = new Connection().CreateRemoteSystem(consoleArgs);
            Globals.Remote = remote;
            systemConfigXml = remote.RemoteSystem.SystemConfigXml;
            XmlDocument config = new XmlDocument();
            config.LoadXml(systemConfigXml);
            XmlNode name = config.SelectSingleNode("/System/Name");
            if (name != null)
                systemName = name.InnerText;
            IInstrumentBase pump = remote.RemoteSystem.Pump(0);
            SystemParameters.SetValue("IsNano", pump != null && pump.DoCommand("<IsNanoPump/>"));
            Globals.systemStyle.SetType(systemConfigXml);
            Text = systemName;

            // Each instrument of the system, then the additional forms its form manager names.
            components.Load(AcquitySettings.AcquityComponentsFile);
            XmlDocument list = new XmlDocument();
            list.LoadXml(remote.RemoteSystem.InstrumentList);
            foreach (XmlNode instrument in list.SelectNodes("//Instrument"))
            {
                string type = instrument["Type"].InnerText;
                AddFormManager(type, instrument["Name"].InnerText, list.SelectNodes("//Instrument[Type='" + type + "']").Count > 1);
            }
            TreeNode systemNode = new TreeNode(systemName);
            systemNode.Name = systemName;
            foreach (TreeNode node in nodes.Values)
                systemNode.Nodes.Add(node);
            navigator.Nodes.Add(systemNode);
            navigator.SetCallback(systemName, delegate { ShowSystem(this, EventArgs.Empty); });
            systemNode.ExpandAll();

            systemForm = new SystemForm(formManagers.Values, remote.RemoteSystem.GetContext());
            systemForm.MdiParent = this;
            Globals.theSystemForm = systemForm;
            Load += delegate { ShowSystem(this, EventArgs.Empty); };
            // A page starts and stops its updates on its Activated and Deactivate; see ActivateShownPage.
            navigator.AfterSelect += delegate { ActivateShownPage(); };
            navigator.NodeMouseClick += delegate { ActivateShownPage(); };
            Activated += delegate { ActivateShownPage(); };
        }

        private static readonly MethodInfo onActivated = typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly MethodInfo onDeactivate = typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Under Mono a page that is shown again (Show and BringToFront of a page already created) gets
        /// no Activated, and the page shown before it no Deactivate; a page shown the first time gets
        /// its Activated before the other page's Deactivate. The pages start and stop their updates on
        /// these: the page shown before gets its Deactivate, then the page shown now its Activated, as
        /// under Windows.
        /// </summary>
        private void ActivateShownPage()
        {
            Form page = ActiveMdiChild;
            if (page == null || page == shownPage)
                return;
            if (shownPage != null && !shownPage.IsDisposed)
                onDeactivate.Invoke(shownPage, new object[] { EventArgs.Empty });
            shownPage = page;
            onActivated.Invoke(page, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Creates the form manager of an instrument type for an instrument, as
        /// SampleManagerTopForm.ExposeSampleOrganizer does, and registers its navigator pages.
        /// </summary>
        private void AddFormManager(string type, string instrumentName, bool useLongName)
        {
            XmlNode client = components.SelectSingleNode("/AcquityComponents/InstrumentConfig/" + type + "/Client");
            if (client == null)
            {
                TraceLog.Write(System.Diagnostics.TraceLevel.Info, "No console component for " + type, "ConsoleStart");
                return;
            }
            FormKey key = new FormKey(Convert.ToInt32(client["TreeOrder"].InnerText), type + "@" + instrumentName);
            if (formManagers.ContainsKey(key))
                return;
            try
            {
                string module = client["Module"].InnerText;
                Assembly assembly = module == "ACQUITYConsole" ? Assembly.GetExecutingAssembly()
                    : Assembly.Load(module + ", Version=" + client["Version"].InnerText + ", Culture=neutral, PublicKeyToken=" + client["PublicKeyToken"].InnerText);
                object formManager = Activator.CreateInstance(assembly.GetType(client["FormManager"].InnerText));
                IConsoleArguments arguments = formManager as IConsoleArguments;
                if (arguments != null)
                    arguments.ConsoleArguments = consoleArgs;
                IFormManager ifm = (IFormManager)formManager;
                ifm.UseLongName = useLongName;
                ifm.Initialize(instrumentName, this, ShowSystem, ShowPage);
                formManagers[key] = formManager;
                ifm.RegisterCallbacks(navigator);
                nodes[key] = ifm.GetSubSystemNavigatorNode(systemConfigXml);
                foreach (string additional in ifm.AdditionalForms)
                    AddFormManager(additional, instrumentName, useLongName);
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e, "ConsoleStart " + key);
            }
        }

        #region IParentForm
        public bool FreezePainting
        {
            get { return freezePainting; }
            set
            {
                freezePainting = value;
                if (value)
                    SuspendLayout();
                else
                    ResumeLayout(true);
            }
        }
        private bool freezePainting;

        public void SetFormCaption(string caption)
        {
            Text = systemName + " - [" + caption + "]";
        }

        /// <summary>
        /// Makes the window large enough for a schematic beside the navigator.
        /// </summary>
        public void SetSchematicSize()
        {
            Size need = new Size(navigator.Width + ConsoleStyles.Width_DefaultScreen + Width - ClientSize.Width + 4,
                statusPanel.Height + ConsoleStyles.Height_DefaultScreen + Height - ClientSize.Height + 4);
            Size = new Size(Math.Max(Width, need.Width), Math.Max(Height, need.Height));
        }

        public string SystemDesciption
        {
            get { return systemName; }
        }

        public ConsoleTreeView NavigatorTree
        {
            get { return navigator; }
        }

        public SortedList InstrumentFormList
        {
            get { return formManagers; }
        }

        public void ShowSystem(object sender, EventArgs e)
        {
            FreezePainting = true;
            systemForm.Show();
            systemForm.BringToFront();
            FreezePainting = false;
            SetFormCaption(systemName);
            ActivateShownPage();
        }

        /// <summary>
        /// Shows the page another form asked for (Globals.showPageParentNode, showPageForm) by
        /// selecting its navigator node.
        /// </summary>
        public void ShowPage(object sender, EventArgs e)
        {
            TreeNodeCollection level;
            TreeNode node = Globals.showPageParentNode == null ? null
                : Globals.FindNode(navigator.Nodes, systemName + "|" + Globals.showPageParentNode + "|" + Globals.showPageForm, out level);
            Globals.showPageParentNode = Globals.showPageForm = null;
            if (node != null)
                navigator.SelectedNode = node;
        }

        public Control InjectionsRemainingValue
        {
            get { return injectionsValue; }
        }

        public Control InjectionsRemainingText
        {
            get { return injectionsText; }
        }
        #endregion
    }
}
