using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The front panel's standard texts (soft keys, menus, wizards, message boxes).
    /// </summary>
    public static class StandardResources
    {
        private static ResourceManager rm;

        public static string GetString(string key)
        {
            return AcquityResources.GetString(key, "Talrelor.DALLENOR.CompactUtilities.StandardResources", typeof(StandardResources).Assembly, ref rm);
        }
    }
}

namespace Talrelor.DALLENOR.CompactUtilities
{
    /// <summary>
    /// The texts of this assembly.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager rm;

        public static string GetString(string key)
        {
            Assembly a = typeof(Resources).Assembly;
            return AcquityResources.GetString(key, a.GetName().Name, a, ref rm);
        }
    }

    /// <summary>
    /// The soft-key bar under a page: up to four keys, F1 to F4 from the left.
    /// </summary>
    public class BaseMenuPanel : Panel
    {
        private readonly Button[] keys = new Button[4];

        /// <summary>
        /// The accept and cancel keys of an acknowledge bar.
        /// </summary>
        public event EventHandler Accept, Cancel;

        public BaseMenuPanel()
        {
            Size = new Size(320, 28);
            BackColor = ControllerStyles.PanelColor;
        }

        public Button AddKey(int slot, string text, EventHandler click)
        {
            Button b = keys[slot] = new Button();
            b.SetBounds(2 + slot * 79, 1, 78, 26);
            b.Text = text;
            b.TabStop = false;
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Presses the key of a slot, if it has one.
        /// </summary>
        public void PressKey(int slot)
        {
            if (slot < keys.Length && keys[slot] != null && keys[slot].Enabled)
                keys[slot].PerformClick();
        }

        protected void OnAccept() { if (Accept != null) Accept(this, EventArgs.Empty); }
        protected void OnCancel() { if (Cancel != null) Cancel(this, EventArgs.Empty); }
    }

    /// <summary>
    /// A bar with an accept key (F1; none when its text is empty) and a cancel key (F4).
    /// </summary>
    public class AcknowledgeMenuPanel : BaseMenuPanel
    {
        public AcknowledgeMenuPanel(string acceptText, string cancelText)
        {
            if (!string.IsNullOrEmpty(acceptText))
                AddKey(0, acceptText, delegate { OnAccept(); });
            AddKey(3, cancelText, delegate { OnCancel(); });
        }
    }

    /// <summary>
    /// The list of the items of a menu. Items that are not usable while the instrument is offline
    /// or held exclusively are grey and cannot be chosen.
    /// </summary>
    public class PopUpMenu : ListBox
    {
        private BaseMenuItem menu;
        private bool offline, exclusive;

        /// <summary>
        /// Raised with the chosen item as sender.
        /// </summary>
        public event BaseMenuItem.SelectEventHandler ItemChosen;

        public PopUpMenu()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 22;
            IntegralHeight = false;
            BackColor = ControllerStyles.PanelColor;
            ControllerStyles.ApplyFont(this, Talrelor.DALLENOR.FontStyleType.ControllerBold);
        }

        public BaseMenuItem Menu
        {
            get { return menu; }
        }

        /// <summary>
        /// Lists the items of a menu.
        /// </summary>
        public void Fill(BaseMenuItem parent, bool isOffline, bool isExclusive)
        {
            menu = parent;
            offline = isOffline;
            exclusive = isExclusive;
            Items.Clear();
            foreach (BaseMenuItem item in parent.MenuItems)
                Items.Add(item.Text + (item.MenuItems.Count > 0 ? " >" : ""));
            if (Items.Count > 0)
                SelectedIndex = 0;
        }

        /// <summary>
        /// Chooses the selected item.
        /// </summary>
        public void Choose()
        {
            if (SelectedIndex < 0)
                return;
            BaseMenuItem item = menu.MenuItems[SelectedIndex];
            if (item.IsEnabled(offline, exclusive) && ItemChosen != null)
                ItemChosen(item, EventArgs.Empty);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            e.DrawBackground();
            bool enabled = menu.MenuItems[e.Index].IsEnabled(offline, exclusive);
            using (Brush b = new SolidBrush(enabled ? e.ForeColor : SystemColors.GrayText))
                e.Graphics.DrawString(Items[e.Index].ToString(), Font, b, e.Bounds.X + 4, e.Bounds.Y + 3);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Choose();
            base.OnKeyDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            Choose();
            base.OnMouseClick(e);
        }
    }

    /// <summary>
    /// An item of the front-panel menu tree. Select is raised when the user picks it; an item
    /// with MenuItems opens them instead. A base-menu item (IsBaseMenu) edits its MainControl
    /// with MenuDisplay as the soft-key bar: accept commits the entries and applies the page's
    /// changes, cancel leaves the page; both then raise Finished.
    /// </summary>
    public class BaseMenuItem
    {
        public delegate void ClickEventHandler(object sender, EventArgs e);
        public delegate void SelectEventHandler(object sender, EventArgs e);

        public event ClickEventHandler Click;
        public event SelectEventHandler Select;
        public event EventHandler Finished;

        private readonly List<BaseMenuItem> menuItems = new List<BaseMenuItem>();

        public string Text { get; set; }
        public string ReferenceText { get; set; }
        public bool IsBaseMenu { get; set; }
        public bool Editing { get; set; }
        public bool OfflineEnabled { get; set; }
        public bool ExclusiveEnabled { get; set; }
        public int Selection { get; set; }
        public BaseMenuPanel MenuDisplay { get; set; }
        public UpdatingPageControl MainControl { get; set; }
        public PopUpMenu PopupMenu { get; set; }

        public List<BaseMenuItem> MenuItems
        {
            get { return menuItems; }
        }

        /// <summary>
        /// Whether the item can be used in the instrument's state.
        /// </summary>
        public bool IsEnabled(bool offline, bool exclusive)
        {
            return (!offline || OfflineEnabled) && (!exclusive || ExclusiveEnabled);
        }

        /// <summary>
        /// Joins the soft keys of MenuDisplay to the page.
        /// </summary>
        public void SetupMenuDisplay()
        {
            MenuDisplay.Accept += delegate
            {
                MainControl.AcceptEntries();
                ActionPageControl action = MainControl as ActionPageControl;
                if (action != null)
                    action.ApplyChanges();
                MainControl.Editing = false;
                OnFinished();
            };
            MenuDisplay.Cancel += delegate
            {
                MainControl.Editing = false;
                OnFinished();
            };
        }

        private void OnFinished()
        {
            if (Finished != null)
                Finished(this, EventArgs.Empty);
        }

        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        public void PerformSelect()
        {
            if (Select != null)
                Select(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The front-panel interface of an instrument: its web-service client
    /// (GenericInstrumentControl), its main status page (PageControlInstance) and its menu tree
    /// (MainMenuItem). For a class named &lt;X&gt;Interface the client is the class &lt;X&gt;DIService,
    /// made with the service address, and the main page &lt;X&gt;Control, both in the namespace and
    /// assembly of that class (or of a base class). OnControlChange asks the host to show a page.
    /// </summary>
    public class InstrumentPageInterface
    {
        private readonly object instrumentControl;
        private readonly UpdatingPageControl pageControl;
        private readonly BaseMenuItem mainMenuItem = new BaseMenuItem();

        /// <summary>
        /// Raised when a page is to be shown in place of the current one.
        /// </summary>
        public event PageSwapper.ControlChangeEventHandler ControlChange;

        public InstrumentPageInterface(string ipaddress)
        {
            for (Type t = GetType(); t != typeof(InstrumentPageInterface); t = t.BaseType)
            {
                string root = t.FullName.Substring(0, t.FullName.Length - "Interface".Length);
                Type service = t.Assembly.GetType(root + "DIService"), page = t.Assembly.GetType(root + "Control");
                if (instrumentControl == null && service != null)
                    instrumentControl = Activator.CreateInstance(service, ipaddress);
                if (pageControl == null && page != null)
                    pageControl = (UpdatingPageControl)Activator.CreateInstance(page);
            }
            mainMenuItem.Text = StandardResources.GetString("MenuItem_Menu");
            mainMenuItem.PopupMenu = new PopUpMenu();
        }

        /// <summary>
        /// The instrument, e.g. "ACQ-SM#1": the system name of every page.
        /// </summary>
        public static string TheSystemName
        {
            get { return UpdatingPageControl.SystemName; }
            set { UpdatingPageControl.SystemName = value; }
        }

        /// <summary>
        /// The instrument type and its short display name, e.g. "ACQ-SM" and "SM".
        /// </summary>
        public static string TheInstrumentType { get; set; }
        public static string TheDisplayShortName { get; set; }

        public string SystemName
        {
            get { return TheSystemName; }
        }

        public string InstrumentID
        {
            get { return TheSystemName; }
        }

        /// <summary>
        /// Order of this instrument among the ones whose status the host shows.
        /// </summary>
        public int StatusPriority { get; set; }

        public object GenericInstrumentControl
        {
            get { return instrumentControl; }
        }

        public UpdatingPageControl PageControlInstance
        {
            get { return pageControl; }
        }

        public BaseMenuItem MainMenuItem
        {
            get { return mainMenuItem; }
        }

        protected void OnControlChange(object sender, UpdatingPageControl control)
        {
            if (ControlChange != null)
                ControlChange(sender, control);
        }
    }
}

namespace PageSwapper
{
    /// <summary>
    /// Asks the front-panel host to show a page.
    /// </summary>
    public delegate void ControlChangeEventHandler(object sender, UpdatingPageControl control);
}
