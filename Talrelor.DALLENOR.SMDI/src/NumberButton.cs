/*
 * Composite control: a button fills the whole control, with a small label in its top-left corner
 * showing a number. Appearance setters forward to the inner controls, and getters read back from
 * the button, so the button holds the text, font and colours.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    public partial class NumberButton : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Chains to the container constructor with null, so the control is not added to any
        /// container.
        /// </summary>
        public NumberButton()
            : this(null)
        {
        }
        #region Fields

        private int _Number = -1;
        private Font _NumberFont = new Font(FontFamily.GenericMonospace, 6, FontStyle.Regular);
        private Color _NumberColor = Color.AliceBlue;

        #endregion

        #region Constructor
        public NumberButton(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            InitializeComponent();
        }
        #endregion

        public int Number
        {
            get { return (_Number); }
            // Also updates the label, so setting Number to 3 shows "3".
            set { _Number = value; theLabel.Text = _Number.ToString(); }
        }

        public Font NumberFont
        {
            get { return _NumberFont; }
            set { _NumberFont = value; theLabel.Font = value; }
        }

        public Color NumberColor
        {
            get { return _NumberColor; }
            set { _NumberColor = value; theLabel.ForeColor = value; }
        }

        public override void Refresh()
        {
            theButton.Refresh();
            theLabel.Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps the button covering the whole control after a resize.
            theButton.Size = this.Size;
            base.OnResize(e);
        }

        public string BtnText
        {
            get { return theButton.Text; }
            // Also sets the base Text so the UserControl's own Text matches the button caption.
            set { theButton.Text = value; base.Text = value; }
        }

        public override Font Font
        {
            get { return theButton.Font; }
            set { theButton.Font = value; base.Font = value; }
        }

        public override Color ForeColor
        {
            get { return theButton.ForeColor; }
            set { theButton.ForeColor = value; base.ForeColor = value; }
        }

        public override Color BackColor
        {
            get { return theButton.BackColor; }
            set
            {
                // The label takes the same back colour so it blends into the button face.
                theLabel.BackColor = value;
                theButton.BackColor = value;
                base.BackColor = value;
            }
        }
    }
}
