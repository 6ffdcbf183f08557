/*
 * Lets the technician jog the needle into position: activation starts either a Z-only or an XY
 * calibration on the instrument, and crb_01 chooses whether controlCalibrate1 moves in small
 * increments.
 */
using System;
using System.Windows.Forms;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class CalibrateNeedleXY : WizardPageControl
    {
        #region Local Variables

        private bool _CalibrateZOnly = false;
        #endregion

        #region Constructor

        public CalibrateNeedleXY()
        {
            InitializeComponent();

            Initialize();

            // Copies the radio button's initial state, so the step size matches the button before
            // any change event.
            controlCalibrate1.SmallIncrements = crb_01.Checked;
        }

        #endregion

        #region Properties

        public bool CalibrateZOnly 
        { 
            get
            {
                return _CalibrateZOnly;
            }
            set
            {
                _CalibrateZOnly = value;
            }
        }
        #endregion

        #region Methods

        protected override void OnPageActivated(EventArgs e)
        {
            // The control gets the mode before the instrument starts, so CalibrateZOnly must be
            // set before the page is activated.
            controlCalibrate1.CalibrateZOnly = CalibrateZOnly;

            if (CalibrateZOnly)
            {
                CoreSMInterface.InstrumentControl.StartZCalibration(SystemName);
            }
            else
            {
                CoreSMInterface.InstrumentControl.StartXYCalibration(SystemName);
            }

            base.OnPageActivated(e);
        }

        #region Event Handlers

        private void crb_01_CheckedChanged(object sender, EventArgs e)
        {
            controlCalibrate1.SmallIncrements = crb_01.Checked;
        }

        #endregion

        #endregion
    }
}
