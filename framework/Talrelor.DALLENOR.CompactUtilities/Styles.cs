using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Background of a controller control; ControllerStyles gives its colour. The upper-case and
    /// CUP_ names are the same styles under their older names.
    /// </summary>
    public enum BackgroundStyleType
    {
        Opaque,
        Transparent,
        Rectangle,
        Title,
        Panel,
        Style2,
        CUP_CONTROL__NONE,
        RECTANGLE = Rectangle,
        CUP_CONTROL__DEV_GROUP = Panel,
        CUP_PANEL_CONTROL__NONDEV_GROUP = Style2,
    }

    /// <summary>
    /// Font of a controller control: an index into ControllerStyles.Fonts. The values below 16
    /// combine Bold, Italic, Underline and Strikeout as System.Drawing.FontStyle does; the
    /// upper-case and CUP_ names are styles under their older names.
    /// </summary>
    public enum FontStyleType
    {
        Normal = 0,
        Standard = 0,
        Bold = 1,
        StandardBold = 1,
        Italic = 2,
        ItalicBold = 3,
        Underline = 4,
        Strikeout = 8,
        Large = 16,
        BoldLarge,
        Small,
        Readback,
        Controller,
        ControllerBold,
        WizardInstructions,
        WizardDescription,
        Title,
        BUTTON = Underline,
        VALUE_DISPLAY = Readback,
        CONTROL = Bold,
        NAME = Bold,
        CUP_CONTROL__HEADER4 = Title,
        CUP_CONTROL__STATIC1 = Normal,
        CUP_CONTROL__STATIC2 = Bold,
        CUP_CONTROL_READBACK1 = Readback,
    }
}

namespace Talrelor.DALLENOR.CompactUtilities
{
    /// <summary>
    /// The background styles under their front-panel names.
    /// </summary>
    public static class BackgroundStyleType
    {
        public const Talrelor.DALLENOR.BackgroundStyleType Opaque = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
        public const Talrelor.DALLENOR.BackgroundStyleType Transparent = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
    }

    /// <summary>
    /// The font styles under their front-panel names.
    /// </summary>
    public static class FontStyleType
    {
        public const Talrelor.DALLENOR.FontStyleType DisplayData = Talrelor.DALLENOR.FontStyleType.Normal;
        public const Talrelor.DALLENOR.FontStyleType ReadbackData = Talrelor.DALLENOR.FontStyleType.Readback;
        public const Talrelor.DALLENOR.FontStyleType Title = Talrelor.DALLENOR.FontStyleType.Title;
        public const Talrelor.DALLENOR.FontStyleType WritableData = Talrelor.DALLENOR.FontStyleType.Underline;
    }

    /// <summary>
    /// A control drawn in the controller styles.
    /// </summary>
    public interface IBaseStyle
    {
        Talrelor.DALLENOR.FontStyleType FontStyle { get; set; }
        Talrelor.DALLENOR.BackgroundStyleType BackStyle { get; set; }
    }

    /// <summary>
    /// A control of a page that takes keypad entry while its page is edited. SetControlValue gets
    /// each key: a digit 0-9, BaseQVGADallenorControl.KeyDecimal or KeyBackspace;
    /// AcceptControlValueChange commits the entry (the Enter key).
    /// </summary>
    public interface IWritableControl
    {
        bool Editing { get; set; }
        string Value { get; set; }
        bool Focused { get; set; }
        void SetControlValue(int value);
        void AcceptControlValueChange();
    }

    /// <summary>
    /// Fonts and colours of the front-panel controls.
    /// </summary>
    public static class ControllerStyles
    {
        /// <summary>
        /// One font of the table.
        /// </summary>
        public struct FontEntry
        {
            public FontFamily fontFamily;
            public float fontSize;
            public FontStyle fontStyle;
            public Color color;
        }

        /// <summary>
        /// Indexed by (int)FontStyleType.
        /// </summary>
        public static readonly FontEntry[] Fonts = new FontEntry[25];

        /// <summary>
        /// Background of pages, and of the panels on them.
        /// </summary>
        public static readonly Color PageColor = Color.FromArgb(213, 223, 238), PanelColor = Color.FromArgb(226, 234, 243);

        static ControllerStyles()
        {
            // Large, BoldLarge, Small, Readback, Controller, ControllerBold, WizardInstructions,
            // WizardDescription, Title.
            float[] sizes = { 10F, 11F, 7F, 8.25F, 8.25F, 8.25F, 8.25F, 9F, 10F };
            FontStyle[] styles = { FontStyle.Bold, FontStyle.Bold, FontStyle.Regular, FontStyle.Bold, FontStyle.Regular, FontStyle.Bold, FontStyle.Regular, FontStyle.Bold, FontStyle.Bold };
            for (int i = 0; i < Fonts.Length; i++)
            {
                Fonts[i].fontFamily = FontFamily.GenericSansSerif;
                Fonts[i].fontSize = i < 16 ? 8.25F : sizes[i - 16];
                Fonts[i].fontStyle = i < 16 ? (FontStyle)i : styles[i - 16];
                Fonts[i].color = i == (int)Talrelor.DALLENOR.FontStyleType.Readback ? Color.Navy : i == (int)Talrelor.DALLENOR.FontStyleType.WizardInstructions ? Color.Blue : Color.Black;
            }
        }

        /// <summary>
        /// The colour of a background style.
        /// </summary>
        public static Color GetColor(Talrelor.DALLENOR.BackgroundStyleType style)
        {
            switch (style)
            {
                case Talrelor.DALLENOR.BackgroundStyleType.Transparent: return Color.Transparent;
                case Talrelor.DALLENOR.BackgroundStyleType.Panel:
                case Talrelor.DALLENOR.BackgroundStyleType.Style2: return PanelColor;
                default: return PageColor;
            }
        }

        /// <summary>
        /// Gives a control the font and text colour of a style.
        /// </summary>
        public static void ApplyFont(Control c, Talrelor.DALLENOR.FontStyleType style)
        {
            FontEntry f = Fonts[(int)style % Fonts.Length];
            c.Font = new Font(f.fontFamily, f.fontSize, f.fontStyle);
            c.ForeColor = f.color;
        }

        /// <summary>
        /// Frames the control the keypad goes to.
        /// </summary>
        public static void PaintFocus(PaintEventArgs e, Control c)
        {
            using (Pen p = new Pen(Color.Blue, 2))
                e.Graphics.DrawRectangle(p, 1, 1, c.Width - 2, c.Height - 2);
        }

        /// <summary>
        /// Gives a control the colour of a background style; CUP_CONTROL__NONE keeps its own.
        /// </summary>
        public static void ApplyBackground(Control c, Talrelor.DALLENOR.BackgroundStyleType style)
        {
            if (style != Talrelor.DALLENOR.BackgroundStyleType.CUP_CONTROL__NONE)
                c.BackColor = GetColor(style);
        }
    }
}
