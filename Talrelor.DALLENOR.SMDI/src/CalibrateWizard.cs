/*
 * Wizard form that treats leaving page index 1 as cancelling: it closes with DialogResult.Abort,
 * and on that page it shows a localized exit string on the previous button. All other page changes
 * and button labels go to the base wizard.
 */
using System;
using System.Windows.Forms;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class CalibrateWizard : WizardBaseForm
    {
        /// <summary>
        /// Read once in the constructor so PreviousString does not look up the resource on every
        /// call.
        /// </summary>
        string exitString = "";
        public CalibrateWizard()
        {
            InitializeComponent();
            //Store the localized string that is used. You need this for overriding the PreviousString property
            exitString = Resources.GetString("Calibrate_Exit");
        }

        protected override void OnPageChanging(PageChangingEventArgs e)
        {
            //  If we are in deactivate mode and coming off the first page, that means Cancel has been pressed.
            if (e.Action == PageChangingAction.DeactivatePage && e.CurrentPageIndex == 1)
            {
                //  Just close out the form with an abort status.
                //  The work flow that called us will deal with this.
                DialogResult = DialogResult.Abort;
                // DialogResult is set before Close so the caller sees Abort; the base
                // OnPageChanging is skipped, so no page change happens.
                Close();
            }
            else
            {
                //  Call base implementation
                base.OnPageChanging(e);
            }
        }

        public override string PreviousString
        {
            get
            {
                if (Pages.CurrentPageIndex == 1)
                {
                    return exitString;
                }
                else
                {
                    return base.PreviousString;
                }
            }
            set
            {
                base.PreviousString = value;
            }
        }
    }
}
