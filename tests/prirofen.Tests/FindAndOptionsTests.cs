/*
 * Drives the find feature of the main window through a SearchForm, checks the options dialog's
 * cache size, clearing and saving, and checks the keyboard shortcut list. Found places cover the
 * lexis list boxes first, then the output box, and FindNext goes through them in turn and wraps
 * back to the first. The options test writes into the shared preferences file and index cache, and
 * restores or removes them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace prirofen.Tests
{
    [Collection("corpus server")]
    public class FindAndOptionsTests
    {
        /// <summary>
        /// The SearchForm subscribes to the main window, so NotifySearch runs the search there; the
        /// form is disposed as soon as the search has run.
        /// </summary>
        private static void Search(TestMainForm form, string text, bool wholeWord)
        {
            using (var search = new SearchForm())
            {
                search.Subscribe(form);
                search.Show();
                search.Controls["txtSearch"].Text = text;
                ((CheckBox)search.Controls["chkWholeWordOnly"]).Checked = wholeWord;
                search.NotifySearch();
            }
        }

        [Fact]
        public void FindsInTheListsThenTheOutput()
        {
            using (var form = TestMainForm.Open())
            {
                form.txtLexisLists[0].Text = "reason custom";
                // In list box 1, "habit " takes 6 characters, so "Mind" starts at 6, "minds" at 11
                // and "mind" at 17.
                form.txtLexisLists[1].Text = "habit Mind\nminds\nmind";

                Search(form, "mind", false);
                // Without whole words, the first three places are "Mind", "minds" and "mind", all
                // in list box 1, and the match ignores case.
                Assert.Equal(new[] { 1, 1, 1 }, form.searchResults.Take(3).Select(r => form.txtLexisLists.IndexOf(r.Textbox)));
                // The first place is selected straight away: "Mind" at 6, 4 characters long.
                Assert.Equal(new[] { 6, 4 }, new[] { form.txtLexisLists[1].SelectionStart, form.txtLexisLists[1].SelectionLength });

                Search(form, "mind", true);
                // With whole words only, "minds" drops out, leaving 6 and 17.
                Assert.Equal(new[] { 6, 17 }, form.searchResults.Take(2).Select(r => r.Index));
                Assert.Null(form.FindNext());
                Assert.Equal(17, form.txtLexisLists[1].SelectionStart);
                // then the output box, which lists "mind" among the words on one list, and round again
                Assert.Null(form.FindNext());
                Assert.Same(form.txtOutput, form.searchResults[2].Textbox);
                Assert.Equal(form.txtOutput.Text.IndexOf("\nmind") + 1, form.txtOutput.SelectionStart);
                // Stepping over the remaining places wraps round to the first place in list box 1.
                for (int i = 2; i < form.searchResults.Count; i++) form.FindNext();
                Assert.Equal(6, form.txtLexisLists[1].SelectionStart);
                // a changed box drops the places found
                form.txtLexisLists[1].Text = "habit";
                Assert.Equal("Nothing found: press Ctrl+F to find a text.", form.FindNext());

                // Find gives the not-found message directly, quoting the text searched for.
                Assert.Equal("'nowhere' not found.", form.Find(new SearchInfo("nowhere", false)));
            }
        }

        [Fact]
        public void OptionsAreSavedAndCacheIsCleared()
        {
            string saved = File.ReadAllText(CorpusServer.PreferencesFile);
            // The index cache sits in Root, two levels above the working directory.
            string cache = Path.Combine(CorpusServer.Root, "hume Downloaded index files");
            Directory.CreateDirectory(cache);
            // 2,500,000 bytes of zeros are shown as 2 MB.
            File.WriteAllBytes(Path.Combine(cache, "big_idx.txt"), new byte[2500000]);
            try
            {
                var preferences = new Preferences();
                string error;
                preferences.Load(out error);
                using (var options = new OptionsForm(preferences))
                {
                    options.Show();
                    var size = options.Controls.Find("lblCachedFileSize", true)[0];
                    Assert.Equal("Size of files cached on hard drive: 2 MB", size.Text);
                    ((NumericUpDown)options.Controls.Find("udWindowSize", true)[0]).Value = 7;
                    ((CheckBox)options.Controls.Find("chkIncludeNumbers", true)[0]).Checked = true;

                    ((Button)options.Controls.Find("cmdClear", true)[0]).PerformClick();
                    Assert.Equal("Size of files cached on hard drive: 0 MB", size.Text);
                    Assert.False(Directory.Exists(cache));
                    // The dialog's values reach the preferences file when it closes; the checkbox
                    // is stored as "True", and webDirectory is kept.
                    options.Close();
                }
                string[] lines = File.ReadAllLines(CorpusServer.PreferencesFile);
                Assert.Contains("windowSize\t7", lines);
                Assert.Contains("includeNumbers\tTrue", lines);
                Assert.Contains(lines, x => x.StartsWith("webDirectory\t"));
            }
            finally
            {
                File.WriteAllText(CorpusServer.PreferencesFile, saved);
            }
        }

        [Fact]
        public void KeyboardShortcutsListTheMainWindowKeys()
        {
            using (var shortcuts = new KeyboardShortcutsForm())
            {
                // label1 holds the text of the shortcut list.
                string text = shortcuts.Controls["label1"].Text;
                Assert.Contains("Ctrl+F", text);
                Assert.Contains("F3", text);
            }
        }
    }
}
