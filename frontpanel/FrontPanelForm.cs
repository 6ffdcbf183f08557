/*
 * The front panel's navigation state is the page shown, the soft-key bar shown, the listed popup
 * menu and a stack of the menus opened from the root. The constructor stacks the tiles and the run
 * bar on the system page and adds two host items to the instrument's main menu. It then hooks
 * Finished on the whole menu tree, host items included, so a finished page returns to the main
 * page. PressKey sends a key to the open menu first, then to the soft keys, then to the page
 * shown. A background thread fetches status off the UI thread and applies it through Invoke until
 * the closing flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CompactUtilities;

namespace PageSwapper
{
    /// <summary>
    /// The front panel: a 320x240 window with the instrument's page over a soft-key bar. It opens on
    /// the main status page, lists the menu tree on the Menu key, shows the pages the interface asks
    /// for (OnControlChange) and returns to the main page when an item's page is finished. The
    /// system page shows the module tiles and a run bar; the system startup wizard edits the startup
    /// settings of the settings document. Keys: F1-F4 soft keys, digits, '.', Backspace, Enter, Up,
    /// Down and Tab for the page's entry; in a menu Up, Down, Enter and Escape. A worker polls the
    /// main page, the tiles and the page shown, once a second.
    /// </summary>
    public class FrontPanelForm : Form
    {
        /// <summary>
        /// Supplies the main menu tree, the main page (PageControlInstance) and, through
        /// ControlChange, the pages to show.
        /// </summary>
        private readonly InstrumentPageInterface instrument;
        /// <summary>
        /// Stacked on the system page; the runtime info of tiles[0] alone drives the run bar.
        /// </summary>
        private readonly AAutoSamplerComponent[] tiles;
        /// <summary>
        /// Called on every run of the startup wizard, not once at construction.
        /// </summary>
        private readonly Func<WizardPageControl[]> startupPages;
        /// <summary>
        /// The wizard pages edit the root element of this document in place; it is written to
        /// settingsPath only after an OK result.
        /// </summary>
        private readonly XmlDocument settings;
        private readonly string settingsPath;
        private readonly Panel pageArea = new Panel(), keyArea = new Panel();
        private readonly BaseMenuPanel rootKeys = new BaseMenuPanel(), menuKeys = new BaseMenuPanel();
        private readonly UpdatingPageControl systemPage = new UpdatingPageControl();
        private readonly ControlRunTime runBar = new ControlRunTime();
        /// <summary>
        /// The menus listed, from the root down to the current one; MenuBack relies on the top
        /// being the menu now listed.
        /// </summary>
        private readonly Stack<BaseMenuItem> menuPath = new Stack<BaseMenuItem>();
        private UpdatingPageControl page;
        private BaseMenuPanel keys;
        private PopUpMenu openMenu;
        /// <summary>
        /// Volatile, so the polling thread sees the value the UI thread sets in OnFormClosing.
        /// </summary>
        private volatile bool closing;

        public FrontPanelForm(InstrumentPageInterface instrument, AAutoSamplerComponent[] tiles, Func<WizardPageControl[]> startupPages, XmlDocument settings, string settingsPath)
        {
            this.instrument = instrument;
            this.tiles = tiles;
            this.startupPages = startupPages;
            this.settings = settings;
            this.settingsPath = settingsPath;
            Text = InstrumentPageInterface.TheSystemName;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ClientSize = new Size(320, 240);
            pageArea.SetBounds(0, 0, 320, 212);
            keyArea.SetBounds(0, 212, 320, 28);
            Controls.Add(pageArea);
            Controls.Add(keyArea);
            // Soft key 0 opens the main menu, and key 3 of the menu bar goes back, the same action
            // F4 takes in PressKey.
            rootKeys.AddKey(0, instrument.MainMenuItem.Text, delegate { OpenMenu(instrument.MainMenuItem); });
            menuKeys.AddKey(3, StandardResources.GetString("Wizard_Back"), delegate { MenuBack(); });

            int y = 0;
            foreach (AAutoSamplerComponent tile in tiles)
            {
                tile.Location = new Point(0, y);
                // Tiles sit 4 pixels apart. Example: two tiles 60 high land at y 0 and 64, y ends
                // at 128, and the run bar is placed at 132.
                y += tile.Height + 4;
                systemPage.Controls.Add(tile);
            }
            runBar.SetBounds(4, y + 4, 312, 24);
            runBar.ShowExtents = true;
            runBar.DecimalPlaces = 1;
            systemPage.Controls.Add(runBar);
            // The host items are added before Finish walks the tree, so they also get the Finished
            // handler.
            AddHostItem("MenuItem_SystemStatus", systemPage, ShowSystemPage);
            AddHostItem("MenuItem_SystemStartup", null, RunStartup);
            Finish(instrument.MainMenuItem);

            // A requested page replaces the page shown but leaves the soft-key bar as it is.
            instrument.ControlChange += delegate(object sender, UpdatingPageControl control) { ShowPage(control); };
            ShowPage(instrument.PageControlInstance);
            ShowKeys(rootKeys);
        }

        /// <summary>
        /// The page shown.
        /// </summary>
        public UpdatingPageControl CurrentPage
        {
            get { return page; }
        }

        /// <summary>
        /// The menu listed, or null.
        /// </summary>
        public PopUpMenu OpenedMenu
        {
            get { return openMenu; }
        }

        private void AddHostItem(string text, UpdatingPageControl control, EventHandler select)
        {
            BaseMenuItem item = new BaseMenuItem();
            item.Text = StandardResources.GetString(text);
            item.OfflineEnabled = item.ExclusiveEnabled = true;
            item.Select += new BaseMenuItem.SelectEventHandler(select);
            if (control != null)
            {
                item.IsBaseMenu = true;
                item.MainControl = control;
                item.MenuDisplay = new AcknowledgeMenuPanel(string.Empty, StandardResources.GetString("AckMenu_Leave"));
                item.SetupMenuDisplay();
            }
            instrument.MainMenuItem.MenuItems.Add(item);
        }

        /// <summary>
        /// Returns to the main page when the page of an item of the tree is finished.
        /// </summary>
        private void Finish(BaseMenuItem menu)
        {
            menu.Finished += delegate { ShowPage(instrument.PageControlInstance); ShowKeys(rootKeys); };
            foreach (BaseMenuItem item in menu.MenuItems)
                Finish(item);
        }

        private void ShowPage(UpdatingPageControl control)
        {
            // Showing the page already shown does nothing, which avoids clearing and re-adding the
            // same control.
            if (page == control)
                return;
            // Clearing detaches the old page without disposing it, so the same page object can be
            // shown again later.
            pageArea.Controls.Clear();
            control.Dock = DockStyle.Fill;
            pageArea.Controls.Add(control);
            page = control;
            control.Focus();
        }

        private void ShowKeys(BaseMenuPanel panel)
        {
            keyArea.Controls.Clear();
            panel.Location = Point.Empty;
            keyArea.Controls.Add(panel);
            keys = panel;
        }

        /// <summary>
        /// Lists the items of a menu over the page.
        /// </summary>
        public void OpenMenu(BaseMenuItem menu)
        {
            menu.PerformClick();
            // Each item creates its popup once and reuses it afterwards.
            if (menu.PopupMenu == null)
                menu.PopupMenu = new PopUpMenu();
            CloseMenu();
            UpdatingPageControl main = instrument.PageControlInstance;
            openMenu = menu.PopupMenu;
            openMenu.Fill(menu, main.Offline, main.Exclusive);
            openMenu.Bounds = pageArea.Bounds;
            // Removing the handler before adding it keeps exactly one subscription when a popup is
            // reused.
            openMenu.ItemChosen -= MenuItemChosen;
            openMenu.ItemChosen += MenuItemChosen;
            Controls.Add(openMenu);
            openMenu.BringToFront();
            // Pushed after listing, so the stack top is always the menu on screen.
            menuPath.Push(menu);
            ShowKeys(menuKeys);
        }

        private void CloseMenu()
        {
            if (openMenu != null)
                Controls.Remove(openMenu);
            openMenu = null;
        }

        private void MenuBack()
        {
            CloseMenu();
            // Pops the listed menu, then pops its parent and reopens it, and OpenMenu pushes the
            // parent again. Example: [Main, Sub] becomes [Main]; from [Main] alone the stack
            // empties and the root keys return.
            menuPath.Pop();
            if (menuPath.Count > 0)
                OpenMenu(menuPath.Pop());
            else
                ShowKeys(rootKeys);
        }

        private void MenuItemChosen(object sender, EventArgs e)
        {
            BaseMenuItem item = (BaseMenuItem)sender;
            // An item with children opens as a submenu and deepens the path instead of being
            // selected.
            if (item.MenuItems.Count > 0)
            {
                OpenMenu(item);
                return;
            }
            CloseMenu();
            // The path is dropped and the root keys restored before the item's Select runs, so
            // that handler can replace the page and the keys afterwards.
            menuPath.Clear();
            ShowKeys(rootKeys);
            item.PerformSelect();
            // The page is fetched again after Select, because Select may have replaced it, as
            // ShowSystemPage does.
            page.Focus();
            // A base-menu item such as System Status brings its own key bar, which replaces the
            // root keys.
            if (item.IsBaseMenu && item.MenuDisplay != null)
                ShowKeys(item.MenuDisplay);
        }

        private void ShowSystemPage(object sender, EventArgs e)
        {
            ShowPage(systemPage);
            systemPage.Editing = true;
            systemPage.Focused = true;
        }

        /// <summary>
        /// The system startup wizard; the settings are saved when it finishes.
        /// </summary>
        private void RunStartup(object sender, EventArgs e)
        {
            using (WizardBaseForm wizard = new WizardBaseForm())
            {
                wizard.Text = StandardResources.GetString("SystemStartup_Caption");
                foreach (WizardPageControl p in startupPages())
                {
                    // Every page gets the same root element. An OK result saves the document; a
                    // cancel leaves the file unwritten.
                    p.SettingXml = settings.DocumentElement;
                    wizard.Pages.Add(p);
                }
                // Initialize and Reset run only after all pages have been added.
                wizard.Initialize();
                wizard.Reset();
                if (wizard.ShowDialog() == DialogResult.OK)
                    settings.Save(settingsPath);
            }
        }

        /// <summary>
        /// A key of the front panel's keypad.
        /// </summary>
        public bool PressKey(Keys key)
        {
            if (openMenu != null)
            {
                if (key == Keys.Escape || key == Keys.F4)
                    MenuBack();
                else if (key == Keys.Enter)
                    openMenu.Choose();
                else if ((key == Keys.Up || key == Keys.Down) && openMenu.Items.Count > 0)
                    openMenu.SelectedIndex = (openMenu.SelectedIndex + (key == Keys.Up ? openMenu.Items.Count - 1 : 1)) % openMenu.Items.Count;
                else
                    return false;
                // Every key handled in a menu is consumed; any other key returns false so the form
                // passes it on.
                return true;
            }
            if (key >= Keys.F1 && key <= Keys.F4)
            {
                // F1 to F4 become soft-key indexes 0 to 3 of whichever bar is shown.
                keys.PressKey(key - Keys.F1);
                return true;
            }
            // Any other key goes to the page shown, and its result decides whether the form
            // handles the key itself.
            return page.ProcessKeypad(key);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The keyboard reaches PressKey before normal dialog key handling.
            return PressKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // A background thread, so it does not keep the process running after the form closes.
            new Thread(Poll) { IsBackground = true }.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Set before the base closing runs; the worker checks it at each pass and before each
            // Invoke.
            closing = true;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Loads the defaults of the main page and the tiles, then polls their status and that of
        /// the page shown.
        /// </summary>
        private void Poll()
        {
            UpdatingPageControl main = instrument.PageControlInstance;
            bool defaults = false;
            while (!closing)
            {
                try
                {
                    if (!defaults)
                    {
                        // The main page's defaults are retried every second until
                        // InitializeDefaults returns true, and the tiles' defaults are loaded
                        // again on each retry.
                        defaults = main.InitializeDefaults();
                        foreach (AAutoSamplerComponent tile in tiles)
                            tile.InitializeDefaults();
                    }
                    List<UpdatingPageControl> polled = new List<UpdatingPageControl>(tiles);
                    polled.Add(main);
                    // The main page and the system page, whose contents are the tiles, are already
                    // polled, so the page shown is added only when it is some other page.
                    if (page != main && page != systemPage)
                        polled.Add(page);
                    foreach (UpdatingPageControl p in polled)
                        PollPage(p);
                    // A successful pass restores the plain title, which clears the message of an
                    // earlier failure.
                    BeginInvoke(new MethodInvoker(delegate { Text = InstrumentPageInterface.TheSystemName; }));
                }
                catch (Exception ex)
                {
                    // A failure is shown in the title and polling continues after the pause.
                    if (!closing)
                        BeginInvoke(new MethodInvoker(delegate { Text = InstrumentPageInterface.TheSystemName + ": " + ex.Message; }));
                }
                Thread.Sleep(1000);
            }
        }

        private void PollPage(UpdatingPageControl p)
        {
            XmlNode xn = null;
            // The status is fetched on the worker thread, and xn receives the node that is passed
            // to the UI update.
            p.instrumentSpecificUpdate(ref xn);
            // Once closing is set, nothing more is marshalled to the form.
            if (closing)
                return;
            // Invoke waits for the UI thread, so pages update in list order and each pass finishes
            // before the pause.
            Invoke(new MethodInvoker(delegate
            {
                p.UpdateControls(xn);
                AAutoSamplerComponent tile = p as AAutoSamplerComponent;
                // Only the first tile feeds the run bar.
                if (tile != null && tile == tiles[0])
                {
                    AAutoSamplerComponent.RuntimeInfo r = tile.TheRuntimeInfo;
                    // The run bar is hidden when the runtime info is not enabled.
                    runBar.Visible = r.Enabled;
                    runBar.MinimumValue = r.StartTime;
                    runBar.MaximumValue = r.EndTime;
                    runBar.Unbounded = r.Unbounded;
                    runBar.CurrentValue = r.Value;
                }
            }));
        }
    }
}
