/*
 * Integration tests for the words-in-context search against the sample corpus server. Most tests
 * run a search through the main form or through a WordsInContextForm built from a WICQuery, then
 * read the context log in rtbContexts and the source list in lstSources. Helpers pump the message
 * loop until the form's Pause button is disabled, which marks the end of a search. The pause tests
 * toggle the form from a TextChanged handler at a chosen point in the log, and one of them routes
 * downloads through a local proxy that trickles out the first index file. The remaining tests call
 * ContextRetriever, NgramIndexStream, Context.TryGetContext and MetadataFactory directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace prirofen.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time. These tests share the static
    /// Corpus.WebDirectory, Application.OpenForms and files under the corpus server's directories,
    /// so running them in parallel would mix their state.
    /// </summary>
    [Collection("corpus server")]
    public class ContextTests
    {
        private static WordsInContextForm Search(TestMainForm form, string word, string[] bound, string[] omit, string corpus, params int[] years)
        {
            // Both context widths are 5. The callback is expected to open a new
            // WordsInContextForm, and the last open form of that type is taken as that one.
            form.SBTFormCallback(word, bound, omit, 5, 5, corpus, years);
            var contexts = Application.OpenForms.OfType<WordsInContextForm>().Last();
            // A search is over once cmdPause is disabled; if that does not happen within WaitFor's
            // limit, the test carries on and its asserts fail.
            WaitFor(() => !contexts.cmdPause.Enabled);
            return contexts;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls at most 200 times with 25 ms sleeps, which is about 5 seconds plus time spent
            // in done and DoEvents, and returns without error on timeout. DoEvents lets the form's
            // queued UI updates run on this test thread.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        private static Preferences LoadPreferences()
        {
            var preferences = new Preferences();
            string error;
            // Any error text from loading is ignored.
            preferences.Load(out error);
            return preferences;
        }

        private static string[] Numbers(string log)
        {
            // Returns the context headers in log order, such as "=== 3 ===", so comparing the
            // arrays checks both which contexts appear and their order.
            return Regex.Matches(log, "=== [0-9]+ ===").Cast<Match>().Select(m => m.Value).ToArray();
        }

        [Fact]
        public void HumeContextsWithBoundAndOmittedWord()
        {
            using (var form = TestMainForm.Open())
            using (var contexts = Search(form, "mind", new[] { "idea", " " }, new[] { "custom", "" }, "hume", 0))
            {
                // "idea" 3 to 7 tokens before or after "mind": twice in document 1, whose contexts hold
                // "custom", and twice in document 4 (locations 3 and 4)
                string log = contexts.rtbContexts.Text;
                // Numbering counts the omitted contexts as well, so the first context shown is
                // number 3, and the source list has one line for each context shown.
                Assert.Equal(new[] { "=== 3 ===", "=== 4 ===" }, Numbers(log));
                Assert.Contains("=== 3 ===\nhuman nature is the only science of man.  every idea of the mind is copied", log);
                Assert.Equal(new[] { "3. Anonymous. A Treatise of Human Nature Abstracted. 0.", "4. Anonymous. A Treatise of Human Nature Abstracted. 0." },
                    contexts.lstSources.Items.Cast<string>());
                Assert.Contains("\n2x { idea 2, mind 2 }\n", log);
            }
        }

        [Fact]
        public void EeboContextsOverTwoYears()
        {
            using (var form = TestMainForm.Open())
            using (var contexts = Search(form, "grace", new[] { "god" }, new string[0], "EEBO", 1651, 1652))
            {
                // Years are read in the order given, and each one is announced on the same log
                // line.
                Assert.Contains("Reading data for year: 1651...1652...", contexts.rtbContexts.Text);
                Assert.Equal(new[] { "1. Baxter, Richard. The Saints Rest. 1651.", "2. Taylor, Jeremy. Holy Living. 1652." },
                    contexts.lstSources.Items.Cast<string>());
            }
        }

        [Fact]
        public void PauseStopsAndResumeCarriesOn()
        {
            using (var form = TestMainForm.Open())
            {
                // "the" bound to itself: a pair of places is found from both sides, the second time
                // as the same context, as at the 9th and 10th locations
                string[] unpaused;
                // This first run, through the main form, gives the full header sequence that the
                // paused and resumed run must match.
                using (var contexts = Search(form, "the", new[] { "the" }, new string[0], "hume", 0))
                    unpaused = Numbers(contexts.rtbContexts.Text);

                var preferences = LoadPreferences();
                // The form is built directly from a WICQuery so the TextChanged handler can be
                // attached before Show; Show raises Shown, which the designer wires to
                // WordsInContextForm_Shown.
                var query = new WICQuery("the", new[] { "the" }, new string[0], 5, 5, "hume", new[] { 0 }, Globals.corpora, preferences);
                using (var contexts = new WordsInContextForm(query))
                {
                    bool paused = false;
                    contexts.rtbContexts.TextChanged += (s, e) =>
                    {
                        // TextChanged fires on every append to the log, including the ones the
                        // pause itself writes, so the paused flag keeps this toggle to a single
                        // call.
                        if (!paused && contexts.rtbContexts.Text.Contains("=== 8 ===")) { paused = true; contexts.TogglePause(); }
                    };
                    contexts.Show();
                    WaitFor(() => contexts.rtbContexts.Text.Contains("Operation stopped."));

                    Assert.Equal("Resume", contexts.cmdPause.Text);
                    // Context 8, which was written when the pause came, is kept and nothing after
                    // it appears.
                    Assert.Equal(unpaused.Take(Array.IndexOf(unpaused, "=== 8 ===") + 1), Numbers(contexts.rtbContexts.Text));
                    contexts.TogglePause();
                    WaitFor(() => !contexts.cmdPause.Enabled);
                    // After resuming, the whole sequence matches the unpaused run with no header
                    // repeated or lost, and one source is listed for each context.
                    Assert.Equal(unpaused, Numbers(contexts.rtbContexts.Text));
                    Assert.Equal(unpaused.Length, contexts.lstSources.Items.Count);
                }
            }
        }

        /// <summary>
        /// Passes requests on to the sample server, but sends the first index file a byte at a
        /// time, and notes when the program stops reading it.
        /// </summary>
        private sealed class SlowFirstIndex : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly string target;
            /// <summary>
            /// Counts GET requests for index files only; the first such request is the slow one.
            /// </summary>
            private int indexGets;
            public string Url { get; private set; }
            /// <summary>
            /// Set on a thread-pool thread and read by the test thread, hence volatile.
            /// </summary>
            public volatile bool Dropped;

            public SlowFirstIndex(string target)
            {
                this.target = target;
                // Listens on a free loopback port. The test points Corpus.WebDirectory here so
                // that every corpus request passes through Answer.
                Url = "http://127.0.0.1:" + CorpusServer.FreePort() + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(Listen) { IsBackground = true }.Start();
            }

            private void Listen()
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request comes. Closing the listener in Dispose
                        // makes it throw HttpListenerException, which ends this loop and the
                        // thread.
                        var c = listener.GetContext();
                        // Each request is answered on the thread pool so that a trickled index
                        // file does not hold up other requests.
                        ThreadPool.QueueUserWorkItem(_ => Answer(c));
                    }
                }
                catch (HttpListenerException) { }
            }

            private void Answer(HttpListenerContext c)
            {
                byte[] body;
                // The whole file is fetched from the real server first, and any failure there
                // becomes a 404 reply.
                try { using (var client = new WebClient()) body = client.DownloadData(target + c.Request.Url.AbsolutePath.TrimStart('/')); }
                catch (WebException) { c.Response.StatusCode = 404; c.Response.Close(); return; }
                // The full length is announced up front, so a client that stops reading leaves the
                // slow write unfinished.
                c.Response.ContentLength64 = body.Length;
                // Because of the short-circuit, only GET requests under /indices/ raise the
                // counter, and Interlocked makes exactly one of them slow even when requests
                // overlap.
                bool slow = c.Request.HttpMethod == "GET" && c.Request.Url.AbsolutePath.Contains("/indices/") && Interlocked.Increment(ref indexGets) == 1;
                try
                {
                    // A HEAD reply gets the headers and length but no body.
                    if (c.Request.HttpMethod == "HEAD") { }
                    else if (!slow) c.Response.OutputStream.Write(body, 0, body.Length);
                    else foreach (byte b in body) { c.Response.OutputStream.Write(new[] { b }, 0, 1); c.Response.OutputStream.Flush(); Thread.Sleep(300); }
                    c.Response.Close();
                }
                catch (Exception) { Dropped = true; }
            }

            public void Dispose()
            {
                // Closing the listener stops the Listen thread.
                listener.Close();
            }
        }

        [Fact]
        public void PauseWhileAnIndexDownloadsStopsTheDownload()
        {
            using (var form = TestMainForm.Open())
            using (var server = new SlowFirstIndex(Corpus.WebDirectory))
            {
                // The real address is kept and restored in finally, because later tests in the
                // collection need the real server.
                string webDirectory = Corpus.WebDirectory;
                Corpus.WebDirectory = server.Url;
                try
                {
                    // Deleting the cached "custom" index files forces a fresh download, and that
                    // download is the one the proxy trickles.
                    foreach (string file in Directory.GetFiles(Idx.GetCurrentDownloadDir("hume"), "custom_idx*")) File.Delete(file);
                    var query = new WICQuery("custom", new string[0], new string[0], 5, 5, "hume", new[] { 0 }, Globals.corpora, LoadPreferences());
                    using (var contexts = new WordsInContextForm(query))
                    {
                        bool paused = false;
                        contexts.rtbContexts.TextChanged += (s, e) =>
                        {
                            // Pausing as soon as the download is announced lands the pause in the
                            // middle of the slow index file.
                            if (!paused && contexts.rtbContexts.Text.Contains("Downloading index for 'custom'")) { paused = true; contexts.TogglePause(); }
                        };
                        contexts.Show();
                        WaitFor(() => contexts.rtbContexts.Text.Contains("Operation stopped."));
                        // The pause must also abandon the HTTP response, which the proxy sees as a
                        // failed write.
                        WaitFor(() => server.Dropped);
                        Assert.True(server.Dropped);

                        // On resume the index is fetched again at normal speed, since only the
                        // first index GET is slowed, and the full result follows.
                        contexts.TogglePause();
                        WaitFor(() => !contexts.cmdPause.Enabled);
                        // "custom" 6 times in three documents
                        Assert.Equal(Enumerable.Range(1, 6).Select(i => "=== " + i + " ==="), Numbers(contexts.rtbContexts.Text));
                    }
                }
                finally
                {
                    Corpus.WebDirectory = webDirectory;
                }
            }
        }

        private static List<string> RunQuery(WICQuery query)
        {
            var sources = new List<string>();
            using (var contexts = new WordsInContextForm(query))
            using (var box = new RichTextBox())
            {
                var retriever = new ContextRetriever(contexts, new RichTextLogger(box));
                // Records each source as its number and indexed id, such as "3 0-4".
                retriever.SourceAdded += (s, e) => sources.Add(e.N + " " + e.Metadata.IndexedId);
                // The form is never shown and only hosts the retriever; the logger's text becomes
                // the assert message if the search fails.
                Assert.True(retriever.TryFindContexts(query), box.Text);
            }
            return sources;
        }

        [Fact]
        public void DonutLooksOnBothSides()
        {
            using (var form = TestMainForm.Open())
            {
                var preferences = LoadPreferences();
                var query = new WICQuery("mind", new[] { "idea" }, new string[0], 5, 5, "hume", new[] { 0 }, Globals.corpora, preferences);
                // With the loaded preferences the search gives four sources, two each from
                // documents 0-1 and 0-4.
                Assert.Equal(new[] { "1 0-1", "2 0-1", "3 0-4", "4 0-4" }, RunQuery(query));

                // without donut only "idea" 3 to 7 tokens after "mind": document 1 at 48, document 4 at 22
                preferences.Update("contextualSearchDonut", "false");
                // The query is built again after the setting changes.
                query = new WICQuery("mind", new[] { "idea" }, new string[0], 5, 5, "hume", new[] { 0 }, Globals.corpora, preferences);
                Assert.Equal(new[] { "1 0-1", "2 0-4" }, RunQuery(query));
            }
        }

        [Fact]
        public void NgramIndexStreamReadsYearByYear()
        {
            // Works on local copies: each index file is copied out of eebo-index, which files it
            // under the word's first two letters, and then decompressed.
            string dir = Path.Combine(CorpusServer.Root, "ngram") + "/";
            Directory.CreateDirectory(dir);
            foreach (string word in new[] { "of", "god", "liberty" })
            {
                File.Copy(Path.Combine(CorpusServer.Bin, "www/indices/eebo-index", word.Substring(0, 2), word + "_idx.txt.gz"), dir + word + "_idx.txt.gz", true);
                Gzip.Decompress(new FileInfo(dir + word + "_idx.txt.gz"));
            }

            // Two spaces between the words still give order 2, so empty words are not counted.
            var ofGod = new NgramIndexStream("of  god", dir);
            Assert.Equal(2, ofGod.Order);
            // Positions are sorted before each comparison, so their order in the result is not
            // part of the test.
            var found = ofGod.ReadIndices(1650);
            Assert.Equal(new[] { 1 }, found.Keys);
            Assert.Equal(new[] { 2, 10, 25 }, found[1].OrderBy(x => x));
            Assert.Equal(new[] { 2, 12, 20 }, ofGod.ReadIndices(1651)[2].OrderBy(x => x));

            var liberty = new NgramIndexStream("liberty", dir);
            Assert.Equal(new[] { 1, 17 }, liberty.ReadIndices(1650)[2].OrderBy(x => x));
            // A year with no entries gives an empty result rather than failing.
            Assert.Empty(liberty.ReadIndices(1651));
            Assert.Equal(new[] { 26 }, liberty.ReadIndices(1652)[1]);

            // a year left out: its entries are passed over
            var of = new NgramIndexStream("of", dir);
            // Years are asked for in rising order; 1651 is never requested here, yet 1652 still
            // comes out right.
            of.ReadIndices(1650);
            Assert.Equal(new[] { 5, 12, 18 }, of.ReadIndices(1652)[2].OrderBy(x => x));
            ofGod.Close();
            liberty.Close();
            of.Close();
        }

        [Fact]
        public void ContextRangeAtDocumentStartAndAcrossChunks()
        {
            using (var form = TestMainForm.Open())
            {
                var preferences = LoadPreferences();
                var query = new WICQuery("reason", new string[0], new string[0], 5, 5, "hume", new[] { 0 }, Globals.corpora, preferences);
                // seen is passed by ref to every call and records the contexts already given, so a
                // repeat is refused.
                var seen = new HashSet<string>();
                var noOmission = new Regex("^\\W*()\\W*$");
                Context context;

                // "Reason" opens document 1: the range starts there; punctuation joins the word before it
                Assert.True(Context.TryGetContext(new CooccurrenceLocation("hume", 0, 0, 0, 1), query, out context, ref seen, new Regex("^\\W*(nowhere)\\W*$")));
                // The text comes back lowercased, and the range stops at token 0 instead of going
                // below it.
                Assert.StartsWith("reason is and ought only to be the slave of the passions.  reason alone", context.LexicalContext);
                Assert.Equal("Hume, David", context.Metadata.Author);
                // The same location asked for again returns false because seen already holds it.
                Assert.False(Context.TryGetContext(new CooccurrenceLocation("hume", 0, 0, 0, 1), query, out context, ref seen, new Regex("^\\W*(nowhere)\\W*$")));

                // a document of 10,030 tokens in two chunk files: 9995 - 5 - 2 - 25 = 9963 to 10027
                string www = Path.Combine(CorpusServer.Bin, "www");
                // Writes a 10,000-token chunk 0 and a 30-token chunk 1 for document 0-99, plus its
                // metadata line, into the served directory.
                File.WriteAllText(Path.Combine(www, "_corpora/hume/e0/hume-0-99-0.txt"), string.Join(" ", Enumerable.Range(0, 10000).Select(i => "t" + i)));
                File.WriteAllText(Path.Combine(www, "_corpora/hume/e0/hume-0-99-1.txt"), string.Join(" ", Enumerable.Range(0, 30).Select(i => "u" + i)));
                File.WriteAllText(Path.Combine(www, "metadata/hume/0-99.txt"), "hume-99\t0\t0-99\tNobody\tLong\n");
                Assert.True(Context.TryGetContext(new CooccurrenceLocation("hume", 9995, 9995, 0, 99), query, out context, ref seen, new Regex("^\\W*(nowhere)\\W*$")));
                // Empty strings from runs of spaces are dropped before comparing.
                var tokens = context.LexicalContext.Split(' ').Where(x => x != "").ToArray();
                // Tokens 9963 to 9999 are the 37 tokens from chunk 0, and tokens 10000 to 10027
                // map to u0 to u27 in chunk 1: 32 tokens on each side of 9995, across the file
                // boundary.
                Assert.Equal(Enumerable.Range(9963, 37).Select(i => "t" + i).Concat(Enumerable.Range(0, 28).Select(i => "u" + i)), tokens);
            }
        }

        [Fact]
        public void MetadataFormats()
        {
            var ecco = MetadataFactory.Create("ECCO-donut");
            ecco.Init("id1\t1750\t1750-3\t\"Smith, Adam.\"\tThe Theory\tECCO I\tLondon\t1\t2nd ed.\tx.xml", '\t');
            // The quotes around the author are removed and the author's own closing full stop is
            // not doubled; the collection field ends the short string.
            Assert.Equal("Smith, Adam. The Theory. 1750. ECCO I.", ecco.ToShortString());

            var eebo = MetadataFactory.Create("EEBO");
            Assert.IsType<EEBOMetadata>(eebo);
            // The line is comma-separated with CSV quoting, so the quoted title keeps its comma
            // and each doubled quote becomes one.
            eebo.Init("A1,1650,1650-1,\"Hobbes, Thomas\",\"Leviathan, or \"\"the\"\" Matter.\"", ',');
            Assert.Equal("Hobbes, Thomas. Leviathan, or \"the\" Matter. 1650.", eebo.ToShortString());
            // A line with no terms field gives an empty Terms.
            Assert.Equal("", ((EEBOMetadata)eebo).Terms);

            var books = MetadataFactory.Create("msbooks");
            books.Init("b1\t1800\t1800-2\t\tA Book\ten\t2\t300", '\t');
            // An empty author field leaves out the author part.
            Assert.Equal("A Book. 1800.", books.ToShortString());
            // ToString joins all eight fields with the given separator, the empty field included.
            Assert.Equal("b1|1800|1800-2||A Book|en|2|300", books.ToString("|"));

            Assert.IsType<SimpleMetadata>(MetadataFactory.Create("hume"));
            // Assert.Throws needs the exact type Exception, not a subclass of it.
            Assert.Throws<Exception>(() => MetadataFactory.Create("times"));
        }
    }
}
