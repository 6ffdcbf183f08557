/*
 * Windows Forms controls for console windows that show a shared Offline and Exclusive state.
 * Offline turns the text grey through ForeColor overrides. Exclusive disables buttons, check
 * boxes, radio buttons, lists and text boxes, and stops clicks on the label. Panels and group
 * boxes hand both flags to ConsoleStyles.Propagate on every change. The label formats invariant
 * number text with decimals and units, and the text box checks its text against a range as it is
 * typed. The text box also uses BeginInit/EndInit to hold back formatting and checking until
 * designer code has set all its properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// A label of a console window. A number given as invariant text is shown with DecimalPlaces decimals
    /// (when not negative) in the user's culture and followed by Units. Offline greys the text; Exclusive
    /// ignores clicks.
    /// </summary>
    public class ConsoleLabel : Label, ISupportInitialize, IConsoleControl
    {
        /// <summary>
        /// How the text is formatted; the text kinds (TextOnly, Text, NoFormat, NoFormatting, AsIs, PlainText)
        /// are never formatted as numbers, and Invariant formats in the invariant culture.
        /// </summary>
        public enum NumericFormatEnum
        {
            /// <summary>
            /// Order matters: Format treats every member declared from AsIs onward as plain text,
            /// because it tests numericFormat &gt;= AsIs. Moving or inserting a member changes
            /// which kinds are formatted; Invariant sits before AsIs and so is formatted.
            /// </summary>
            Default, None, NoneNumeric, Normal, Numeric, Fixed, Fixed2, FourSig, FloatingPoint, G, General, Decimal,
            e32BitDecimal, AlwaysShowDecimal, Automatic, NFE_Numeric, NumericFormatRemote, Invariant, AsIs, PlainText,
            Text, TextOnly, NoFormat, NoFormatting,
        }

        /// <summary>
        /// The unformatted text last assigned. DecimalPlaces, NumericFormat and Units reformat from
        /// it, not from the shown text, so units are not appended twice.
        /// </summary>
        private string raw = "";
        /// <summary>
        /// -1 means the number keeps the digits it was given; Units is still appended.
        /// </summary>
        private int decimalPlaces = -1;
        private string units = "";
        private bool wordWrap = true;
        private bool offline;
        /// <summary>
        /// Defaults to Default, which is below AsIs, so numbers are formatted in the current
        /// culture.
        /// </summary>
        private NumericFormatEnum numericFormat;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        public bool Exclusive { get; set; }

        public bool Offline
        {
            get { return offline; }
            // ForeColor reads offline, so a repaint is enough to grey or restore the text.
            set { if (offline != value) { offline = value; Invalidate(); } }
        }

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            // Assigning raw back to Text runs Format again with the new setting.
            set { decimalPlaces = value; Text = raw; }
        }

        public NumericFormatEnum NumericFormat
        {
            get { return numericFormat; }
            set { numericFormat = value; Text = raw; }
        }

        /// <summary>Unit text put after a number, e.g. "°C".</summary>
        public string Units
        {
            get { return units; }
            // Null becomes "" so Format can always concatenate it.
            set { units = value ?? ""; Text = raw; }
        }

        /// <summary>False keeps the text on one line.</summary>
        public bool WordWrap
        {
            get { return wordWrap; }
            // OnPaint picks its drawing path from wordWrap, so the label must repaint.
            set { wordWrap = value; Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            // base.Text holds the formatted result, so the getter returns formatted text while raw
            // keeps the input.
            set { raw = value ?? ""; base.Text = Format(raw); }
        }

        /// <summary>
        /// Sets the text, cut with "..." to the label's width; the whole text is then its tooltip.
        /// </summary>
        public string TruncatedText
        {
            set
            {
                // Formats first, so the width test measures the text with its decimals and units.
                Text = value;
                string s = base.Text;
                // An auto-sized label grows to fit, so nothing is cut; the tooltip is cleared so
                // an earlier full text does not linger.
                if (AutoSize || TextRenderer.MeasureText(s, Font).Width <= Width)
                {
                    ConsoleStyles.ToolTips.SetToolTip(this, null);
                    return;
                }
                // Drops one character at a time until the text plus "..." fits. It stops at one
                // character, so at least one character stays before the dots.
                while (s.Length > 1 && TextRenderer.MeasureText(s + "...", Font).Width > Width)
                    s = s.Substring(0, s.Length - 1);
                base.Text = s + "...";
                // The tooltip gets the value as passed in, not the formatted text.
                ConsoleStyles.ToolTips.SetToolTip(this, value);
            }
        }

        public override Color ForeColor
        {
            // The designed colour stays in base, so clearing Offline brings it back.
            get { return offline ? SystemColors.GrayText : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// Example: raw "12.345", DecimalPlaces 1, Units " bar", current culture de-DE gives "12,3
        /// bar". With DecimalPlaces -1 it gives "12.345 bar". Text that does not parse, such as
        /// "Off", gets no units.
        /// </summary>
        private string Format(string s)
        {
            double v;
            // Parses only as invariant text, and NumberStyles.Float allows no thousands separator,
            // so "12,5" is not a number here and is shown as is.
            if (numericFormat >= NumericFormatEnum.AsIs || !double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return s;
            IFormatProvider culture = numericFormat == NumericFormatEnum.Invariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            return (decimalPlaces >= 0 ? v.ToString("F" + decimalPlaces, culture) : s) + units;
        }

        protected override void OnClick(EventArgs e)
        {
            // Skipping base.OnClick means Click handlers are not raised while Exclusive.
            if (!Exclusive)
                base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Wrapped text and images are left to the Label's own drawing; only unwrapped text is
            // drawn here.
            if (wordWrap || Image != null)
            {
                base.OnPaint(e);
                return;
            }
            // SingleLine keeps one line and NoPrefix shows '&' literally.
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            ContentAlignment a = TextAlign;
            // Each ContentAlignment value is a single bit, so each mask tests one column or row.
            // Left and top need no flag because they are the TextFormatFlags defaults.
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) flags |= TextFormatFlags.HorizontalCenter;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) flags |= TextFormatFlags.VerticalCenter;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) flags |= TextFormatFlags.Bottom;
            // Draws the formatted Text in ForeColor, so the offline grey applies here too.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
        }

        /// <summary>
        /// Present only to satisfy ISupportInitialize for designer code; the label defers nothing.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A panel of a console window; passes Offline and Exclusive on to its console controls.
    /// </summary>
    public class ConsolePanel : Panel, ISupportInitialize, IConsoleControl
    {
        /// <summary>
        /// The flags are stored here and pushed to the child controls on every set.
        /// </summary>
        private bool offline, exclusive, roundedCorners;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        /// <summary>
        /// Either setter passes both current flags, so children always get the full pair.
        /// </summary>
        public bool Offline { get { return offline; } set { offline = value; ConsoleStyles.Propagate(this, offline, exclusive); } }
        public bool Exclusive { get { return exclusive; } set { exclusive = value; ConsoleStyles.Propagate(this, offline, exclusive); } }

        public bool RoundedCorners
        {
            get { return roundedCorners; }
            set { roundedCorners = value; if (value) ConsoleStyles.MakeRoundedCorners(this); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A group frame of a console window; passes Offline and Exclusive on to its console controls.
    /// </summary>
    public class ConsoleGroupBox : GroupBox, ISupportInitialize, IConsoleControl
    {
        private bool offline, exclusive;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        public bool Offline { get { return offline; } set { offline = value; ConsoleStyles.Propagate(this, offline, exclusive); } }
        public bool Exclusive { get { return exclusive; } set { exclusive = value; ConsoleStyles.Propagate(this, offline, exclusive); } }
        /// <summary>
        /// The tooltip lives in the shared ConsoleStyles.ToolTips component, not in the control.
        /// </summary>
        public string ToolTip { get { return ConsoleStyles.ToolTips.GetToolTip(this); } set { ConsoleStyles.ToolTips.SetToolTip(this, value); } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A button of a console window: grey text when offline, red when in error, disabled while exclusive.
    /// </summary>
    public class ConsoleButton : Button, ISupportInitialize, IConsoleControl
    {
        private bool offline, exclusive, hasError;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Invalidate(); } } }
        /// <summary>
        /// Enabled is written only when Exclusive changes, so Enabled set elsewhere stays until
        /// Exclusive next changes.
        /// </summary>
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !value; } } }
        public bool HasError { get { return hasError; } set { if (hasError != value) { hasError = value; Invalidate(); } } }
        public string ToolTip { get { return ConsoleStyles.ToolTips.GetToolTip(this); } set { ConsoleStyles.ToolTips.SetToolTip(this, value); } }

        public override Color ForeColor
        {
            // Error red takes precedence over offline grey.
            get { return hasError ? Color.Red : offline ? SystemColors.GrayText : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A check box of a console window: grey text when offline, red when in error, disabled while exclusive.
    /// </summary>
    public class ConsoleCheckBox : CheckBox, ISupportInitialize, IConsoleControl
    {
        private bool offline, exclusive, hasError;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Invalidate(); } } }
        /// <summary>
        /// Same Exclusive-to-Enabled rule as ConsoleButton.
        /// </summary>
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !value; } } }
        public bool HasError { get { return hasError; } set { if (hasError != value) { hasError = value; Invalidate(); } } }
        public string ToolTip { get { return ConsoleStyles.ToolTips.GetToolTip(this); } set { ConsoleStyles.ToolTips.SetToolTip(this, value); } }

        public override Color ForeColor
        {
            // Red for an error wins over grey for offline, as on ConsoleButton.
            get { return hasError ? Color.Red : offline ? SystemColors.GrayText : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A radio button of a console window: grey text when offline, red when in error, disabled while exclusive.
    /// </summary>
    public class ConsoleRadioButton : RadioButton, ISupportInitialize, IConsoleControl
    {
        private bool offline, exclusive, hasError;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Invalidate(); } } }
        /// <summary>
        /// Same Exclusive-to-Enabled rule as ConsoleButton.
        /// </summary>
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !value; } } }
        public bool HasError { get { return hasError; } set { if (hasError != value) { hasError = value; Invalidate(); } } }
        public string ToolTip { get { return ConsoleStyles.ToolTips.GetToolTip(this); } set { ConsoleStyles.ToolTips.SetToolTip(this, value); } }

        public override Color ForeColor
        {
            get { return hasError ? Color.Red : offline ? SystemColors.GrayText : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A list of a console window: grey text when offline, disabled while exclusive.
    /// </summary>
    public class ConsoleListView : ListView, ISupportInitialize, IConsoleControl
    {
        private bool offline, exclusive;

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        /// <summary>
        /// Offline only repaints; ForeColor supplies the grey.
        /// </summary>
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Invalidate(); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !value; } } }
        public string ToolTip { get { return ConsoleStyles.ToolTips.GetToolTip(this); } set { ConsoleStyles.ToolTips.SetToolTip(this, value); } }

        public override Color ForeColor
        {
            get { return offline ? SystemColors.GrayText : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A number entry of a console window. The text is checked as it is typed: a number from Minimum to
    /// Maximum, or the off word (or 0) when OffIsZero; HasError marks anything else. Value is the number,
    /// InvariantText the text in the invariant culture.
    /// </summary>
    public class ConsoleTextBox : TextBox, ISupportInitialize, IConsoleControl
    {
        /// <summary>Value: the text is made from Value when created; FixedText: the designed text stays.</summary>
        public enum InitializationTypeEnum
        {
            /// <summary>
            /// First member, so a box with no InitializationType set keeps its designed text.
            /// </summary>
            FixedText,
            Value,
        }

        /// <summary>
        /// Static, so every text box shares the word, looked up once.
        /// </summary>
        private static string offText;
        /// <summary>
        /// initializing is true between BeginInit and EndInit.
        /// </summary>
        private bool offline, exclusive, hasError, initializing;
        /// <summary>
        /// The default range is 0 to 100; value caches the last good number.
        /// </summary>
        private float value, minimum, maximum = 100f;
        /// <summary>
        /// -1 makes Value print with "G" instead of a fixed number of decimals.
        /// </summary>
        private int decimalPlaces = -1;

        /// <summary>
        /// The word for "off" that the instruments write in their status.
        /// </summary>
        public static string OffText
        {
            get
            {
                // A missing resource set, or a missing string, falls back to "Off".
                if (offText == null)
                {
                    try { offText = new ResourceManager("ICSCore", typeof(AcquityResources).Assembly).GetString("gBoolean__BooleanOff_0B", EnglishResourceContext.Culture); }
                    catch (MissingManifestResourceException) { }
                    offText = offText ?? "Off";
                }
                return offText;
            }
        }

        public BackgroundStyleType ConsoleBackStyle { get; set; }
        public FontStyleType ConsoleFontStyle { get; set; }
        public InitializationTypeEnum InitializationType { get; set; }
        public bool OffIsZero { get; set; }
        public string ValidationElement { get; set; }
        public string ValidationSchema { get; set; }
        public string ValidationXPath { get; set; }
        public bool Offline { get { return offline; } set { if (offline != value) { offline = value; Invalidate(); } } }
        public bool Exclusive { get { return exclusive; } set { if (exclusive != value) { exclusive = value; Enabled = !value; } } }
        public bool HasError { get { return hasError; } set { if (hasError != value) { hasError = value; Invalidate(); } } }
        public string ToolTip { get { return ConsoleStyles.ToolTips.GetToolTip(this); } set { ConsoleStyles.ToolTips.SetToolTip(this, value); } }
        /// <summary>
        /// Check runs again so HasError follows the new range.
        /// </summary>
        public float Minimum { get { return minimum; } set { minimum = value; Check(); } }
        public float Maximum { get { return maximum; } set { maximum = value; Check(); } }
        /// <summary>
        /// Does not reformat the current text; it applies the next time Value is set.
        /// </summary>
        public int DecimalPlaces { get { return decimalPlaces; } set { decimalPlaces = value; } }

        /// <summary>True when nothing is entered.</summary>
        public bool IsBlank
        {
            // Whitespace-only text counts as blank.
            get { return Text.Trim().Length == 0; }
        }

        /// <summary>
        /// The number entered (0 for the off word or an empty box); setting it shows it.
        /// </summary>
        public float Value
        {
            get
            {
                float v;
                // Parsed text updates the cache; blank text or the off word gives 0. Any other
                // text returns the last good number, e.g. 5 stays after "abc" is typed.
                if (Parse(Text, out v))
                    this.value = v;
                else if (IsBlank || IsOff(Text))
                    this.value = 0f;
                return this.value;
            }
            set
            {
                this.value = value;
                // During initialization only the cache is set, and EndInit writes the text.
                // Example: OffIsZero with 0 shows OffText; DecimalPlaces 2 with 3.5 in en-US shows
                // "3.50".
                if (!initializing)
                    Text = OffIsZero && value == 0f ? OffText : value.ToString(decimalPlaces >= 0 ? "F" + decimalPlaces : "G", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The text with numbers in the invariant culture.
        /// </summary>
        public string InvariantText
        {
            get
            {
                float v;
                // Example: under de-DE the text "2,5" gives "2.5"; text that is not a number is
                // returned unchanged.
                return Parse(Text, out v) ? v.ToString(CultureInfo.InvariantCulture) : Text;
            }
            set
            {
                float v;
                // Invariant numbers go through Value, so they are shown in the current culture
                // with DecimalPlaces. Other text, such as the off word, is taken as is.
                if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    Value = v;
                else if (!initializing)
                    Text = value;
            }
        }

        public override Color ForeColor
        {
            get { return offline ? SystemColors.GrayText : base.ForeColor; }
            set { base.ForeColor = value; }
        }

        public override Color BackColor
        {
            // A pale red background marks an entry that fails Check.
            get { return hasError ? Color.MistyRose : base.BackColor; }
            set { base.BackColor = value; }
        }

        private static bool Parse(string s, out float v)
        {
            // Current culture first, then invariant. Under de-DE "2.5" fails the first parse
            // (Float allows no group separator) and is read as 2.5 by the second.
            return float.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out v)
                || float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        private static bool IsOff(string s)
        {
            // Compared trimmed and case-insensitively.
            return string.Compare(s.Trim(), OffText, true, CultureInfo.CurrentCulture) == 0;
        }

        private void Check()
        {
            if (initializing)
                return;
            float v;
            // No error for blank text, for the off word when OffIsZero, or for a number from
            // minimum to maximum inclusive (or 0 when OffIsZero). Example: range 10 to 100 with
            // OffIsZero accepts "0" and flags "150" and "5".
            HasError = !IsBlank && !(OffIsZero && IsOff(Text)) && !(Parse(Text, out v) && ((OffIsZero && v == 0f) || (v >= minimum && v <= maximum)));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Checks before raising TextChanged, so handlers already see the new HasError.
            Check();
            base.OnTextChanged(e);
        }

        public void BeginInit()
        {
            // Suspends Check and stops Value from writing the text while designer code sets
            // properties in any order.
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            // With Value, the text is rebuilt from the designed value using the final
            // DecimalPlaces and OffIsZero. With FixedText the designed text stays, and Check then
            // validates whichever text is shown.
            if (InitializationType == InitializationTypeEnum.Value)
                Value = value;
            Check();
        }
    }
}
