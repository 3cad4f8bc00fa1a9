/*
 * Loads every corpus listed in an ini file into a dictionary keyed by name, and tracks which
 * corpus is currently selected. The constructor reads comma-separated lines and hands each one to
 * CorpusFactory. It also records supercorpora in a second dictionary, so that later subcorpus
 * lines can find their parent through GetSupercorpus. A corpus is selected through one of the two
 * SetCurrentCorpus overloads. SuperLexiconForDisplay then resolves that selection to a supercorpus
 * and lists its vocabulary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace prirofen
{
    class Corpora : Dictionary<string, Corpus>
    {
        /// <summary>
        /// Resolves the current selection to a supercorpus name: the selection itself, or the
        /// parent of a selected subcorpus. It then returns that corpus's word list sorted by word,
        /// one "word&lt;TAB&gt;count" line per entry. Any other selection, including none, reaches
        /// the sanity check failure.
        /// </summary>
        public string SuperLexiconForDisplay
        {
            get
            {
                string name = "";
                if (GetCurrentCorpus() is Supercorpus)
                {
                    name = currentCorpus.Name;
                }
                else if (GetCurrentCorpus() is Subcorpus)
                {
                    name = ((Subcorpus)GetCurrentCorpus()).Parent.Name;
                }
                else
                {
                    SanityCheck.AssertFailed();
                }
                var sb = new StringBuilder();
                foreach(var kvp in this[name].FrequencyRankedFreqs.OrderBy(x => x.Key))
                {
                    sb.AppendLine(kvp.Key + "\t" + kvp.Value);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Holds supercorpora only, keyed by name. It is filled during loading so that subcorpus
        /// lines later in the file can be attached to their parent.
        /// </summary>
        private Dictionary<string, Supercorpus> superCorpora = new Dictionary<string, Supercorpus>();
        private Corpus currentCorpus = null;
        /// <summary>
        /// Window sizes used when a corpus line gives no eighth field.
        /// </summary>
        static internal int[] DefaultWindowSizes = new int[] { 5, 10, 20, 30, 100 };

        public Corpora(LoadingForm loadingForm, string dependencyDir, string selectedIniFile)
        {
            var factory = new CorpusFactory();
            using (var fileReader = new StreamReader(selectedIniFile))
            {
                while (!fileReader.EndOfStream)
                {
                    string line = fileReader.ReadLine().Trim();
                    if (line == "") continue;
                    if (line.StartsWith("#")) continue;
                    // Fields are name, minimum frequency and token count N, then optional y/n
                    // flags for on-web, gzipped, sliding window and supercorpus, then
                    // slash-separated window sizes, then donut. E.g.
                    // "Sample,5,1000000,n,n,y,n,5/10" yields distances {5,10} and donut true by
                    // default. A line with fewer than three fields or non-numeric counts throws.
                    var tokens = line.Split(',');
                    var name = tokens[0];
                    loadingForm.Update("Loading " + name + "...");
                    var minFreq = int.Parse(tokens[1]);
                    var n = long.Parse(tokens[2]);
                    // as written, if you don't include the last four entries they will be treated as "n"
                    bool onWeb = ParseYNAsBoolean(tokens, 3, false);
                    bool gzipped = ParseYNAsBoolean(tokens, 4, false);
                    bool usesSlidingWindow = ParseYNAsBoolean(tokens, 5, false);
                    bool isSuperCorpus = ParseYNAsBoolean(tokens, 6, false);
                    int[] distances = ParseStringAsIntArray('/', tokens, 7, DefaultWindowSizes);
                    bool donut = ParseYNAsBoolean(tokens, 8, true);
                    var corpus = factory.GetNewCorpus(this, name, minFreq, n, onWeb, gzipped, usesSlidingWindow, isSuperCorpus, distances, donut);
                    // The supercorpus is registered before the next line is read, so a subcorpus
                    // line must come after its supercorpus line.
                    if (isSuperCorpus)
                    {
                        superCorpora.Add(name, (Supercorpus)corpus);
                    }
                    // Dictionary.Add throws on a repeated name, so each corpus name may appear
                    // only once in the file.
                    Add(name, corpus);
                }
            }
        }

        /// <summary>
        /// Splits one field into integers, e.g. "5/10/20" with '/' gives {5,10,20}. An absent field
        /// returns the shared default array object itself. Any piece that fails to parse is
        /// rethrown as a generic exception.
        /// </summary>
        private int[] ParseStringAsIntArray(char delimiter, string[] tokens, int index, int[] defaultValue)
        {
            int[] result;
            if (tokens.Length > index)
            {
                try
                {
                    result = tokens[index].Split(delimiter).Select(x => int.Parse(x)).ToArray();
                }
                catch
                {
                    throw new Exception("Invalid value passed to ParseStringAsIntArray!");
                }
            }
            else
            {
                result = defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Accepts y or n in any case. An absent field gives the default; anything else, including
        /// an empty field, throws.
        /// </summary>
        private bool ParseYNAsBoolean(string[] tokens, int index, bool defaultValue)
        {
            if (tokens.Length > index)
            {
                switch (tokens[index].ToLower())
                {
                    case "y": return true;
                    case "n": return false;
                    default: throw new Exception("Invalid value passed to ParseYNAsBoolean!");
                }
            }
            return defaultValue;

        }

        /// <summary>
        /// Throws when the parent has not been loaded yet; the factory relies on this check while
        /// the constructor is still running.
        /// </summary>
        public Supercorpus GetSupercorpus(string name)
        {
            if (!superCorpora.ContainsKey(name)) throw new Exception("No supercorpus by that name. Make sure supercorpora lines appear before subcorpus lines in ini file");
            return superCorpora[name];
        }

        public bool ContainsSupercorpus(string name)
        {
            return superCorpora.ContainsKey(name);
        }

        /// <summary>
        /// Selects a corpus by exact name; an unknown name throws KeyNotFoundException, and a
        /// subcorpus reaches the sanity check failure.
        /// </summary>
        public void SetCurrentCorpus(string name)
        {
            currentCorpus = this[name];
            if (currentCorpus is Subcorpus) SanityCheck.AssertFailed();
        }

        /// <summary>
        /// Selects a supercorpus and narrows it with SetBounds. The cast throws if the name belongs
        /// to any other kind of corpus.
        /// </summary>
        internal void SetCurrentCorpus(string supercorpusName, int startIndex, int endIndex, int startYear, int endYear)
        {
            currentCorpus = this[supercorpusName];
            ((Supercorpus)currentCorpus).SetBounds(startIndex, endIndex, startYear, endYear);
        }

        public Corpus GetCurrentCorpus()
        {
            return currentCorpus;
        }

        public Corpus GetCorpus(string corpusName)
        {
            return this[corpusName];
        }
    }
}
