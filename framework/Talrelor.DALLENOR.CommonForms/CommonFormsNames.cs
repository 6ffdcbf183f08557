namespace Talrelor.DALLENOR.CommonForms
{
    // The names some designers give the console controls and styles in this namespace. They are the
    // Talrelor.DALLENOR ones: the controls derive from them and the style names are constants of the
    // Talrelor.DALLENOR enums, so both names can be mixed in one window.

    public class ConsoleLabel : Talrelor.DALLENOR.ConsoleLabel { }
    public class ConsoleButton : Talrelor.DALLENOR.ConsoleButton { }
    public class ConsoleCheckBox : Talrelor.DALLENOR.ConsoleCheckBox { }
    public class ConsoleRadioButton : Talrelor.DALLENOR.ConsoleRadioButton { }

    public static class BackgroundStyleType
    {
        public const Talrelor.DALLENOR.BackgroundStyleType Flat = Talrelor.DALLENOR.BackgroundStyleType.Flat;
        public const Talrelor.DALLENOR.BackgroundStyleType Panel = Talrelor.DALLENOR.BackgroundStyleType.Panel;
        public const Talrelor.DALLENOR.BackgroundStyleType Raised = Talrelor.DALLENOR.BackgroundStyleType.Raised;
        public const Talrelor.DALLENOR.BackgroundStyleType Sunken = Talrelor.DALLENOR.BackgroundStyleType.Sunken;
    }

    public static class FontStyleType
    {
        public const Talrelor.DALLENOR.FontStyleType BlueBoldTahoma8Left = Talrelor.DALLENOR.FontStyleType.BlueBoldTahoma8Left;
        public const Talrelor.DALLENOR.FontStyleType BlueBoldUnderlineCenter = Talrelor.DALLENOR.FontStyleType.BlueBoldUnderlineCenter;
        public const Talrelor.DALLENOR.FontStyleType BlueTahoma8Left = Talrelor.DALLENOR.FontStyleType.BlueTahoma8Left;
        public const Talrelor.DALLENOR.FontStyleType BlueTahoma8LeftUnderline = Talrelor.DALLENOR.FontStyleType.BlueTahoma8LeftUnderline;
        public const Talrelor.DALLENOR.FontStyleType BoldGuam = Talrelor.DALLENOR.FontStyleType.BoldGuam;
        public const Talrelor.DALLENOR.FontStyleType Plain = Talrelor.DALLENOR.FontStyleType.Plain;
        public const Talrelor.DALLENOR.FontStyleType RegularCourier = Talrelor.DALLENOR.FontStyleType.RegularCourier;
        public const Talrelor.DALLENOR.FontStyleType RegularGuam = Talrelor.DALLENOR.FontStyleType.RegularGuam;
    }
}
