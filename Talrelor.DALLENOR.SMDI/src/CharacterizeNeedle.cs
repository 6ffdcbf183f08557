/*
 * Builds a page with a title label and seal and needle check boxes, both checked by default;
 * applying changes does nothing beyond the base page's handling.
 */
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class CharacterizeNeedle : ActionPageControl
    {
        private ControllerCheckBox ccb_Seal;
        private ControllerCheckBox ccb_Needle;
        private ControllerLabel cl_Title;

        public CharacterizeNeedle()
        {
            InitializeComponent();
            Initialize();
        }

        public override void ApplyChanges()
        {
            base.ApplyChanges();
        }
    }
}
