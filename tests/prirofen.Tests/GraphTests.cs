/*
 * Checks the data behind the drag, grid, PriroFen and decline graphs of "reason" in the hume
 * corpus, the summary statistic choice, and the PNG files the graph window saves. ComputeGraphs on
 * the main window fills all four graph data sets from lists at distances 5, 10 and 20, and returns
 * null when it succeeds. DDGraphForm shows them, and its save buttons write into GraphDir, a
 * folder relative to the working directory, which tests clear before they save.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace prirofen.Tests
{
    [Collection("corpus server")]
    public class GraphTests
    {
        private const string GraphDir = "Shared Lexis Tool Graphs";

        /// <summary>
        /// Sets the word, threshold and interpretation, computes the graphs and opens the graph
        /// window for distances 5, 10 and 20 with the "dpf" measure.
        /// </summary>
        private static DDGraphForm OpenGraphs(TestMainForm form, string threshold, int interpretation)
        {
            form.cboWord.Text = "reason";
            form.txtThreshold.Text = threshold;
            form.cboInterpretation.SelectedIndex = interpretation;
            GraphData drag, grid;
            PriroFenGraphData priroFen;
            SortedDictionary<int, GraphData> declines;
            Assert.Null(form.ComputeGraphs(out drag, out priroFen, out grid, out declines));
            var graphs = new DDGraphForm(drag, priroFen, grid, declines, "dpf", new[] { 5, 10, 20 });
            graphs.Show();
            return graphs;
        }

        private static string[] Saved()
        {
            // Collects the PNG names from GraphDir and all its subfolders, or none if nothing has
            // been saved yet.
            return Directory.Exists(GraphDir) ? Directory.GetFiles(GraphDir, "*.png", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray() : new string[0];
        }

        [Fact]
        public void GraphDataFromTheListsAtEachDistance()
        {
            using (var form = TestMainForm.Open())
            {
                form.cboWord.Text = "reason";
                form.txtThreshold.Text = "1";
                GraphData drag, grid;
                PriroFenGraphData priroFen;
                SortedDictionary<int, GraphData> declines;
                Assert.Null(form.ComputeGraphs(out drag, out priroFen, out grid, out declines));

                // at distances 5, 10 and 20 "reason" has 8, 4 and 5 words above 1; 3 of the 4 at 10
                // are in the list at 5, 3 of the 5 at 20 in the list at 10, 4 of the 5 at 20 in the one at 5
                Assert.Equal(new[] { 5f, 10f, 20f }, drag.Points.Select(p => p.X));
                Assert.Equal(new[] { 8f, 4f, 5f }, drag.Points.Select(p => p.Y));
                // The grid holds 3 by 3 points, one per pair of distances; the diagonal points 0,
                // 4 and 8 compare a list with itself, so their share is 1.
                Assert.Equal(new[] { 1f, 1f, 1f }, new[] { grid.Points[0].X, grid.Points[4].X, grid.Points[8].X });
                // Point 1 pairs distance 5 with distance 10: 3 of the 4 words at 10 are in the
                // list at 5, so 3 / 4 = 0.75 with 3 shared.
                Assert.Equal(new[] { 0.75f, 3f }, new[] { grid.Points[1].X, grid.Points[1].Y });
                // Point 2 pairs distance 5 with distance 20: 4 of the 5 words at 20 are shared, so
                // 4 / 5 = 0.8.
                Assert.Equal(new[] { 0.8f, 4f }, new[] { grid.Points[2].X, grid.Points[2].Y });
                Assert.Equal(new[] { "5-10", "10-20" }, priroFen.BarNames);
                // Each bar compares a pair of neighbouring distances, and its height is the size
                // of the list at the larger one: 4 and 5.
                Assert.Equal(new[] { 4f, 5f }, priroFen.Points.Select(p => p.Y));
                Assert.Equal(new[] { 0.75, 0.6 }, priroFen.ProportionPriroFen);
                // The new words are those not in the list before: 4 - 3 = 1 and 5 - 3 = 2, which
                // also gives 3 / 4 = 0.75 and 3 / 5 = 0.6 above.
                Assert.Equal(new[] { 1, 2 }, priroFen.NumNewWords);
                Assert.Equal(new[] { 5, 10, 20 }, declines.Keys);
                // The first point of the decline at distance 5 is rank 1 with the top measure,
                // 2.35556, the "only" value worked out in ListTests.
                Assert.Equal(new[] { 1f, 2.35556f }, new[] { declines[5].Points[0].X, (float)System.Math.Round(declines[5].Points[0].Y, 5) });
                // 6 is the number of times "reason" occurs in hume.
                Assert.Equal(6, drag.FocalTokenFrequency);
            }
        }

        [Fact]
        public void SaveAllWritesOnePngPerGraph()
        {
            if (Directory.Exists(GraphDir)) Directory.Delete(GraphDir, true);
            using (var form = TestMainForm.Open())
            using (var graphs = OpenGraphs(form, "1", 0))
            {
                ((Button)graphs.Controls["cmdSaveAll"]).PerformClick();
                string[] saved = Saved();
                // Three decline graphs, one per distance, and one file each for the other three
                // graphs.
                Assert.Equal(6, saved.Length);
                Assert.Equal(3, Directory.GetFiles(Path.Combine(GraphDir, "Decline graphs")).Length);
                // A file name begins with the word, the distance and the threshold, followed by a
                // comma.
                Assert.Contains(saved, x => x.StartsWith("reason window 20 thresh 1,"));
            }
        }

        [Fact]
        public void SummaryStatisticsOfTheDragGraph()
        {
            using (var form = TestMainForm.Open())
            {
                var list = form.GetList("reason", "1").GetMeasures();
                // Index 1 selects the median of the measures.
                form.cboStat.SelectedIndex = 1;
                GraphData drag, grid;
                PriroFenGraphData priroFen;
                SortedDictionary<int, GraphData> declines;
                Assert.Null(form.ComputeGraphs(out drag, out priroFen, out grid, out declines));
                // eight measures: the median is the mean of the fourth and fifth
                var sorted = list.OrderBy(x => x).ToList();
                Assert.Equal((float)((sorted[3] + sorted[4]) / 2), drag.Points[0].Y);

                form.cboStat.SelectedIndex = 2;
                Assert.Null(form.ComputeGraphs(out drag, out priroFen, out grid, out declines));
                // Index 2 divides the sum of the measures by 6, the frequency of "reason".
                Assert.Equal((float)(list.Sum() / 6), drag.Points[0].Y);
            }
        }

        [Fact]
        public void ThresholdDetailsAndFileNames()
        {
            if (Directory.Exists(GraphDir)) Directory.Delete(GraphDir, true);
            using (var form = TestMainForm.Open())
            {
                foreach (var c in new[] { new { threshold = "3", interpretation = 1, title = "Top 3", file = "reason rank 3," },
                                          new { threshold = "1.50", interpretation = 0, title = "Threshold: 1.50", file = "reason thresh 1.50," },
                                          new { threshold = "0", interpretation = 2, title = "Threshold: Automatic", file = "reason auto," } })
                {
                    using (var graphs = OpenGraphs(form, c.threshold, c.interpretation))
                    {
                        ((Button)graphs.Controls["cmdSave"]).PerformClick();
                        // The threshold line stands on a line of its own in the drag chart's
                        // header title.
                        Assert.Contains("\n" + c.title + "\n", ((Chart)graphs.Controls["dragChart"]).Titles["titleHeader"].Text);
                        Assert.Contains(Directory.GetFiles(Path.Combine(GraphDir, "Drag graphs")), x => Path.GetFileName(x).StartsWith(c.file));
                    }
                }
            }
        }
    }
}
