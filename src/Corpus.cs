/*
 * Holds one corpus's settings and vocabulary. Initialize fills them from a tab-separated frequency
 * file and an optional rare-word file in the dependency directory. Both lists keep file order, and
 * GetFrequencyIDOf turns a word's position into a zero-padded ID. The path and URL helpers are
 * virtual so derived kinds can redirect them, and CloneInto lets derived kinds copy these settings
 * onto another instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace prirofen
{
    class Corpus
    {
        private long _n;
        public string Name { get; private set; }
        public int MinFreq { get; private set; }
        /// <summary>
        /// Virtual with a private setter, so derived kinds can report a different token count while
        /// the stored value stays as loaded.
        /// </summary>
        public virtual long N
        {
            get
            {
                return _n;
            }
            private set
            {
                _n = value;
            }
        }
        public bool OnWeb { get; private set; }
        public bool Gzipped { get; private set; }
        public bool UsesSlidingWindow { get; private set; }
        public int[] Distances { get; private set; } // distance for sliding windows
        public bool Donut { get; private set; }
        public static string WebDirectory = "http://corpus-data.example/";
        public Corpora corpora = null;

        /// <summary>
        /// Words with their counts, in the order of the frequency file, keeping only counts at or
        /// above MinFreq. List positions become the IDs returned by GetFrequencyIDOf.
        /// </summary>
        public List<KeyValuePair<string, int>> FrequencyRankedFreqs = new List<KeyValuePair<string, int>>();
        /// <summary>
        /// Words from the optional rare-word file, not filtered by MinFreq.
        /// </summary>
        public List<KeyValuePair<string, int>> ExtraFreqs = new List<KeyValuePair<string, int>>();

        public Corpus()
        {

        }

        /// <summary>
        /// Copies references, not contents. The clone shares both frequency lists and the Distances
        /// array with this corpus, so changing one changes the other.
        /// </summary>
        protected void CloneInto(Corpus clone)
        {
            clone.corpora = this.corpora;
            clone.Name = this.Name;
            clone.FrequencyRankedFreqs = this.FrequencyRankedFreqs;
            clone.ExtraFreqs = this.ExtraFreqs;
            clone.MinFreq = this.MinFreq;
            clone.N = this.N;
            clone.OnWeb = this.OnWeb;
            clone.Gzipped = this.Gzipped;
            clone.UsesSlidingWindow = this.UsesSlidingWindow;
            clone.Distances = this.Distances; // distance for sliding windows
            clone.Donut = this.Donut;
        }

        public void Initialize(Corpora corpora, string name, int minFreq, long N, bool onWeb, bool gzipped, bool usesSlidingWindow, int[] distances, bool donut)
        {
            this.corpora = corpora; // possibly null, only needs corpora if it's SUB

            // label (same as directory)
            this.Name = name;
            if (name.Contains(",")) throw new Exception("Corpus name shouldn't contain a comma (it messes up parsing in LexList.)");

            // min frequency
            this.MinFreq = minFreq;
            
            // total indexed tokens
            this.N = N;

            this.OnWeb = onWeb;
            this.Gzipped = gzipped;
            this.UsesSlidingWindow = usesSlidingWindow;
            this.Distances = distances;
            this.Donut = donut;

            // Each line is word<TAB>count. Blank lines are skipped, and a line without a tab or
            // with a non-integer count throws.
            var freqFile = GetFrequencyFile(name);
            using (var reader = new StreamReader(freqFile))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine().Trim();
                    if (line == "") continue;
                    var split = line.Split('\t');
                    int frequency = int.Parse(split[1]);
                    // E.g. with MinFreq 5, "the\t120" is kept and "zyx\t3" is dropped.
                    if (frequency >= MinFreq)
                    {
                        this.FrequencyRankedFreqs.Add(new KeyValuePair<string, int>(split[0], frequency));
                    }
                }
            }

            var extraFreqFile = GetExtraFrequencyFile(name);
            // The rare-word file is optional; when it is absent, ExtraFreqs stays empty.
            if (File.Exists(extraFreqFile))
            {
                using (var reader = new StreamReader(extraFreqFile))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine().Trim();
                        if (line == "") continue;
                        var split = line.Split('\t');
                        int frequency = int.Parse(split[1]);
                        this.ExtraFreqs.Add(new KeyValuePair<string, int>(split[0], frequency));
                    }
                }
            }


        }

        /// <summary>
        /// Builds a new word-sorted copy on each call; a word that appears twice in the list makes
        /// Add throw.
        /// </summary>
        internal virtual SortedDictionary<string, int> GetFreqsAsSortedDictionary()
        {
            var result = new SortedDictionary<string, int>();
            foreach (var item in FrequencyRankedFreqs)
            {
                result.Add(item.Key, item.Value);
            }
            return result;
        }

        internal virtual SortedDictionary<string, int> GetExtraFreqsAsSortedDictionary()
        {
            var result = new SortedDictionary<string, int>();
            foreach (var item in ExtraFreqs)
            {
                result.Add(item.Key, item.Value);
            }
            return result;
        }

        /// <summary>
        /// The parts are joined directly, so DependencyDir must already end in a separator. E.g.
        /// the name "Sample" gives "Sample_freqs.txt" inside that directory.
        /// </summary>
        internal virtual string GetFrequencyFile(string name)
        {
            return Globals.DependencyDir + name + "_freqs.txt";
        }

        internal virtual string GetExtraFrequencyFile(string name)
        {
            return Globals.DependencyDir + name + "_rare_freqs.txt";
        }

        /// <summary>
        /// Lowercases the name, e.g. "Sample" gives the web directory plus "counts/sample..clean/".
        /// </summary>
        public virtual string GetOnlineCoocDir()
        {
            return WebDirectory + "counts/" + Name.ToLower() + "..clean/";
        }

        public virtual string GetOnlineStatDir(string statName)
        {
            return WebDirectory + Name.ToLower() + ".." + statName + "/";
        }

        /// <summary>
        ///  e.g. 000009
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public virtual string GetFrequencyIDOf(string word)
        {
            // Each lookup is a linear pass over the list. A main-list word gets its zero-based
            // position padded to six digits, e.g. index 9 gives "000009". A rare word gets its
            // position plus 100 with a leading minus, e.g. index 3 gives "-000103". An unknown
            // word gives null.
            if (FrequencyRankedFreqs.Exists(x => x.Key == word))
            {
                return FrequencyRankedFreqs.FindIndex(x => x.Key == word).ToString("D6");
            }
            else if (ExtraFreqs.Exists(x => x.Key == word))
            {
                return  "-" + (ExtraFreqs.FindIndex(x => x.Key == word) + 100).ToString("D6");
            }
            return null;
        }

        internal virtual string[] GetVocab()
        {
            return FrequencyRankedFreqs.Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// Compares Name exactly, case-sensitively, against a fixed list of six names.
        /// </summary>
        internal bool HasBeenSplitIntoContexts()
        {
            var splitCorpora = new string[] { "ECCO-donut", "ECCO-directional", "EEBO", "msbooks", "adamsmith", "hume" };
            return splitCorpora.Contains(this.Name);
        }
    }
}
