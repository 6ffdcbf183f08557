using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR.CompactUtilities
{
    /// <summary>
    /// A page of the 320x240 (QVGA) front panel.
    /// </summary>
    public class BaseQVGADallenorControl : UserControl
    {
        /// <summary>
        /// Keypad codes besides the digits 0-9 that IWritableControl.SetControlValue gets.
        /// </summary>
        public const int KeyDecimal = 10, KeyBackspace = -1;

        private bool focused;

        public BaseQVGADallenorControl()
        {
            BackColor = ControllerStyles.PageColor;
        }

        /// <summary>
        /// True while the page has the keypad.
        /// </summary>
        public new bool Focused
        {
            get { return focused; }
            set { focused = value; if (value) Focus(); }
        }
    }

    /// <summary>
    /// A page that shows instrument status and takes keypad entry. The host polls it:
    /// instrumentSpecificUpdate fetches the status document and UpdateControls applies it, setting
    /// each property named under Page/ControlsState/&lt;control&gt; on the control of that name and
    /// taking Offline, Exclusive, Error and StatusMessage from Page/GeneralStatus.
    /// UpdateUserControls applies PageControl/Control(name)/Property(name) documents the same way.
    /// While Editing, keypad keys go to the selected IWritableControl; Up and Down move the
    /// selection in ControlTabIndex order.
    /// </summary>
    public class UpdatingPageControl : BaseQVGADallenorControl
    {
        public delegate void UpdateUserControlsDelegate(string xml);

        private string instrumentID;
        private bool editing;
        private int selection;

        /// <summary>
        /// The instrument every page talks to, e.g. "ACQ-SM#1".
        /// </summary>
        public static string SystemName { get; set; }

        /// <summary>
        /// The instrument of this page; the system name unless set.
        /// </summary>
        public string InstrumentID
        {
            get { return instrumentID ?? SystemName; }
            set { instrumentID = value; }
        }

        public bool Offline { get; set; }
        public bool Exclusive { get; set; }
        public bool StatusError { get; set; }
        public string StatusMessage { get; set; }

        public virtual bool Editing
        {
            get { return editing; }
            set
            {
                editing = value;
                selection = 0;
                if (!value)
                    foreach (IWritableControl w in WritableControls)
                        w.Editing = false;
                ShowSelection();
            }
        }

        /// <summary>
        /// Called after the page's controls are made.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Loads the page's default values from the instrument.
        /// </summary>
        public virtual bool InitializeDefaults()
        {
            return true;
        }

        /// <summary>
        /// Fetches the page status; xn is set to the status document.
        /// </summary>
        public virtual void instrumentSpecificUpdate(ref XmlNode xn)
        {
        }

        public virtual void UpdateControls(object statusXMLNode)
        {
            XmlNode node = statusXMLNode as XmlNode;
            if (node == null)
                return;
            XmlElement root = node is XmlDocument ? ((XmlDocument)node).DocumentElement : (XmlElement)node;
            XmlElement page = root["Page"] ?? root;
            if (page["ControlsState"] != null)
            {
                foreach (XmlElement c in page["ControlsState"].SelectNodes("*"))
                {
                    Control[] found = Controls.Find(c.Name, true);
                    if (found.Length == 0)
                        continue;
                    IWritableControl w = found[0] as IWritableControl;
                    foreach (XmlElement p in c.SelectNodes("*"))
                        if (w == null || !w.Editing || p.Name != "Text")
                            SetProperty(found[0], p.Name, p.InnerText);
                }
            }
            XmlElement status = page["GeneralStatus"];
            if (status != null)
            {
                Offline = Flag(status, "Offline", Offline);
                Exclusive = Flag(status, "Exclusive", Exclusive);
                StatusError = Flag(status, "Error", StatusError);
                if (status["StatusMessage"] != null)
                    StatusMessage = status["StatusMessage"].InnerText;
            }
        }

        private static bool Flag(XmlElement status, string name, bool old)
        {
            bool b;
            return status[name] != null && bool.TryParse(status[name].InnerText, out b) ? b : old;
        }

        /// <summary>
        /// Applies a PageControl document: each Property(name) of each Control(name).
        /// </summary>
        public void UpdateUserControls(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement c in doc.SelectNodes("//Control[@name]"))
            {
                Control[] found = Controls.Find(c.GetAttribute("name"), true);
                if (found.Length > 0)
                    foreach (XmlElement p in c.SelectNodes("Property[@name]"))
                        SetProperty(found[0], p.GetAttribute("name"), p.InnerText);
            }
        }

        /// <summary>
        /// Sets a property from its invariant text; an empty text sets only text properties.
        /// </summary>
        private static void SetProperty(Control c, string name, string text)
        {
            PropertyDescriptor p = TypeDescriptor.GetProperties(c)[name];
            if (p == null || p.IsReadOnly)
                return;
            if (p.PropertyType == typeof(string))
                p.SetValue(c, text);
            else if (text.Length > 0)
                p.SetValue(c, p.Converter.ConvertFromInvariantString(text));
        }

        /// <summary>
        /// The controls that take keypad entry, in ControlTabIndex order (row, then column).
        /// </summary>
        public List<IWritableControl> WritableControls
        {
            get
            {
                List<IWritableControl> list = new List<IWritableControl>();
                AddWritable(Controls, list);
                List<IWritableControl> sorted = new List<IWritableControl>(list);
                sorted.Sort(delegate(IWritableControl a, IWritableControl b)
                {
                    int d = Order(a).CompareTo(Order(b));
                    return d != 0 ? d : list.IndexOf(a).CompareTo(list.IndexOf(b));
                });
                return sorted;
            }
        }

        private void AddWritable(Control.ControlCollection controls, List<IWritableControl> list)
        {
            foreach (Control c in controls)
            {
                if (c is IWritableControl && c.Enabled && (c.Visible || !Visible))
                    list.Add((IWritableControl)c);
                else if (!(c is IWritableControl))
                    AddWritable(c.Controls, list);
            }
        }

        private static int Order(IWritableControl w)
        {
            PropertyDescriptor p = TypeDescriptor.GetProperties(w)["ControlTabIndex"];
            Point i = p == null ? new Point(99, 99) : (Point)p.GetValue(w);
            return i.Y * 100 + i.X;
        }

        private void ShowSelection()
        {
            List<IWritableControl> list = WritableControls;
            for (int i = 0; i < list.Count; i++)
                list[i].Focused = editing && i == selection;
        }

        /// <summary>
        /// A keypad key while the page is edited: digits, the decimal point and backspace go to the
        /// selected control, Enter commits its entry, Up/Down/Tab commit it and move the selection.
        /// Returns false for other keys and when the page is not edited.
        /// </summary>
        public virtual bool ProcessKeypad(Keys key)
        {
            List<IWritableControl> list = WritableControls;
            if (!editing || list.Count == 0)
                return false;
            if (selection >= list.Count)
                selection = 0;
            IWritableControl c = list[selection];
            if (key >= Keys.D0 && key <= Keys.D9)
                c.SetControlValue(key - Keys.D0);
            else if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
                c.SetControlValue(key - Keys.NumPad0);
            else if (key == Keys.Decimal || key == Keys.OemPeriod)
                c.SetControlValue(KeyDecimal);
            else if (key == Keys.Back)
                c.SetControlValue(KeyBackspace);
            else if (key == Keys.Enter)
                c.AcceptControlValueChange();
            else if (key == Keys.Up || key == Keys.Down || key == Keys.Tab)
            {
                if (c.Editing)
                    c.AcceptControlValueChange();
                selection = (selection + (key == Keys.Up ? list.Count - 1 : 1)) % list.Count;
                ShowSelection();
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Commits the entries still under way.
        /// </summary>
        public void AcceptEntries()
        {
            foreach (IWritableControl w in WritableControls)
                if (w.Editing)
                    w.AcceptControlValueChange();
        }
    }

    /// <summary>
    /// A page that sends a command with the values entered (the Start soft key).
    /// </summary>
    public class ActionPageControl : UpdatingPageControl
    {
        /// <summary>
        /// Sends the command; derived pages send theirs and call this last, which ends editing.
        /// </summary>
        public virtual void ApplyChanges()
        {
            Editing = false;
        }
    }

    /// <summary>
    /// Raised before a wizard leaves a page: Cancel keeps the page, ShouldAbortWizard closes the
    /// wizard with DialogResult.Abort.
    /// </summary>
    public class PageActivatingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public bool ShouldAbortWizard { get; set; }
    }

    /// <summary>
    /// A page of a WizardBaseForm; a plain one shows DefaultMessage (a warning page in dark red).
    /// </summary>
    public class WizardPageControl : UpdatingPageControl
    {
        private readonly Label message = new Label();

        /// <summary>
        /// Raised when the page asks the wizard to go on, from any thread.
        /// </summary>
        public event EventHandler RequestingNextPage;

        public WizardPageControl() : this(false) { }

        public WizardPageControl(bool warning)
        {
            EnabledBack = true;
            message.Dock = DockStyle.Fill;
            message.Padding = new Padding(6);
            message.Visible = false;
            ControllerStyles.ApplyFont(message, warning ? Talrelor.DALLENOR.FontStyleType.Bold : Talrelor.DALLENOR.FontStyleType.Normal);
            if (warning)
                message.ForeColor = Color.DarkRed;
            Controls.Add(message);
            Size = new Size(320, 188);
        }

        public string DefaultMessage
        {
            get { return message.Text; }
            set { message.Text = value; message.Visible = !string.IsNullOrEmpty(value); }
        }

        public bool EnabledBack { get; set; }
        public bool UseCustomActionStrings { get; set; }
        public string BackString { get; set; }
        public string NextString { get; set; }

        /// <summary>
        /// The settings document the page edits (e.g. the startup settings).
        /// </summary>
        public virtual XmlNode SettingXml { get; set; }

        /// <summary>
        /// The instrument type and its short display name, e.g. "ACQ-SM" and "SM".
        /// </summary>
        public string InstrumentType { get { return InstrumentPageInterface.TheInstrumentType; } }
        public string LCCDisplayShortName { get { return InstrumentPageInterface.TheDisplayShortName; } }

        protected virtual void OnPageActivated(EventArgs e) { }
        protected virtual void OnPageDeactivating(PageActivatingEventArgs e) { }
        protected virtual void OnPageDeactivated(EventArgs e) { }

        /// <summary>
        /// Asks the wizard for the next page, on the page's thread.
        /// </summary>
        protected void OnRequestingNextPage(EventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<EventArgs>(OnRequestingNextPage), e);
            else if (RequestingNextPage != null)
                RequestingNextPage(this, e);
        }

        internal void Activate() { OnPageActivated(EventArgs.Empty); }
        internal void Deactivating(PageActivatingEventArgs e) { OnPageDeactivating(e); }
        internal void Deactivated() { OnPageDeactivated(EventArgs.Empty); }
    }

    /// <summary>
    /// Builds a PageControl document for UpdateUserControls.
    /// </summary>
    public class UpdateControlsXml
    {
        private readonly XmlDocument doc = new XmlDocument();

        public UpdateControlsXml(string pageName)
        {
            doc.AppendChild(doc.CreateElement("PageControl")).Attributes.Append(doc.CreateAttribute("name")).Value = pageName;
        }

        public void SetProperty(string controlName, string propertyName, string value)
        {
            XmlElement c = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Control"));
            c.SetAttribute("name", controlName);
            XmlElement p = (XmlElement)c.AppendChild(doc.CreateElement("Property"));
            p.SetAttribute("name", propertyName);
            p.InnerText = value;
        }

        public override string ToString()
        {
            return doc.OuterXml;
        }
    }
}

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// A module tile of the front panel's system page. The page status is trimmed to the tile's
    /// controls (controlNames, filled by Initialize) and the run time goes to TheRuntimeInfo for
    /// the system page's run bar. ForceHideCM is set when a separate column module shows the column.
    /// </summary>
    public abstract class AAutoSamplerComponent : UpdatingPageControl
    {
        /// <summary>
        /// The run of the module.
        /// </summary>
        public class RuntimeInfo
        {
            public double StartTime, EndTime, Value;
            public bool Enabled, Unbounded;
        }

        public readonly RuntimeInfo TheRuntimeInfo = new RuntimeInfo();
        protected readonly List<string> controlNames = new List<string>();

        public bool ForceHideCM { get; set; }
        public abstract bool IsOffline { get; }
        public abstract bool IsExclusive { get; }
        public abstract Control.ControlCollection SubControls { get; }
        public abstract string Value { get; set; }

        public override void Initialize()
        {
            base.Initialize();
            controlNames.Clear();
            AddNames(Controls);
        }

        private void AddNames(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                controlNames.Add(c.Name);
                AddNames(c.Controls);
            }
        }
    }
}
