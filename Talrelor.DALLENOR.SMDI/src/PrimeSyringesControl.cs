/*
 * Priming page: applying changes sends the prime command with the cycle count parsed from
 * cwl_Cycles and whether crb_SSOnly is checked, then runs the base page's handling.
 */
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class PrimeSyringesControl : ActionPageControl
    {
        public PrimeSyringesControl()
        {
            InitializeComponent();
            Initialize();
        }

        public override void ApplyChanges()
        {
            CoreSMInterface.InstrumentControl.PrimeSyringes(UpdatingPageControl.SystemName,
                            System.Convert.ToInt32(this.cwl_Cycles.Text),
                            this.crb_SSOnly.Checked);
            base.ApplyChanges();
        }
    }
}
