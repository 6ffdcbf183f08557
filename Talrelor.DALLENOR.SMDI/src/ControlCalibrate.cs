/*
 * Provides a 3×3 jog pad whose buttons are numbered like a keypad and drive the needle during
 * calibration. A caller passes a button number to SetControlValue. That method flashes the button
 * red and sends one X, Y or Z step to CoreSMInterface.InstrumentControl for
 * UpdatingPageControl.SystemName. CalibrateZOnly decides both which buttons are enabled and which
 * family of move calls is used, and SmallIncrements is forwarded as the step-size flag of every
 * move. The focus border is drawn from this class's own Focused flag, and font and background come
 * from ControllerStyles through the IBaseStyle properties.
 */
namespace Talrelor.DALLENOR
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Talrelor.DALLENOR.CompactUtilities;

    /// <summary>
    /// Jog pad control that moves the needle during calibration.
    /// </summary>
    public class ControlCalibrate : System.Windows.Forms.UserControl, IWritableControl, IBaseStyle
    {
        /// <summary>
        /// Inset in pixels of the focus border drawn by OnPaintBackground.
        /// </summary>
        private const int BORDERWIDTH = 1;

        /// <summary>
        /// Step-size flag passed unchanged as the last argument of every move call; it is true
        /// until a caller clears it.
        /// </summary>
        private bool _SmallIncrements = true;
        /// <summary>
        /// Read by SetControlValue on every press to choose between the ZMoveZ calls and the XYMove
        /// calls; change it through CalibrateZOnly so the enabled buttons stay in step with it.
        /// </summary>
        private bool _CalibrateZOnly = false;
        private Color _BorderColor = Color.Blue;
        /// <summary>
        /// Border flag kept apart from the inherited keyboard focus; only the Focused setter
        /// changes it.
        /// </summary>
        private bool _Focused;
        private FontStyleType _FontStyle;
        private BackgroundStyleType _BackStyle;
        /// <summary>
        /// Holds whatever the caller assigns and is (-1, -1) until set; nothing in this control
        /// reads it.
        /// </summary>
        private Point _ControlTabIndex = new Point(-1, -1);


        #region Controls

        /// <summary>
        /// Container created in InitializeComponent and handed to each button's constructor; it is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Buttons are named after their keypad position, with 1-3 on the top row, 4-6 in the
        /// middle and 7-9 at the bottom: 2/8 are -Y/+Y, 4/6 are +X/-X and 3/9 are -Z/+Z, while 1, 5
        /// and 7 carry no text.
        /// </summary>
        private NumberButton bt_2;
        private NumberButton bt_5;
        private NumberButton bt_8;
        private NumberButton bt_9;
        private NumberButton bt_6;
        private NumberButton bt_3;
        private NumberButton bt_4;
        private NumberButton bt_7;
        private NumberButton bt_1;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// constructor
        /// </summary>
        public ControlCalibrate() : this(null)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="container"></param>
        public ControlCalibrate(System.ComponentModel.IContainer container)
        {
            // A null container, as passed by the parameterless constructor, skips registration;
            // otherwise the container disposes this control along with its other components.
            if (container != null)
            {
                container.Add(this);
            }

            // Creates the buttons, so it has to run before CalibrateZOnly or SetControlValue
            // dereference them.
            this.InitializeComponent();
        }

        #endregion


        #region Properties

        /// <summary>
        /// True or False value stating if only the Z axis is calibrated.
        /// </summary>
        public bool CalibrateZOnly
        {
            get
            {
                return this._CalibrateZOnly;
            }

            set
            {
                this._CalibrateZOnly = value;

                // Z-only mode leaves just buttons 3 and 9 (-Z and +Z) usable, which are the only
                // presses SetControlValue acts on in that mode.
                if (value)
                {
                    this.bt_1.Enabled = false;
                    this.bt_2.Enabled = false;
                    this.bt_4.Enabled = false;
                    this.bt_5.Enabled = false;
                    this.bt_6.Enabled = false;
                    this.bt_7.Enabled = false;
                    this.bt_8.Enabled = false;
                    this.bt_3.Enabled = true;
                    this.bt_9.Enabled = true;
                }
                else
                {
                    // Full mode enables the four X/Y buttons plus 3 and 9; 1, 5 and 7 stay
                    // disabled in both modes because no move is assigned to them.
                    this.bt_1.Enabled = false;
                    this.bt_2.Enabled = true;
                    this.bt_4.Enabled = true;
                    this.bt_5.Enabled = false;
                    this.bt_6.Enabled = true;
                    this.bt_7.Enabled = false;
                    this.bt_8.Enabled = true;
                    this.bt_3.Enabled = true;
                    this.bt_9.Enabled = true;
                }
            }
        }


        /// <summary>
        /// True or False value SmallIncrements.
        /// </summary>
        public bool SmallIncrements
        {
            get
            {
                return this._SmallIncrements;
            }

            set
            {
                this._SmallIncrements = value;
            }
        }


        /// <summary>
        /// Gets or sets border color.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return this._BorderColor;
            }

            set
            {
                this._BorderColor = value;
            }
        }


        #endregion


        #region Event Handlers

        /// <summary>
        /// Handles the paint background event.
        /// </summary>
        /// <param name="e">The PaintEventArgs.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Tests this class's own Focused flag, so the border follows what callers set rather
            // than keyboard focus.
            if (this.Focused == true)
            {
                // Example: at the designer size of 130×130 the rectangle is (1, 1, 127, 127), so
                // the 2-pixel pen stays inside the 0-129 client area.
                Rectangle rect = new Rectangle(ControlCalibrate.BORDERWIDTH,
                                               ControlCalibrate.BORDERWIDTH, 
                                               this.Width - ControlCalibrate.BORDERWIDTH - 2,
                                               this.Height - ControlCalibrate.BORDERWIDTH - 2);
                using (Pen borderPen = new Pen(this.BorderColor, 2))
                {
                    e.Graphics.DrawRectangle(borderPen, rect);
                }
            }
        }


        /// <summary>
        /// Handles the paint event.
        /// </summary>
        /// <param name="e">The PaintEventArgs.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
        }


        /// <summary>
        /// True or False value stating whether the control is visible.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }

            set
            {
                base.Visible = value;
            }
        }


        /// <summary>
        /// True or False value stating whether the control is focused.
        /// </summary>
        public bool Focused
        {
            get
            {
                return this._Focused;
            }

            set
            {
                this._Focused = value;

                // Forces a repaint, so OnPaintBackground adds or removes the border as soon as the
                // flag changes.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Stored position pair that has no effect on drawing or input in this control.
        /// </summary>
        public Point ControlTabIndex
        {
            get
            {
                return this._ControlTabIndex;
            }

            set
            {
                this._ControlTabIndex = value;
            }
        }


        #endregion


        #region Public Methods

        /// <summary>
        /// Sets the value of the control.
        /// </summary>
        /// <param name="value">The value.</param>
        public void SetControlValue(int value)
        {
            // Maps a keypad number to one step. In Z-only mode 3 and 9 call ZMoveZ; otherwise 4/6
            // call XYMoveX, 2/8 call XYMoveY and 3/9 call XYMoveZ, and any other number does
            // nothing. The boolean follows the sign on the button's label: for example, value 8
            // ('+Y') calls XYMoveY(..., true, SmallIncrements).
            Color origColor;
            Color focusColor = Color.Red;

            // The mode is checked here instead of relying on disabled buttons, so a caller passing
            // 4 in Z-only mode gets no move.
            if (this.CalibrateZOnly)
            {
                if (value == 3)
                {
                    origColor = this.bt_3.BackColor;
                    this.bt_3.BackColor = focusColor;
                    // Refresh paints at once, so the red highlight is on screen before the move
                    // call. A queued Invalidate would paint only after this handler returns, when
                    // the colour has already been put back.
                    this.bt_3.Refresh();
                    CoreSMInterface.InstrumentControl.ZMoveZ(UpdatingPageControl.SystemName, false, this.SmallIncrements);
                    // Restores the captured colour once the move call returns.
                    this.bt_3.BackColor = origColor;
                }

                if (value == 9)
                {
                    origColor = this.bt_9.BackColor;
                    this.bt_9.BackColor = focusColor;
                    this.bt_9.Refresh();
                    CoreSMInterface.InstrumentControl.ZMoveZ(UpdatingPageControl.SystemName, true, this.SmallIncrements);
                    this.bt_9.BackColor = origColor;
                }
            }
            else
            {
                if (value == 4)
                {
                    origColor = this.bt_4.BackColor;
                    this.bt_4.BackColor = focusColor;
                    this.bt_4.Refresh();
                    CoreSMInterface.InstrumentControl.XYMoveX(UpdatingPageControl.SystemName, true, this.SmallIncrements);
                    this.bt_4.BackColor = origColor;
                }

                if (value == 6)
                {
                    origColor = this.bt_6.BackColor;
                    this.bt_6.BackColor = focusColor;
                    this.bt_6.Refresh();
                    CoreSMInterface.InstrumentControl.XYMoveX(UpdatingPageControl.SystemName, false, this.SmallIncrements);
                    this.bt_6.BackColor = origColor;
                }

                if (value == 2)
                {
                    origColor = this.bt_2.BackColor;
                    this.bt_2.BackColor = focusColor;
                    this.bt_2.Refresh();
                    CoreSMInterface.InstrumentControl.XYMoveY(UpdatingPageControl.SystemName, false, this.SmallIncrements);
                    this.bt_2.BackColor = origColor;
                }

                if (value == 8)
                {
                    origColor = this.bt_8.BackColor;
                    this.bt_8.BackColor = focusColor;
                    this.bt_8.Refresh();
                    CoreSMInterface.InstrumentControl.XYMoveY(UpdatingPageControl.SystemName, true, this.SmallIncrements);
                    this.bt_8.BackColor = origColor;
                }

                if (value == 3)
                {
                    origColor = this.bt_3.BackColor;
                    this.bt_3.BackColor = focusColor;
                    this.bt_3.Refresh();
                    // Outside Z-only mode the Z buttons go through XYMoveZ rather than ZMoveZ.
                    CoreSMInterface.InstrumentControl.XYMoveZ(UpdatingPageControl.SystemName, false, this.SmallIncrements);
                    this.bt_3.BackColor = origColor;
                }

                if (value == 9)
                {
                    origColor = this.bt_9.BackColor;
                    this.bt_9.BackColor = focusColor;
                    this.bt_9.Refresh();
                    CoreSMInterface.InstrumentControl.XYMoveZ(UpdatingPageControl.SystemName, true, this.SmallIncrements);
                    this.bt_9.BackColor = origColor;
                }
            }
        }

        #endregion


        #region IWritableControl Implementation

        /// <summary>
        /// True or False value stating if the parameter containing the control should be in edit mode.
        /// </summary>
        public bool Editing
        {
            get
            {
                // Always false, and the setter discards its input; the jog pad has no editable
                // value.
                return false;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets the Value.
        /// </summary>
        public string Value
        {
            get
            {
                // Always returns an empty string, and assignments are discarded.
                return "";
            }

            set
            {
            }
        }

        /// <summary>
        /// Nothing to commit, because SetControlValue sends each press to the instrument
        /// immediately.
        /// </summary>
        public void AcceptControlValueChange()
        {
        }

        #endregion


        #region IBaseStyle

        public FontStyleType FontStyle
        {
            get
            {
                return this._FontStyle;
            }
            set
            {
                this._FontStyle = value;
                // The enum's integer value indexes ControllerStyles.Fonts. A new Font is built
                // from that entry's family, size and style, and ForeColor is taken from the same
                // entry.
                this.Font = new Font(ControllerStyles.Fonts[(int)this._FontStyle].fontFamily,
                                     ControllerStyles.Fonts[(int)this._FontStyle].fontSize,
                                     ControllerStyles.Fonts[(int)this._FontStyle].fontStyle);
                this.ForeColor = ControllerStyles.Fonts[(int)this._FontStyle].color;
            }
        }

        public BackgroundStyleType BackStyle
        {
            get
            {
                return this._BackStyle;
            }
            set
            {
                this._BackStyle = value;
                // CUP_CONTROL__NONE keeps the current BackColor instead of looking one up.
                if (this._BackStyle != BackgroundStyleType.CUP_CONTROL__NONE)
                {
                    this.BackColor = ControllerStyles.GetColor(this._BackStyle);
                }
            }
        }

        #endregion


        #region Designer Generated Code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The buttons are also children in Controls, so base.Dispose disposes them as child
            // controls.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bt_7 = new NumberButton(this.components);
            this.bt_4 = new NumberButton(this.components);
            this.bt_1 = new NumberButton(this.components);
            this.bt_9 = new NumberButton(this.components);
            this.bt_6 = new NumberButton(this.components);
            this.bt_3 = new NumberButton(this.components);
            this.bt_8 = new NumberButton(this.components);
            this.bt_5 = new NumberButton(this.components);
            this.bt_2 = new NumberButton(this.components);
            this.SuspendLayout();
            // 
            // bt_7
            // 
            this.bt_7.Enabled = false;
            this.bt_7.Location = new System.Drawing.Point(8, 86);
            this.bt_7.Name = "bt_7";
            this.bt_7.Number = 7;
            this.bt_7.Size = new System.Drawing.Size(36, 36);
            this.bt_7.TabIndex = 8;
            this.bt_7.TabStop = false;
            // 
            // bt_4
            // 
            this.bt_4.BtnText = "+X";
            this.bt_4.Location = new System.Drawing.Point(8, 47);
            this.bt_4.Name = "bt_4";
            this.bt_4.Number = 4;
            this.bt_4.Size = new System.Drawing.Size(36, 36);
            this.bt_4.TabIndex = 7;
            this.bt_4.TabStop = false;
            // 
            // bt_1
            // 
            this.bt_1.Enabled = false;
            this.bt_1.Location = new System.Drawing.Point(8, 8);
            this.bt_1.Name = "bt_1";
            this.bt_1.Number = 1;
            this.bt_1.Size = new System.Drawing.Size(36, 36);
            this.bt_1.TabIndex = 6;
            this.bt_1.TabStop = false;
            // 
            // bt_9
            // 
            this.bt_9.BtnText = "+Z";
            this.bt_9.Location = new System.Drawing.Point(86, 86);
            this.bt_9.Name = "bt_9";
            this.bt_9.Number = 9;
            this.bt_9.Size = new System.Drawing.Size(36, 36);
            this.bt_9.TabIndex = 5;
            this.bt_9.TabStop = false;
            // 
            // bt_6
            // 
            this.bt_6.BtnText = "-X";
            this.bt_6.Location = new System.Drawing.Point(86, 47);
            this.bt_6.Name = "bt_6";
            this.bt_6.Number = 6;
            this.bt_6.Size = new System.Drawing.Size(36, 36);
            this.bt_6.TabIndex = 4;
            this.bt_6.TabStop = false;
            // 
            // bt_3
            // 
            this.bt_3.BtnText = "-Z";
            this.bt_3.Location = new System.Drawing.Point(86, 8);
            this.bt_3.Name = "bt_3";
            this.bt_3.Number = 3;
            this.bt_3.Size = new System.Drawing.Size(36, 36);
            this.bt_3.TabIndex = 3;
            this.bt_3.TabStop = false;
            // 
            // bt_8
            // 
            this.bt_8.BtnText = "+Y";
            this.bt_8.Location = new System.Drawing.Point(47, 86);
            this.bt_8.Name = "bt_8";
            this.bt_8.Number = 8;
            this.bt_8.Size = new System.Drawing.Size(36, 36);
            this.bt_8.TabIndex = 2;
            this.bt_8.TabStop = false;
            // 
            // bt_5
            // 
            this.bt_5.Enabled = false;
            this.bt_5.Location = new System.Drawing.Point(47, 47);
            this.bt_5.Name = "bt_5";
            this.bt_5.Number = 5;
            this.bt_5.Size = new System.Drawing.Size(36, 36);
            this.bt_5.TabIndex = 1;
            this.bt_5.TabStop = false;
            // 
            // bt_2
            // 
            this.bt_2.BtnText = "-Y";
            this.bt_2.Location = new System.Drawing.Point(47, 8);
            this.bt_2.Name = "bt_2";
            this.bt_2.Number = 2;
            this.bt_2.Size = new System.Drawing.Size(36, 36);
            this.bt_2.TabIndex = 0;
            this.bt_2.TabStop = false;
            // 
            // ControlCalibrate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit; 
            this.Controls.Add(this.bt_7);
            this.Controls.Add(this.bt_4);
            this.Controls.Add(this.bt_1);
            this.Controls.Add(this.bt_9);
            this.Controls.Add(this.bt_6);
            this.Controls.Add(this.bt_3);
            this.Controls.Add(this.bt_8);
            this.Controls.Add(this.bt_5);
            this.Controls.Add(this.bt_2);
            this.Name = "ControlCalibrate";
            this.Size = new System.Drawing.Size(130, 130);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
