// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws
// NotImplementedException (ChartAreas.Add) and which no package serves in another form. It holds
// only the members DDGraphForm and its designer use. A Chart draws its titles and its first
// series: Line, a polyline with value labels when asked; Column (the default), bars in each
// point's colour with the point's label. X values are the axis labels. SaveImage writes the same
// drawing as PNG.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Imitates the charting library's Chart with plain GDI+ drawing. Elements join a chart through
    /// NamedCollection, which sets their Chart when they are inserted, and changes to points or to
    /// a title's text call Changed so the chart repaints. Draw does the drawing for both OnPaint
    /// and SaveImage. Palette, legends, grids, ElementPosition and most Title settings are stored
    /// but never read by Draw, whereas the library applies them.
    /// </summary>
    public enum SeriesChartType { Column, Line }
    public enum ChartImageFormat { Png }
    public enum ChartColorPalette { None, Bright }
    public enum ChartImageAlignmentStyle { Center }
    public enum Docking { Top, Left, Bottom }
    public enum TextOrientation { Auto, Rotated270 }

    /// <summary>A part of a chart; a change to it repaints the chart that holds it.</summary>
    public class ChartElement
    {
        public string Name { get; set; }
        internal Chart Chart { get; set; }

        internal void Changed()
        {
            if (Chart != null) Chart.Invalidate();
        }
    }

    public class NamedCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;

        internal NamedCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            get { return this.First(x => x.Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
    }

    public class Axis
    {
        public Grid MajorGrid { get; private set; } = new Grid();
    }

    public class ChartArea : ChartElement
    {
        public Axis AxisX { get; private set; } = new Axis();
        public Axis AxisY { get; private set; } = new Axis();
    }

    public class Legend : ChartElement
    {
        public bool Enabled { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float Height { get; set; }
        public float Width { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class Title : ChartElement
    {
        private string text = "";
        public string Text
        {
            get { return text; }
            // Only Text calls Changed here; setting any other Title property does not repaint the
            // chart, unlike the library.
            set { text = value; Changed(); }
        }
        public ContentAlignment Alignment { get; set; }
        public string DockedToChartArea { get; set; }
        public Font Font { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Docking Docking { get; set; }
        public ElementPosition Position { get; private set; } = new ElementPosition();
        public TextOrientation TextOrientation { get; set; }
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        public double YValue { get; set; }
        public Color Color { get; set; }
        public string Label { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public void AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string LabelFormat { get; set; }
        public string Legend { get; set; }
        public Color Color { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new NamedCollection<ChartArea>(this);
            Legends = new NamedCollection<Legend>(this);
            Series = new NamedCollection<Series>(this);
            Titles = new NamedCollection<Title>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public NamedCollection<ChartArea> ChartAreas { get; private set; }
        public NamedCollection<Legend> Legends { get; private set; }
        public NamedCollection<Series> Series { get; private set; }
        public NamedCollection<Title> Titles { get; private set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The format argument is ignored and the file is always PNG; the library writes the format
        /// that is asked for.
        /// </summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(bitmap)) Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(imageFileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            float top = bounds.Top + 5, bottom = bounds.Bottom - 5, left = bounds.Left + 5;
            foreach (var title in Titles.Where(t => t.Text != ""))
            {
                var titleFont = title.Font ?? Font;
                string text = title.Text.Replace("\\n", "\n");
                var size = g.MeasureString(text, titleFont, bounds.Width);
                if (title.Docking == Docking.Top)
                {
                    g.DrawString(text, titleFont, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, size.Height), centre);
                    top += size.Height + 5;
                }
                else if (title.Docking == Docking.Bottom)
                {
                    bottom -= size.Height;
                    g.DrawString(text, titleFont, Brushes.Black, new RectangleF(bounds.Left, bottom, bounds.Width, size.Height), centre);
                }
                else
                {
                    var state = g.Save();
                    g.TranslateTransform(left, (bounds.Top + bounds.Bottom) / 2f);
                    g.RotateTransform(270);
                    g.DrawString(text, titleFont, Brushes.Black, new RectangleF(-bounds.Height / 2f, 0, bounds.Height, size.Height), centre);
                    g.Restore(state);
                    left += size.Height + 5;
                }
            }
            var plot = RectangleF.FromLTRB(left + 50, top + 35, bounds.Right - 20, bottom - 25);
            if (Series.Count == 0 || Series[0].Points.Count == 0 || plot.Width <= 0 || plot.Height <= 0) return;

            var series = Series[0];
            var points = series.Points;
            double yMin = Math.Min(0, points.Min(p => p.YValue)), yMax = Math.Max(0, points.Max(p => p.YValue));
            if (yMax == yMin) yMax = yMin + 1;
            Func<double, float> yOf = v => (float)(plot.Bottom - (v - yMin) / (yMax - yMin) * plot.Height);
            bool categories = series.ChartType == SeriesChartType.Column || points.Any(p => p.XValue is string);
            double xMin = categories ? 0 : points.Min(p => Convert.ToDouble(p.XValue));
            double xMax = categories ? points.Count - 1 : points.Max(p => Convert.ToDouble(p.XValue));
            float slot = plot.Width / points.Count;
            Func<int, float> xOf = i => categories || xMax == xMin
                ? plot.Left + (i + 0.5f) * slot
                : (float)(plot.Left + slot / 2 + (Convert.ToDouble(points[i].XValue) - xMin) / (xMax - xMin) * (plot.Width - slot));

            var font = Font;
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, yOf(0), plot.Right, yOf(0));
            var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            for (int i = 0; i <= 4; i++)
            {
                double v = yMin + (yMax - yMin) * i / 4;
                g.DrawString(v.ToString("G4"), font, Brushes.Black, plot.Left - 3, yOf(v), right);
            }
            int step = Math.Max(1, points.Count / 15);
            var labelFormat = new StringFormat { Alignment = StringAlignment.Center };
            for (int i = 0; i < points.Count; i += step)
            {
                g.DrawString(Convert.ToString(points[i].XValue), font, Brushes.Black, xOf(i), plot.Bottom + 3, labelFormat);
            }

            if (series.ChartType == SeriesChartType.Column)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    var p = points[i];
                    float y0 = yOf(0), y1 = yOf(p.YValue);
                    var bar = RectangleF.FromLTRB(xOf(i) - slot * 0.3f, Math.Min(y0, y1), xOf(i) + slot * 0.3f, Math.Max(y0, y1));
                    // With no point or series colour, bars are SteelBlue rather than a colour the
                    // library would take from the palette.
                    Color colour = !p.Color.IsEmpty ? p.Color : (!series.Color.IsEmpty ? series.Color : Color.SteelBlue);
                    using (var brush = new SolidBrush(colour)) g.FillRectangle(brush, bar);
                    string label = p.Label ?? (series.IsValueShownAsLabel ? p.YValue.ToString(series.LabelFormat) : null);
                    if (label != null)
                    {
                        var size = g.MeasureString(label, font);
                        g.DrawString(label, font, Brushes.Black, new RectangleF(xOf(i) - slot / 2, bar.Top - size.Height - 2, slot, size.Height), labelFormat);
                    }
                }
            }
            else
            {
                var line = Enumerable.Range(0, points.Count).Select(i => new PointF(xOf(i), yOf(points[i].YValue))).ToArray();
                Color colour = series.Color.IsEmpty ? Color.SteelBlue : series.Color;
                using (var pen = new Pen(colour, 2))
                {
                    if (line.Length > 1) g.DrawLines(pen, line);
                    foreach (var pt in line) g.DrawEllipse(pen, pt.X - 2, pt.Y - 2, 4, 4);
                }
                if (series.IsValueShownAsLabel)
                {
                    for (int i = 0; i < line.Length; i++)
                    {
                        g.DrawString(points[i].YValue.ToString(series.LabelFormat), font, Brushes.Black, line[i].X, line[i].Y - 18, labelFormat);
                    }
                }
            }
        }
    }
}
