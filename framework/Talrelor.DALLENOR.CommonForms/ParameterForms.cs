/*
 * Small modal setting dialogs share one base form. It lays out a prompt, an entry panel and
 * OK/Cancel, runs an overridable Accept check on OK, and makes the dialog's help file and topic
 * the F1 target while it is active. ParameterForm takes a number within a range, or an off word.
 * The user types the number in the current culture, and after OK the entry holds it in the
 * invariant culture. RadioParameterForm and ListParameterForm pick an option by index or by text.
 * ComponentInfo is a borderless topmost text window: either a tooltip that hides itself or a
 * detail popup closed by a click or by leaving it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Base of the small setting dialogs: a prompt, the entry part, OK and Cancel; F1 shows the dialog's help topic.
    /// </summary>
    public class ParameterDialog : Form
    {
        private readonly Label prompt = new Label();
        private readonly string helpFile, helpTopic;
        /// <summary>
        /// The F1 help file and topic that were in effect before this dialog became active;
        /// OnDeactivate puts them back.
        /// </summary>
        private string previousFile, previousTopic;
        /// <summary>
        /// Subclasses put their entry controls here. Because the panel sizes itself to its
        /// contents, OnLoad can place the buttons under whatever it holds.
        /// </summary>
        protected readonly Panel body = new Panel();
        /// <summary>
        /// Protected so a subclass can trigger OK itself, for example ListParameterForm on a
        /// double-click.
        /// </summary>
        protected readonly Button ok = new Button();
        private readonly Button cancel = new Button();

        public ParameterDialog(string helpFile, string helpTopic)
        {
            this.helpFile = helpFile;
            this.helpTopic = helpTopic;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Tahoma", 8.25f);
            BackColor = ConsoleStyles.GetColor(BackgroundStyleType.StylePanel);
            prompt.AutoSize = true;
            prompt.MaximumSize = new Size(320, 0);
            prompt.ForeColor = Color.Navy;
            prompt.Location = new Point(12, 12);
            body.AutoSize = true;
            body.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ok.Text = "OK";
            cancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult. OK has no DialogResult, so the
            // dialog stays open unless the click handler below closes it.
            cancel.DialogResult = DialogResult.Cancel;
            // OK closes with DialogResult.OK only when Accept returns true. Enter reaches the same
            // check because OK is the AcceptButton.
            ok.Click += delegate { if (Accept()) { DialogResult = DialogResult.OK; Close(); } };
            Controls.AddRange(new Control[] { prompt, body, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Places the prompt, the entry part and the buttons under each other.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The layout runs at load, after the caller has set Prompt and the subclass has filled
            // the body, so their sizes are final.
            body.Location = new Point(12, prompt.Bottom + 10);
            // The width is the widest of the prompt, the body and two buttons with gaps, plus a 12
            // px margin. Example with 75 px buttons, prompt.Right 200 and body.Right 100: max(200,
            // 100, 168) + 12 = 212. OK is then placed at x = 212 - 150 - 18 = 44 and Cancel at x =
            // 212 - 75 - 12 = 125.
            int width = Math.Max(Math.Max(prompt.Right, body.Right), 2 * ok.Width + 18) + 12;
            ok.Location = new Point(width - 2 * ok.Width - 18, body.Bottom + 12);
            cancel.Location = new Point(width - ok.Width - 12, ok.Top);
            ClientSize = new Size(width, ok.Bottom + 12);
            // base.OnLoad raises the Load event, so Load handlers see the finished layout.
            base.OnLoad(e);
        }

        public string Prompt
        {
            get { return prompt.Text; }
            set { prompt.Text = value; }
        }

        /// <summary>
        /// Checks the entry when OK is pressed; false keeps the dialog open.
        /// </summary>
        protected virtual bool Accept()
        {
            // By default any entry is accepted.
            return true;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Each activation first stores the help ID currently in effect, then makes this
            // dialog's file and topic the F1 target.
            F1HelpFilter.GetHelpID(ref previousFile, ref previousTopic);
            F1HelpFilter.SetHelpID(this, helpFile, helpTopic);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            F1HelpFilter.SetPreviousHelpID(previousFile, previousTopic);
            base.OnDeactivate(e);
        }
    }

    /// <summary>
    /// Asks for a number from Minimum to Maximum, or the off word (or 0) when OffIsZero is set. Setting is the
    /// entry: the number in the invariant culture, or the off word.
    /// </summary>
    public class ParameterForm : ParameterDialog
    {
        private readonly TextBox entry = new TextBox();
        private readonly Label units = new Label();
        private readonly Label range = new Label();
        /// <summary>
        /// The default range is 0 to 100. A decimalPlaces of -1 means the "G" general format, and 0
        /// or more means fixed-point with that many decimals.
        /// </summary>
        private float minimum, maximum = 100f;
        private int decimalPlaces = -1;

        public ParameterForm(string helpFile, string helpTopic) : base(helpFile, helpTopic)
        {
            entry.Width = 80;
            units.AutoSize = range.AutoSize = true;
            units.Location = new Point(86, 3);
            range.Location = new Point(0, 28);
            range.ForeColor = Color.SlateGray;
            body.Controls.AddRange(new Control[] { entry, units, range });
            // The Minimum, Maximum and DecimalPlaces setters refresh the range text, but OffIsZero
            // does not; OnLoad therefore calls ShowRange again.
            ShowRange();
        }

        public bool OffIsZero { get; set; }
        public string Units { get { return units.Text; } set { units.Text = value; } }
        public float Minimum { get { return minimum; } set { minimum = value; ShowRange(); } }
        public float Maximum { get { return maximum; } set { maximum = value; ShowRange(); } }
        public int DecimalPlaces { get { return decimalPlaces; } set { decimalPlaces = value; ShowRange(); } }

        /// <summary>The entry; after OK a number in the invariant culture or the off word.</summary>
        public string Setting
        {
            // This is the raw trimmed text. Before OK it is in the current culture; after a
            // successful Accept it is an invariant-culture number or the off word.
            get { return entry.Text.Trim(); }
            set
            {
                float v;
                // A value that parses in the invariant culture is shown in the current culture;
                // anything else, such as the off word, is shown as given. Example: "2.5" with
                // DecimalPlaces 1 shows as "2,5" in a culture with a decimal comma.
                entry.Text = float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? Format(v, CultureInfo.CurrentCulture) : value;
            }
        }

        /// <summary>The number entered; 0 for the off word.</summary>
        public float SettingValue
        {
            get
            {
                float v;
                // Text that is neither a number in the current culture nor one in the invariant
                // culture, including the off word, reads as 0.
                return Parse(entry.Text, out v) ? v : 0f;
            }
            // With OffIsZero, a value of 0 is shown as the off word rather than as a number.
            set { entry.Text = OffIsZero && value == 0f ? ConsoleTextBox.OffText : Format(value, CultureInfo.CurrentCulture); }
        }

        /// <summary>The entry with the number in the invariant culture.</summary>
        public string SettingInvariant
        {
            get
            {
                float v;
                // When the entry is not a number, for example the off word, the trimmed text is
                // returned unchanged.
                return Parse(entry.Text, out v) ? Format(v, CultureInfo.InvariantCulture) : Setting;
            }
        }

        private string Format(float v, IFormatProvider culture)
        {
            // Example: DecimalPlaces 2 turns 3.14159 into "3.14"; DecimalPlaces -1 uses "G", the
            // shortest form.
            return v.ToString(decimalPlaces >= 0 ? "F" + decimalPlaces : "G", culture);
        }

        private static bool Parse(string s, out float v)
        {
            // The current culture is tried first, then the invariant one. NumberStyles.Float
            // allows no group separators, so in a decimal-comma culture "1.5" fails the first
            // parse and reads as 1.5 through the second. This also lets the invariant text written
            // by Accept be read back.
            return float.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out v)
                || float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        private void ShowRange()
        {
            // Example: Minimum 0, Maximum 100, general format and OffIsZero set gives "(0 - 100, 0
            // = " followed by the off word and ")".
            range.Text = string.Format("({0} - {1}{2})", Format(minimum, CultureInfo.CurrentCulture), Format(maximum, CultureInfo.CurrentCulture),
                OffIsZero ? ", 0 = " + ConsoleTextBox.OffText : "");
        }

        protected override void OnLoad(EventArgs e)
        {
            ShowRange();
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The whole entry is selected so that typing replaces the current value.
            entry.SelectAll();
            entry.Focus();
        }

        protected override bool Accept()
        {
            float v;
            // The off word, compared without regard to case, and any number equal to 0 both count
            // as off, even when 0 is outside the range. Both are stored as the off word.
            if (OffIsZero && (string.Compare(Setting, ConsoleTextBox.OffText, true, CultureInfo.CurrentCulture) == 0 || (Parse(Setting, out v) && v == 0f)))
            {
                entry.Text = ConsoleTextBox.OffText;
                return true;
            }
            // Both bounds are inclusive. The entry is rewritten in the invariant culture, so
            // "12,5" in a decimal-comma culture with range 0 to 20 becomes "12.5".
            if (Parse(Setting, out v) && v >= minimum && v <= maximum)
            {
                entry.Text = Format(v, CultureInfo.InvariantCulture);
                return true;
            }
            // The bounds in this message are formatted by string.Format without DecimalPlaces.
            // Returning false keeps the dialog open with the focus on the entry.
            AcquityMessageBox.Show(string.Format("Enter a value from {0} to {1}.", minimum, maximum) + (OffIsZero ? " " + ConsoleTextBox.OffText + " or 0 turns it off." : ""),
                Text, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            entry.Focus();
            return false;
        }
    }

    /// <summary>
    /// Asks for one of two or three options; Setting is the index of the chosen one.
    /// </summary>
    public class RadioParameterForm : ParameterDialog
    {
        /// <summary>
        /// All three buttons always exist; the third stays hidden until Option3 is given a
        /// non-empty text.
        /// </summary>
        private readonly RadioButton[] options = new RadioButton[3];

        public RadioParameterForm(string helpFile, string helpTopic) : base(helpFile, helpTopic)
        {
            for (int i = 0; i < options.Length; i++)
            {
                options[i] = new RadioButton();
                options[i].AutoSize = true;
                options[i].Location = new Point(0, 24 * i);
                options[i].Visible = i < 2;
                body.Controls.Add(options[i]);
            }
            // The first option is checked at the start, so Setting is 0 unless changed. Buttons in
            // the same panel uncheck each other.
            options[0].Checked = true;
        }

        public string Option1 { get { return options[0].Text; } set { options[0].Text = value; } }
        public string Option2 { get { return options[1].Text; } set { options[1].Text = value; } }
        public string Option3 { get { return options[2].Text; } set { options[2].Text = value; options[2].Visible = !string.IsNullOrEmpty(value); } }

        public int Setting
        {
            // Index of the checked button, or -1 when none is checked.
            get { return Array.FindIndex(options, delegate(RadioButton r) { return r.Checked; }); }
            // An index outside 0 to 2 is ignored and leaves the current choice as it is.
            set { if (value >= 0 && value < options.Length) options[value].Checked = true; }
        }
    }

    /// <summary>
    /// Asks for one of a list of choices; Setting is the text of the chosen one.
    /// </summary>
    public class ListParameterForm : ParameterDialog
    {
        private readonly ListBox list = new ListBox();

        public ListParameterForm(string helpFile, string helpTopic) : base(helpFile, helpTopic)
        {
            list.Size = new Size(240, 120);
            // A double-click goes through OK's click handler, so Accept still decides whether the
            // dialog closes.
            list.DoubleClick += delegate { ok.PerformClick(); };
            body.Controls.Add(list);
        }

        public void AddChoice(string choice)
        {
            list.Items.Add(choice);
        }

        public string Setting
        {
            get { return list.SelectedItem as string; }
            // Text that is not in the list gives index -1, which clears the selection.
            set { list.SelectedIndex = list.Items.IndexOf(value); }
        }

        protected override bool Accept()
        {
            // With nothing selected, OK does nothing and shows no message.
            return list.SelectedIndex >= 0;
        }
    }

    /// <summary>
    /// A small window with a text next to the mouse. As a tooltip (detail false) it hides itself after a few
    /// seconds; as a detail window it stays until clicked or another window is used. size is the width
    /// (0 for the default).
    /// </summary>
    public class ComponentInfo : Form
    {
        private readonly Label text = new Label();
        private readonly Timer hide = new Timer();
        private readonly bool detail;

        public ComponentInfo(bool detail, int size)
        {
            this.detail = detail;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(255, 255, 225);
            Padding = new Padding(1);
            // The width is the given size, or 220 for a detail window and 125 for a tooltip. The
            // height starts at 70, and SetText can only raise it.
            Size = new Size(size > 0 ? size : detail ? 220 : 125, 70);
            text.Dock = DockStyle.Fill;
            text.Font = new Font("Tahoma", 8.25f);
            text.ForeColor = Color.Navy;
            text.BorderStyle = BorderStyle.FixedSingle;
            text.Padding = new Padding(4);
            text.Click += delegate { Hide(); };
            Controls.Add(text);
            // A tooltip hides itself 4 seconds after Display(true); the tick handler stops the
            // timer, so each start gives one hide.
            hide.Interval = 4000;
            hide.Tick += delegate { hide.Stop(); Hide(); };
        }

        protected override bool ShowWithoutActivation
        {
            // A tooltip appears without taking focus. A detail window is activated, and that is
            // what later lets OnDeactivate hide it.
            get { return !detail; }
        }

        public void SetText(string s)
        {
            text.Text = s;
            // The text is measured with word wrap at the width less 10 for padding and border. The
            // new height is the text height plus 12, but never below the current height, so a
            // reused window keeps its larger size.
            Size fit = TextRenderer.MeasureText(s, text.Font, new Size(Width - 10, 0), TextFormatFlags.WordBreak);
            Height = Math.Max(Height, fit.Height + 12);
        }

        public void Display(bool show)
        {
            if (!show)
            {
                Hide();
                return;
            }
            Show();
            if (!detail)
                hide.Start();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // A detail window hides as soon as another window becomes active.
            if (detail)
                Hide();
        }
    }
}
