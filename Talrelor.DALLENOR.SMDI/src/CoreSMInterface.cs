/*
 * Builds the sample manager's front-panel menu tree and routes each selection to an editor page, a
 * confirmation box, a direct instrument command or a maintenance wizard. The constructor stores
 * the instrument service in a static field and creates the Edit, Prime Syringes, Wash Needle,
 * Maintenance and Reset items. It then loads defaults into the two action pages and builds the
 * wizards. The replace and calibration wizards are single instances that each handler reconfigures
 * before display, while the characterize wizard is rebuilt on every selection. Calibration and
 * characterize wizards closed with Abort trigger an instrument reset.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public class CoreSMInterface : InstrumentPageInterface
    {
        /// <summary>
        /// Shared by the needle, sample-syringe and wash-syringe handlers. Each handler rewrites
        /// the page count, page messages and actions it needs before showing the wizard, so none
        /// may rely on the state another left behind.
        /// </summary>
        private ChangeNeedleForm replaceForm;
        /// <summary>
        /// Created once here but replaced by a fresh instance on every characterize selection, so
        /// pages are never added twice to the same wizard.
        /// </summary>
        private CharacterizeForm characterizeForm;
        /// <summary>
        /// Page order is fixed: index 0 is the warning page, 1 is CalibrateNeedleXY and 2 is
        /// CalibrateNeedleResults. The calibrate handlers cast by index and depend on this order.
        /// </summary>
        private CalibrateWizard calibrateNeedle;

        protected BaseMenuItem mi_Edit;
        protected BaseMenuItem mi_ResetInstrument;
        protected BaseMenuItem mi_PrimeSyringes;
        protected BaseMenuItem mi_WashNeedle;
        protected BaseMenuItem mi_Maintenance;
        protected BaseMenuItem baseitem;
        protected BaseMenuItem mi_Characterize;
        protected BaseMenuItem mi_ChrNdlLoop;
        protected BaseMenuItem mi_ChrNdlSeal;
        protected BaseMenuItem mi_Replace;
        protected BaseMenuItem mi_SampleSyringe;
        protected BaseMenuItem mi_WashSyringes;
        protected BaseMenuItem mi_Needle;
        protected BaseMenuItem mi_CalibrateZ;
        protected BaseMenuItem mi_ParkInjectionValve;

        /// <summary>
        /// Static so that page controls such as WashNeedleControl can send commands without a
        /// reference to this object. Every constructor call overwrites it, so the most recently
        /// built interface determines its value.
        /// </summary>
        public static CoreSMDIService InstrumentControl;

        /// <summary>
        /// Delegates to the address overload with a fixed default address.
        /// </summary>
        public CoreSMInterface() : this("192.168.0.1") { }
        public CoreSMInterface(string ipaddress)
            : base(ipaddress)
        {
            StatusPriority = 1;
            // Throws InvalidCastException if the base instance does not hold a CoreSMDIService. It
            // must run before anything below uses InstrumentControl, including the defaults
            // lookups.
            CoreSMInterface.InstrumentControl = (CoreSMDIService)base.GenericInstrumentControl;
            MainMenuItem.Click += new BaseMenuItem.ClickEventHandler(MainMenuItem_Click);

            // Method menu
            mi_Edit = new BaseMenuItem();
            mi_Edit.Text = StandardResources.GetString("MenuItem_ParamEntry");
            mi_Edit.ReferenceText = "Edit";
            mi_Edit.IsBaseMenu = true;
            mi_Edit.Select += new BaseMenuItem.SelectEventHandler(mi_Edit_Click);
            mi_Edit.MenuDisplay = new AcknowledgeMenuPanel(string.Empty, StandardResources.GetString("AckMenu_LeaveParam"));
            // The Edit item edits the instrument's main page instance itself, whereas Prime
            // Syringes and Wash Needle each get a new page control of their own.
            mi_Edit.MainControl = PageControlInstance;
            mi_Edit.Editing = true;
            mi_Edit.SetupMenuDisplay();
            MainMenuItem.MenuItems.Add(mi_Edit);

            // Prime Syringe
            mi_PrimeSyringes = new BaseMenuItem();
            mi_PrimeSyringes.Text = Resources.GetString("MenuItem_PrimeSyringes");
            mi_PrimeSyringes.IsBaseMenu = true;
            mi_PrimeSyringes.Select += new BaseMenuItem.SelectEventHandler(mi_PrimeSyringes_Select);
            mi_PrimeSyringes.MenuDisplay = new AcknowledgeMenuPanel(StandardResources.GetString("AckMenu_Start"), StandardResources.GetString("AckMenu_Cancel"));
            // InstrumentID is copied onto the new page before it is attached, so the page carries
            // the same instrument ID as this interface.
            PrimeSyringesControl pscontrol = new PrimeSyringesControl();
            pscontrol.InstrumentID = InstrumentID;
            mi_PrimeSyringes.MainControl = pscontrol;
            mi_PrimeSyringes.Editing = true;
            mi_PrimeSyringes.SetupMenuDisplay();
            MainMenuItem.MenuItems.Add(mi_PrimeSyringes);

            // Wash Needle
            mi_WashNeedle = new BaseMenuItem();
            mi_WashNeedle.Text = Resources.GetString("MenuItem_WashNeedle");
            mi_WashNeedle.IsBaseMenu = true;
            mi_WashNeedle.Select += new BaseMenuItem.SelectEventHandler(mi_WashNeedle_Select);
            mi_WashNeedle.MenuDisplay = new AcknowledgeMenuPanel(StandardResources.GetString("AckMenu_Start"), StandardResources.GetString("AckMenu_Cancel"));
            WashNeedleControl wncontrol = new WashNeedleControl();
            wncontrol.InstrumentID = InstrumentID;
            mi_WashNeedle.MainControl = wncontrol;
            mi_WashNeedle.Editing = true;
            mi_WashNeedle.SetupMenuDisplay();
            MainMenuItem.MenuItems.Add(mi_WashNeedle);

            // Maintenance menu
            mi_Maintenance = new BaseMenuItem();
            // Maintenance and its two submenus set OfflineEnabled and ExclusiveEnabled to false
            // and carry a popup menu. The leaf items leave both flags at their defaults.
            mi_Maintenance.OfflineEnabled = false;
            mi_Maintenance.ExclusiveEnabled = false;
            mi_Maintenance.Text = Resources.GetString("MenuItem_Maintenance");
            mi_Maintenance.PopupMenu = new PopUpMenu();
            mi_Maintenance.MenuDisplay = new BaseMenuPanel();

            // Characterize Menu
            mi_Characterize = new BaseMenuItem();
            mi_Characterize.OfflineEnabled = false;
            mi_Characterize.ExclusiveEnabled = false;
            mi_Characterize.Text = Resources.GetString("MenuItem_Characterize");
            mi_Characterize.PopupMenu = new PopUpMenu();
            mi_Characterize.MenuDisplay = new BaseMenuPanel();
            // The Characterize submenu holds only the seal entry.
            mi_ChrNdlSeal = new BaseMenuItem();
            mi_ChrNdlSeal.Text = Resources.GetString("MenuItem_CharacterizeSeal");
            mi_ChrNdlSeal.Select += new BaseMenuItem.SelectEventHandler(mi_ChrNdlSeal_Select);
            mi_Characterize.MenuItems.Add(mi_ChrNdlSeal);
            mi_Maintenance.MenuItems.Add(mi_Characterize);

            // Replace Menu
            mi_Replace = new BaseMenuItem();
            mi_Replace.OfflineEnabled = false;
            mi_Replace.ExclusiveEnabled = false;
            mi_Replace.Text = Resources.GetString("MenuItem_Replace");
            mi_Replace.PopupMenu = new PopUpMenu();
            mi_Replace.MenuDisplay = new BaseMenuPanel();
            mi_SampleSyringe = new BaseMenuItem();
            mi_SampleSyringe.Text = Resources.GetString("MenuItem_ReplaceSampleSyringe");
            mi_SampleSyringe.Select += new BaseMenuItem.SelectEventHandler(mi_SampleSyringe_Select);
            mi_Replace.MenuItems.Add(mi_SampleSyringe);
            mi_Needle = new BaseMenuItem();
            mi_Needle.Text = Resources.GetString("MenuItem_ReplaceNeedle");
            mi_Needle.Select += new BaseMenuItem.SelectEventHandler(mi_Needle_Select);
            mi_Replace.MenuItems.Add(mi_Needle);
            mi_Maintenance.MenuItems.Add(mi_Replace);


            // Calibrate Z and Park Injection Valve sit directly under Maintenance, not inside a
            // submenu.
            mi_CalibrateZ = new BaseMenuItem();
            mi_CalibrateZ.Text = Resources.GetString("MenuItem_CalibrateZ");
            mi_CalibrateZ.Select += new BaseMenuItem.SelectEventHandler(mi_CalibrateZ_Select);
            mi_Maintenance.MenuItems.Add(mi_CalibrateZ);

            mi_ParkInjectionValve = new BaseMenuItem();
            mi_ParkInjectionValve.Text = Resources.GetString("MenuItem_ParkInjectionValve");
            mi_ParkInjectionValve.Select += new BaseMenuItem.SelectEventHandler(mi_ParkInjectionValve_Select);
            mi_Maintenance.MenuItems.Add(mi_ParkInjectionValve);

            MainMenuItem.MenuItems.Add(mi_Maintenance);

            mi_ResetInstrument = new BaseMenuItem();
            // Reset sets OfflineEnabled to true, the opposite of the maintenance menus.
            mi_ResetInstrument.OfflineEnabled = true;
            mi_ResetInstrument.Text = StandardResources.GetString("MenuItem_ResetInstrument");
            mi_ResetInstrument.Select += new BaseMenuItem.SelectEventHandler(mi_ResetInstrument_Click);
            MainMenuItem.MenuItems.Add(mi_ResetInstrument);

            // Defaults are fetched by control type name and pushed into the Wash Needle and Prime
            // Syringes pages. This step has to follow both the service assignment and the creation
            // of the two MainControls.
            string xmlIn = InstrumentControl.GetPageControlDefaultsXml(UpdatingPageControl.SystemName, "WashNeedleControl");
            mi_WashNeedle.MainControl.UpdateUserControls(xmlIn);
            xmlIn = InstrumentControl.GetPageControlDefaultsXml(UpdatingPageControl.SystemName, "PrimeSyringesControl");
            mi_PrimeSyringes.MainControl.UpdateUserControls(xmlIn);

            // Page2Action and the initial page-2 message are set only here. The syringe handlers
            // later overwrite the page-2 message but never Page2Action, so the replace wizard
            // always keeps NeedleResetInstrument as its Page2Action.
            replaceForm = new ChangeNeedleForm();
            replaceForm.Page2Action = new ChangeNeedleForm.BasicInstrumentAction(this.NeedleResetInstrument);
            // Indexing Pages[1] here requires ChangeNeedleForm to be constructed with at least two
            // pages.
            replaceForm.Pages[1].DefaultMessage = Resources.GetString("Replace_Page2Message1");
            replaceForm.Pages[1].DefaultMessage += Resources.GetString("Replace_Page2Message2");

            characterizeForm = new CharacterizeForm();

            // The leading WizardPageControl is built with true and holds only the warning text
            // that each calibrate handler fills in.
            calibrateNeedle = new CalibrateWizard();
            calibrateNeedle.Pages.Add(new WizardPageControl(true));
            calibrateNeedle.Pages.Add(new CalibrateNeedleXY());
            calibrateNeedle.Pages.Add(new CalibrateNeedleResults());
            // Initialize runs once, after all three pages have been added.
            calibrateNeedle.Initialize();

        }

        void MainMenuItem_Click(object sender, EventArgs e)
        {
            CoreSMControl smControl = (CoreSMControl)PageControlInstance;            
        }


        /// <summary>
        /// Reconfigures the shared wizard for Z only. It rewrites the caption and the three-part
        /// warning and switches both working pages into Z mode, then calls Reset before ShowDialog.
        /// </summary>
        private void mi_CalibrateZ_Select(object sender, EventArgs e)
        {
            calibrateNeedle.Text = Resources.GetString("CalibrateZ_Caption");
            calibrateNeedle.Pages[0].DefaultMessage = Resources.GetString("Calibrate_Warning");
            calibrateNeedle.Pages[0].DefaultMessage += Resources.GetString("CalibrateZ_Warning2");
            calibrateNeedle.Pages[0].DefaultMessage += Resources.GetString("CalibrateZ_Warning3");
            //
            // Enable Z Calibration control...
            //
            ((CalibrateNeedleXY)calibrateNeedle.Pages[1]).CalibrateZOnly = true;
            ((CalibrateNeedleResults)calibrateNeedle.Pages[2]).CalibrateZOnly = true;
            calibrateNeedle.Reset();
            // ShowDialog blocks until the wizard closes. Only a DialogResult of Abort resets the
            // instrument; any other result leaves it untouched.
            if (calibrateNeedle.ShowDialog() == DialogResult.Abort)
            {
                InstrumentControl.ResetInstrument(SystemName);
            }
        }

        /// <summary>
        /// Follows the same sequence as the Z handler, using the XY captions and CalibrateZOnly
        /// false. The two modes share all three pages and differ only in these settings.
        /// </summary>
        private void mi_CalibrateXY_Select(object sender, EventArgs e)
        {
            calibrateNeedle.Reset();
            calibrateNeedle.Text = Resources.GetString("CalibrateXY_Caption");
            calibrateNeedle.Pages[0].DefaultMessage = Resources.GetString("Calibrate_Warning");
            calibrateNeedle.Pages[0].DefaultMessage += Resources.GetString("CalibrateXY_Warning2");
            calibrateNeedle.Pages[0].DefaultMessage += Resources.GetString("CalibrateXY_Warning3");

            ((CalibrateNeedleXY)calibrateNeedle.Pages[1]).CalibrateZOnly = false;
            ((CalibrateNeedleResults)calibrateNeedle.Pages[2]).CalibrateZOnly = false;
            calibrateNeedle.Reset();
            if (calibrateNeedle.ShowDialog() == DialogResult.Abort)
            {
                InstrumentControl.ResetInstrument(SystemName);
            }
        }

        private void mi_ParkInjectionValve_Select(object sender, EventArgs e)
        {
            CoreSMControl smControl = (CoreSMControl)PageControlInstance;
            // Nothing is sent to the instrument unless the user answers Yes.
            DialogResult result = ControllerMessageBox.Show(Resources.GetString("MsgBox_ParkInjection"), ControllerMessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                InstrumentControl.ParkInjectValve(UpdatingPageControl.SystemName);
            }
        }

        /// <summary>
        /// Swaps the wash page in as the displayed control, puts it in editing mode, sets the
        /// item's Selection to -1 and gives the page focus. The cast throws if the page is not a
        /// BaseQVGADallenorControl.
        /// </summary>
        private void mi_WashNeedle_Select(object sender, EventArgs e)
        {
            OnControlChange(this, mi_WashNeedle.MainControl);
            mi_WashNeedle.MainControl.Editing = true;
            mi_WashNeedle.Selection = -1;
            BaseQVGADallenorControl qvga = (BaseQVGADallenorControl)mi_WashNeedle.MainControl;
            qvga.Focused = true;
        }

        /// <summary>
        /// Performs the same steps as the wash handler, applied to the prime page.
        /// </summary>
        private void mi_PrimeSyringes_Select(object sender, EventArgs e)
        {
            OnControlChange(this, mi_PrimeSyringes.MainControl);
            mi_PrimeSyringes.MainControl.Editing = true;
            mi_PrimeSyringes.Selection = -1;
            BaseQVGADallenorControl qvga = (BaseQVGADallenorControl)mi_PrimeSyringes.MainControl;
            qvga.Focused = true;
        }

        /// <summary>
        /// Unlike the two action pages, no OnControlChange call is made here; editing is switched
        /// on directly for the main page instance.
        /// </summary>
        private void mi_Edit_Click(object sender, EventArgs e)
        {
            PageControlInstance.Editing = true;
            mi_Edit.Selection = -1;
            ((BaseQVGADallenorControl)PageControlInstance).Focused = true;
        }

        /// <summary>
        /// Uses UpdatingPageControl.SystemName, as the direct commands do, while the wizard abort
        /// paths pass this interface's SystemName.
        /// </summary>
        private void mi_ResetInstrument_Click(object sender, EventArgs e)
        {
            InstrumentControl.ResetInstrument(UpdatingPageControl.SystemName);
        }

        private void mi_ChrNdlSeal_Select(object sender, EventArgs e)
        {
            // Builds a fresh wizard with three pages: the default message page, the running page
            // in Seal mode and the seal results page. Initialize must follow the page additions
            // and come before Reset and ShowDialog.
            characterizeForm.Dispose();
            characterizeForm = new CharacterizeForm(); // prevents re-using the wizard
            characterizeForm.Text = Resources.GetString("CharacterizeSeal_Caption");
            WizardPageControl mainControl = new WizardPageControl();
            mainControl.DefaultMessage = Resources.GetString("Replace_DefaultPage1");
            characterizeForm.Pages.Add(mainControl);
            characterizeForm.Pages.Add(new CharacterizeRunning(CharacterizeRunning.CharacterizeType.Seal));
            characterizeForm.Pages.Add(new CharacterizeSealResults());
            characterizeForm.Initialize();
            characterizeForm.Reset();
            if (characterizeForm.ShowDialog() == DialogResult.Abort)
            {
                InstrumentControl.ResetInstrument(SystemName);
            }
        }

        private void mi_ChrNdlLoop_Select(object sender, EventArgs e)
        {
            // Uses the same construction, with CharacterizeMain as the first page and the running
            // page in Needle mode.
            characterizeForm.Dispose();
            characterizeForm = new CharacterizeForm(); // prevents re-using the wizard
            characterizeForm.Text = Resources.GetString("CharacterizeNeedle_Caption");
            characterizeForm.Pages.Add(new CharacterizeMain());
            characterizeForm.Pages.Add(new CharacterizeRunning(CharacterizeRunning.CharacterizeType.Needle));
            characterizeForm.Pages.Add(new CharacterizeNeedleResults());
            characterizeForm.Initialize();
            characterizeForm.Reset();
            if (characterizeForm.ShowDialog() == DialogResult.Abort)
            {
                InstrumentControl.ResetInstrument(SystemName);
            }
        }

        private void mi_Needle_Select(object sender, EventArgs e)
        {
            // The needle wizard needs three pages. If a syringe handler left only two, a third
            // page with Back disabled is appended and Initialize reruns. For example, a count of 2
            // becomes 3, while a count already at 3 is left unchanged.
            if (replaceForm.Pages.Count < 3)
            {
                WizardPageControl mainControl = new WizardPageControl();
                mainControl.EnabledBack = false;
                replaceForm.Pages.Add(mainControl);
                replaceForm.Initialize();
            }
            replaceForm.Reset();
            // SystemName is refreshed on every showing, after Reset.
            replaceForm.SystemName = UpdatingPageControl.SystemName;
            replaceForm.Text = Resources.GetString("ReplaceNeedle_Caption");
            StringBuilder message = new StringBuilder();
            message.Append(Resources.GetString("ReplaceNeedle_Page1Warning"));
            message.Append(Resources.GetString("ReplaceNeedle_Page1Message"));
            replaceForm.Pages[0].DefaultMessage = message.ToString();
            replaceForm.Pages[1].DefaultMessage = Resources.GetString("Replace_Page2Message1");
            replaceForm.Pages[1].DefaultMessage += Resources.GetString("Replace_Page2Message2");
            // Page1Action and Page3Action are reassigned each time because the syringe handlers
            // set them differently; the needle wizard sets Page3Action to null.
            replaceForm.Page1Action = new ChangeNeedleForm.BasicInstrumentAction(ReplaceChangeNeedle);
            message = new StringBuilder();
            message.Append(Resources.GetString("ReplaceNeedle_Page3Message"));
            message.Append(Resources.GetString("ReplaceNeedle_Page3Action1"));
            message.Append(Resources.GetString("ReplaceNeedle_Page3Action2"));
            message.Append(Resources.GetString("ReplaceNeedle_Page3Action3"));
            message.Append(Resources.GetString("Replace_Finished"));
            // Pages[2] exists at this point because of the count check at the top of the method.
            replaceForm.Pages[2].DefaultMessage = message.ToString();
            replaceForm.Page3Action = null;
            replaceForm.ShowDialog();
        }

        private void mi_WashSyringes_Select(object sender, EventArgs e)
        {
            // The syringe wizards use two pages. A third page left by the needle handler is
            // removed at index 2 and Initialize reruns; for example, a count of 3 becomes 2.
            if (replaceForm.Pages.Count > 2)
            {
                replaceForm.Pages.RemoveAt(2);
                replaceForm.Initialize();
            }
            replaceForm.Reset();
            replaceForm.SystemName = UpdatingPageControl.SystemName;
            replaceForm.Text = Resources.GetString("ReplaceWash_Caption");
            StringBuilder message = new StringBuilder();
            message.Append(Resources.GetString("Replace_DefaultPage1"));
            replaceForm.Pages[0].DefaultMessage = message.ToString();
            // ChangeWashSyringe and ResetInstrument are bound directly as actions because both
            // match the BasicInstrumentAction signature, taking a system name string.
            replaceForm.Page1Action = new ChangeNeedleForm.BasicInstrumentAction(InstrumentControl.ChangeWashSyringe);
            message = new StringBuilder();
            message.Append(Resources.GetString("Replace_Page2Message1"));
            message.Append(Resources.GetString("Replace_Page2Message2"));
            message.Append(Resources.GetString("ReplaceSample_Page2Warning"));
            replaceForm.Pages[1].DefaultMessage = message.ToString();
            replaceForm.Page3Action = new ChangeNeedleForm.BasicInstrumentAction(InstrumentControl.ResetInstrument);
            replaceForm.ShowDialog();
        }
        private void mi_SampleSyringe_Select(object sender, EventArgs e)
        {
            // Follows the same flow as the wash-syringe handler, with the sample caption, an extra
            // restart notice on page 1 and ChangeSampleSyringe as Page1Action.
            if (replaceForm.Pages.Count > 2)
            {
                replaceForm.Pages.RemoveAt(2);
                replaceForm.Initialize();
            }
            replaceForm.Reset();
            replaceForm.SystemName = UpdatingPageControl.SystemName;
            replaceForm.Text = Resources.GetString("ReplaceSample_Caption");
            StringBuilder message = new StringBuilder();
            message.Append(Resources.GetString("Replace_DefaultPage1"));
            message.Append(Resources.GetString("ReplaceInstrumentRestarting"));
            replaceForm.Pages[0].DefaultMessage = message.ToString();
            replaceForm.Page1Action = new ChangeNeedleForm.BasicInstrumentAction(InstrumentControl.ChangeSampleSyringe);
            message = new StringBuilder();
            message.Append(Resources.GetString("Replace_Page2Message1"));
            message.Append(Resources.GetString("Replace_Page2Message2"));
            message.Append(Resources.GetString("ReplaceSample_Page2Warning"));
            replaceForm.Pages[1].DefaultMessage = message.ToString();
            replaceForm.Page3Action = new ChangeNeedleForm.BasicInstrumentAction(InstrumentControl.ResetInstrument);
            replaceForm.ShowDialog();
        }

        /// <summary>
        /// Adapters with the BasicInstrumentAction signature that forward the given system name to
        /// the static service.
        /// </summary>
        private void NeedleResetInstrument(String systemname)
        {
            InstrumentControl.ResetInstrument(systemname);
        }
        private void ReplaceChangeNeedle(string systemname)
        {
            InstrumentControl.ChangeNeedle(systemname);
        }
    }
}
