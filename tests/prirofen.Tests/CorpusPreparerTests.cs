/*
 * Checks the corpus preparation steps against small files written into a scratch folder under the
 * test root: the ini summary of a year-numbered corpus, the per-year document lengths, the
 * renaming of frequency files and the ini lines for a publisher's word counts. Outputs land in
 * Globals.DependencyDir, so the finally block removes what the steps wrote there, and the steps
 * share one preparer instance in a fixed order.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace prirofen.Tests
{
    [Collection("corpus server")]
    public class CorpusPreparerTests
    {
        [Fact]
        public void IniFileFreqFileNamesAndDocumentLengths()
        {
            // The folder is emptied first so that files left by an earlier run cannot change what
            // the preparer finds.
            string dir = Path.Combine(CorpusServer.Root, "preparer") + "/";
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "times1701.txt", "a b c\n\nd e\n");
            File.WriteAllText(dir + "times1702.txt", "f g h i\n");
            // notes.txt has no year in its name, and the expected ini lines show it is left out of
            // the corpus.
            File.WriteAllText(dir + "notes.txt", "not a year\n");
            var preparer = new CorpusPreparer();
            try
            {
                preparer.WriteINIFile("Times", dir);
                // The header total 9 is the sum of the two years: 5 words in times1701 and 4 in
                // times1702; each year line gets a "~" prefix and the year after the corpus name.
                Assert.Equal(new[] { "Times,0,9,y,y,y,Y,5/10/20/30/40/50/60/70/80/90/100", "~Times 1701,0,5,y,y,y", "~Times 1702,0,4,y,y,y" },
                    File.ReadAllLines(Globals.DependencyDir + "for ini file.txt"));

                preparer.DetermineDocumentLengths("Times", dir + "times", 1701, 1702);
                // Documents are split at the blank line, so 1701 holds "a b c" (3 words) and "d e"
                // (2 words).
                Assert.Equal(new[] { "3", "2" }, File.ReadAllLines(Globals.DependencyDir + "Times Document Lengths/1701.txt"));
                Assert.Equal(new[] { "4" }, File.ReadAllLines(Globals.DependencyDir + "Times Document Lengths/1702.txt"));

                File.WriteAllText(dir + "16501_freqs.txt", "");
                File.WriteAllText(dir + "16512x_freqs.txt", "");
                File.WriteAllText(dir + "1652_freqs.txt", "");
                preparer.StripPrefixesFromFreqFiles("16", dir);
                // The two frequency files with extra characters after the year end up as 1650 and
                // 1651, 1652 keeps its name and the non-frequency files are untouched.
                Assert.Equal(new[] { "1650_freqs.txt", "1651_freqs.txt", "1652_freqs.txt", "notes.txt", "times1701.txt", "times1702.txt" },
                    Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(x => x));

                // written twice: the second run does not read the first one's output
                Directory.CreateDirectory(Globals.DependencyDir + "Scottish publisher Ns");
                // The counts use a word-count layout, padded numbers then a file name; the "total"
                // line becomes the supercorpus N of 150, and each "Foulis-n.txt" becomes a
                // "~Foulis n" subcorpus, all marked "n" in the fourth field.
                File.WriteAllText(Globals.DependencyDir + "Scottish publisher Ns/Foulis-counts.txt", "   120 Foulis-1.txt\n    30 Foulis-2.txt\n   150 total\n");
                preparer.WriteScottishPublishersINIFile();
                preparer.WriteScottishPublishersINIFile();
                Assert.Equal(new[] { "Foulis,0,150,n,y,y,Y,5/10/20/30/40/50/60/70/80/90/100", "~Foulis 1,0,120,n,y,y", "~Foulis 2,0,30,n,y,y", "" },
                    File.ReadAllLines(Globals.DependencyDir + "Scottish publisher Ns/for ini file.txt"));
            }
            finally
            {
                // Existence checks guard the deletions, since an earlier assertion may fail before
                // these folders are created.
                if (Directory.Exists(Globals.DependencyDir + "Scottish publisher Ns")) Directory.Delete(Globals.DependencyDir + "Scottish publisher Ns", true);
                File.Delete(Globals.DependencyDir + "for ini file.txt");
                if (Directory.Exists(Globals.DependencyDir + "Times Document Lengths")) Directory.Delete(Globals.DependencyDir + "Times Document Lengths", true);
            }
        }
    }
}
