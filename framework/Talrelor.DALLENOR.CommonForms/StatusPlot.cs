/*
 * Plots values against time in minutes. Named series of points are capped at MaxPoints and drawn
 * either in a scrolling window over the last WindowMinutes or in a zoom view taken from a stack of
 * earlier views. Render draws into any rectangle, so the same code serves painting, printing and
 * PNG export; dragging pushes a zoom view, and moving the pointer builds a hover text of the
 * values at that time. StatusPlot owns a RealtimeThread: on the worker thread Read collects
 * element values from the instruments' status XML, and on the UI thread Display turns them into
 * points through AddPoint. Pressure series are scaled by a conversion factor that
 * SetPressureConversion also applies to points already stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// A plot of values over time (minutes). The last WindowMinutes scroll by unless the user zooms: dragging a
    /// rectangle zooms into it, ZoomOut goes back one step, FullView back to the scrolling view. Pointing at the
    /// plot shows the values at that time.
    /// </summary>
    public class SedoniaPlot : Control
    {
        /// <summary>One plotted line.</summary>
        protected class Series
        {
            /// <summary>
            /// AddPoint finds a line by Key. Label is the legend and hover name, and each AddPoint
            /// replaces it.
            /// </summary>
            public string Key, Label;
            /// <summary>
            /// X is minutes and Y the value, kept in the order added. Current treats the last point
            /// as the newest, and the hover lookup searches from the end.
            /// </summary>
            public readonly List<PointF> Points = new List<PointF>();
        }

        private class View
        {
            /// <summary>
            /// Data coordinates: X0 to X1 in minutes, Y0 to Y1 in values.
            /// </summary>
            public double X0, X1, Y0, Y1;
        }

        public delegate void ZoomChangedEventHandler(object sender, EventArgs e);

        /// <summary>Raised when the zoom depth changes.</summary>
        public event ZoomChangedEventHandler ZoomChanged;

        protected readonly List<Series> series = new List<Series>();
        /// <summary>
        /// The earlier views for ZoomOut. A null entry stands for the scrolling view; it is pushed
        /// when the first zoom starts from scrolling.
        /// </summary>
        private readonly Stack<View> zooms = new Stack<View>();
        private readonly Color[] pens = { Color.MediumBlue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta, Color.Olive, Color.Black };
        private readonly ToolTip hover = new ToolTip();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        /// <summary>
        /// Null means the plot is scrolling rather than zoomed.
        /// </summary>
        private View zoom;
        /// <summary>
        /// Point.Empty means no drag is in progress. A drag can only start inside area, which
        /// begins at least 56 px from the left, so no drag start is ever mistaken for Empty.
        /// </summary>
        private Point dragStart;
        private Rectangle dragRect;
        private string hoverText;
        /// <summary>
        /// The plot rectangle of the last Render call, used by X, Y and the mouse handlers.
        /// Printing and saving render elsewhere, and they invalidate afterwards so a repaint
        /// restores the on-screen rectangle.
        /// </summary>
        private Rectangle area;

        public SedoniaPlot()
        {
            // Painting is fully owned and double-buffered, and resizing repaints the whole
            // control.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            WindowMinutes = 10;
            MaxPoints = 2000;
            GridLineStyle = "DOT";
            XAxisLabel = "Minutes";
            YAxisLabel = "";
            // The menu is attached only while FullMenu is set.
            menu.Items.Add("Full view", null, delegate { ResetFullView(); });
            menu.Items.Add("Zoom out", null, delegate { PopZoom(); });
            menu.Items.Add("Properties...", null, MenuClickPlotProperties);
            menu.Items.Add("Save as...", null, MenuClickSaveAs);
            menu.Items.Add("Print...", null, delegate { Print(Text); });
        }

        [Category("Plot")] public string XAxisLabel { get; set; }
        [Category("Plot")] public string YAxisLabel { get; set; }
        /// <summary>Minutes shown while the plot scrolls.</summary>
        [Category("Plot")] public int WindowMinutes { get; set; }
        /// <summary>Points kept per line.</summary>
        [Category("Plot")] public int MaxPoints { get; set; }
        /// <summary>NONE, SOLID, DOT or DASH.</summary>
        [Category("Plot")] public string GridLineStyle { get; set; }
        /// <summary>Grid lines also at the minor ticks.</summary>
        [Category("Plot")] public bool GridLinesPerMinorTick { get; set; }
        [Category("Plot")] public Color PenDataLine1 { get { return pens[0]; } set { pens[0] = value; } }
        [Category("Plot")] public Color PenDataLine2 { get { return pens[1]; } set { pens[1] = value; } }
        [Category("Plot")] public Color PenDataLine3 { get { return pens[2]; } set { pens[2] = value; } }
        [Category("Plot")] public Color PenDataLine4 { get { return pens[3]; } set { pens[3] = value; } }
        [Category("Plot")] public Color PenDataLine5 { get { return pens[4]; } set { pens[4] = value; } }
        [Category("Plot")] public Color PenDataLine6 { get { return pens[5]; } set { pens[5] = value; } }
        [Category("Plot")] public Color PenDataLine7 { get { return pens[6]; } set { pens[6] = value; } }
        [Category("Plot")] public Color PenDataLine8 { get { return pens[7]; } set { pens[7] = value; } }
        [Category("Plot")] public Color PenDataLine9 { get { return pens[8]; } set { pens[8] = value; } }
        [Category("Plot")] public Color PenDataLine10 { get { return pens[9]; } set { pens[9] = value; } }
        /// <summary>Milliseconds before the values under the pointer are shown.</summary>
        public int HoverTimeStart { get { return hover.InitialDelay; } set { hover.InitialDelay = value; } }
        /// <summary>Milliseconds the values under the pointer stay shown.</summary>
        public int HoverTimePause { get { return hover.AutoPopDelay; } set { hover.AutoPopDelay = value; } }
        /// <summary>Folder offered when the plot is saved.</summary>
        public string PlotImagePath { get; set; }
        /// <summary>Time (minutes) of the plot's start.</summary>
        public float StartTime { get; set; }
        public string[] ChannelsToShowOnInit { get; set; }
        public bool InWindowForm { get; set; }
        public string InitialXml { get; set; }
        public string PlotId { get; set; }
        public string SessionId { get; set; }
        public object PropPage { get; set; }
        public bool StoreDrawDefInIso { get; set; }
        public string SystemName { get; set; }
        public bool UseScrollBars { get; set; }

        /// <summary>True when the plot has its own context menu (full view, zoom out, properties, save, print).</summary>
        public bool FullMenu
        {
            get { return ContextMenuStrip != null; }
            set { ContextMenuStrip = value ? menu : null; }
        }

        public int ZoomDepth
        {
            // Counts the stored earlier views; 0 means ZoomOut has nothing to go back to.
            get { return zooms.Count; }
        }

        /// <summary>Adds a point to the line with the key, making the line when it is new.</summary>
        protected void AddPoint(string key, string label, float minutes, float value)
        {
            // A linear search by key finds the line; an unknown key adds a new line at the end,
            // which also fixes its pen colour by position.
            Series s = series.Find(delegate(Series x) { return x.Key == key; });
            if (s == null)
            {
                s = new Series { Key = key };
                series.Add(s);
            }
            s.Label = label;
            s.Points.Add(new PointF(minutes, value));
            // At least 2 points are kept even when MaxPoints is smaller. With 2000, the 2001st
            // point pushes out the oldest one.
            if (s.Points.Count > Math.Max(MaxPoints, 2))
                s.Points.RemoveAt(0);
        }

        public void ResetFullView()
        {
            // Clearing the stack and setting a null zoom returns to the scrolling view.
            zooms.Clear();
            SetZoom(null);
        }

        public void PopZoom()
        {
            // The popped view may be null, which returns to scrolling.
            if (zooms.Count > 0)
                SetZoom(zooms.Pop());
        }

        private void SetZoom(View v)
        {
            // Every change repaints and raises ZoomChanged, even when the view was already the
            // same.
            zoom = v;
            Invalidate();
            if (ZoomChanged != null)
                ZoomChanged(this, EventArgs.Empty);
        }

        /// <summary>The range shown: the zoomed one, or the last WindowMinutes with the values in it.</summary>
        private View Current()
        {
            if (zoom != null)
                return zoom;
            // X1 is the newest point's time, but at least StartTime + WindowMinutes, and X0 lies
            // at least one minute before X1. Example: StartTime 0 and WindowMinutes 10 with the
            // newest point at 14.5 gives 4.5 to 14.5; with the newest at 3 it gives 0 to 10, until
            // enough data arrives to scroll.
            float last = StartTime;
            foreach (Series s in series)
                if (s.Points.Count > 0)
                    last = Math.Max(last, s.Points[s.Points.Count - 1].X);
            View v = new View { X1 = Math.Max(last, StartTime + WindowMinutes), Y0 = double.MaxValue, Y1 = double.MinValue };
            v.X0 = v.X1 - Math.Max(WindowMinutes, 1);
            // Only points at or after X0 set the value range. X1 is never earlier than any point,
            // so no upper check is needed.
            foreach (Series s in series)
                foreach (PointF p in s.Points)
                    if (p.X >= v.X0)
                    {
                        v.Y0 = Math.Min(v.Y0, p.Y);
                        v.Y1 = Math.Max(v.Y1, p.Y);
                    }
            // With no points in the window the range is still inverted (MaxValue above MinValue),
            // so 0 to 100 is used instead.
            if (v.Y0 > v.Y1)
            {
                v.Y0 = 0;
                v.Y1 = 100;
            }
            // The range is padded by 5 % of its span, but at least 1. Values 20 to 30 give 19 to
            // 31; a flat line at 7 gives 6 to 8, so the span is never zero.
            double pad = Math.Max((v.Y1 - v.Y0) * 0.05, 1);
            v.Y0 -= pad;
            v.Y1 += pad;
            return v;
        }

        private static double Step(double range)
        {
            // The step aims at about five major ticks, rounded to 1, 2 or 5 times a power of ten.
            // Range 12: 2.4 gives p = 1 and m = 2.4, so step 2. Range 110: 22 gives p = 10 and m =
            // 2.2, so step 20. Range 0.7: 0.14 gives p = 0.1 and m = 1.4, so step 0.1.
            double p = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
            double m = range / 5 / p;
            return p * (m < 1.5 ? 1 : m < 3.5 ? 2 : 5);
        }

        /// <summary>Draws the plot into the rectangle r.</summary>
        protected void Render(Graphics g, Rectangle r)
        {
            View v = Current();
            Font font = Font;
            // The legend: one entry per line with its last value, flowing over as many rows as needed.
            Point[] legend = new Point[series.Count];
            string[] texts = new string[series.Count];
            // Legend entries start at the plot's left edge and wrap to a new 16 px row when they
            // would pass the right edge. The first entry on a row never wraps, so an entry that is
            // too wide stays alone on its row.
            int x = r.Left + 56, y = r.Top + 4;
            for (int i = 0; i < series.Count; i++)
            {
                List<PointF> pts = series[i].Points;
                texts[i] = series[i].Label + (pts.Count > 0 ? " " + pts[pts.Count - 1].Y.ToString("0.0", CultureInfo.CurrentCulture) : "");
                // The extra 30 px leave room for the 14 px pen sample and the gap to the next
                // entry.
                int w = (int)g.MeasureString(texts[i], font).Width + 30;
                if (x + w > r.Right && x > r.Left + 56)
                {
                    x = r.Left + 56;
                    y += 16;
                }
                legend[i] = new Point(x, y);
                x += w;
            }
            // The plot starts 24 px below the last legend row, or 8 px from the top with no lines.
            // 56 px on the left hold the value labels, and 34 px at the bottom hold the time
            // labels and the axis title.
            area = Rectangle.FromLTRB(r.Left + 56, y + (series.Count > 0 ? 24 : 8), r.Right - 12, r.Bottom - 34);
            // If the rectangle is too small, nothing is drawn, although area has already been
            // updated.
            if (area.Width < 20 || area.Height < 20)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen grid = new Pen(Color.LightGray))
            {
                // "DASH" and "DOT" are matched exactly, while "NONE" is matched without regard to
                // case. Any other text gives solid grid lines.
                grid.DashStyle = GridLineStyle == "DASH" ? DashStyle.Dash : GridLineStyle == "DOT" ? DashStyle.Dot : DashStyle.Solid;
                bool drawGrid = !string.Equals(GridLineStyle, "NONE", StringComparison.OrdinalIgnoreCase);
                for (int axis = 0; axis < 2; axis++)
                {
                    // The same loop serves both axes: axis 0 is time and axis 1 is value.
                    double lo = axis == 0 ? v.X0 : v.Y0, hi = axis == 0 ? v.X1 : v.Y1, step = Step(hi - lo);
                    double minor = GridLinesPerMinorTick ? step / 5 : step;
                    // The loop starts at the first multiple of the minor step at or above lo. With
                    // GridLinesPerMinorTick the minor step is a fifth of the step.
                    for (double t = Math.Ceiling(lo / minor) * minor; t <= hi; t += minor)
                    {
                        // A tick is major when it lies within a tenth of a minor step of a
                        // multiple of step, which allows for floating-point drift. With step 2 and
                        // minor 0.4, 4.0 is major and 4.4 is not.
                        bool major = Math.Abs(Math.IEEERemainder(t, step)) < minor / 10;
                        float px = axis == 0 ? X(t, v) : Y(t, v);
                        if (drawGrid)
                        {
                            if (axis == 0) g.DrawLine(grid, px, area.Top, px, area.Bottom);
                            else g.DrawLine(grid, area.Left, px, area.Right, px);
                        }
                        if (!major)
                            continue;
                        // When the step is below 1, labels show up to two decimals; otherwise they
                        // show whole numbers.
                        string label = t.ToString(step < 1 ? "0.0#" : "0", CultureInfo.CurrentCulture);
                        SizeF size = g.MeasureString(label, font);
                        // Time labels are centred under their grid line, and value labels end just
                        // left of the plot.
                        if (axis == 0) g.DrawString(label, font, Brushes.Black, px - size.Width / 2, area.Bottom + 2);
                        else g.DrawString(label, font, Brushes.Black, area.Left - size.Width - 2, px - size.Height / 2);
                    }
                }
            }
            g.DrawRectangle(Pens.Black, area);
            SizeF xs = g.MeasureString(XAxisLabel ?? "", font);
            g.DrawString(XAxisLabel ?? "", font, Brushes.Black, area.Left + (area.Width - xs.Width) / 2, area.Bottom + 16);
            for (int i = 0; i < series.Count; i++)
            {
                Series s = series[i];
                // Colours cycle through the ten pens, so the eleventh line reuses the first
                // colour.
                using (Pen pen = new Pen(pens[i % pens.Length], 1.5f))
                {
                    Point at = legend[i];
                    g.DrawLine(pen, at.X, at.Y + 7, at.X + 14, at.Y + 7);
                    g.DrawString(texts[i], font, Brushes.Black, at.X + 16, at.Y);
                    List<PointF> pts = new List<PointF>();
                    // Points up to a minute beyond either edge are kept, so lines run to the
                    // border; the clip then cuts them at the plot rectangle.
                    foreach (PointF p in s.Points)
                        if (p.X >= v.X0 - 1 && p.X <= v.X1 + 1)
                            pts.Add(new PointF(X(p.X, v), Y(p.Y, v)));
                    g.SetClip(area);
                    // DrawLines needs at least two points, so a line with a single visible point
                    // shows only in the legend.
                    if (pts.Count > 1)
                        g.DrawLines(pen, pts.ToArray());
                    g.ResetClip();
                }
            }
        }

        private float X(double t, View v)
        {
            // Example: area.Left 56, width 500 and a view of 4.5 to 14.5 place t = 9.5 at 56 + 0.5
            // × 500 = 306.
            return (float)(area.Left + (t - v.X0) / (v.X1 - v.X0) * area.Width);
        }

        private float Y(double y, View v)
        {
            // The value axis is inverted: Y0 maps to the bottom of the plot and Y1 to the top.
            return (float)(area.Bottom - (y - v.Y0) / (v.Y1 - v.Y0) * area.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
            // The drag rectangle is drawn over the rendered plot while a drag is in progress.
            if (dragRect.Width > 0)
                ControlPaint.DrawFocusRectangle(e.Graphics, dragRect);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag can start only inside the plot rectangle.
            if (e.Button == MouseButtons.Left && area.Contains(e.Location))
                dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && !dragStart.IsEmpty)
            {
                // The drag rectangle is clipped to the plot rectangle.
                dragRect = Rectangle.Intersect(area, Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y)));
                Invalidate();
                return;
            }
            // Before the first Render, area is empty, and its zero width would make the conversion
            // below divide by zero.
            if (!area.Contains(e.Location) || area.Width == 0)
                return;
            // The values of each line at the time under the pointer.
            View v = Current();
            // This is the inverse of X: the pixel offset is turned back into minutes in the
            // current view.
            double t = v.X0 + (e.X - area.Left) * (v.X1 - v.X0) / area.Width;
            StringBuilder sb = new StringBuilder(t.ToString("0.00", CultureInfo.CurrentCulture) + " " + XAxisLabel);
            foreach (Series s in series)
            {
                // The value shown is the last point at or before that time. A line with no such
                // point is left out.
                int i = s.Points.FindLastIndex(delegate(PointF p) { return p.X <= t; });
                if (i >= 0)
                    sb.Append("\n" + s.Label + ": " + s.Points[i].Y.ToString("0.00", CultureInfo.CurrentCulture));
            }
            string text = sb.ToString();
            // SetToolTip is called only when the text has changed.
            if (text != hoverText)
                hover.SetToolTip(this, hoverText = text);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A drag that is 5 px or less in either direction counts as a click and does not zoom.
            if (dragRect.Width > 5 && dragRect.Height > 5)
            {
                View v = Current();
                // The current view, null while scrolling, is pushed so that ZoomOut returns to it.
                zooms.Push(zoom);
                // Pixel edges are mapped back into the current view, with the value axis flipped.
                // Example: view 0 to 10, area.Left 56, width 500 and a drag from 156 to 306 give
                // X0 = 2 and X1 = 5.
                SetZoom(new View
                {
                    X0 = v.X0 + (dragRect.Left - area.Left) * (v.X1 - v.X0) / area.Width,
                    X1 = v.X0 + (dragRect.Right - area.Left) * (v.X1 - v.X0) / area.Width,
                    Y0 = v.Y0 + (area.Bottom - dragRect.Bottom) * (v.Y1 - v.Y0) / area.Height,
                    Y1 = v.Y0 + (area.Bottom - dragRect.Top) * (v.Y1 - v.Y0) / area.Height,
                });
            }
            // The drag state is cleared whether or not a zoom happened.
            dragStart = Point.Empty;
            dragRect = Rectangle.Empty;
            Invalidate();
        }

        /// <summary>
        /// Prints the plot under the title on the printer the user chooses.
        /// </summary>
        public void Print(string title)
        {
            try
            {
                PrintDocument doc = new PrintDocument();
                doc.DocumentName = title;
                doc.DefaultPageSettings.Landscape = true;
                doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    Rectangle m = e.MarginBounds;
                    using (Font f = new Font("Tahoma", 12f, FontStyle.Bold))
                        e.Graphics.DrawString(title + "  " + DateTime.Now.ToString("g", CultureInfo.CurrentCulture), f, Brushes.Black, m.Left, m.Top);
                    // The plot fills the page margins below a 30 px title line. This moves area to
                    // page coordinates.
                    Render(e.Graphics, Rectangle.FromLTRB(m.Left, m.Top + 30, m.Right, m.Bottom));
                    // A repaint is needed to bring area back to screen coordinates.
                    Invalidate();
                };
                using (PrintDialog dlg = new PrintDialog())
                {
                    dlg.Document = doc;
                    dlg.UseEXDialog = true;
                    // Printing starts only when the user confirms the printer dialog.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        doc.Print();
                }
            }
            catch (Exception ex)
            {
                // Any failure while printing is logged and then shown to the user with the title
                // as the caption.
                TraceLog.WriteException(ex, "SedoniaPlot.Print");
                AcquityMessageBox.Show(ex.Message, title, MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
            }
        }

        /// <summary>
        /// Saves the data as tab-separated text, or the plot as a picture.
        /// </summary>
        public void MenuClickSaveAs(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Data (*.txt)|*.txt|Picture (*.png)|*.png";
                dlg.InitialDirectory = PlotImagePath ?? "";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // The plot is saved as a picture when the PNG filter is chosen or the file name
                // ends in .png.
                if (dlg.FilterIndex == 2 || dlg.FileName.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                {
                    // The picture is at least 400 × 300 pixels, even when the control is smaller.
                    using (Bitmap bm = new Bitmap(Math.Max(Width, 400), Math.Max(Height, 300)))
                    {
                        using (Graphics g = Graphics.FromImage(bm))
                        {
                            g.Clear(Color.White);
                            Render(g, new Rectangle(0, 0, bm.Width, bm.Height));
                        }
                        bm.Save(dlg.FileName, ImageFormat.Png);
                    }
                    // Render changed area to bitmap coordinates, so the control is repainted.
                    Invalidate();
                    return;
                }
                using (StreamWriter w = new StreamWriter(dlg.FileName))
                {
                    // The header row holds the time label and then each line's label,
                    // tab-separated.
                    w.WriteLine(XAxisLabel + "\t" + string.Join("\t", series.ConvertAll(delegate(Series s) { return s.Label; }).ToArray()));
                    // There is one row per distinct time across all lines, sorted by time, and
                    // times must match exactly to share a row. A line with no point at a row's
                    // time leaves that cell empty. Example: line A at 1.0 and line B at 1.0 and
                    // 1.5 give a row at 1 with both values and a row at 1.5 with only B's value.
                    SortedDictionary<float, string[]> rows = new SortedDictionary<float, string[]>();
                    for (int i = 0; i < series.Count; i++)
                        foreach (PointF p in series[i].Points)
                        {
                            string[] row;
                            if (!rows.TryGetValue(p.X, out row))
                                rows[p.X] = row = new string[series.Count];
                            row[i] = p.Y.ToString(CultureInfo.InvariantCulture);
                        }
                    foreach (KeyValuePair<float, string[]> row in rows)
                        w.WriteLine(row.Key.ToString("0.####", CultureInfo.InvariantCulture) + "\t" + string.Join("\t", row.Value));
                }
            }
        }

        /// <summary>
        /// Lets the user change the plot settings (window, grid, pens, labels).
        /// </summary>
        public void MenuClickPlotProperties(object sender, EventArgs e)
        {
            using (Form f = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.ToolbarVisible = false;
                // Only properties in the "Plot" category are offered. Each change repaints at
                // once, and OK just closes, since edits are already applied.
                grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Plot"));
                grid.SelectedObject = this;
                grid.PropertyValueChanged += delegate { Invalidate(); };
                Button ok = new Button();
                ok.Text = "OK";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                f.Text = "Plot properties";
                f.Size = new Size(340, 420);
                f.StartPosition = FormStartPosition.CenterParent;
                f.Controls.Add(grid);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                f.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hover.Dispose();
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The status plot of instruments: it reads the status of the remote instruments it was initialised with and
    /// plots, for a channel naming an instrument, its temperatures and pressures, and for a channel naming a
    /// status element, that element of every instrument. Pressures are shown in the console's units.
    /// </summary>
    public class StatusPlot : SedoniaPlot
    {
        /// <summary>
        /// Element names that a channel naming an instrument selects: those ending in
        /// TemperatureDegC or PressurePsi.
        /// </summary>
        private static readonly Regex defaultElement = new Regex("(TemperatureDegC|PressurePsi)$");
        private readonly RealtimeThread thread;
        /// <summary>
        /// Point times are the minutes since this control was created, added to StartTime.
        /// </summary>
        private readonly DateTime start = DateTime.Now;
        private IRemote remote;
        private string[] channels = new string[0];
        private string pressureUnits = "psi";
        /// <summary>
        /// Units per psi; 1 keeps pressures in psi.
        /// </summary>
        private float conversion = 1f;
        private bool enableUpdates;

        public StatusPlot()
        {
            // The thread is tied to this control and ends when the control is disposed.
            thread = new RealtimeThread(this);
            thread.RealTimeThreadEvent += Read;
            thread.DisplayStatusDataEvent += Display;
        }

        /// <summary>Time between two readings (the designer value; at least one second).</summary>
        public int SampleIntervalMs { get; set; }
        /// <summary>Time between two readings in minutes.</summary>
        public float SampleInterval { get; set; }

        /// <summary>True while the plot reads and scrolls; false pauses it.</summary>
        public bool EnableUpdates
        {
            get { return enableUpdates; }
            // Polling runs only once a remote is set. The interval is SampleIntervalMs but at
            // least 1000 ms, so the default of 0 polls each second.
            set { enableUpdates = value; thread.Interval = Math.Max(SampleIntervalMs, 1000); thread.EnableUpdates = value && remote != null; }
        }

        public void Initialize(IRemote remote, string[] channels, string pressureUnits, float conversionFactor)
        {
            this.remote = remote;
            this.channels = channels ?? new string[0];
            SetPressureConversion(pressureUnits, conversionFactor);
            // The stored flag is applied again, so updates requested before Initialize start now
            // that a remote is set.
            EnableUpdates = enableUpdates;
        }

        /// <summary>
        /// Shows pressures in the given units (conversionFactor units per psi), the points already plotted too.
        /// </summary>
        public void SetPressureConversion(string pressureUnits, float conversionFactor)
        {
            // Stored pressure points are rescaled by the new factor over the old one; going from 1
            // to 10, a stored 50 becomes 500. Nothing is rescaled when the factor is unchanged or
            // the old one is 0, which avoids dividing by zero.
            if (conversionFactor != conversion && conversion != 0f)
                foreach (Series s in series)
                    if (s.Key.EndsWith("Psi"))
                        for (int i = 0; i < s.Points.Count; i++)
                            s.Points[i] = new PointF(s.Points[i].X, s.Points[i].Y * conversionFactor / conversion);
            this.pressureUnits = pressureUnits ?? "psi";
            // Existing labels show the new units after the next reading, because AddPoint replaces
            // the label.
            conversion = conversionFactor;
            Invalidate();
        }

        /// <summary>Worker thread: the status XML of each instrument the channels name.</summary>
        private void Read(out object status)
        {
            List<string[]> values = new List<string[]>();
            // The list is assigned before any early return, so Display always receives a list,
            // empty when there is no remote.
            status = values;
            if (remote == null)
                return;
            IInstrumentBase[] instruments = remote.RemoteInterfaces;
            foreach (IInstrumentBase inst in instruments)
            {
                string name = inst.Name;
                // A channel equal to the instrument's name selects its temperature and pressure
                // elements. A channel equal to an element name selects that element from every
                // instrument.
                bool all = Array.IndexOf(channels, name) >= 0;
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the status XML fetches no external resources.
                doc.XmlResolver = null;
                doc.LoadXml(inst.StatusXml);
                // Only direct children of the root element whose first child is text are read,
                // that is, the leaf values.
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n.NodeType == XmlNodeType.Element && n.FirstChild is XmlText
                        && ((all && defaultElement.IsMatch(n.Name)) || Array.IndexOf(channels, n.Name) >= 0))
                        values.Add(new string[] { instruments.Length > 1 ? name + " " : "", n.Name, n.InnerText });
            }
        }

        /// <summary>User interface thread: adds the values read.</summary>
        private void Display(object status)
        {
            float minutes = StartTime + (float)(DateTime.Now - start).TotalMinutes;
            foreach (string[] v in (List<string[]>)status)
            {
                float value;
                // Values that do not parse as numbers in the invariant culture are skipped.
                if (!float.TryParse(v[2], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    continue;
                bool psi = v[1].EndsWith("Psi");
                // The label drops the DegC or Psi ending, puts a space where a capital follows a
                // lower-case letter and appends the units. For example, "ColumnTemperatureDegC"
                // becomes "Column Temperature (°C)".
                string label = v[0] + Regex.Replace(Regex.Replace(v[1], "(DegC|Psi)$", ""), "(?<=[a-z])(?=[A-Z])", " ")
                    + (psi ? " (" + pressureUnits + ")" : v[1].EndsWith("DegC") ? " (°C)" : "");
                // The key joins the prefix and the element name, so the same element of different
                // instruments forms separate lines. Pressures are scaled by the current conversion
                // factor.
                AddPoint(v[0] + v[1], label, minutes, psi ? value * conversion : value);
            }
            Invalidate();
        }
    }
}
