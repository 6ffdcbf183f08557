/*
 * Maps named background and font styles to colours and fonts for console controls, and supplies
 * shape and state helpers. A static constructor parses two text tables into dictionaries keyed by
 * the text of the enum values. GetColor and ChangeFont look a style up by its ToString name,
 * falling back to a fixed colour or to a font spec built from words in the name. GetRegion and
 * MakeRoundedCorners cut control outlines. Propagate walks a control tree to push Offline and
 * Exclusive onto the console controls it reaches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Background styles of console windows and controls (the names every part uses).
    /// </summary>
    public enum BackgroundStyleType
    {
        /// <summary>
        /// GetColor looks each value up by its name text in the static constructor's table, so
        /// renaming a value changes its colour unless the table is changed too.
        /// </summary>
        Undefined, None, Transparent, Opaque, Normal, Standard, Solid, Flat, FlatThin, FlatGray, FlatGrayGradient,
        AbsoluteFlat, Primary, Secondary, Tertiary, Third, Form, StyleForm, StyleNone, StylePanel, Panel, PanelInset,
        ConsolePanelBackground, Control, ControlDark, ControlLight, Window, TextBox, TextEntry, MethodText, Readout,
        Data, DataFieldVerticalSmall, LabelSOData, Schematic, Hardware, Valve, Banner, Bitmap, Block, OffsetBlock,
        BorderControlColors, BorderToolControlColors, BorderStaticLabel, DarkBlueBorder, HeaderTextLeftBorderBottomBorder,
        ClassicOpaqueBackground, ClassicTransBackground, ClassicWhiteBackground, ConsoleCustomColor, Emboss, Etched,
        Faint3d, Inset, Raised, RaisedShadow, PlainShadow, Sunken, Info_Bar, Status_Bar, LowerRight, LightGradientDown,
        Exclusive, Never_Offline, NoBorder, NoBorderLight,
    }

    /// <summary>
    /// Font styles of console controls (the names every part uses).
    /// </summary>
    public enum FontStyleType
    {
        /// <summary>
        /// ChangeFont looks each value up by its name text; a value absent from the font table gets
        /// a font built from words in its name.
        /// </summary>
        Default, Normal, Empty, Plain, PlainText, Text, Label, Control, ControlPlain, Button, ButtonText, ButtonLarge,
        CloseButton, Command, ConsoleButton, ConsoleLabel, Menu, MenuCommand, StyleMenu, ToolBarMedium, Bold, BoldText,
        BoldItalicText, BoldShadowedText, BoldUnderline, ShadowedText, ItalicText, Underline, UnderlineText, Black,
        BlackText, Body, Caption, Data, DataHeader, Demo, EightPointRegular, EmphasizedSubHeading, Event, ExtendedBody,
        ExtendedHeading, Fixed, FormBigLabel, FormLabel, FormReadoutBold, FourteenPointBold, Functions, GrayLargeBold,
        GroupBoxLabel, Heading, InactiveText, ActiveText, ActiveTabText, ActiveTabTextSmall, Application, InfoText,
        Instruct, InstructionHeader, Instructions, LabelBoldLarge, LabelCaption, LabelReadOnlyParameterValue, LabelSmall,
        LabelText, LargeGroupLabel, LargeLightGray, LargeXXSmallBlack, LargerBoldNavyTahomaText,
        LargerBoldNavyTrebuchetMSText, MLEParameter, Medium, MessageLabel, NavyBold, NavyLargeBold, NavyMedium,
        NavyTahomaText, NormalBoldNavyTahomaText, NormalBoldSlateGrayTahomaText, NotRequired, Not_In_Use_Anymore,
        NumericValue, OfflineableValue, PanelHeader, ParameterReadbackBold, PlotData, PositionLabelSO, PositionSO,
        Primary, PromptText, RegularText, ResultsHeading, SFStatusLarge, SOSampleManagerNumber, SOSampleManagerPlateLabels,
        SampleAreaValue, SampleData, Schematic, SchematicLabel, SchematicLink, SchematicSmallLabel, SchematicSmallLink,
        SchematicValue, SecondaryBold, SmallBoldSlateGrayTahomaText, SmallText, StaticText, Status, StatusError,
        StyleFormLabel, StyleFormMediumBold, StyleFormSubtitle, StyleNone, StylePanelLabel, StylePanelLabelClick,
        StylePanelSmallBold, StylePanelSmallLabel, StylePanelSubtitle, StylePanelTinyBold, TahomaBoldSlateFont,
        TahomaBoldSlateFontSmall, TahomaBoldSlateFontXxsmall, TalrelorCounterControl, TalrelorLabel, Template_String,
        TextDisplayValue, TextError, TextFieldBoldReadOnly, TextFieldReadOnly, TextFieldReadOnlyLeftBorderBottomLightBorder,
        TextLabel, TextLabelBold, TextStaticBold, Tiny, Title, TrebuchetBoldBlueFont, TrebuchetBoldBlueFontSmall,
        TrebuchetRegGreenFont, TrebuchetRegSlateFont, Value, WarningText, XXSmallBoldMauve, XXSmallBoldSlateGray,
        XXSmallWhiteBold, windowNormal, CounterControl, CounterControlAlert, BlueBoldTahoma8Left, BlueBoldUnderlineCenter,
        BlueTahoma8Left, BlueTahoma8LeftUnderline, BoldGuam, RegularCourier, RegularGuam,
    }

    /// <summary>
    /// Look of the whole console.
    /// </summary>
    public enum ConsoleFacadeType
    {
        /// <summary>
        /// The only value; the facade overload of GetColor ignores it.
        /// </summary>
        Default,
    }

    /// <summary>
    /// Shows and locks a console control: Offline greys it, Exclusive locks it while another client holds the
    /// instrument.
    /// </summary>
    public interface IConsoleControl
    {
        bool Offline { get; set; }
        bool Exclusive { get; set; }
    }

    /// <summary>
    /// The colours and fonts of the console styles, and shape helpers.
    /// </summary>
    public static class ConsoleStyles
    {
        public static int Width_DefaultScreen = 700;
        public static int Height_DefaultScreen = 520;
        public static int Width_DefaultConsole = 940;
        public static int Height_DefaultConsole = 640;

        /// <summary>Corner picture of group frames; set by the host.</summary>
        public static Bitmap groupCornerBm;

        /// <summary>The tooltips of console controls.</summary>
        internal static readonly ToolTip ToolTips = new ToolTip();

        /// <summary>
        /// Colour per background style name, filled once by the static constructor and only read
        /// afterwards.
        /// </summary>
        private static readonly Dictionary<string, Color> backColors = new Dictionary<string, Color>();
        /// <summary>
        /// Font spec per font style name, in the form "family,size,style,colour", where colour is a
        /// colour name or "r;g;b".
        /// </summary>
        private static readonly Dictionary<string, string> fonts = new Dictionary<string, string>();

        static ConsoleStyles()
        {
            // Colour: styles. Styles not named have the form colour.
            string[] back = {
                "226,234,243: StylePanel Secondary Third OffsetBlock Exclusive Etched Bitmap AbsoluteFlat Banner BorderStaticLabel ClassicWhiteBackground FlatGrayGradient Inset LowerRight Opaque Status_Bar Window Flat LabelSOData PanelInset",
                "240,255,240: Readout DataFieldVerticalSmall",
                "186,202,222: Hardware NoBorderLight",
                "176,196,222: Tertiary",
                "255,255,255: MethodText TextBox TextEntry RaisedShadow DarkBlueBorder",
                "119,136,153: HeaderTextLeftBorderBottomBorder",
                "230,230,230: ControlDark",
                "255,255,206: Valve",
                "240,240,240: Control Normal Standard Raised ConsoleCustomColor BorderControlColors",
                "0,0,0,0: Transparent ClassicTransBackground None NoBorder StyleNone Undefined Never_Offline",
            };
            foreach (string line in back)
            {
                // Splits each line at ':' into the colour and the space-separated style names; a
                // name listed on two lines keeps the colour of the later line.
                string[] parts = line.Split(':');
                string[] rgb = parts[0].Split(',');
                // Four components always mean fully transparent, whatever their values; three are
                // read as opaque red, green and blue.
                Color c = rgb.Length == 4 ? Color.Transparent : Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
                foreach (string name in parts[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    backColors[name] = c;
            }
            // Family, size, style (B bold, I italic, U underline), colour: styles. Others are derived from the name.
            string[] font = {
                "Tahoma,8.25,,Navy: Normal Default Plain PlainText Text Control Fixed Status StyleFormLabel DataHeader Empty Instructions NavyTahomaText PromptText RegularText RegularGuam BlueTahoma8Left SOSampleManagerPlateLabels TextLabel",
                "Tahoma,8.25,B,Navy: BoldText BoldShadowedText SchematicValue TextFieldReadOnlyLeftBorderBottomLightBorder TextLabelBold TextStaticBold TextDisplayValue PositionLabelSO PositionSO NormalBoldNavyTahomaText BoldGuam BlueBoldTahoma8Left Bold",
                "Tahoma,8.25,B,SlateGray: GroupBoxLabel Instruct Demo InactiveText ActiveText LabelSmall SampleData TahomaBoldSlateFont TahomaBoldSlateFontSmall TalrelorLabel XXSmallBoldSlateGray ShadowedText Functions GrayLargeBold ExtendedHeading PlotData LabelReadOnlyParameterValue Not_In_Use_Anymore NormalBoldSlateGrayTahomaText",
                "Tahoma,8.25,B,153;102;153: XXSmallBoldMauve",
                "Tahoma,8,B,SlateGray: Caption LabelCaption LabelText ResultsHeading SmallBoldSlateGrayTahomaText TahomaBoldSlateFontXxsmall Template_String ActiveTabTextSmall Tiny",
                "Tahoma,8,B,White: XXSmallWhiteBold",
                "Tahoma,8.25,B,80;95;110: NumericValue StylePanelSmallBold StylePanelSmallLabel BoldItalicText Primary",
                "Tahoma,8,B,80;95;110: PanelHeader StylePanelTinyBold",
                "Tahoma,10,B,Navy: ConsoleLabel CounterControlAlert Event ExtendedBody LargerBoldNavyTahomaText NavyLargeBold SFStatusLarge StyleFormMediumBold FourteenPointBold",
                "Tahoma,10,B,Red: StyleFormSubtitle TextError StatusError WarningText",
                "Tahoma,11.25,B,Navy: InstructionHeader",
                "Tahoma,8.25,BU,Blue: TextFieldReadOnly BlueTahoma8LeftUnderline SchematicLink",
                "Tahoma,6.75,BU,Blue: BlueBoldUnderlineCenter SchematicSmallLink",
                "Trebuchet MS,11.25,B,Navy: Application Command Heading ItalicText NavyBold StaticText TrebuchetBoldBlueFont LargerBoldNavyTrebuchetMSText StylePanelSubtitle ButtonLarge",
                "Trebuchet MS,8.25,,Navy: ActiveTabText EmphasizedSubHeading Medium NavyMedium TalrelorCounterControl TrebuchetBoldBlueFontSmall CounterControl",
                "Trebuchet MS,12.75,,Navy: SecondaryBold SampleAreaValue Title",
                "Trebuchet MS,12.75,,Silver: LargeLightGray LargeXXSmallBlack StylePanelLabel StylePanelLabelClick",
                "Trebuchet MS,8.25,U,Blue: ButtonText Menu",
                "Trebuchet MS,12.75,U,Blue: UnderlineText MLEParameter",
                "Lucida Sans Unicode,9,BU,Blue: Underline BoldUnderline",
                "Microsoft Sans Serif,8.25,,Black: Button CloseButton ConsoleButton InfoText NotRequired OfflineableValue BlackText Black Label RegularCourier TrebuchetRegGreenFont SchematicLabel ControlPlain EightPointRegular Body",
                "Microsoft Sans Serif,6.75,,Black: SchematicSmallLabel",
                "Courier New,9,,Black: Data Value windowNormal TrebuchetRegSlateFont",
                "Arial,8.25,,Navy: LabelBoldLarge SOSampleManagerNumber",
                "Tahoma,8.25,,Black: StyleMenu MenuCommand ToolBarMedium Schematic",
            };
            foreach (string line in font)
            {
                // The spec is kept as text and parsed again on each ChangeFont call.
                string[] parts = line.Split(':');
                foreach (string name in parts[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    fonts[name] = parts[0];
            }
        }

        /// <summary>
        /// The colour of a background style.
        /// </summary>
        public static Color GetColor(BackgroundStyleType style)
        {
            Color c;
            // A style not in the table, such as Form or Primary, gets 213,223,238.
            return backColors.TryGetValue(style.ToString(), out c) ? c : Color.FromArgb(213, 223, 238);
        }

        public static Color GetColor(BackgroundStyleType style, ConsoleFacadeType facade)
        {
            // Every facade gives the same colour as the one-argument overload.
            return GetColor(style);
        }

        /// <summary>
        /// Gives the control the colour of the style; a control that cannot be transparent takes its parent's
        /// colour instead.
        /// </summary>
        public static void ChangeBackground(Control c, BackgroundStyleType style)
        {
            Color color = GetColor(style);
            try
            {
                // WinForms throws ArgumentException when a transparent colour is given to a
                // control that does not support a transparent back colour; the catch handles that
                // case.
                c.BackColor = color;
            }
            catch (ArgumentException)
            {
                // Without a parent, the Form style's colour is used, which is the table fallback
                // 213,223,238.
                c.BackColor = c.Parent != null ? c.Parent.BackColor : GetColor(BackgroundStyleType.Form);
            }
        }

        /// <summary>
        /// Gives the control the font and text colour of the style.
        /// </summary>
        public static void ChangeFont(Control c, FontStyleType style)
        {
            string name = style.ToString();
            string spec;
            if (!fonts.TryGetValue(name, out spec))
            {
                // Named by its look: size, weight and colour words in the name.
                bool large = name.Contains("Large") || name.Contains("Big") || name.Contains("Heading");
                // Large wins when a name has both kinds of word. Example: LargeGroupLabel is not
                // in the table; "Large" gives 11.25, and no Bold, Italic, Underline, Gray or Slate
                // word appears, so its spec is "Tahoma,11.25,,Navy".
                bool small = name.Contains("Small") || name.Contains("Tiny");
                spec = "Tahoma," + (large ? "11.25" : small ? "7" : "8.25") + "," + (name.Contains("Bold") ? "B" : "")
                    + (name.Contains("Italic") ? "I" : "") + (name.Contains("Underline") || name.Contains("Strikeout") ? "U" : "")
                    + "," + (name.Contains("Gray") || name.Contains("Slate") ? "SlateGray" : "Navy");
            }
            string[] f = spec.Split(',');
            FontStyle fs = FontStyle.Regular;
            // The style field may combine letters: "BU" gives bold plus underline, and an empty
            // field gives regular.
            if (f[2].Contains("B")) fs |= FontStyle.Bold;
            if (f[2].Contains("I")) fs |= FontStyle.Italic;
            if (f[2].Contains("U")) fs |= FontStyle.Underline;
            // The size is parsed with the invariant culture so "8.25" reads the same under a
            // locale whose decimal separator is a comma.
            c.Font = new Font(f[0], float.Parse(f[1], System.Globalization.CultureInfo.InvariantCulture), fs);
            string[] rgb = f[3].Split(';');
            // Colour parts use ';' because ',' already separates the spec fields. Three parts are
            // an RGB colour, as in 153;102;153; anything else is taken as a known colour name.
            c.ForeColor = rgb.Length == 3 ? Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2])) : Color.FromName(f[3]);
        }

        /// <summary>
        /// The region of the bitmap's pixels that differ from the key colour (exclude true) or that have it.
        /// </summary>
        public static Region GetRegion(Bitmap bm, Color key, bool exclude)
        {
            // Starts empty and grows by rectangles one pixel tall, one for each horizontal run of
            // matching pixels.
            Region region = new Region(Rectangle.Empty);
            int argb = key.ToArgb();
            for (int y = 0; y < bm.Height; y++)
            {
                int start = -1;
                // x runs one past the last column, where inside is false, so a run that touches
                // the right edge is still closed and added.
                for (int x = 0; x <= bm.Width; x++)
                {
                    // Inside holds for a key pixel when exclude is false and for a non-key pixel
                    // when exclude is true; with exclude false and key pixels at x 1 and 2 of a
                    // row, that row adds (1, y, 2, 1).
                    bool inside = x < bm.Width && ((bm.GetPixel(x, y).ToArgb() == argb) != exclude);
                    if (inside && start < 0)
                        start = x;
                    else if (!inside && start >= 0)
                    {
                        region.Union(new Rectangle(start, y, x - start, 1));
                        start = -1;
                    }
                }
            }
            return region;
        }

        /// <summary>
        /// Clips the control to a rectangle with rounded corners, now and whenever it is resized.
        /// </summary>
        public static void MakeRoundedCorners(Control c)
        {
            // Removing the handler before adding it keeps repeated calls from attaching it twice.
            c.Resize -= RoundCorners;
            c.Resize += RoundCorners;
            // Applied once now so the control is clipped before its first resize.
            RoundCorners(c, EventArgs.Empty);
        }

        private static void RoundCorners(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // A control under 16 pixels on either side keeps its current region.
            if (c.Width < 16 || c.Height < 16)
                return;
            // Corner arcs have a 12-pixel diameter and are placed at Width - 13 and Height - 13,
            // so the shape ends one pixel inside the right and bottom edges.
            const int d = 12;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(c.Width - d - 1, 0, d, d, 270, 90);
                path.AddArc(c.Width - d - 1, c.Height - d - 1, d, d, 0, 90);
                path.AddArc(0, c.Height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                // The new region replaces the control's previous one at each resize.
                c.Region = new Region(path);
            }
        }

        /// <summary>
        /// Passes the offline and exclusive states on to the console controls inside the parent.
        /// </summary>
        internal static void Propagate(Control parent, bool offline, bool exclusive)
        {
            foreach (Control c in parent.Controls)
            {
                // A console control gets both states but is not descended into here; its own
                // setters carry them further, as StatusControl's do.
                IConsoleControl cc = c as IConsoleControl;
                if (cc != null)
                {
                    cc.Offline = offline;
                    cc.Exclusive = exclusive;
                }
                else
                    Propagate(c, offline, exclusive);
            }
        }
    }
}
