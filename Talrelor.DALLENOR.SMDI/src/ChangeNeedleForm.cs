/*
 * Two-page needle-change wizard that calls out to instrument actions supplied by its owner. The
 * owner sets SystemName and the three public BasicInstrumentAction fields. The PageChanging
 * handler then runs Page1Action on arriving at page 0, Page2Action on page 1 and Page3Action on
 * Finish, each given SystemName. Any action left unassigned is skipped.
 */
using System;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class ChangeNeedleForm : Talrelor.DALLENOR.CompactUtilities.WizardBaseForm
    {

        #region properties
        /// <summary>
        /// Starts empty, so actions run before the owner sets a name receive an empty string.
        /// </summary>
        private string _SystemName = "";
        public string SystemName
        {
            get { return _SystemName; }
            set { _SystemName = value; }
        }
        #endregion

        #region delegates
        public delegate void BasicInstrumentAction(string SystemName);
        #endregion

        public ChangeNeedleForm()
        {
            this.InitializeComponent();
            base.Initialize();
        }

        private void ChangeNeedleForm_PageChanging(object sender, Talrelor.DALLENOR.CompactUtilities.WizardBaseForm.PageChangingEventArgs e)
        {
            switch (e.Action)
            {

                case WizardBaseForm.PageChangingAction.PageChanged:
                    if (e.CurrentPageIndex == 0)
                    {
                        if (Page1Action != null)
                        {
                            // Invoke runs the action synchronously on the form's UI thread, so the
                            // wizard waits for it to finish before it goes on.
                            base.Invoke(Page1Action, SystemName);
                        }
                    }
                    else if (e.CurrentPageIndex == 1)
                    {
                        if (Page2Action != null)
                        {
                            base.Invoke(Page2Action, SystemName);
                        }                        
                    }

                    break;

                case WizardBaseForm.PageChangingAction.Finish:
                    if (Page3Action != null)
                    {
                        base.Invoke(Page3Action, SystemName);
                    }

                    break;


            }
        }
    }
}
