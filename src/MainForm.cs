/*
 * Sets up a window for comparing collocate lists. At startup it builds Globals.MaxLists list boxes
 * and shows only some of them. Queries are sent through Retriever, and each result lands in the
 * active box, tagged with its LexList. Any text change, list sort or output sort rewrites the
 * output box through OutputUpdater. Find and FindNext walk a list of matched places. LoadCorpora
 * has to run before a corpus is selected, because selecting one reads the preferences and the
 * vocabulary that loading sets up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace prirofen
{
    /// <summary>
    /// The main window: query controls, the list boxes side by side, the output box that compares
    /// them and a status box. Handlers stay thin; each calls an internal method that returns the
    /// text of any message instead of showing it.
    /// </summary>
    public partial class MainForm : Form, IFeedbackWindow, ISBTFormCaller, IObserver<SearchInfo>
    {
        /// <summary>
        /// Null until LoadCorpora assigns it; UpdateWordSuggestions, ObtainList and
        /// OpenContextualSearch all read it.
        /// </summary>
        private Preferences preferences;
        private SpecifyBoundTokenForm boundTokenForm = new SpecifyBoundTokenForm();
        private OutputSortField outputSort = new OutputSortField();
        internal List<TextBox> txtLexisLists = new List<TextBox>();
        /// <summary>
        /// Kept between 1 and Globals.MaxLists by SetShownListCount; LayoutLists, Find and the
        /// output sort choices depend on it.
        /// </summary>
        internal int shownListCount = 2;
        /// <summary>
        /// The box that GetList and cmdLexicon write into and that MakeTokenProfile reads; it
        /// returns to the first box whenever it would be hidden.
        /// </summary>
        internal TextBox activeList;
        /// <summary>
        /// Lookup set that ReadQuery and OpenContextualSearch check a typed word against;
        /// UpdateWordSuggestions rebuilds it.
        /// </summary>
        private HashSet<string> wordSuggestions = new HashSet<string>();
        /// <summary>
        /// Places matched by the last Find as box, index and length; UpdateOutput empties it
        /// because the output text they point into is replaced.
        /// </summary>
        internal List<SearchResult> searchResults = new List<SearchResult>();
        private int searchResultIndex = 0;
        /// <summary>
        /// True while the program itself writes a list box, so the write is not taken for typing.
        /// </summary>
        private bool fillingList = false;
        /// <summary>
        /// True while the year lists are refilled, so their events do not set bounds half-way.
        /// </summary>
        private bool fillingYears = false;

        public MainForm()
        {
            InitializeComponent();
            // All MaxLists boxes are created once here; adding or removing lists only shows or
            // hides them in LayoutLists.
            for (int i = 0; i < Globals.MaxLists; i++)
            {
                var box = new TextBox();
                box.Name = "txtLexisList" + (i + 1);
                box.Multiline = true;
                box.ScrollBars = ScrollBars.Both;
                box.WordWrap = false;
                box.Font = new Font(FontFamily.GenericMonospace, 9F);
                box.BackColor = Globals.ManualListColor;
                box.Enter += txtLexisList_Enter;
                // Click is handled as well as Enter, so clicking a box that already has focus
                // still makes it the active one.
                box.Click += txtLexisList_Enter;
                box.TextChanged += txtLexisList_TextChanged;
                pnlLists.Controls.Add(box);
                txtLexisLists.Add(box);
            }
            activeList = txtLexisLists[0];
            txtOutput.Font = new Font(FontFamily.GenericMonospace, 9F);
            cboInterpretation.SelectedIndex = 0;
            cboMeasure.SelectedIndex = 0;
            cboStat.SelectedIndex = 0;
            // Lays out the boxes and fills the output sort choices before the window is first
            // shown.
            SetShownListCount(shownListCount);
            // From here on, every change to the output sort field rewrites the output box.
            outputSort.Updated += (s, e) => UpdateOutput();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            var iniForm = new IniForm();
            iniForm.ShowDialog();
            // The settings file is read only after the modal IniForm has closed.
            string error = LoadCorpora(iniForm.SelectedFile);
            if (error != null) MessageBox.Show(error);
        }

        /// <summary>
        /// Loads the corpora of the chosen settings file and the preferences, and fills the corpus
        /// list. Returns the preferences' load error, or null.
        /// </summary>
        internal string LoadCorpora(string iniFile)
        {
            var loadingForm = new LoadingForm();
            loadingForm.Show();
            Globals.corpora = new Corpora(loadingForm, Globals.DependencyDir, iniFile);
            // The loading window gives feedback only while Corpora is being built.
            loadingForm.CloseCleanly();

            preferences = new Preferences();
            string error;
            // The load error is kept and returned, so the rest of the setup still runs.
            preferences.Load(out error);
            // The parent temp folder is created first, then the folder GetTempDir names inside it.
            Directory.CreateDirectory(Globals.DependencyDir + "temp/");
            Globals.tempDir = Globals.GetTempDir();
            Directory.CreateDirectory(Globals.tempDir);
            Corpus.WebDirectory = preferences.GetPreference("webDirectory");
            pnlAdditional.Visible = preferences.GetBoolPreference("showAdditionalControls");

            cboCorpus.Items.Clear();
            foreach (var corpus in Globals.corpora.Values)
            {
                // Subcorpora are left out; a supercorpus reaches them through its year range.
                if (!(corpus is Subcorpus)) cboCorpus.Items.Add(corpus.Name);
            }
            // Setting the index raises cboCorpus_SelectedIndexChanged, which sets the vocabulary,
            // the word suggestions and the distances for the first corpus.
            cboCorpus.SelectedIndex = 0;
            return error;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The bound token form only hides itself on a normal close, so ForceClose is needed to
            // really close it.
            boundTokenForm.ForceClose();
            if (Globals.clearCacheOnClose) Idx.DeleteAllDownloadDirs();
        }

        #region Query controls
        private void cboCorpus_SelectedIndexChanged(object sender, EventArgs e)
        {
            var corpus = Globals.corpora[(string)cboCorpus.SelectedItem];
            bool isSuper = corpus is Supercorpus;
            lblYears.Visible = cboStartYear.Visible = cboEndYear.Visible = isSuper;
            if (isSuper)
            {
                // Clearing the lists and setting each index raises cboYear_SelectedIndexChanged;
                // the flag holds SetYears back until both lists have their full ranges.
                fillingYears = true;
                cboStartYear.Items.Clear();
                cboEndYear.Items.Clear();
                foreach (var subcorpus in ((Supercorpus)corpus).Subcorpora)
                {
                    // SetYears passes this text to int.Parse, so the last part of each subcorpus
                    // name must be a whole number.
                    cboStartYear.Items.Add(subcorpus.GetLastPartOfName());
                    cboEndYear.Items.Add(subcorpus.GetLastPartOfName());
                }
                cboStartYear.SelectedIndex = 0;
                // By default the range runs from the first subcorpus to the last.
                cboEndYear.SelectedIndex = cboEndYear.Items.Count - 1;
                fillingYears = false;
                SetYears();
            }
            else
            {
                // A corpus that is not a supercorpus is made current by its name alone, with no
                // years.
                Globals.corpora.SetCurrentCorpus(corpus.Name);
            }

            // The vocabulary is taken only after the current corpus has been set, because
            // UpdateWordSuggestions reads the current corpus.
            Globals.vocab = corpus.GetVocab();
            UpdateWordSuggestions();
            // This label's text also goes to Retriever.ObtainList, so it is part of every query.
            lblDistance.Text = corpus.UsesSlidingWindow ? "Distance" : "Window size";
            cboDistance.Items.Clear();
            // The items are boxed ints, which is why (int)cboDistance.SelectedItem works
            // elsewhere.
            foreach (int distance in corpus.Distances) cboDistance.Items.Add(distance);
            cboDistance.SelectedIndex = 0;
            // The lexicon is only for supercorpora, and contextual search only for corpora already
            // split into contexts.
            cmdLexicon.Enabled = isSuper;
            cmdContextualSearch.Enabled = corpus.HasBeenSplitIntoContexts();
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fillingYears) SetYears();
        }

        private void SetYears()
        {
            Globals.corpora.SetCurrentCorpus((string)cboCorpus.SelectedItem, cboStartYear.SelectedIndex, cboEndYear.SelectedIndex,
                int.Parse((string)cboStartYear.SelectedItem), int.Parse((string)cboEndYear.SelectedItem));
        }

        /// <summary>
        /// The words that may be asked for: the vocabulary, and the rare words while
        /// "includeSpecialRequests" is on.
        /// </summary>
        private void UpdateWordSuggestions()
        {
            var corpus = Globals.corpora.GetCurrentCorpus();
            var words = Globals.vocab.ToList();
            // The preference is read again on each call, so cmdOptions_Click can bring a change
            // into effect at once.
            if (preferences.GetBoolPreference("includeSpecialRequests"))
                words.AddRange(corpus.ExtraFreqs.Select(x => x.Key));
            // The set is for lookups; the combo box gets the same words as its drop-down.
            wordSuggestions = new HashSet<string>(words);
            cboWord.Items.Clear();
            cboWord.Items.AddRange(words.ToArray());
        }
        #endregion

        #region Lists
        private void cmdGetList_Click(object sender, EventArgs e)
        {
            ShowMessage(GetList());
        }

        private void cboWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) ShowMessage(GetList());
        }

        private static void ShowMessage(string message)
        {
            if (message != null) MessageBox.Show(message);
        }

        /// <summary>
        /// Gets the collocate list of the chosen word and puts it into the active box. Returns the
        /// text of a message when the input is wrong or the list cannot be had, else null.
        /// </summary>
        internal string GetList()
        {
            string word;
            double threshold, smoothing;
            int minCoocs, maxCoocs;
            string message = ReadQuery(out word, out threshold, out smoothing, out minCoocs, out maxCoocs);
            if (message != null) return message;

            string error;
            LexList list = ObtainList(threshold, word, (int)cboDistance.SelectedItem, smoothing, minCoocs, maxCoocs, out error);
            if (error != null) return error;
            // With the flag set, txtLexisList_TextChanged keeps the tag and the downloaded colour,
            // but it still rewrites the output.
            fillingList = true;
            // An empty list shows Globals.NoResults rather than a list with no entries.
            activeList.Text = list.List.Count == 0 ? Globals.NoResults : list.ToString(minCoocs, maxCoocs);
            fillingList = false;
            // The tag marks the box as holding a generated list; manual typing clears it again.
            activeList.Tag = list;
            activeList.BackColor = Globals.DownloadedListColor;
            return null;
        }

        /// <summary>
        /// Reads the word and the numbers of the query controls; returns the text of a message
        /// naming the first that is wrong, else null.
        /// </summary>
        private string ReadQuery(out string word, out double threshold, out double smoothing, out int minCoocs, out int maxCoocs)
        {
            word = cboWord.Text.Trim();
            // Every out value must be assigned before any early return, so these defaults cover
            // the failure paths.
            smoothing = 0;
            minCoocs = maxCoocs = 0;
            // Checks run in a fixed order: threshold, word, smoothing, then co-occurrences. Only
            // the first failure is reported; for example, a bad threshold is named even when the
            // word is also unknown.
            if (!double.TryParse(txtThreshold.Text, out threshold)) return "Threshold '" + txtThreshold.Text + "' is not a number.";
            if (!wordSuggestions.Contains(word)) return "Word '" + word + "' not found in corpus " + Globals.corpora.GetCurrentCorpus().Name + ".";
            if (!double.TryParse(txtSmoothing.Text, out smoothing)) return "Smoothing coefficient '" + txtSmoothing.Text + "' is not a number.";
            // If either bound fails to parse, one message names both texts.
            if (!int.TryParse(txtMinCoocs.Text, out minCoocs) || !int.TryParse(txtMaxCoocs.Text, out maxCoocs))
                return "Co-occurrences '" + txtMinCoocs.Text + "' to '" + txtMaxCoocs.Text + "' are not whole numbers.";
            return null;
        }

        private LexList ObtainList(double threshold, string word, int distance, double smoothing, int minCoocs, int maxCoocs, out string error)
        {
            Globals.SortDir sortDir;
            double yBend;
            ShowWaitCursor();
            // The sort direction and yBend that Retriever returns are not used by this form.
            var list = new Retriever(this, Globals.corpora, preferences).ObtainList(threshold, word, distance, lblDistance.Text,
                (string)cboMeasure.SelectedItem, (Globals.ThreshInterpretation)cboInterpretation.SelectedIndex, smoothing, false,
                (SummaryStat)cboStat.SelectedIndex, minCoocs, maxCoocs, out error, out sortDir, out yBend);
            ShowDefaultCursor();
            return list;
        }

        private void cmdGraphs_Click(object sender, EventArgs e)
        {
            GraphData drag, grid;
            PriroFenGraphData priroFen;
            SortedDictionary<int, GraphData> declines;
            string message = ComputeGraphs(out drag, out priroFen, out grid, out declines);
            if (message != null) MessageBox.Show(message);
            else new DDGraphForm(drag, priroFen, grid, declines, (string)cboMeasure.SelectedItem, Globals.corpora.GetCurrentCorpus().Distances).Show();
        }

        /// <summary>
        /// Gets the word's list at each distance of the corpus and computes from them the drag
        /// graph, the shared lexis bars, the grid of shared lexis and a decline graph per distance.
        /// Returns the text of a message when the lists cannot be had, else null.
        /// </summary>
        internal string ComputeGraphs(out GraphData drag, out PriroFenGraphData priroFen, out GraphData grid, out SortedDictionary<int, GraphData> declines)
        {
            // The outs are set first so that every early return leaves them assigned.
            drag = grid = priroFen = null;
            declines = new SortedDictionary<int, GraphData>();
            string word;
            double threshold, smoothing;
            int minCoocs, maxCoocs;
            string message = ReadQuery(out word, out threshold, out smoothing, out minCoocs, out maxCoocs);
            if (message != null) return message;

            var corpus = Globals.corpora.GetCurrentCorpus();
            int[] distances = corpus.Distances;
            int n = distances.Length;
            var wordSets = new List<HashSet<string>>();
            var measures = new List<List<double>>();
            int frequency = 0;
            // One list is fetched per distance, in the corpus's order, and the first error stops
            // the whole computation.
            foreach (int distance in distances)
            {
                string error;
                LexList list = ObtainList(threshold, word, distance, smoothing, minCoocs, maxCoocs, out error);
                if (error != null) return error;
                // The frequency is overwritten on each pass; the value from the last list is the
                // one kept.
                frequency = list.GetFrequency();
                wordSets.Add(list.GetWordSet());
                measures.Add(list.GetMeasures());
            }

            string measure = (string)cboMeasure.SelectedItem;
            var interpretation = (Globals.ThreshInterpretation)cboInterpretation.SelectedIndex;
            var stat = (SummaryStat)cboStat.SelectedIndex;
            int windowSize = (int)cboDistance.SelectedItem;
            // The number of digits after the point in the threshold text; for example "0.125"
            // gives 5 - 1 - 1 = 3, and "2" gives 0.
            int decimalPlaces = txtThreshold.Text.Contains(".") ? txtThreshold.Text.Length - txtThreshold.Text.IndexOf('.') - 1 : 0;
            // Every graph shares the query settings; only the size and the points change from
            // graph to graph.
            Func<int, PointF[], GraphData> graphData = (size, points) => new GraphData(word, frequency, corpus.Name, interpretation,
                threshold, decimalPlaces, measure, size, smoothing, false, stat, distances, points);

            // One point per distance: x is the distance and y is that list's summary under the
            // chosen statistic.
            drag = graphData(windowSize, measures.Select((m, i) => new PointF(distances[i], (float)Summarize(stat, m, frequency))).ToArray());
            // There is one bar for each pair of neighbouring distances, so n distances give n - 1
            // bars.
            priroFen = new PriroFenGraphData(word, frequency, corpus.Name, interpretation, threshold, decimalPlaces, measure, windowSize,
                smoothing, false, stat, distances, new PointF[n - 1]);
            for (int i = 0; i < n - 1; i++)
            {
                // For example, sets {a,b,c} then {b,c,d,e} give 2 shared words, a bar height of 4,
                // a proportion of 0.5 and 2 new words.
                int shared = wordSets[i].Intersect(wordSets[i + 1]).Count();
                priroFen.BarNames[i] = distances[i] + "-" + distances[i + 1];
                priroFen.Points[i] = new PointF(i, wordSets[i + 1].Count);
                priroFen.ProportionPriroFen[i] = (double)shared / wordSets[i + 1].Count;
                priroFen.NumNewWords[i] = wordSets[i + 1].Count - shared;
            }
            // Row-major n×n points, rows from the outer set: x is the shared count over the column
            // set's size, and y is the shared count, so the diagonal has x = 1.
            grid = graphData(windowSize, (from r in wordSets
                                          from c in wordSets
                                          let shared = r.Intersect(c).Count()
                                          select new PointF((float)shared / c.Count, shared)).ToArray());
            for (int i = 0; i < n; i++)
            {
                // Each decline graph plots rank from 1 against measure, in the order the list
                // returns its measures.
                declines.Add(distances[i], graphData(distances[i], measures[i].Select((m, rank) => new PointF(rank + 1, (float)m)).ToArray()));
            }
            return null;
        }

        /// <summary>
        /// A list's summary for the drag graph: its size, its median measure, or the sum of its
        /// measures over the focal word's frequency.
        /// </summary>
        internal static double Summarize(SummaryStat stat, List<double> measures, int frequency)
        {
            // SetSize and Median are handled explicitly; any other statistic falls to the sum over
            // frequency.
            switch (stat)
            {
                case SummaryStat.SetSize:
                    return measures.Count;
                case SummaryStat.Median:
                    if (measures.Count == 0) return 0;
                    var sorted = measures.OrderBy(x => x).ToList();
                    int middle = sorted.Count / 2;
                    // For example, [5,1,3,2] sorts to [1,2,3,5]; middle is 2, so the median is
                    // (2+3)/2 = 2.5. An odd [3,1,2] gives 2.
                    return sorted.Count % 2 == 1 ? sorted[middle] : (sorted[middle - 1] + sorted[middle]) / 2;
                default:
                    // For example, measures 2, 3 and 5 with frequency 4 give 10 / 4 = 2.5.
                    return measures.Sum() / frequency;
            }
        }

        private void cmdTokenProfile_Click(object sender, EventArgs e)
        {
            TokenProfile profile;
            string message = MakeTokenProfile(out profile);
            if (message != null) MessageBox.Show(message);
            else new TokenProfileForm(profile).Show();
        }

        /// <summary>
        /// The profile of the word of the active list, from the list's header. Returns the text of
        /// a message when the box holds no generated list, else null.
        /// </summary>
        internal string MakeTokenProfile(out TokenProfile profile)
        {
            profile = null;
            string error;
            // The box text is parsed again rather than read from its tag, so a pasted list with a
            // header also works; the as-cast yields null for any other kind of Lexis.
            var list = Lexis.FromText(activeList.Text, Globals.corpora, out error) as LexList;
            if (list == null || list.GetFocalToken() == null)
                return "List " + (txtLexisLists.IndexOf(activeList) + 1) + " has no list header: get a list first.";
            profile = new TokenProfile(list.GetFocalToken(), list.GetDistance(), list.GetCorpus(), list.GetFrequency(), list.GetYearRange(), this, preferences);
            return null;
        }

        private void cmdContextualSearch_Click(object sender, EventArgs e)
        {
            ShowMessage(OpenContextualSearch());
        }

        /// <summary>
        /// Shows the form that asks for the bound and omitted words of a contextual search of the
        /// chosen word; it calls SBTFormCallback. Returns the text of a message when the word is
        /// not in the corpus, else null.
        /// </summary>
        internal string OpenContextualSearch()
        {
            string word = cboWord.Text.Trim();
            var corpus = Globals.corpora.GetCurrentCorpus();
            if (!wordSuggestions.Contains(word)) return "Word '" + word + "' not found in corpus " + corpus.Name + ".";
            // A corpus without years is given the single year 0.
            var years = corpus is Supercorpus ? ((Supercorpus)corpus).YearsOfSelectedCorpora().ToList() : new List<int> { 0 };
            // The window size comes from the preferences and the distance from the combo box; the
            // form passes both back, possibly edited, to SBTFormCallback.
            boundTokenForm.Initialize(word, corpus.Name, Globals.vocab, preferences.GetIntPreference("windowSize"), (int)cboDistance.SelectedItem, years, this);
            boundTokenForm.Show();
            return null;
        }

        public void SBTFormCallback(string focalToken, string[] boundTokens, string[] omitTokens, int distance, int windowSize, string corpusName, IEnumerable<int> years)
        {
            var query = new WICQuery(focalToken, boundTokens, omitTokens, distance, windowSize, corpusName, years, Globals.corpora, preferences);
            new WordsInContextForm(query).Show();
        }

        private void cmdLexicon_Click(object sender, EventArgs e)
        {
            // fillingList is not set here, so TextChanged also clears the tag and the colour as it
            // would for typing.
            activeList.Text = Globals.corpora.SuperLexiconForDisplay;
            activeList.Tag = null;
            activeList.BackColor = Globals.ManualListColor;
        }

        private void cboSortLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sorter rewrites the shown boxes; the flag keeps their tags and colours, and
            // Output lets it report to the status box.
            fillingList = true;
            ListSorter.SortLexisListsBy((Globals.LexField)cboSortLists.SelectedIndex, shownListCount, txtLexisLists, Output);
            fillingList = false;
        }

        private void cboOutputSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Sum" and 1..n are list numbers; -1, which occurs while the items are
            // cleared, is ignored.
            if (cboOutputSort.SelectedIndex == 0) outputSort.SetToSum();
            else if (cboOutputSort.SelectedIndex > 0) outputSort.SetToNum(cboOutputSort.SelectedIndex);
        }

        /// <summary>
        /// Rewrites the output box from the lists. The places found by the last Find are dropped,
        /// since they may no longer stand where they were.
        /// </summary>
        internal void UpdateOutput()
        {
            searchResults.Clear();
            OutputUpdater.UpdateOutput(outputSort, txtLexisLists, txtOutput, Globals.corpora);
        }

        private void txtLexisList_Enter(object sender, EventArgs e)
        {
            activeList = (TextBox)sender;
        }

        private void txtLexisList_TextChanged(object sender, EventArgs e)
        {
            // Typed text can no longer be trusted to match the tagged LexList, so the tag is
            // dropped.
            if (!fillingList)
            {
                ((TextBox)sender).Tag = null;
                ((TextBox)sender).BackColor = Globals.ManualListColor;
            }
            UpdateOutput();
        }

        private void cmdAddList_Click(object sender, EventArgs e)
        {
            SetShownListCount(shownListCount + 1);
        }

        private void cmdRemoveList_Click(object sender, EventArgs e)
        {
            SetShownListCount(shownListCount - 1);
        }

        internal void SetShownListCount(int count)
        {
            // For example, a count of 0 becomes 1, and anything above Globals.MaxLists becomes
            // Globals.MaxLists.
            shownListCount = Math.Max(1, Math.Min(Globals.MaxLists, count));
            // A hidden box cannot stay active, or GetList would write into a box the user cannot
            // see.
            if (txtLexisLists.IndexOf(activeList) >= shownListCount) activeList = txtLexisLists[0];
            LayoutLists();
            // The sort choices match the shown lists, and the selection goes back to "Sum", which
            // raises cboOutputSort_SelectedIndexChanged.
            cboOutputSort.Items.Clear();
            cboOutputSort.Items.Add("Sum");
            for (int i = 1; i <= shownListCount; i++) cboOutputSort.Items.Add("List " + i);
            cboOutputSort.SelectedIndex = 0;
        }

        private void pnlLists_Resize(object sender, EventArgs e)
        {
            LayoutLists();
        }

        /// <summary>
        /// The shown boxes share the panel's width, left to right; the others are hidden.
        /// </summary>
        private void LayoutLists()
        {
            // Integer division: for example, a width of 605 over 2 boxes gives 302 each and leaves
            // 1 pixel unused.
            int width = pnlLists.ClientSize.Width / shownListCount;
            for (int i = 0; i < txtLexisLists.Count; i++)
            {
                txtLexisLists[i].Visible = i < shownListCount;
                // Hidden boxes are positioned as well, to the right of the panel.
                txtLexisLists[i].SetBounds(i * width, 0, width, pnlLists.ClientSize.Height);
            }
        }
        #endregion

        #region Find, keys and options
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // A new search window is opened on each Ctrl+F; as its observer, this form
                // receives each request through OnNext.
                var searchForm = new SearchForm();
                searchForm.Subscribe(this);
                searchForm.Show();
            }
            else if (e.KeyCode == Keys.F3) ShowMessage(FindNext());
            else if (e.KeyCode == Keys.F1) new KeyboardShortcutsForm().Show();
        }

        public void OnNext(SearchInfo info)
        {
            ShowMessage(Find(info));
        }

        /// <summary>
        /// Errors and completion from the search window are ignored.
        /// </summary>
        public void OnError(Exception error) { }

        public void OnCompleted() { }

        /// <summary>
        /// Looks for the text (case-insensitive; as a whole word when asked) in the shown list
        /// boxes, left to right, then in the output box, and selects the first place. Returns the
        /// text of a message when it is nowhere, else null.
        /// </summary>
        internal string Find(SearchInfo info)
        {
            // Escaping makes the text match literally, and \b limits a match to whole words.
            string pattern = Regex.Escape(info.Text);
            if (info.WholeWordOnly) pattern = "\\b" + pattern + "\\b";
            var regex = new Regex(pattern, RegexOptions.IgnoreCase);
            // The old places are replaced even when nothing is found, so a later F3 starts from
            // this search.
            searchResults = new List<SearchResult>();
            foreach (var box in txtLexisLists.Take(shownListCount).Concat(new[] { txtOutput }))
            {
                foreach (Match m in regex.Matches(box.Text)) searchResults.Add(new SearchResult(box, m.Index, m.Length));
            }
            // An empty pattern matches a zero-length place at every position, so empty text is
            // reported as not found by this explicit check.
            if (info.Text == "" || searchResults.Count == 0) return "'" + info.Text + "' not found.";
            searchResultIndex = 0;
            SelectSearchResult();
            return null;
        }

        /// <summary>
        /// Selects the next place found, after the last going back to the first.
        /// </summary>
        internal string FindNext()
        {
            if (searchResults.Count == 0) return "Nothing found: press Ctrl+F to find a text.";
            // Wraps around; for example, with 3 places, index 2 goes to 0.
            searchResultIndex = (searchResultIndex + 1) % searchResults.Count;
            SelectSearchResult();
            return null;
        }

        private void SelectSearchResult()
        {
            var result = searchResults[searchResultIndex];
            // The box gets focus first so that the selection is visible and scrolled into view.
            result.Textbox.Focus();
            result.Textbox.Select(result.Index, result.Length);
            result.Textbox.ScrollToCaret();
        }

        private void cmdOptions_Click(object sender, EventArgs e)
        {
            // Modal, so the suggestions are rebuilt only after the options have been saved or
            // dismissed.
            new OptionsForm(preferences).ShowDialog();
            UpdateWordSuggestions();
        }
        #endregion

        #region IFeedbackWindow
        public void Output(string message, bool doEvents = false)
        {
            // No line break is added; callers include their own.
            txtStatus.AppendText(message);
            // DoEvents lets the status box repaint while long work holds the UI thread.
            if (doEvents) Application.DoEvents();
        }

        public void ShowWaitCursor()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void ShowDefaultCursor()
        {
            Cursor = Cursors.Default;
        }
        #endregion
    }
}
