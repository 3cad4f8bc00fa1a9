/*
 * Exercises token profiles built from the list in the active box. The hume and EEBO profiles are
 * checked field by field against hand-counted sample data, and two profiles are compared through
 * TokenProfileForm. Two failure paths are also checked: a box with no list header and a statistics
 * file that is absent from the server.
 */
using System.Windows.Forms;
using Xunit;

namespace prirofen.Tests
{
    [Collection("corpus server")]
    public class TokenProfileTests
    {
        private static string Profile(TestMainForm form)
        {
            TokenProfile profile;
            // A null result means success; otherwise the method returns an error message, as the
            // header test shows.
            Assert.Null(form.MakeTokenProfile(out profile));
            // Line endings are normalised so the expected strings can use plain \n.
            return profile.ToString().Replace("\r\n", "\n");
        }

        private static TextBox Box(Form form, string name)
        {
            return (TextBox)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void HumeProfile()
        {
            using (var form = TestMainForm.Open())
            {
                form.GetList("reason", "1");
                string text = Profile(form);

                // "reason": 4, 0, 1 and 1 times in the four documents, 212 words; essays 112 words,
                // the history 52, the treatise 48
                Assert.StartsWith("Corpus: hume\nYears: \nWord: reason\n*********************\n", text);
                // 6 of 212 words gives 6 / 212 × 1,000,000 = 28,301.89 per million; per genre, the
                // essays give 4 / 112 × 1,000,000 = 35,714.29.
                Assert.Contains("Frequency: 6\nFrequency per million words: 28,301.89\nDocuments it appears in: 3\n" +
                    "Frequency per document: 2.00\nStandard deviation[1]: 1.50\nGini coefficient[2]: 0.50\n", text);
                Assert.Contains("essay: 35,714.29\nhistory: 19,230.77\ntreatise: 20,833.33\nKL divergence from uniform (0 = even distribution): 0.04\n", text);
            }
        }

        [Fact]
        public void EeboProfileOverTwoYearsAndComparison()
        {
            using (var form = TestMainForm.Open())
            {
                form.GetList("reason", "1");
                TokenProfile humeProfile;
                form.MakeTokenProfile(out humeProfile);

                form.cboCorpus.SelectedItem = "EEBO";
                // Index 1 picks 1651 as the start year, so the profile covers 1651-1652 and leaves
                // 1650 out.
                form.cboStartYear.SelectedIndex = 1;
                form.GetList("grace", "0.5");
                string text = Profile(form);

                // "grace": 1651 0 and 3 times, 1652 2 and 0 times (1650: 2 and 0); 135 words in 1651-1652
                // sermons: 3 of 31 words, then 2 of 31: 80,645.16 per million on average
                Assert.StartsWith("Corpus: EEBO\nYears: 1651-1652\nWord: grace\n", text);
                Assert.Contains("Frequency: 5\nFrequency per million words: 37,037.04\nDocuments it appears in: 2\n" +
                    "Frequency per document: 2.50\nStandard deviation[1]: 1.25\nGini coefficient[2]: 0.50\n", text);
                Assert.Contains("pamphlet: 0.00\nsermon: 80,645.16\ntreatise: 0.00\nKL divergence from uniform (0 = even distribution): 0.00\n", text);

                using (var profiles = new TokenProfileForm(humeProfile))
                {
                    // The text box takes CRLF line breaks, and setting its text recomputes the
                    // comparison against the hume profile.
                    Box(profiles, "txtProfile2").Text = text.Replace("\n", "\r\n");
                    string comparison = Box(profiles, "txtComparison").Text;
                    // Each ratio is the second value over the first: frequency 5 / 6 = 0.83x, a
                    // 17% decrease; documents 2 / 3 = 0.67x.
                    Assert.Contains("Frequency: 0.83x (17% decrease)", comparison);
                    // values of 1,000 or more, written with group separators
                    Assert.Contains("Frequency per million words: 1.31x (31% increase)", comparison);
                    Assert.Contains("Frequency per document: 1.25x (25% increase)", comparison);
                    Assert.Contains("Documents it appears in: 0.67x (33% decrease)", comparison);

                    // a label given twice in the second profile: its first value counts
                    Box(profiles, "txtProfile2").Text = text.Replace("\n", "\r\n") + "Frequency: 60\r\n";
                    Assert.Contains("Frequency: 0.83x (17% decrease)", Box(profiles, "txtComparison").Text);
                }
            }
        }

        [Fact]
        public void BoxWithoutListHeader()
        {
            using (var form = TestMainForm.Open())
            {
                // Box 2 holds text without the header that getting a list writes, so no profile
                // can be made.
                form.activeList = form.txtLexisLists[1];
                form.activeList.Text = "reason custom";
                TokenProfile profile;
                Assert.Equal("List 2 has no list header: get a list first.", form.MakeTokenProfile(out profile));
            }
        }

        [Fact]
        public void StatFileMissingOnTheServer()
        {
            using (var form = TestMainForm.Open())
            {
                string error = "";
                var retriever = new Retriever(form, Globals.corpora, null);
                // A file name with no server-side file makes the count -1 and fills the error, by
                // reference, with code 002 and the remote path that was tried.
                Assert.Equal(-1, retriever.ObtainDocCount(Globals.corpora["hume"], "nowhere", null, ref error));
                Assert.StartsWith("Error #002: ", error);
                Assert.Contains("fl.Remote: " + Corpus.WebDirectory + "hume..docs/docs.nowhere.txt", error);
            }
        }
    }
}
