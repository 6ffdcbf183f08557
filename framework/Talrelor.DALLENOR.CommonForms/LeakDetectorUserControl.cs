using System.Drawing;
using System.Windows.Forms;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The tile of one leak detector of an instrument: its name (the control's Name), whether it
    /// senses a leak, and a check box that enables or disables it.
    /// </summary>
    public class LeakDetectorUserControl : UserControl
    {
        private readonly Label title = new Label();
        private readonly Label state = new Label();
        private readonly CheckBox enabled = new CheckBox();
        private bool updating;

        public LeakDetectorUserControl()
        {
            Size = new Size(180, 70);
            title.SetBounds(4, 4, 172, 18);
            title.Font = new Font(Font, FontStyle.Bold);
            state.SetBounds(4, 24, 172, 18);
            enabled.SetBounds(4, 44, 172, 20);
            enabled.Text = "Enabled";
            enabled.CheckedChanged += delegate
            {
                if (!updating && LeakDetector != null)
                    LeakDetector.EnableConfig(enabled.Checked, Index);
            };
            Controls.AddRange(new Control[] { title, state, enabled });
        }

        /// <summary>Index of the detector in the instrument.</summary>
        public int Index { get; set; }
        public string InstrumentId { get; set; }
        public ILeakDetector LeakDetector { get; set; }

        /// <summary>
        /// Reads the detector's state and configuration and shows them.
        /// </summary>
        public void UpdateControl()
        {
            title.Text = Name;
            if (LeakDetector == null)
                return;
            LeakDetectorState s = LeakDetector.State(Index);
            updating = true;
            enabled.Checked = LeakDetector.Config(Index) == LeakDetectorConfig.LeakDetectorConfig_Enabled;
            updating = false;
            enabled.Enabled = s == LeakDetectorState.Leak || s == LeakDetectorState.NoLeak;
            state.Text = s == LeakDetectorState.Leak ? "Leak detected" : s == LeakDetectorState.NoLeak ? "No leak" : "Not installed";
            state.ForeColor = s == LeakDetectorState.Leak ? Color.Red : ForeColor;
        }
    }
}
