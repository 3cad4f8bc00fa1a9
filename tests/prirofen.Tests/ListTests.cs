/*
 * Checks lists of co-occurring words computed from the sample corpora, and how Lexis.FromText
 * reads a list's text back into a LexList. Each test opens a TestMainForm, computes lists through
 * its controls, and either parses the active list box or reads the comparison in the output box.
 * The expected measures are worked out by hand in the comments from the sample texts and corpus
 * sizes.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace prirofen.Tests
{
    [Collection("corpus server")]
    public class ListTests
    {
        /// <summary>
        /// Parses list text against the loaded corpora and fails the test if parsing reports an
        /// error or gives anything other than a LexList.
        /// </summary>
        private static LexList Parse(string text)
        {
            string error;
            var list = Assert.IsType<LexList>(Lexis.FromText(text, Globals.corpora, out error));
            Assert.Null(error);
            return list;
        }

        [Fact]
        public void HumeDpfList()
        {
            using (var form = TestMainForm.Open())
            {
                form.GetList("reason", "1");

                // A computed list gets the downloaded-list colour, unlike a typed list.
                Assert.Equal(Globals.DownloadedListColor, form.activeList.BackColor);
                var list = Parse(form.activeList.Text);
                // The header names the focal word, its frequency, the window size and the corpus.
                Assert.Equal("reason, freq 6, Window size 5, Corpus hume", list.Header);
                // written back, the list reads the same again
                Assert.Equal(list.ToString(), Parse(list.ToString()).ToString());
                // "reason" 6 times, "only" 3 times, twice within 5 tokens of each other ("Reason is and
                // ought only", "reason only shows"), 212 words: 2 / (6 * 3 * 10 / 212) = 2.35556
                Assert.Equal("only", list.List[0].Word);
                Assert.Equal(2.35556, list.List[0].Measure, 5);
                Assert.Equal(new[] { 3.0, 2.0 }, new[] { list.List[0].Frequency, list.List[0].Cooc });
                Assert.Equal(new[] { "only", "a", "follows", "than", "will", "passions", "and", "be" }, list.List.Select(x => x.Word));
            }
        }

        [Fact]
        public void EeboListOverTwoYearsByRank()
        {
            using (var form = TestMainForm.Open())
            {
                form.cboCorpus.SelectedItem = "EEBO";
                // Index 1 of the start years is 1651, so the years read 1651-1652.
                form.cboStartYear.SelectedIndex = 1;
                form.GetList("people", "2", 1);

                var list = Parse(form.activeList.Text);
                Assert.Equal("people, freq 4, Distance 5, Years 1651-1652, Corpus EEBO", list.Header);
                // 1652: "the people , and the people should have liberty": "liberty" lies 3 to 7 tokens
                // from both; with 1650 it would be 4 (twice "the liberty of the people").
                // 1651-1652 hold 135 words: 2 / (4 * 1 * 10 / 135) = 6.75
                Assert.Equal(new[] { "liberty", "should" }, list.List.Select(x => x.Word));
                // "liberty" occurs once in these years and twice near "people", hence frequency 1
                // and co-occurrence 2.
                Assert.Equal(new[] { 6.75, 1, 2 }, new[] { list.List[0].Measure, list.List[0].Frequency, list.List[0].Cooc });
            }
        }

        [Fact]
        public void ComparesGeneratedAndTypedLists()
        {
            using (var form = TestMainForm.Open())
            {
                // Three list boxes are shown; two lists are computed, then list box 3 is typed in
                // by hand.
                form.SetShownListCount(3);
                form.GetList("reason", "1");
                form.activeList = form.txtLexisLists[1];
                form.GetList("custom", "1");
                form.txtLexisLists[2].Text = "only than\nmind reason";

                // A typed list has no LexList in its Tag.
                Assert.Null(form.txtLexisLists[2].Tag);
                Assert.Equal(Globals.ManualListColor, form.txtLexisLists[2].BackColor);
                string output = form.txtOutput.Text;
                // shared by all three: only, than; on two: follows, be, mind; 14 words in all
                Assert.Contains("# on exactly 3 lists: 2", output);
                Assert.Contains("# on exactly 2 lists: 3", output);
                Assert.Contains("# on exactly 1 list: 9", output);
                // The "reason" list has 8 words, 2 of them on all three lists: 2 / 8 = 25.0%; list
                // 3 has 4 words, 2 / 4 = 50.0%; over all 14 words, 2 / 14 = 14.3%.
                Assert.Contains("% in list 1 shared by all: 25.0%", output);
                Assert.Contains("% in list 3 shared by all: 50.0%", output);
                Assert.Contains("% in any list shared by all: 14.3%", output);

                // by list 3, which has no measures: alphabetical
                form.cboOutputSort.SelectedIndex = 3;
                // Line endings are brought to "\r\n" before the search, whatever the output box
                // uses.
                Assert.Contains("=== 3 lists ===\r\nonly\r\nthan\r\n", form.txtOutput.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"));
                form.SetShownListCount(2);
                // With only the first two lists, 4 words are on both, and list 3 is no longer
                // counted.
                Assert.Contains("# on exactly 2 lists: 4", form.txtOutput.Text);
            }
        }

        [Fact]
        public void SortsListsByFrequency()
        {
            using (var form = TestMainForm.Open())
            {
                var list = form.GetList("reason", "1");
                // Index 1 sorts the lists by frequency.
                form.cboSortLists.SelectedIndex = 1;

                // Sorting rewrites the box text but keeps the same LexList in its Tag and the
                // downloaded colour.
                Assert.Same(list, form.activeList.Tag);
                Assert.Equal(Globals.DownloadedListColor, form.activeList.BackColor);
                Assert.Equal(new[] { "and", "passions", "only", "be" }, Parse(form.activeList.Text).List.Take(4).Select(x => x.Word));
            }
        }

        [Fact]
        public void AutomaticThresholdKeepsWordsAboveTheBend()
        {
            using (var form = TestMainForm.Open())
            {
                // Threshold 1000 by rank keeps every word; only positive measures are used, since
                // their logarithms are taken below.
                var all = form.GetList("mind", "1000", 1).List.Select(x => x.Measure).Where(x => x > 0).ToArray();
                var list = form.GetList("mind", "0", 2);

                // least squares of log measure on log rank, then the point where the slope is -1
                double[] x = all.Select((v, i) => Math.Log(i + 1)).ToArray(), y = all.Select(v => Math.Log(v)).ToArray();
                int n = all.Length;
                // r is the least squares slope of log measure on log rank, so measure is about h *
                // rank^r.
                double r = (n * x.Zip(y, (a, b) => a * b).Sum() - x.Sum() * y.Sum()) / (n * x.Sum(v => v * v) - x.Sum() * x.Sum());
                double h = Math.Exp((y.Sum() - r * x.Sum()) / n);
                // The slope of h * x^r is -1 where h * r * x^(r - 1) = -1, at x = (-1 / (h *
                // r))^(1 / (r - 1)); bend is the measure h * x^r at that rank.
                double bend = h * Math.Pow(Math.Pow(-1 / (h * r), 1 / (r - 1)), r);
                Assert.Equal(all.Count(v => v >= bend), list.List.Count);
                Assert.Equal((double)list.List.Count / all.Length, list.ProportionAboveCurve, 10);
                // The bend falls inside the list, so at least one word is kept and at least one is
                // dropped.
                Assert.InRange(list.List.Count, 1, all.Length - 1);
            }
        }

        [Fact]
        public void RareWordAndNoResults()
        {
            using (var form = TestMainForm.Open())
            {
                // "action" is the first word of hume_rare_freqs.txt: its counts are -000100.action.csv
                var list = form.GetList("action", "0.5");
                Assert.Equal("action, freq 1, Window size 5, Corpus hume", list.Header);
                // The counts are cached in the temp folder under the corpus, window size and word.
                Assert.True(File.Exists(Globals.tempDir + "hume.f2.w5 action.csv"));

                // No word reaches a measure of 100, so the box shows the no-results text.
                form.GetList("reason", "100");
                Assert.Equal(Globals.NoResults, form.activeList.Text);
                // The no-results text parses to a list headed "No results".
                Assert.Equal("No results", Parse(form.activeList.Text).Header);

                Assert.StartsWith("Word 'nowhere' not found", form.GetListMessage("nowhere", "1"));
                Assert.StartsWith("Threshold 'x' is not a number", form.GetListMessage("reason", "x"));
            }
        }

        [Fact]
        public void UnparsableLineIsLeftOutWithAWarning()
        {
            string error;
            // No corpora are passed: the header, the dashed line and the row of word, measure,
            // frequency and co-occurrence parse without them.
            var list = (LexList)Lexis.FromText("reason, freq 6, Window size 5, Corpus hume\n--------\nonly  2.35556  3  2\n?? what\n", null, out error);
            Assert.Equal("Warning: Couldn't parse line '?? what'. Line omitted from sorted textbox.", error);
            Assert.Equal(new[] { "only" }, list.List.Select(x => x.Word));
        }
    }
}
