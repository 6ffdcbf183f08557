/*
 * Builds the button column docked at the right edge of a console form and draws every button
 * picture in code rather than loading it from resources. AddButton stacks each new button below
 * the lowest one already there and tags it with its ToolButton value. Find, EnableButton and
 * SetButtonImage all locate buttons by that tag. A click first looks for a delegate stored for
 * that button and falls back to the ToolButtonClick event. Each picture bitmap carries its picture
 * index in its Tag, so SetButtonImage can skip redrawing a button that already shows the wanted
 * picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// The vertical button bar at the right edge of a console window. Each button shows one of two pictures
    /// (image 0 or 1, e.g. paused or live) and runs its delegate when clicked; a click on a button that has no
    /// delegate raises ToolButtonClick.
    /// </summary>
    public class ConsoleToolBar : Control
    {
        /// <summary>
        /// The buttons. Separator and Spacer leave a gap, Blank an empty place.
        /// </summary>
        public enum ToolButton
        {
            /// <summary>
            /// Separator and Spacer get hidden short slots, while Blank gets a hidden full-size
            /// slot. Blank1 is shown and draws the same curve as Flow.
            /// </summary>
            Stop, StopFlow, StopHardware, Home, ReturnHome, Close, Print, Refresh, Tool, Configure, Scan,
            ScanSampleOrganizer, InitializeSampleOrganizer, RealtimeModeOn, FullView, ZoomOut, Bioactive,
            ActivateSchematic, MakeSchematicActiveButton, Exclusive, TransferToShared, Flow, Separator, Spacer, Blank,
            Blank1,
        }

        public delegate void ToolButtonDelegate(object sender, EventArgs e);

        /// <summary>Raised when a button without a delegate of its own is clicked.</summary>
        public event EventHandler ToolButtonClick;

        /// <summary>
        /// The bar is ButtonSize + 8 = 44 pixels wide and each button sits at x = 4, which leaves a
        /// 4-pixel margin on each side.
        /// </summary>
        private const int ButtonSize = 36;
        private readonly List<Button> buttons = new List<Button>();
        /// <summary>
        /// Delegates are looked up only when a button is clicked, so one can be set before or after
        /// its button is added. Setting a delegate again replaces the earlier one.
        /// </summary>
        private readonly Dictionary<ToolButton, ToolButtonDelegate> delegates = new Dictionary<ToolButton, ToolButtonDelegate>();

        public ConsoleToolBar(Size formSize, ToolButton[] buttons)
        {
            Width = ButtonSize + 8;
            Height = formSize.Height;
            Dock = DockStyle.Right;
            BackColor = ConsoleStyles.GetColor(BackgroundStyleType.Hardware);
            foreach (ToolButton b in buttons)
                AddButton(b);
        }

        public void AddButton(ToolButton button)
        {
            Button b = new Button();
            b.Tag = button;
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            bool gap = button == ToolButton.Separator || button == ToolButton.Spacer;
            // Each button goes 4 pixels below the lowest bottom so far, starting at 6. For
            // example, the first button spans 6 to 42 and the next starts at 46. A Separator
            // placed at 46 ends at 54, so the following button starts at 58.
            int top = 6;
            foreach (Button other in this.buttons)
                top = Math.Max(top, other.Bottom + 4);
            b.Bounds = new Rectangle(4, top, ButtonSize, gap ? (button == ToolButton.Spacer ? 24 : 8) : ButtonSize);
            // Gap and Blank buttons are hidden, but their bounds still push later buttons down
            // because the layout loop reads Bottom whether or not a button is visible.
            b.Visible = !gap && button != ToolButton.Blank;
            b.Image = Picture(button, 0);
            b.Click += ButtonClicked;
            // The tooltip is the enum name with a space inserted wherever a lowercase letter is
            // followed by an uppercase one, so ScanSampleOrganizer becomes "Scan Sample
            // Organizer".
            ConsoleStyles.ToolTips.SetToolTip(b, Regex.Replace(button.ToString(), "(?<=[a-z])(?=[A-Z])", " "));
            this.buttons.Add(b);
            Controls.Add(b);
        }

        /// <summary>True when the bar has the button.</summary>
        public bool Contains(ToolButton button)
        {
            // Find returns the first match, so if the same button is added twice, EnableButton and
            // SetButtonImage only act on the first one.
            return Find(button) != null;
        }

        public void EnableButton(ToolButton button, bool enable)
        {
            Button b = Find(button);
            if (b != null)
                b.Enabled = enable;
        }

        public void SetButtonDelegate(ToolButton button, ToolButtonDelegate d)
        {
            delegates[button] = d;
        }

        /// <summary>Shows picture 0 or 1 of the button.</summary>
        public void SetButtonImage(ToolButton button, int imageIndex)
        {
            Button b = Find(button);
            // Image.Tag holds the boxed index set in Picture, and Equals compares it by value, so
            // asking for the picture already shown does not build a new bitmap.
            if (b != null && !Equals(b.Image.Tag, imageIndex))
                b.Image = Picture(button, imageIndex);
        }

        private Button Find(ToolButton button)
        {
            // The cast is valid because every button in the list was tagged with a ToolButton in
            // AddButton.
            return buttons.Find(delegate(Button b) { return (ToolButton)b.Tag == button; });
        }

        private void ButtonClicked(object sender, EventArgs e)
        {
            ToolButtonDelegate d;
            // A stored null delegate counts as no delegate, so the click goes to ToolButtonClick
            // instead. That event is raised with the bar as sender, while a delegate receives the
            // clicked Button.
            if (delegates.TryGetValue((ToolButton)((Button)sender).Tag, out d) && d != null)
                d(sender, e);
            else if (ToolButtonClick != null)
                ToolButtonClick(this, e);
        }

        /// <summary>
        /// Draws the picture of a button; picture 1 is the "on" (live, active) state.
        /// </summary>
        private static Bitmap Picture(ToolButton button, int index)
        {
            Bitmap bm = new Bitmap(28, 28);
            // This tag is what SetButtonImage compares against to decide whether a redraw is
            // needed.
            bm.Tag = index;
            using (Graphics g = Graphics.FromImage(bm))
            using (Pen pen = new Pen(Color.Navy, 2.5f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                switch (button)
                {
                    case ToolButton.Stop:
                    case ToolButton.StopFlow:
                    case ToolButton.StopHardware:
                        g.FillEllipse(Brushes.Red, 2, 2, 24, 24);
                        g.FillRectangle(Brushes.White, 7, 12, 14, 4);
                        break;
                    case ToolButton.Home:
                    case ToolButton.ReturnHome:
                        g.FillPolygon(Brushes.Navy, new Point[] { new Point(14, 3), new Point(26, 14), new Point(2, 14) });
                        g.FillRectangle(Brushes.Navy, 6, 14, 16, 11);
                        g.FillRectangle(Brushes.White, 12, 18, 5, 7);
                        break;
                    case ToolButton.Close:
                        g.DrawLine(pen, 6, 6, 22, 22);
                        g.DrawLine(pen, 22, 6, 6, 22);
                        break;
                    case ToolButton.RealtimeModeOn:
                        // Only index 1 draws the play triangle; every other index draws the pause
                        // bars.
                        if (index == 1)
                            g.FillPolygon(Brushes.Green, new Point[] { new Point(8, 4), new Point(24, 14), new Point(8, 24) });
                        else
                        {
                            g.FillRectangle(Brushes.Navy, 7, 5, 5, 18);
                            g.FillRectangle(Brushes.Navy, 16, 5, 5, 18);
                        }
                        break;
                    case ToolButton.FullView:
                        g.DrawRectangle(pen, 4, 4, 20, 20);
                        g.DrawLine(pen, 9, 14, 19, 14);
                        g.DrawLine(pen, 14, 9, 14, 19);
                        break;
                    case ToolButton.ZoomOut:
                        g.DrawEllipse(pen, 3, 3, 16, 16);
                        g.DrawLine(pen, 17, 17, 25, 25);
                        g.DrawLine(pen, 7, 11, 15, 11);
                        break;
                    case ToolButton.Print:
                        g.DrawRectangle(pen, 4, 11, 20, 10);
                        g.DrawRectangle(pen, 8, 4, 12, 7);
                        g.FillRectangle(Brushes.White, 8, 18, 12, 8);
                        g.DrawRectangle(Pens.Navy, 8, 18, 12, 8);
                        break;
                    case ToolButton.Refresh:
                    case ToolButton.InitializeSampleOrganizer:
                        g.DrawArc(pen, 5, 5, 18, 18, 30, 290);
                        g.FillPolygon(Brushes.Navy, new Point[] { new Point(17, 2), new Point(25, 8), new Point(16, 12) });
                        break;
                    case ToolButton.Scan:
                    case ToolButton.ScanSampleOrganizer:
                        for (int y = 6; y <= 22; y += 5)
                            g.DrawLine(pen, 4, y, 24, y);
                        g.DrawLine(new Pen(Color.Red, 2f), 2, 14, 26, 14);
                        break;
                    case ToolButton.Bioactive:
                    case ToolButton.ActivateSchematic:
                    case ToolButton.MakeSchematicActiveButton:
                    case ToolButton.Exclusive:
                        // A padlock: open while the console does not hold the instrument, closed (picture 1) while it does.
                        g.FillRectangle(index == 1 ? Brushes.Green : Brushes.Navy, 5, 13, 18, 13);
                        // With index 1 the shackle sweeps 180 degrees and closes the arc, and the
                        // body is also filled green. Any other index sweeps 140 degrees and leaves
                        // a gap.
                        g.DrawArc(pen, 8, 3, 12, 14, 180, index == 1 ? 180 : 140);
                        break;
                    case ToolButton.TransferToShared:
                        g.DrawLine(pen, 4, 14, 22, 14);
                        g.FillPolygon(Brushes.Navy, new Point[] { new Point(18, 7), new Point(26, 14), new Point(18, 21) });
                        break;
                    case ToolButton.Flow:
                    case ToolButton.Blank1:
                        g.DrawBezier(pen, 2, 14, 9, 4, 18, 24, 26, 14);
                        break;
                    // The default case also covers Separator, Spacer and Blank, which get a
                    // picture here even though those buttons are hidden.
                    default:
                        // Tool and Configure: a spanner
                        g.DrawEllipse(pen, 14, 3, 11, 11);
                        g.DrawLine(new Pen(index == 1 ? Color.Green : Color.Navy, 4f), 16, 12, 4, 24);
                        break;
                }
            }
            return bm;
        }
    }
}
