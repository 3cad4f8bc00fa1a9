/*
 * Checks that loading the sample corpus list fills the corpus and start-year pickers, and that
 * choosing EEBO from 1651 makes it the current corpus. Its word total and its shared vocabulary
 * must then match the frequency files.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace prirofen.Tests
{
    /// <summary>
    /// Tests in this named collection run one after another, never in parallel with each other.
    /// </summary>
    [Collection("corpus server")]
    public class StartTests
    {
        private static int SumOfCounts(string freqFile)
        {
            // Sums the count column of a tab-separated frequency file and skips blank lines; for
            // example, the lines "a\t3" and "b\t4" give 7.
            return File.ReadAllLines(freqFile).Where(x => x.Trim() != "").Sum(x => int.Parse(x.Split('\t')[1]));
        }

        [Fact]
        public void LoadsSampleCorporaAndChoosesSupercorpusYears()
        {
            using (var form = new MainForm())
            {
                form.LoadCorpora(CorpusServer.SampleIni);

                Assert.Equal(new[] { "hume", "EEBO" }, form.cboCorpus.Items.Cast<string>());
                form.cboCorpus.SelectedItem = "EEBO";
                Assert.Equal(new[] { "1650", "1651", "1652" }, form.cboStartYear.Items.Cast<string>());
                form.cboStartYear.SelectedIndex = 1;

                var current = Assert.IsType<Supercorpus>(Globals.corpora.GetCurrentCorpus());
                Assert.Equal("EEBO", current.Name);
                Assert.Equal(1651, current.SelectedStartYear);
                Assert.Equal(1652, current.SelectedEndYear);
                Assert.Equal(SumOfCounts("dependencies/EEBO freqs/1651_freqs.txt") + SumOfCounts("dependencies/EEBO freqs/1652_freqs.txt"), current.N);
                Assert.Equal(File.ReadAllLines("dependencies/EEBO_freqs.txt").Select(x => x.Split('\t')[0]), Globals.vocab);
                Assert.Equal("Distance", form.lblDistance.Text);
            }
        }
    }
}
