/*
 * Windows Forms controls for front-panel pages: plain, read-back and keypad-entry labels, radio
 * buttons and check boxes, a run-progress bar, a status LED and a framed panel. Every styled
 * control stores its FontStyle and BackStyle and passes each new value on to ControllerStyles. The
 * keypad controls implement IWritableControl: SetControlValue takes one key at a time and
 * AcceptControlValueChange commits it, while Focused only frames the control. The second namespace
 * gives three of the labels names under CompactUtilities and adds the LED, driven by an LED.Mode
 * string, and the framed panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Static text of a front-panel page.
    /// </summary>
    public class ControllerLabel : Label, IBaseStyle
    {
        /// <summary>
        /// Backing fields for the style properties; the setters below store the value and then hand
        /// it to ControllerStyles.
        /// </summary>
        private FontStyleType fontStyle;
        private BackgroundStyleType backStyle;

        public ControllerLabel() : this(null) { }

        /// <summary>
        /// A non-null container takes the label as a component, so the label is disposed when that
        /// container is disposed.
        /// </summary>
        public ControllerLabel(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public FontStyleType FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ControllerStyles.ApplyFont(this, value); }
        }

        public BackgroundStyleType BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ControllerStyles.ApplyBackground(this, value); }
        }
    }

    /// <summary>
    /// A label with a border.
    /// </summary>
    public class ControlLabel2 : ControllerLabel
    {
    }

    /// <summary>
    /// A value read back from the instrument; drawn red while Error is set.
    /// </summary>
    public class ControllerReadbackLabel : ControllerLabel
    {
        /// <summary>
        /// Only the Error setter writes this field; the getter reads it back.
        /// </summary>
        private bool error;

        public ControllerReadbackLabel() : this(null) { }

        public ControllerReadbackLabel(IContainer container) : base(container) { }

        public bool UpdateText { get; set; }
        public bool Exclusive { get; set; }
        public bool Offline { get; set; }

        public bool Error
        {
            get { return error; }
            // The modulo keeps the index inside ControllerStyles.Fonts for non-negative style
            // values, so clearing Error restores the style's own colour instead of leaving it red.
            set { error = value; ForeColor = value ? Color.Red : ControllerStyles.Fonts[(int)FontStyle % ControllerStyles.Fonts.Length].color; }
        }
    }

    /// <summary>
    /// A number the user enters on the keypad while the page is edited. The entry is checked
    /// against Minimum and Maximum (RangeExceptionValue is also allowed), rounded to Precision
    /// decimals (-1: as entered) and then raises ValueChanged. With ZeroIsOff 0 reads "Off". A
    /// child label, when there is one, shows the text.
    /// </summary>
    public class ControllerWritableLabel : UserControl, IBaseStyle, IWritableControl
    {
        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);

        /// <summary>
        /// The committed value.
        /// </summary>
        public class ValueEventArgs : EventArgs
        {
            public ValueEventArgs(double value) { Value = value; }
            public double Value { get; private set; }
        }

        public event ValueChangedEventHandler ValueChanged;

        private FontStyleType fontStyle;
        private BackgroundStyleType backStyle;
        /// <summary>
        /// The committed value as an invariant-culture string; it starts empty, and the Text setter
        /// keeps it unchanged when given non-numeric text unless ZeroIsOff is set.
        /// </summary>
        private string value = "";
        /// <summary>
        /// Keypad text typed so far; null means no entry is under way, and an empty string means an
        /// entry has started with no digits yet.
        /// </summary>
        private string entry;
        /// <summary>
        /// Focus flag kept apart from Control.Focused, which Focused hides with new, so it tracks
        /// keypad focus rather than Windows input focus.
        /// </summary>
        private bool focused;
        private ContentAlignment textAlign = ContentAlignment.TopLeft;

        public ControllerWritableLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            // With these limits and a NaN exception value, every finite number passes the range
            // check in AcceptControlValueChange, and since NaN never equals anything no exception
            // value applies until one is set.
            Minimum = double.MinValue;
            Maximum = double.MaxValue;
            RangeExceptionValue = double.NaN;
            // -1 means entries are kept as typed, with no rounding or fixed-decimal formatting.
            Precision = -1;
        }

        public FontStyleType FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ControllerStyles.ApplyFont(this, value); }
        }

        public BackgroundStyleType BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ControllerStyles.ApplyBackground(this, value); }
        }

        public Point ControlTabIndex { get; set; }
        public bool Exclusive { get; set; }
        public bool Offline { get; set; }
        public bool UpdateText { get; set; }
        public bool ZeroIsOff { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double RangeExceptionValue { get; set; }
        public int Precision { get; set; }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        /// <summary>
        /// The text shown; a number (or "Off") also becomes the Value.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                double d;
                // Parsing uses the invariant culture, so "1.5" always reads as one and a half
                // whatever the UI culture; with ZeroIsOff, any non-number such as "Off" stores
                // "0".
                if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    this.value = value;
                else if (ZeroIsOff)
                    this.value = "0";
                // Updates the child label, if there is one, and repaints; during an entry the
                // typed text is still what is shown.
                ShowText();
            }
        }

        /// <summary>
        /// The value as an invariant number; setting it shows it formatted.
        /// </summary>
        public string Value
        {
            get { return value; }
            set
            {
                double d;
                // Non-numeric text goes straight to base.Text and the stored value, skipping the
                // Text setter, so it is kept even without ZeroIsOff.
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    base.Text = this.value = value;
                    ShowText();
                }
                else if (ZeroIsOff && d == 0)
                    Text = "Off";
                else
                    Text = Precision < 0 ? value : d.ToString("F" + Precision, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// True while a keypad entry is under way.
        /// </summary>
        public bool Editing
        {
            get { return entry != null; }
            set
            {
                // Turning Editing on while an entry is already under way keeps the digits typed so
                // far.
                if (!value)
                    entry = null;
                else if (entry == null)
                    entry = "";
                ShowText();
            }
        }

        /// <summary>
        /// Frames the control the keypad goes to; a child label moves in to leave the frame seen.
        /// </summary>
        public new bool Focused
        {
            get { return focused; }
            // A padding of 2 on every side leaves room for the focus frame painted in OnPaint,
            // then repaints.
            set { focused = value; Padding = new Padding(value ? 2 : 0); Invalidate(); }
        }

        public void SetControlValue(int key)
        {
            // A key arriving with no entry under way starts one, so Editing becomes true on the
            // first key.
            string s = entry ?? "";
            if (key >= 0 && key <= 9)
                s += key.ToString(CultureInfo.InvariantCulture);
            else if (key == BaseQVGADallenorControl.KeyDecimal && Precision != 0 && s.IndexOf('.') < 0)
                s += ".";
            else if (key == BaseQVGADallenorControl.KeyBackspace && s.Length > 0)
                s = s.Substring(0, s.Length - 1);
            // Stored even when unchanged, which is what starts an entry on the first key.
            entry = s;
            ShowText();
        }

        /// <summary>
        /// Commits the entry when it is a number in range; otherwise the old value stays.
        /// </summary>
        public void AcceptControlValueChange()
        {
            string s = entry;
            // The entry is cleared before anything else, so even a rejected or empty entry ends
            // editing and the committed text comes back on screen.
            entry = null;
            double d;
            if (!string.IsNullOrEmpty(s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                if (Precision >= 0)
                    d = Math.Round(d, Precision);
                if ((d >= Minimum && d <= Maximum) || d == RangeExceptionValue)
                {
                    // The rounded number goes through the Value setter, which reformats it; for
                    // example, "2" with Precision 2 becomes "2.00", and 0 with ZeroIsOff becomes
                    // "Off".
                    Value = Precision < 0 ? s : d.ToString(CultureInfo.InvariantCulture);
                    // Raised only after Value is updated, with the rounded number, so handlers
                    // that read Value see the new text.
                    if (ValueChanged != null)
                        ValueChanged(this, new ValueEventArgs(d));
                }
            }
            ShowText();
        }

        private string Shown
        {
            // The underscore acts as a cursor after the typed digits; for example, an entry "12"
            // shows as "12_".
            get { return entry != null ? entry + "_" : base.Text; }
        }

        private void ShowText()
        {
            // Only the first child is updated, and only when it is a Label; OnPaint draws the text
            // itself only when there are no children.
            if (Controls.Count > 0 && Controls[0] is Label)
                Controls[0].Text = Shown;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controls.Count == 0)
            {
                using (StringFormat f = new StringFormat())
                using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                {
                    // ContentAlignment values use one hex digit per row (0x00X top, 0x0X0 middle,
                    // 0xX00 bottom) and the values 1, 2 and 4 for left, centre and right.
                    int h = (int)textAlign;
                    // Example: MiddleRight is 0x40, so 0x40 & 0x444 is non-zero and the text goes
                    // Far, to the right; the next line sees 0x40 >= 0x10 and centres it
                    // vertically.
                    f.Alignment = (h & 0x444) != 0 ? StringAlignment.Far : (h & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
                    f.LineAlignment = h >= 0x100 ? StringAlignment.Far : h >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
                    e.Graphics.DrawString(Shown, Font, b, ClientRectangle, f);
                }
            }
            if (focused)
                ControllerStyles.PaintFocus(e, this);
        }
    }

    /// <summary>
    /// A choice of a page; Enter on the keypad checks it.
    /// </summary>
    public class ControllerRadioButton : RadioButton, IBaseStyle, IWritableControl
    {
        private FontStyleType fontStyle;
        private BackgroundStyleType backStyle;
        private bool focused;

        public ControllerRadioButton() : this(null) { }

        public ControllerRadioButton(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public FontStyleType FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ControllerStyles.ApplyFont(this, value); }
        }

        public BackgroundStyleType BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ControllerStyles.ApplyBackground(this, value); }
        }

        public Point ControlTabIndex { get; set; }
        public bool Editing { get; set; }

        /// <summary>
        /// "true" when checked.
        /// </summary>
        public string Value
        {
            get { return Checked ? "true" : "false"; }
            // bool.Parse accepts only "true" or "false" (case ignored); any other string throws
            // FormatException.
            set { Checked = bool.Parse(value); }
        }

        public new bool Focused
        {
            get { return focused; }
            set { focused = value; Invalidate(); }
        }

        /// <summary>
        /// Keypad digits have no meaning for a radio button, so they are ignored; only the commit
        /// acts.
        /// </summary>
        public void SetControlValue(int value) { }

        public void AcceptControlValueChange()
        {
            // Committing always selects the button and never clears it.
            Checked = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (focused)
                ControllerStyles.PaintFocus(e, this);
        }
    }

    /// <summary>
    /// An option of a page; Enter on the keypad switches it.
    /// </summary>
    public class ControllerCheckBox : CheckBox, IBaseStyle, IWritableControl
    {
        private FontStyleType fontStyle;
        private BackgroundStyleType backStyle;
        private bool focused;

        public ControllerCheckBox() : this(null) { }

        public ControllerCheckBox(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public FontStyleType FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ControllerStyles.ApplyFont(this, value); }
        }

        public BackgroundStyleType BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ControllerStyles.ApplyBackground(this, value); }
        }

        public Point ControlTabIndex { get; set; }
        public bool Editing { get; set; }

        /// <summary>
        /// "true" when checked.
        /// </summary>
        public string Value
        {
            get { return Checked ? "true" : "false"; }
            set { Checked = bool.Parse(value); }
        }

        public new bool Focused
        {
            get { return focused; }
            set { focused = value; Invalidate(); }
        }

        /// <summary>
        /// Digits are ignored; only Enter, through AcceptControlValueChange, changes the box.
        /// </summary>
        public void SetControlValue(int value) { }

        /// <summary>
        /// Switches CheckState, which raises CheckStateChanged on every runtime.
        /// </summary>
        public void AcceptControlValueChange()
        {
            // Checked is also true for Indeterminate, so an indeterminate box becomes Unchecked.
            CheckState = Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (focused)
                ControllerStyles.PaintFocus(e, this);
        }
    }

    /// <summary>
    /// Progress of a run: a bar from MinimumValue to MaximumValue filled to CurrentValue, with the
    /// value and Units. An Unbounded run shows the value only; a Completed one is full.
    /// </summary>
    public class ControlRunTime : Control, IBaseStyle
    {
        private FontStyleType fontStyle;
        private BackgroundStyleType backStyle;
        /// <summary>
        /// Maximum starts at 1, so a new control has a valid range of 0 to 1 and draws a bar before
        /// any limits are set.
        /// </summary>
        private double current, minimum, maximum = 1;
        private bool unbounded, completed;

        public ControlRunTime()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackFillColor = ControllerStyles.PageColor;
            FrontFillColor = Color.Green;
            Units = "";
        }

        public FontStyleType FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ControllerStyles.ApplyFont(this, value); }
        }

        public BackgroundStyleType BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ControllerStyles.ApplyBackground(this, value); }
        }

        public Color BackFillColor { get; set; }
        public Color FrontFillColor { get; set; }
        public int DecimalPlaces { get; set; }
        public bool ShowExtents { get; set; }
        public string Units { get; set; }

        public double CurrentValue { get { return current; } set { current = value; Invalidate(); } }
        public double MinimumValue { get { return minimum; } set { minimum = value; Invalidate(); } }
        public double MaximumValue { get { return maximum; } set { maximum = value; Invalidate(); } }
        public bool Unbounded { get { return unbounded; } set { unbounded = value; Invalidate(); } }
        public bool Completed { get { return completed; } set { completed = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            // One pixel narrower and shorter than the control, so the gray outline drawn last fits
            // inside the client area.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            string f = "F" + DecimalPlaces;
            using (Brush back = new SolidBrush(BackFillColor), front = new SolidBrush(FrontFillColor), text = new SolidBrush(ForeColor))
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.FillRectangle(back, r);
                // With an empty or inverted range the bar and the extents are skipped and only the
                // centred value is drawn, which avoids dividing by zero.
                if (!unbounded && maximum > minimum)
                {
                    // Clamped to 0..1, so values outside the range show an empty or full bar; for
                    // example, min 0, max 200 and current 50 give 0.25, which fills 25 of 100
                    // pixels.
                    double part = completed ? 1 : Math.Max(0, Math.Min(1, (current - minimum) / (maximum - minimum)));
                    e.Graphics.FillRectangle(front, 0, 0, (int)(r.Width * part), r.Height);
                    if (ShowExtents)
                    {
                        // The extents use the same DecimalPlaces format as the value and sit at
                        // the left and right ends, vertically centred.
                        e.Graphics.DrawString(minimum.ToString(f), Font, text, r, new StringFormat { LineAlignment = StringAlignment.Center });
                        e.Graphics.DrawString(maximum.ToString(f), Font, text, r, new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
                    }
                }
                // Trim removes the trailing space when Units is empty; for example, 12.5 with
                // DecimalPlaces 1 and Units "s" shows "12.5 s".
                e.Graphics.DrawString((current.ToString(f) + " " + Units).Trim(), Font, text, r, centre);
                e.Graphics.DrawRectangle(Pens.Gray, r);
            }
        }
    }

    /// <summary>
    /// How the front panel treats a page class: keypad mode, mnemonics, background, property
    /// pages and its help topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TalrelorControlAttribute : Attribute
    {
        /// <summary>
        /// Keypad modes a page class can declare: None or Numeric.
        /// </summary>
        public enum KeyModeType
        {
            None,
            Numeric,
        }

        public bool UseMnemonics { get; set; }
        public KeyModeType KeyMode { get; set; }
        public bool BackgroundEnabled { get; set; }
        public bool PropertyImages { get; set; }
        public bool PropertyPages { get; set; }
        public string HelpLink { get; set; }
    }
}

namespace Talrelor.DALLENOR.CompactUtilities
{
    /// <summary>
    /// The front-panel names of the controller labels.
    /// </summary>
    public class ControllerLabel : Talrelor.DALLENOR.ControllerLabel
    {
        /// <summary>
        /// Only the container constructor is declared, so this type has no parameterless
        /// constructor.
        /// </summary>
        public ControllerLabel(IContainer container) : base(container) { }
    }

    public class ControllerReadbackLabel : Talrelor.DALLENOR.ControllerReadbackLabel
    {
        public ControllerReadbackLabel(IContainer container) : base(container) { }
    }

    /// <summary>
    /// Declares no constructor, so it gets the default one, which runs the base setup of limits and
    /// precision.
    /// </summary>
    public class ControllerWritableLabel : Talrelor.DALLENOR.ControllerWritableLabel
    {
    }

    /// <summary>
    /// States of a status light.
    /// </summary>
    public enum LEDState
    {
        /// <summary>
        /// The paint code compares these values by order, so green, amber, red and grey must stay
        /// grouped in this sequence.
        /// </summary>
        LEDOff,
        LEDGreen,
        LEDGreenFlashing,
        LEDAmber,
        LEDAmberFlashing,
        LEDRed,
        LEDRedFlashing,
        LEDGrey,
    }

    /// <summary>
    /// The instrument's status light. The page status sets Selection to an LED.Mode (name or
    /// number); flashing states blink.
    /// </summary>
    public class LEDStatusControl : Control
    {
        private LEDState state;
        /// <summary>
        /// Starts lit so that a new or changed state shows at once; the timer then toggles this
        /// flag.
        /// </summary>
        private bool lit = true;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; 500 ms per toggle gives one blink
        /// per second.
        /// </summary>
        private readonly Timer blink = new Timer { Interval = 500 };

        public LEDStatusControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            blink.Tick += delegate { lit = !lit; Invalidate(); };
        }

        public LEDState CurrentLEDState
        {
            get { return state; }
            set
            {
                state = value;
                // Resets the blink phase so a new state is drawn lit straight away.
                lit = true;
                // The timer runs only for the three flashing states; a steady state stops it, so
                // the LED is not left unlit.
                blink.Enabled = value == LEDState.LEDGreenFlashing || value == LEDState.LEDAmberFlashing || value == LEDState.LEDRedFlashing;
                Invalidate();
            }
        }

        /// <summary>
        /// The LED.Mode shown.
        /// </summary>
        public string Selection
        {
            // Returns the LEDState name, such as "LEDGreen", and not the LED.Mode that was set.
            get { return state.ToString(); }
            set
            {
                // Enum.Parse ignores case and also takes a number string; a name it does not know
                // throws ArgumentException, and null throws ArgumentNullException.
                switch ((LED.Mode)Enum.Parse(typeof(LED.Mode), value, true))
                {
                    case LED.Mode.Off: CurrentLEDState = LEDState.LEDOff; break;
                    case LED.Mode.On:
                    case LED.Mode.Ready:
                    case LED.Mode.Solid: CurrentLEDState = LEDState.LEDGreen; break;
                    case LED.Mode.WAITING: CurrentLEDState = LEDState.LEDGreenFlashing; break;
                    case LED.Mode.SteadyAmber: CurrentLEDState = LEDState.LEDAmber; break;
                    case LED.Mode.Amb: CurrentLEDState = LEDState.LEDAmberFlashing; break;
                    case LED.Mode.SteadyRed: CurrentLEDState = LEDState.LEDRed; break;
                    case LED.Mode.ERROR: CurrentLEDState = LEDState.LEDRedFlashing; break;
                    // Any other mode shows as grey.
                    default: CurrentLEDState = LEDState.LEDGrey; break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color c = Color.DimGray;
            // Off, or the dark half of a blink, draws DimGray; otherwise the colour follows the
            // enum order, so both green states are LimeGreen and LEDGrey is Silver.
            if (lit && state != LEDState.LEDOff)
                c = state <= LEDState.LEDGreenFlashing ? Color.LimeGreen : state <= LEDState.LEDAmberFlashing ? Color.Orange : state <= LEDState.LEDRedFlashing ? Color.Red : Color.Silver;
            // The diameter is the shorter side less 2, centred, so the black outline stays inside
            // the control; for example, 30 by 20 gives an 18-pixel circle at (6, 1).
            int d = Math.Min(Width, Height) - 2;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(c))
                e.Graphics.FillEllipse(b, (Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.DrawEllipse(Pens.Black, (Width - d) / 2, (Height - d) / 2, d, d);
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is a field and is not added to a container, so it is disposed here.
            if (disposing)
                blink.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A panel of a page, framed in BorderColor.
    /// </summary>
    public class ControlPanel : Panel, IBaseStyle
    {
        private Talrelor.DALLENOR.FontStyleType fontStyle;
        private Talrelor.DALLENOR.BackgroundStyleType backStyle;

        public ControlPanel(IContainer container)
        {
            if (container != null)
                container.Add(this);
            // Blue frame by default; OnPaint draws it in whatever BorderColor holds at paint time.
            BorderColor = Color.Blue;
        }

        public Talrelor.DALLENOR.FontStyleType FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; ControllerStyles.ApplyFont(this, value); }
        }

        public Talrelor.DALLENOR.BackgroundStyleType BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ControllerStyles.ApplyBackground(this, value); }
        }

        public Color BorderColor { get; set; }
        public Color ColorChanged { get; set; }
        public object CurrentValue { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(BorderColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
