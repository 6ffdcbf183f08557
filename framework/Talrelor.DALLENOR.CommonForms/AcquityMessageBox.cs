using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The part of the system a message concerns (the first argument of the message box's numbered Show).
    /// </summary>
    public enum AppliesTo
    {
        General,
        SampleManager,
        SampleOrganizer,
        XYZpCalibration,
    }

    /// <summary>
    /// The console's message box. The type chooses the icon; with a help topic, F1 in the box shows it.
    /// </summary>
    public class AcquityMessageBox
    {
        public enum MessageType
        {
            Information,
            Info = Information,
            Informational = Information,
            Question,
            Warning,
            Caution,
            Exclamation,
            Error,
            /// <summary>A plain note without icon.</summary>
            ClickThrough,
        }

        protected AcquityMessageBox()
        {
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageType.ClickThrough, null, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type)
        {
            return Show(text, caption, buttons, type, null, null);
        }

        /// <summary>
        /// A message about one part of the system (see AppliesTo); the part is not shown.
        /// </summary>
        public static DialogResult Show(int appliesTo, string text, string caption, MessageBoxButtons buttons, MessageType type)
        {
            return Show(text, caption, buttons, type, null, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageType type, string helpFile, string helpTopic)
        {
            MessageBoxIcon icon = MessageBoxIcon.None;
            switch (type)
            {
                case MessageType.Information: icon = MessageBoxIcon.Information; break;
                case MessageType.Question: icon = MessageBoxIcon.Question; break;
                case MessageType.Warning:
                case MessageType.Caution:
                case MessageType.Exclamation: icon = MessageBoxIcon.Warning; break;
                case MessageType.Error: icon = MessageBoxIcon.Error; break;
            }
            string file = null, topic = null;
            if (helpTopic != null)
            {
                F1HelpFilter.GetHelpID(ref file, ref topic);
                F1HelpFilter.SetPreviousHelpID(helpFile, helpTopic);
            }
            try
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            finally
            {
                if (helpTopic != null)
                    F1HelpFilter.SetPreviousHelpID(file, topic);
            }
        }
    }

    /// <summary>
    /// The console's message box under its other name.
    /// </summary>
    public class DallenorMessageBox : AcquityMessageBox
    {
    }
}
