using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// A console window that is set up once it is first shown.
    /// </summary>
    public interface IConsoleForm
    {
        void InitializeConsoleForm();
    }

    /// <summary>
    /// A status tile of an instrument in the system window.
    /// </summary>
    public interface IStatusControl
    {
        string InstrumentID { get; }
        /// <summary>Reads the status now and shows it.</summary>
        void UpdateControl();
        /// <summary>Warning lines for counters past their maintenance threshold; empty when none.</summary>
        string MaintenanceThresholdExceededText { get; }
        /// <summary>Order of the tile in the system window.</summary>
        int SystemRank { get; }
        /// <summary>Shows the named instrument dialog with the given settings XML; null output when cancelled.</summary>
        void ShowInstDialog(string name, string inputXml, out string outputXml);
    }

    /// <summary>
    /// Base of the console windows (status pages, schematics, dialogs). Offline and Exclusive are passed on to the
    /// console controls of the window.
    /// </summary>
    public class ConsoleForm : Form, ISupportInitialize
    {
        private bool offline;
        private bool exclusive;

        [DefaultValue(false)]
        public bool Offline
        {
            get { return offline; }
            set { offline = value; ConsoleStyles.Propagate(this, offline, exclusive); }
        }

        /// <summary>
        /// True while the instrument is held by another client, which locks the window's controls.
        /// </summary>
        [DefaultValue(false)]
        public bool Exclusive
        {
            get { return exclusive; }
            set { exclusive = value; ConsoleStyles.Propagate(this, offline, exclusive); }
        }

        /// <summary>
        /// Adds the window's menu bar to the form f and returns it; windows override it to fill the menu.
        /// </summary>
        public virtual MenuControl AddMenu(Form f)
        {
            MenuControl menu = new MenuControl();
            f.Controls.Add(menu);
            return menu;
        }

        /// <summary>
        /// The window's toolbar: the first one among its controls.
        /// </summary>
        public virtual ConsoleToolBar ToolBar
        {
            get
            {
                foreach (Control c in Controls)
                    if (c is ConsoleToolBar)
                        return (ConsoleToolBar)c;
                return null;
            }
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// The window's own state holds for all its controls once they are created.
        /// </summary>
        public void EndInit()
        {
            ConsoleStyles.Propagate(this, offline, exclusive);
        }
    }

    /// <summary>
    /// Base of the instrument status tiles; Offline and Exclusive are passed on to its console controls.
    /// </summary>
    public class StatusControl : UserControl, ISupportInitialize, IConsoleControl
    {
        private bool offline;
        private bool exclusive;

        [DefaultValue(false)]
        public bool Offline
        {
            get { return offline; }
            set { offline = value; ConsoleStyles.Propagate(this, offline, exclusive); }
        }

        [DefaultValue(false)]
        public bool Exclusive
        {
            get { return exclusive; }
            set { exclusive = value; ConsoleStyles.Propagate(this, offline, exclusive); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ConsoleStyles.Propagate(this, offline, exclusive);
        }
    }
}
