/*
 * Draws round status lights and instrument pictures that carry two of them. ConsoleStatusLED keeps
 * a mode and paints it as a shaded circle. For the flashing modes it runs a 500 ms timer that
 * toggles a dark flag, so OnPaint alternates between the lamp colour and the off colour.
 * StringToMode turns the LedState text of an instrument status into a mode. InstrumentImage feeds
 * its power and status lights through StringToMode, moving the call to the UI thread when needed,
 * and SmInstrumentImage paints a cabinet behind them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// A status light. The flashing modes (WAITING green, ERROR red, Amb amber) blink twice a second.
    /// </summary>
    public class ConsoleStatusLED : Control, ISupportInitialize
    {
        /// <summary>
        /// Starts Off, which Lamp draws in its dim default colour, and the timer stays stopped
        /// until a flashing mode is set.
        /// </summary>
        private LED.Mode mode = LED.Mode.Off;
        private readonly Timer blink = new Timer();
        /// <summary>
        /// True during the dark half of a blink; OnPaint then draws the Off colour instead of the
        /// mode's colour.
        /// </summary>
        private bool dark;

        public ConsoleStatusLED()
        {
            // UserPaint with double buffering lets OnPaint draw the whole light without flicker,
            // and ResizeRedraw repaints it at each new size.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(16, 16);
            blink.Interval = 500;
            // Each tick flips dark and repaints, so one full on-off cycle takes two ticks, 1000
            // ms.
            blink.Tick += delegate { dark = !dark; Invalidate(); };
        }

        public LED.Mode Mode
        {
            get { return mode; }
            set
            {
                // Setting the same mode again returns early, so it neither restarts the blink
                // phase nor repaints.
                if (mode == value)
                    return;
                mode = value;
                // A new mode always starts in its lit phase; a steady mode keeps dark false
                // because the timer is stopped along with it.
                dark = false;
                blink.Enabled = value == LED.Mode.WAITING || value == LED.Mode.ERROR || value == LED.Mode.Amb;
                Invalidate();
            }
        }

        /// <summary>
        /// The mode for the LedState text of an instrument status ("Green", "Green Flashing", "Amber",
        /// "Amber Flashing", "Red", "Red Flashing"; anything else is off).
        /// </summary>
        public LED.Mode StringToMode(string ledState)
        {
            // Null becomes empty text and falls through to Off; case and surrounding spaces are
            // ignored, so " Green Flashing " gives WAITING.
            string s = (ledState ?? "").Trim().ToLowerInvariant();
            bool flashing = s.EndsWith("flashing");
            if (s.StartsWith("green"))
                return flashing ? LED.Mode.WAITING : LED.Mode.On;
            if (s.StartsWith("red"))
                return flashing ? LED.Mode.ERROR : LED.Mode.SteadyRed;
            if (s.StartsWith("amber") || s.StartsWith("yellow"))
                return flashing ? LED.Mode.Amb : LED.Mode.SteadyAmber;
            if (s == "grey" || s == "gray" || s == "offline")
                return LED.Mode.Offline;
            return LED.Mode.Off;
        }

        /// <summary>
        /// The light in the given mode, the size of this control, on black.
        /// </summary>
        public Bitmap LEDBitmap(LED.Mode m)
        {
            // At least 4 by 4 pixels, so a control not yet sized still yields a drawable bitmap; a
            // new bitmap is made on every call.
            Bitmap bm = new Bitmap(Math.Max(Width, 4), Math.Max(Height, 4));
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.Black);
                Draw(g, Lamp(m), bm.Width, bm.Height);
            }
            return bm;
        }

        private static Color Lamp(LED.Mode m)
        {
            switch (m)
            {
                case LED.Mode.On:
                case LED.Mode.Ready:
                case LED.Mode.Solid:
                case LED.Mode.WAITING:
                    return Color.LimeGreen;
                case LED.Mode.ERROR:
                case LED.Mode.SteadyRed:
                    return Color.Red;
                case LED.Mode.Amb:
                case LED.Mode.SteadyAmber:
                    return Color.Orange;
                case LED.Mode.Offline:
                case LED.Mode.Grey:
                    return Color.Silver;
                default:
                    // Off and every mode not listed draw as a dim grey-green.
                    return Color.FromArgb(70, 80, 70);
            }
        }

        private static void Draw(Graphics g, Color c, int w, int h)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The diameter is one less than the shorter side so the outline stays inside; on 16 by
            // 16, d is 15, r is (0,0,15,15), and the highlight is 5 by 3 at (3,2).
            int d = Math.Min(w, h) - 1;
            Rectangle r = new Rectangle((w - d) / 2, (h - d) / 2, d, d);
            using (Brush b = new SolidBrush(c))
                g.FillEllipse(b, r);
            using (Brush hi = new SolidBrush(Color.FromArgb(110, Color.White)))
                g.FillEllipse(hi, r.X + d / 4, r.Y + d / 6, d / 3, d / 4);
            using (Pen p = new Pen(ControlPaint.Dark(c)))
                g.DrawEllipse(p, r);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, dark ? Lamp(LED.Mode.Off) : Lamp(mode), Width, Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                blink.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A picture of an instrument with its two front lights (power and status), for the system window.
    /// </summary>
    public class InstrumentImage : Control
    {
        protected readonly ConsoleStatusLED powerLed = new ConsoleStatusLED();
        protected readonly ConsoleStatusLED statusLed = new ConsoleStatusLED();

        public InstrumentImage()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(160, 110);
            Controls.Add(powerLed);
            Controls.Add(statusLed);
        }

        /// <summary>
        /// Sets the lights from LedState texts: { power, status }.
        /// </summary>
        public void UpdateLedStates(string[] states)
        {
            if (InvokeRequired)
            {
                // Called from another thread, the update is queued onto the UI thread and this
                // call returns at once.
                BeginInvoke(new Action<string[]>(UpdateLedStates), new object[] { states });
                return;
            }
            // A shorter array leaves the missing lights as they are.
            if (states.Length > 0)
                powerLed.Mode = powerLed.StringToMode(states[0]);
            if (states.Length > 1)
                statusLed.Mode = statusLed.StringToMode(states[1]);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The two 16-pixel lights sit 12 pixels from the top with a 4-pixel gap between them;
            // at width 160 they are at x 116 and 136.
            powerLed.Location = new Point(Width - 44, 12);
            statusLed.Location = new Point(Width - 24, 12);
            base.OnLayout(levent);
        }
    }

    /// <summary>
    /// The picture of a sample manager: a cabinet with its sample chamber door, named after the instrument.
    /// </summary>
    public class SmInstrumentImage : InstrumentImage
    {
        public SmInstrumentImage(string instrumentName)
        {
            Text = instrumentName;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle body = new Rectangle(2, 2, Width - 5, Height - 5);
            using (Brush b = new LinearGradientBrush(body, Color.WhiteSmoke, Color.Silver, 90f))
                g.FillRectangle(b, body);
            g.DrawRectangle(Pens.DimGray, body);
            Rectangle door = new Rectangle(10, 32, Width - 21, Height - 44);
            using (Brush b = new SolidBrush(Color.FromArgb(186, 202, 222)))
                g.FillRectangle(b, door);
            g.DrawRectangle(Pens.SlateGray, door);
            // The name's box ends at Width - 50, left of the power light at Width - 44, and a long
            // name is cut with an ellipsis.
            TextRenderer.DrawText(g, Text, Font, new Rectangle(6, 8, Width - 56, 18), Color.Navy, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
