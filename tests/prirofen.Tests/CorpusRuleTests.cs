/*
 * Checks how Corpora reads ini lines and how corpora, supercorpus year bounds, frequency IDs and
 * saved preferences behave. Each test writes or reads an ini through LoadIni, which builds a fresh
 * Corpora from Globals.DependencyDir, so tests do not share corpus state. The preferences test
 * changes the shared preferences file and puts its old text back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace prirofen.Tests
{
    [Collection("corpus server")]
    public class CorpusRuleTests
    {
        /// <summary>
        /// Writes the given lines to rules.ini in the working folder and builds a Corpora from it;
        /// the LoadingForm is only needed during construction and is disposed when the constructor
        /// returns.
        /// </summary>
        private static Corpora LoadIni(params string[] lines)
        {
            string ini = Path.Combine(CorpusServer.Bin, "rules.ini");
            File.WriteAllLines(ini, lines);
            using (var loadingForm = new LoadingForm())
            {
                return new Corpora(loadingForm, Globals.DependencyDir, ini);
            }
        }

        [Fact]
        public void CorporaLineParsing()
        {
            // The comment line and the blank line are skipped; "hume,2,212" gives only three
            // fields, so the remaining settings take their defaults, checked below.
            var corpora = LoadIni("# comment", "", "hume,2,212");
            var hume = corpora["hume"];
            Assert.IsType<NormalCorpus>(hume);
            Assert.False(hume.OnWeb || hume.Gzipped || hume.UsesSlidingWindow);
            Assert.True(hume.Donut);
            Assert.Equal(Corpora.DefaultWindowSizes, hume.Distances);

            // A fourth field other than y or n fails in ParseYNAsBoolean, and the whole load
            // throws.
            var e = Assert.Throws<Exception>(() => LoadIni("hume,2,212,maybe"));
            Assert.Equal("Invalid value passed to ParseYNAsBoolean!", e.Message);
            // A "~" subcorpus line that comes before its supercorpus line has no parent to join,
            // so loading fails.
            e = Assert.Throws<Exception>(() => LoadIni("~EEBO 1650,1,69,y,y,y", "EEBO,1,204,y,y,y,y,5/10/20,y"));
            Assert.StartsWith("No supercorpus by that name", e.Message);
        }

        [Fact]
        public void SupercorpusYearBoundsAndIndices()
        {
            var corpora = LoadIni(File.ReadAllLines(CorpusServer.SampleIni));
            var eebo = corpora.GetSupercorpus("EEBO");
            // The years are passed in reverse order and still select indices 1 to 2, so SetBounds
            // orders its arguments itself.
            eebo.SetBounds(1652, 1651);
            Assert.Equal(new[] { 1, 2 }, new[] { eebo.SelectedStartIndex, eebo.SelectedEndIndex });
            Assert.Equal(new[] { 1651, 1652 }, eebo.YearsOfSelectedCorpora());
            // The supercorpus N after SetBounds is the sum of the selected subcorpora only.
            Assert.Equal(corpora["~EEBO 1651"].N + corpora["~EEBO 1652"].N, eebo.N);

            int start, end;
            // 1649 is before the first year of EEBO, so no indices can be found for that range.
            Assert.Throws<Exception>(() => eebo.GetCorrespondingIndices(new YearRange(1649, 1651), out start, out end));
            // indices that do not match the years fail the sanity check
            Assert.Throws<Exception>(() => corpora.SetCurrentCorpus("EEBO", 0, 2, 1651, 1652));
        }

        [Fact]
        public void FrequencyIdOfMainAndRareWords()
        {
            var hume = LoadIni(File.ReadAllLines(CorpusServer.SampleIni))["hume"];
            string[] main = File.ReadAllLines("dependencies/hume_freqs.txt").Select(x => x.Split('\t')[0]).ToArray();
            string[] rare = File.ReadAllLines("dependencies/hume_rare_freqs.txt").Select(x => x.Split('\t')[0]).ToArray();
            // A word in the main frequency list gets its zero-based position padded to six digits:
            // main[3] gives "000003".
            Assert.Equal("000000", hume.GetFrequencyIDOf(main[0]));
            Assert.Equal("000003", hume.GetFrequencyIDOf(main[3]));
            // A rare word gets a minus sign and its position plus 100: rare[1] gives "-000101".
            Assert.Equal("-000101", hume.GetFrequencyIDOf(rare[1]));
            Assert.Null(hume.GetFrequencyIDOf("nowhere"));
        }

        [Fact]
        public void PreferencesLoadAndSave()
        {
            // The shared preferences file is kept and written back in finally, so the saved
            // changes do not leak into other tests.
            string saved = File.ReadAllText(CorpusServer.PreferencesFile);
            try
            {
                var preferences = new Preferences();
                string error;
                preferences.Load(out error);
                Assert.Null(error);
                preferences.Update("windowSize", "7");
                // An empty value is stored and read back as an empty string, not dropped.
                preferences.Update("includeNumbers", "");
                preferences.Save(out error);
                Assert.Null(error);

                var reloaded = new Preferences();
                reloaded.Load(out error);
                Assert.Equal(7, reloaded.GetIntPreference("windowSize"));
                Assert.Equal("", reloaded.GetPreference("includeNumbers"));
                // contextRangePadding was never written, so 25 comes from the defaults.
                Assert.Equal(25, reloaded.GetIntPreference("contextRangePadding"));
                // webDirectory comes from the file CorpusServer wrote, which points at the local
                // server.
                Assert.StartsWith("http://127.0.0.1:", reloaded.GetPreference("webDirectory"));
                // A key with no stored value and no default throws instead of returning null.
                Assert.Throws<Exception>(() => reloaded.GetPreference("noSuchKey"));
            }
            finally
            {
                File.WriteAllText(CorpusServer.PreferencesFile, saved);
            }
        }
    }
}
