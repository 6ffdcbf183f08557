/*
 * Shows the current warning as an image button with a tooltip, and starts a console client with
 * ConsoleArgs when clicked. The second constructor picks the launch image and adds the control to
 * its parent. SetState then sets the image, visibility and tooltip from each new warning string.
 * Clicks and the two handler properties pass ConsoleArgs to Connection.LaunchConsoleClient.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    [ToolboxItem(false)]
    public partial class CPConsoleButton : UserControl
    {
        /// <summary>
        /// Read by SetState and button_Click. Changing it through AllowLaunch does not change
        /// visibility until SetState receives a different string.
        /// </summary>
        private bool allowLaunch = true;
        /// <summary>
        /// Store the console arguments here since some remote interfaces apparently
        /// don't (!) support string properties well. For all intensive purposes, the
        /// memory saved by passing once instead of constantly is negligible anyway
        /// </summary>
        string theConsoleArgs = null;
        string defaultTooltip = string.Empty;
        /// <summary>
        /// Starts empty, so a first SetState("") returns at once and leaves the button as the
        /// constructor set it.
        /// </summary>
        string previousState = string.Empty;

        public CPConsoleButton()
        {
            InitializeComponent();
        }

        public CPConsoleButton(UserControl parent, bool _allowLaunch)
        {
            InitializeComponent();

            this.Location = new System.Drawing.Point(207, 31);

            allowLaunch = _allowLaunch;
            button.Visible = allowLaunch;

            //User images
            button.Image = imageList1.Images[0];

            parent.Controls.Add(this);
        }

        public bool AllowLaunch
        {
            get
            {
                return allowLaunch;
            }
            set
            {
                allowLaunch = value;
            }
        }

        public string ConsoleArgs
        {
            get
            {
                return theConsoleArgs;
            }
            set
            {
                theConsoleArgs = value;
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DefaultTooltip
        {
            get
            {
                return defaultTooltip;
            }
            set
            {
                defaultTooltip = value;
            }
        }

        /// <summary>
        /// True if the console is being hosted within itself, possibly for debug.
        /// </summary>
        public static bool IsStandaloneConsole
		{
            get
            {
                // Compares against a fixed prefix, ignoring case and culture, and fetches a new
                // Process object on each read.
                return Process.GetCurrentProcess().ProcessName.StartsWith("ACQUITYConsole", StringComparison.InvariantCultureIgnoreCase);
            }
		}

        // Only change the state of the button if we receive a warning other than the previous one.
        public void SetState(string warningString)
        {
            // Repeated strings are ignored. Example: with ConsoleArgs set, AllowLaunch true,
            // DefaultTooltip "Launch" and a non-standalone process, SetState("Leak") gives tooltip
            // "Leak\nLaunch", image 1 and a visible button. A later SetState("") gives tooltip
            // "Launch", image 0 and a visible button. In a standalone process the warning uses
            // image 2 and the empty state hides the button.
            if (warningString == previousState)
                return;

            previousState = warningString;

            string myToolTip = warningString;

            // The string must be non-null; any non-empty text counts as a warning.
            bool isWarning = (warningString.Length > 0);
            bool isStandalone = IsStandaloneConsole;
            bool isButtonValid = allowLaunch && (!string.IsNullOrEmpty(theConsoleArgs));

            if (isButtonValid)
            {
                if (isWarning)
                    myToolTip += "\n";
                myToolTip += defaultTooltip;
            }

            if (isWarning)
            {
                button.Visible = true;
                // A warning keeps the button visible even when it cannot launch. Image 2 marks
                // that case and the standalone case.
                button.Image = imageList1.Images[(isButtonValid && (!isStandalone)) ? 1 : 2];
            }
            else
            {
                button.Image = imageList1.Images[0];
                button.Visible = (!isStandalone) && isButtonValid;
            }

            toolTip1.SetToolTip(button, myToolTip);
        }

        private void button_Click(object sender, EventArgs e)
        {
            if (allowLaunch && (!string.IsNullOrEmpty(theConsoleArgs)))
                Connection.LaunchConsoleClient(theConsoleArgs);
        }

        /// <summary>
        /// Unlike button_Click, this ignores AllowLaunch and needs only ConsoleArgs.
        /// </summary>
        private void launchConsoleMenu_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(theConsoleArgs))
                Connection.LaunchConsoleClient(theConsoleArgs);
        }

        /// <summary>
        /// Each read builds a new delegate, but delegates with the same target and method compare
        /// equal, so -= with a fresh one still unsubscribes.
        /// </summary>
        public EventHandler LaunchConsole
        {
            get
            {
               return new EventHandler(button_Click);
            }
        }

        public EventHandler LaunchConsoleMenuEvent
        {
            get
            {
               return new EventHandler(launchConsoleMenu_Click);
            }
        }
    }
}
