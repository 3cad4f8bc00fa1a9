/*
 * Shows one set of analysis results as several graphs and saves them as PNG files. The results
 * arrive as GraphData objects: a drag line chart, a shared-lexis bar chart, a grid of shared
 * percentages painted onto a picture box, and one decline chart per window size. Load rebuilds the
 * combo box so that item i and graphDatas[i] always describe the same graph. The selection, save
 * and paint handlers read graphDatas at the selected index and compare the entry by reference to
 * choose a drawing routine. All decline graphs share one chart, so the chart is refilled each time
 * it is drawn; the drag and bar charts are filled only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.IO;

namespace prirofen
{
   public partial class DDGraphForm : Form
   {

      /// <summary>
      /// Relative paths, so the folders are created under the process's current directory;
      /// SaveGraphImage creates all four before every save.
      /// </summary>
      private const string dragGraphDir = "Shared Lexis Tool Graphs/Drag graphs/";
      private const string declineGraphDir = "Shared Lexis Tool Graphs/Decline graphs/";
      private const string priroFenGraphDir = "Shared Lexis Tool Graphs/Shared lexis graphs/";
      private const string gridDir = "Shared Lexis Tool Graphs/Percent shared lexis grids/";
      /// <summary>
      /// Used here only to label the decline entries "Incline" when it is "ig"; headers use each
      /// GraphData's own MeasureNickname.
      /// </summary>
      private string measureNickname;
      /// <summary>
      /// Filled in Load; headers look names up with the indexer, so a graph whose MeasureNickname
      /// is not a key throws KeyNotFoundException.
      /// </summary>
      private Dictionary<string, string> measureNicknamesToFullNames = new Dictionary<string, string>();
      private Dictionary<SummaryStat, string> statNicknamesToFullNames = new Dictionary<SummaryStat, string>();
      /// <summary>
      /// Sorted by window size, so combo entries, graphDatas entries and Save All all follow
      /// ascending window size.
      /// </summary>
      private SortedDictionary<int, GraphData> windowsizesToDeclineData = new SortedDictionary<int, GraphData>();
      private GraphData dragData;
      private PriroFenGraphData priroFenData;
      private GraphData gridData;
      /// <summary>
      /// Index order matches the combo box: 0 drag, 1 bar chart, 2 grid, then the decline graphs by
      /// ascending window size.
      /// </summary>
      private List<GraphData> graphDatas = new List<GraphData>();
      /// <summary>
      /// Window sizes that label the grid's rows and columns; the grid data must hold the square of
      /// this count in points.
      /// </summary>
      private int[] distances;

      /// <summary>
      /// Win32 call that turns hue, luminance and saturation, each on a 0 to 240 scale, into a
      /// COLORREF packed in an int; used only by ToColor.
      /// </summary>
      [DllImport("shlwapi.dll", EntryPoint = "ColorHLSToRGB")]
      public static extern int ColorHLSToRGB(int H, int L, int S);

      public DDGraphForm()
      {
      }

      // new constructor set up for multiple graphs
      internal DDGraphForm(GraphData drag, PriroFenGraphData priroFen, GraphData gridData, SortedDictionary<int, GraphData> windowsizesToDeclines, 
           string measureNickname, int[] distances)
      {
         // Load and the drawing methods use the designer controls, and only this constructor
         // creates them.
         InitializeComponent();
         this.dragData = drag;
         this.priroFenData = priroFen;
         this.gridData = gridData;

         // The caller's dictionary instance is kept rather than copied.
         this.windowsizesToDeclineData = windowsizesToDeclines;
         this.measureNickname = measureNickname;
         this.distances = distances;
      }

      private Font gridHeaderFont = new Font("Arial", 9);
      private Font gridCellFont = new Font("Arial", 8);
      private Font gridLabelFont = new Font("Arial", 9);
      private Font gridFooterFont = new Font("Arial", 8);

      /// <summary>
      /// Fraction of the picture box width given to header and footer text; 0.9 leaves 5% on each
      /// side, so a 593-pixel box gets a margin of 29.65.
      /// </summary>
      private const double GridHeaderWidth = 0.9;
      private const double GridFooterWidth = 0.9;
      /// <summary>
      /// Pixel spacing for the grid layout; the horizontal well is the strip above the cells for
      /// column labels and the vertical well is the strip to their left for row labels.
      /// </summary>
      private const int GridHeaderTopMargin = 15;
      private const int GridHeaderBottomMargin = 15;
      private const int GridFooterTopMargin = 15;
      private const int GridFooterBottomMargin = 15;
      private const int GridLeftMargin = 25;
      private const int GridRightMargin = 25;
      private const int GridHorzWellHeight = 20;
      private const int GridVertWellWidth = 30;

      private void GraphForm_Load(object sender, EventArgs e)
      {
         // Gives the picture box an image of its load-time size; SaveGraphImage later swaps in a
         // fresh bitmap.
         picGridGraph.Image = new Bitmap(picGridGraph.Width, picGridGraph.Height);

         // Keys must match the MeasureNickname strings in the data exactly, since lookups go
         // through the indexer.
         this.measureNicknamesToFullNames.Add("dpf", "Observed over expected (dpf)");
         this.measureNicknamesToFullNames.Add("ig", "Information gain");
         this.measureNicknamesToFullNames.Add("ig2", "1.0 - information gain");
         this.measureNicknamesToFullNames.Add("conditional probability", "Conditional probability");
         this.measureNicknamesToFullNames.Add("ochiai", "Ochiai coefficient");
         this.measureNicknamesToFullNames.Add("modified ochiai", "Modified Ochiai"); 
         this.measureNicknamesToFullNames.Add("modified ochiai asym", "Modified Ochiai Asymmmetric"); 
         this.measureNicknamesToFullNames.Add("modified ochiai / 2000", "Modified Ochiai / 2000"); 
         this.measureNicknamesToFullNames.Add("modified ochiai asym / 200", "Modified Ochiai Asymmmetric / 200"); 
         this.measureNicknamesToFullNames.Add("pmi", "Pointwise mutual information (PMI)"); 
         this.measureNicknamesToFullNames.Add("dpf-approx", "DPF (approximate)");
         this.measureNicknamesToFullNames.Add("log smoothed dpf", "Smoothed DPF (Log)");
         this.measureNicknamesToFullNames.Add("smoothed dpf", "Smoothed DPF");

         // Only the drag header includes the summary statistic name, so only these three stats can
         // appear there.
         this.statNicknamesToFullNames.Add(SummaryStat.Median, "Medians");
         this.statNicknamesToFullNames.Add(SummaryStat.SetSize, "Set size");
         this.statNicknamesToFullNames.Add(SummaryStat.SumOverFreq, "Sum / ftoken freq.");

         // These three Adds must stay in the same order as the three combo items added below, or
         // the selected index would point to the wrong graph.
         this.graphDatas.Add(this.dragData);  // put dragdata in graphdatas first so that it's in the correct position in the combo box
         this.graphDatas.Add(this.priroFenData);
         this.graphDatas.Add(this.gridData);
         // Replaces the designer's fixed item list with entries that match the data actually
         // passed in.
         this.cboGraphSelector.Items.Clear();
         this.cboGraphSelector.Items.Add("Drag");
         this.cboGraphSelector.Items.Add("Shared Lexis - Bar Chart");
         this.cboGraphSelector.Items.Add("Shared Lexis - Grid");
         foreach (int windowSize in this.windowsizesToDeclineData.Keys)
         {
            // Each decline item and its data are appended together, keeping combo index and list
            // index in step.
            this.cboGraphSelector.Items.Add((measureNickname == "ig" ? "Incline" : "Decline") + " (window size " + windowSize.ToString() + ")");
            this.graphDatas.Add(this.windowsizesToDeclineData[windowSize]);
         }
         // Changing the index raises SelectedIndexChanged, which draws the drag chart and brings
         // it to the front.
         cboGraphSelector.SelectedIndex = 0;
         this.cmdSave.Enabled = true;
         this.cmdSaveAll.Enabled = true;
      }

      /// <summary>
      /// Refreshes the titles on every call but adds points only while the series is empty, so
      /// reselecting the graph does not duplicate them.
      /// </summary>
      private void DrawDragGraph(GraphData data, bool bringToFront)
      {
         String thresholdDetails = ThresholdDetails(data);
         this.dragChart.Titles["titleHeader"].Text = GetGraphHeader(data, thresholdDetails, true, true);
         this.dragChart.Titles["titleYAxis"].Text = "Drag";
         if (this.dragChart.Series["series1"].Points.Count == 0)
         {
            foreach (PointF dataPoint in data.Points)
            {
               dragChart.Series["series1"].Points.AddXY(dataPoint.X, dataPoint.Y);
            }
         }
         if (bringToFront)
            this.dragChart.BringToFront();
      }

      /// <summary>
      /// Builds a multi-line title; for token "x", frequency 12, corpus "~c", rank threshold 50 and
      /// measure "dpf" it gives "x (12)\nCorpus: c\nTop 50\nMeasure: Observed over expected (dpf)".
      /// Leading tildes are trimmed from the corpus, and both "smoothed dpf" and "log smoothed dpf"
      /// end with the tested suffix, so both get a smoothing line.
      /// </summary>
      private string GetGraphHeader(GraphData data, string thresholdDetails, bool includeInvertedStatus, bool includeSummaryStatName)
      {
         string smoothingStr = "";
         if (data.MeasureNickname.EndsWith("smoothed dpf"))
         {
            smoothingStr = "\nSmoothing coefficient: " + data.SmoothingCoefficient.ToString();
         }
         string header = data.FocalToken + " (" + data.FocalTokenFrequency.ToString() + ")\nCorpus: " + data.Corpus.TrimStart(new char[] { '~' }) +
            "\n" + thresholdDetails + "\nMeasure: " + this.measureNicknamesToFullNames[data.MeasureNickname] + smoothingStr +
            (data.Inverted && includeInvertedStatus ? "\nInverted" : "") + (includeSummaryStatName ? "\n" + statNicknamesToFullNames[data.Stat] : "");
         return header;
      }


      /// <summary>
      /// Each bar takes its name as the X value and Points[i].Y as its height; BarNames,
      /// ProportionPriroFen and NumNewWords must be at least as long as Points.
      /// </summary>
      private void DrawPriroFenGraph(PriroFenGraphData data, bool bringToFront)
      {
         String thresholdDetails = ThresholdDetails(data);
         this.priroFenChart.Titles["titleHeader"].Text = GetGraphHeader(data, thresholdDetails, false, false);
         this.priroFenChart.Titles["titleYAxis"].Text = "Set size";
         if (this.priroFenChart.Series["series1"].Points.Count == 0)
         {
            for (int i = 0; i < data.Points.Length; i++)
            {
               priroFenChart.Series["series1"].Points.AddXY(data.BarNames[i], data.Points[i].Y);
               // Indexing Points[i] reaches the point just added only because the series started
               // empty.
               priroFenChart.Series["series1"].Points[i].Color = this.ToColor(data.ProportionPriroFen[i]);
               // A proportion of 0.256 with 4 new words gives the label "25.6%\n+4", with the
               // percent text formatted by the current culture.
               priroFenChart.Series["series1"].Points[i].Label = data.ProportionPriroFen[i].ToString("P1") + "\n+" + data.NumNewWords[i].ToString();
            }
         }
         if (bringToFront)
            this.priroFenChart.BringToFront();
      }

      /// <summary>
      /// Lays out header at top, footer at bottom and the grid in between, all sized from the
      /// picture box, so a resize changes every cell. Clearing to white first wipes whatever was
      /// drawn before.
      /// </summary>
      private void DrawGridGraph(GraphData data, Graphics g, bool bringToFront)
      {
         String thresholdDetails = ThresholdDetails(data);
         string header = GetGraphHeader(data, thresholdDetails, false, false);
         string footer = "Cells contain the percentage of lexis exceeding the threshold in window size [column] that is shared with window size [row].";
         g.Clear(Color.White);
         int W = this.picGridGraph.Width;
         int H = this.picGridGraph.Height;

         // Draw headings
         StringFormat sfHeaderFooter = new StringFormat();
         sfHeaderFooter.Alignment = StringAlignment.Center;
         sfHeaderFooter.LineAlignment = StringAlignment.Center;
         
         StringFormat sfVertLabel = new StringFormat();
         sfVertLabel.Alignment = StringAlignment.Center;

         StringFormat sfHorzLabel = new StringFormat();
         sfHorzLabel.LineAlignment = StringAlignment.Center;

         StringFormat sfAboveWindowSize = new StringFormat();
         sfAboveWindowSize.LineAlignment = StringAlignment.Center;
         sfAboveWindowSize.Alignment = StringAlignment.Far;
         // Heights are measured with wrapping at 90% of the width, so long headers push the grid
         // down.
         SizeF headerSize = g.MeasureString(header, this.gridHeaderFont, (int)(GridHeaderWidth * W));
         SizeF footerSize = g.MeasureString(footer, this.gridFooterFont, (int)(GridFooterWidth * W));
        float margin = (float)(((1 -GridHeaderWidth) / 2) * W);
         g.DrawString(header, this.gridHeaderFont, Brushes.Black, new RectangleF(margin, GridHeaderTopMargin, W - margin * 2, headerSize.Height), sfHeaderFooter);
         float gridTop = GridHeaderTopMargin + headerSize.Height;
         margin = (float)(((1 - GridFooterWidth) / 2) * W);
         // The footer is placed up from the bottom edge, and the grid's height is whatever space
         // remains between header and footer.
         float footerTop = H - GridFooterBottomMargin - footerSize.Height;
         g.DrawString(footer, this.gridFooterFont, Brushes.Black, new RectangleF(margin, footerTop, W - margin * 2, footerSize.Height), sfHeaderFooter);

         // Draw the grid
         int numWindowSizes = this.distances.Length;
         // One point per pair of window sizes: 5 window sizes need 25 points.
         if (data.Points.Length != numWindowSizes * numWindowSizes)
            SanityCheck.AssertFailed();
         float x = 0;
         float y = 0;
         int i = 0;
         // For a 593-pixel box and 4 window sizes each column is (593 - 30 - 25 - 25) / 4 = 128.25
         // pixels wide.
         float w = (this.picGridGraph.Width - GridVertWellWidth - GridLeftMargin - GridRightMargin) / (float)numWindowSizes;
         float h = (footerTop - gridTop - GridHorzWellHeight - GridHeaderBottomMargin) / (float)numWindowSizes;

         // Points are read row by row: the outer loop picks the row window size, the inner loop
         // the column, and i runs through them in that order.
         foreach (int windowSize in this.distances)
         {
            x = 0;
            foreach (int windowSize2 in this.distances)
            {
               RectangleF r = new RectangleF(x + GridLeftMargin + GridVertWellWidth, y + gridTop + GridHorzWellHeight, w, h);
               // X holds the shared proportion and Y the word count, so this data uses PointF as a
               // pair rather than as coordinates.
               double proportion = data.Points[i].X;
               string label = proportion.ToString("P2") + "\n" + data.Points[i].Y.ToString() + " words";
               // The brush is created per cell for its color and disposed straight after the fill.
               using (Brush cellBrush = new SolidBrush(ToColor(proportion)))
                  g.FillRectangle(cellBrush, r.X, r.Y, r.Width, r.Height);
               g.DrawString(label, this.gridCellFont, Brushes.Black, r, sfHeaderFooter);
               x += w;
               i++;
            }
            y += h;
         }

         // Draw horizontal window size labels above middle of columns
         Brush b = Brushes.DarkSlateGray;
         x = 0;
         y = 0;
         foreach (int windowSize in this.distances)
         {
            // Column labels sit in the horizontal well, 3 pixels below the header, centered across
            // each column.
            RectangleF r = new RectangleF(x + GridLeftMargin + GridVertWellWidth, y + gridTop + 3, w, h);
            g.DrawString(windowSize.ToString(), this.gridLabelFont, b, r, sfVertLabel);
            x += w;
         }

         // Draw window size labels to the left of the rows
         x = 0;
         y = 0;
         foreach (int windowSize in this.distances)
         {
            // Row labels fill the vertical well, shifted 4 pixels left, right-aligned and
            // vertically centered on each row.
            RectangleF r = new RectangleF(x + GridLeftMargin - 4, y + gridTop + GridHorzWellHeight, GridVertWellWidth, h);
            g.DrawString(windowSize.ToString(), this.gridLabelFont, b, r, sfAboveWindowSize);
            y += h;
         }

         if (bringToFront)
            this.picGridGraph.BringToFront();
      }

      private Color ToColor(double proportion)
      {
         // Hue falls as the proportion rises: 1.0 gives hue 0, 0.5 gives 70 and 0 gives 140, with
         // luminance 128 and saturation 200 held fixed.
         return ColorTranslator.FromWin32(ColorHLSToRGB((int)((1.0 - proportion) * 140), 128, 200));
      }

      /// <summary>
      /// Rank shows "Top " with the threshold truncated to an int, Threshold shows it with
      /// ThresholdDecimalPlaces decimals, for example 2.9 with one place gives "Threshold: 2.9",
      /// and any other interpretation shows "Automatic".
      /// </summary>
      private static string ThresholdDetails(GraphData data)
      {
         string thresholdDetails = "";
         if (data.ThresholdInterpretation == Globals.ThreshInterpretation.Rank)
         {
            thresholdDetails = "Top " + ((int)data.Threshold).ToString();
         }
         else if (data.ThresholdInterpretation == Globals.ThreshInterpretation.Threshold)
         {
            string decFormat = "F" + data.ThresholdDecimalPlaces;
            thresholdDetails = "Threshold: " + data.Threshold.ToString(decFormat);
         }
         else
         {
            thresholdDetails = "Threshold: Automatic";
         }
         return thresholdDetails;
      }

      /// <summary>
      /// Builds its header inline, with the window size and without the tilde trimming or measure
      /// line of GetGraphHeader; the measure name goes on the Y-axis title instead.
      /// </summary>
      private void DrawDeclineGraph(GraphData data, bool bringToFront)
      {
         String thresholdDetails = ThresholdDetails(data);
         string smoothingStr = "";
         if (data.MeasureNickname.EndsWith("smoothed dpf"))
            smoothingStr = "\nSmoothing coefficient: " + data.SmoothingCoefficient.ToString();
         this.declineChart.Titles["titleHeader"].Text = data.FocalToken + " (" + data.FocalTokenFrequency.ToString() + ")\nCorpus: " + data.Corpus +
               "\n" + thresholdDetails + "\nWindow size: " + data.WindowSize.ToString() + smoothingStr;
         this.declineChart.Titles["titleYAxis"].Text = this.measureNicknamesToFullNames[data.MeasureNickname];
         // Every window size shares this one series, so the old points must be cleared before
         // adding the new ones.
         this.declineChart.Series["series1"].Points.Clear();
         foreach (PointF dataPoint in data.Points)
         {
            declineChart.Series["series1"].Points.AddXY(dataPoint.X, dataPoint.Y);
         }
         if (bringToFront)
            this.declineChart.BringToFront();
      }

      private void cmdSave_Click(object sender, EventArgs e)
      {
         // Saves only the graph currently selected.
         if (this.graphDatas.Count > this.cboGraphSelector.SelectedIndex)
         {
            GraphData data = this.graphDatas[this.cboGraphSelector.SelectedIndex];
            this.SaveGraphImage(data);
         }
         // Stays disabled until the selection changes, and then only while Save All is still
         // enabled.
         this.cmdSave.Enabled = false;
      }

      /// <summary>
      /// Picks the chart to save by comparing the data by reference. The decline branch saves
      /// whatever the shared decline chart currently holds, so callers must draw that data first.
      /// </summary>
      private void SaveGraphImage(GraphData data)
      {
         foreach (string dir in new[] { dragGraphDir, declineGraphDir, priroFenGraphDir, gridDir }) Directory.CreateDirectory(dir);
         string decFormat = "F" + data.ThresholdDecimalPlaces;
         if (data == this.dragData)
         {
            this.DrawDragGraph(this.dragData, true);
            this.dragChart.SaveImage(dragGraphDir + this.GetImageFileName(data, decFormat, false), ChartImageFormat.Png);
         }
         else if (data == this.priroFenData)
         {
            // Also fills the bar chart if it has never been shown, so Save All works before the
            // user has viewed it.
            this.DrawPriroFenGraph(this.priroFenData, false);  // already brought to front, so don't bring again
            this.priroFenChart.SaveImage(priroFenGraphDir + this.GetImageFileName(data, decFormat, false), ChartImageFormat.Png);
         }
         else if (data == this.gridData)
         {
            // Draws the grid onto a new bitmap the size of the picture box, installs it as the
            // box's image, and disposes the image it replaces.
            Bitmap bitmap = new Bitmap(this.picGridGraph.Width, this.picGridGraph.Height);
            Graphics g = Graphics.FromImage(bitmap);
            Image previous = this.picGridGraph.Image;
            this.picGridGraph.Image = bitmap;
            previous?.Dispose();
            this.DrawGridGraph(this.gridData, g, false);  // already brought to front, so don't bring again
            g.Dispose();
            this.picGridGraph.Image.Save(gridDir + this.GetImageFileName(data, decFormat, false), ImageFormat.Png);
         }
         else // decline graphs
         {
            this.declineChart.SaveImage(declineGraphDir + this.GetImageFileName(data, decFormat, true), ChartImageFormat.Png);
         }
      }

      /// <summary>
      /// For token "w", window size 10 and threshold 2.9 with one decimal place the name starts "w
      /// window 10 thresh 2.9, " followed by the current date and time, which CleanFileName strips
      /// of slashes and colons.
      /// </summary>
      private string GetImageFileName(GraphData data, string formatString, bool includeWindowSize)
      {
         string thresholdInfo = " thresh " + data.Threshold.ToString(formatString);
         if (data.ThresholdInterpretation == Globals.ThreshInterpretation.Rank)
         {
            thresholdInfo = " rank " + ((int)data.Threshold).ToString();
         }
         else if (data.ThresholdInterpretation == Globals.ThreshInterpretation.Automatic)
         {
            thresholdInfo = " auto";
         }
         return this.CleanFileName(data.FocalToken + (includeWindowSize ? " window " + data.WindowSize.ToString() : "") + thresholdInfo + ", " + DateTime.Now.ToString()) + ".png";
      }

      private void cmdSaveAll_Click(object sender, EventArgs e)
      {
         this.cboGraphSelector.SelectedIndex = 0;  // must do first since this initializes the point arrays
         this.SaveGraphImage(this.dragData);
         this.SaveGraphImage(this.priroFenData);
         this.SaveGraphImage(this.gridData);

         // save decline graphs
         foreach (KeyValuePair<int, GraphData> pair in this.windowsizesToDeclineData)
         {
            GraphData data = pair.Value;
            this.DrawDeclineGraph(data, false);  // since it has already been brought to front, no need to bring again
            this.SaveGraphImage(data);
         }

         // Once both are disabled the selection handler no longer re-enables Save.
         this.cmdSaveAll.Enabled = false;
         this.cmdSave.Enabled = false;
      }

      /// <summary>
      /// The index check guards against a selection with no matching data.
      /// </summary>
      private void cboGraphSelector_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (this.graphDatas.Count > this.cboGraphSelector.SelectedIndex)
         {
            GraphData data = this.graphDatas[this.cboGraphSelector.SelectedIndex];
            if (data == this.dragData)
            {
               this.DrawDragGraph(data, true);
            }
            else if (data == this.priroFenData)
            {
               this.DrawPriroFenGraph(this.priroFenData, true);
            }
            else if (data == this.gridData)
            {
               // The grid is drawn by the Paint handler; Refresh forces that repaint now.
               picGridGraph.BringToFront();
               picGridGraph.Refresh();
            }
            else // decline charts
            {
               this.DrawDeclineGraph(data, true);
            }
         }
         if (this.cmdSaveAll.Enabled)  // don't enable until all are saved
            this.cmdSave.Enabled = true;
      }

      /// <summary>
      /// Replaces characters Windows does not allow in file names, plus newlines, with spaces. The
      /// two passes collapse runs of up to four spaces, so "a:/b" becomes "a  b" and then "a b".
      /// </summary>
      private string CleanFileName(string text)
      {
         string[] removeSubstrings = new string[] { "\\", "/", "|", ":", "?", "<", ">", "*", "\"", "\n", "\r" };
         foreach (string substring in removeSubstrings)
         {
            text = text.Replace(substring, " ");
         }
         text = text.Replace("  ", " ").Replace("  ", " ").Trim(); // in case double spaces were introduced above
         return text;
      }

      private void cboGraphSelector_Resize(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Only the grid is repainted here, because its layout is computed from the picture box size
      /// on every paint.
      /// </summary>
      private void GraphForm_Resize(object sender, EventArgs e)
      {
         if (this.cboGraphSelector.SelectedIndex != -1 && this.cboGraphSelector.SelectedIndex < this.graphDatas.Count)
         {
            GraphData data = this.graphDatas[this.cboGraphSelector.SelectedIndex];
            if (data == this.gridData)
            {
               picGridGraph.Refresh();
            }
         }
      }

      /// <summary>
      /// Draws the grid only while it is the selected graph, so hidden repaints of the box do
      /// nothing.
      /// </summary>
      private void picGridGraph_Paint(object sender, PaintEventArgs e)
      {
         if (this.cboGraphSelector.SelectedIndex != -1 && this.cboGraphSelector.SelectedIndex < this.graphDatas.Count)
         {
            GraphData data = this.graphDatas[this.cboGraphSelector.SelectedIndex];
            if (data == this.gridData)
            {
               DrawGridGraph(this.gridData, e.Graphics, bringToFront: true);
            }
         }
      }
   }
}
