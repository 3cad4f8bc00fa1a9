/*
 * Turns the text of a results box back into an object. The result is a LexList when the text is a
 * no-results marker or a header-and-table layout, and a WordSet of the words it contains
 * otherwise. LexList keeps the header and the parsed rows. Its Get methods read the focal token,
 * distance, frequency, year range and corpus back out of the header that SetHeader builds. Its
 * ToString writes the same header, separator and aligned columns that FromText parses, so a list
 * can be printed and read back in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace prirofen
{
    class Lexis
    {
        #region Constructors
        public Lexis() { }

        /// <summary>
        /// error stays null unless some table line fails to parse, and only the last such warning
        /// is kept while parsing carries on past it.
        /// </summary>
        internal static Lexis FromText(string text, Corpora corpora, out string error)
        {
            error = null;
            // Boxes under Mono end lines with "\n" alone; the parsing below expects "\r\n".
            text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // This test runs before the separator test, so any text that begins with the marker
            // yields an empty list with that marker as its header, whatever follows.
            if (text.StartsWith(Globals.NoResults))
            {
                var list = new LexList(corpora);
                list.SetHeaderToNoResults();
                return list;
            }
            else if (text.Contains("\n" + Globals.HeaderSeparator + "\r"))
            {
                // Reaching here needs the separator on a line of its own: after normalisation it
                // sits between "\n" and "\r".
                LexList list = new LexList(corpora);

                // Put the lines of the text boxes into arrays of strings for collating
                // and synchronizing....
                string headerTextBox = "";
                // Every line break is now "\r\n", so splitting on '\r' leaves each piece after the
                // first starting with '\n', which is the newline the TrimStart below removes.
                string[] tbLines = text.Split('\r');

                bool stillInHeader = true;
                for (int i = 0; i < tbLines.Length; i++)
                {
                    // This is done because the tbLines sometimes will have a newline as the first
                    // character; not sure why.

                    string line = tbLines[i].TrimStart('\n');
                    // Blank lines are skipped in both the header and the table.
                    if (line == "")
                        continue;
                    if (!stillInHeader)
                    {
                        Match m = Lex.ExpectedFormat.Match(line);
                        if (m.Success)
                        {
                            // Rows keep the order they had in the text.
                            list.List.Add(new Lex(line, m));
                        }
                        else
                        {
                            error = "Warning: Couldn't parse line '" + line + "'. Line omitted from sorted textbox.";
                        }
                    }
                    else
                    {
                        // The header keeps every line up to the separator line, which ToString
                        // writes again.
                        if (line == Globals.HeaderSeparator)
                            stillInHeader = false;
                        else
                            headerTextBox = headerTextBox + (headerTextBox == "" ? "" : "\r\n") + line;
                    }
                }
                // The header lines are joined with "\r\n" and do not include the separator line.
                list.SetHeaderToTextOfPreviouslyCreatedHeader(headerTextBox);
                return list;
            }
            else
            {
                // Text that is neither a marker nor a table is treated as free words.
                var ws = new WordSet();
                // Whatever Globals.reWhitespace matches becomes a single space and the text is
                // lower-cased before splitting, and only tokens that match Globals.reAlpha are
                // added.
                text = Globals.reWhitespace.Replace(text, " ").Trim().ToLower();
                string[] ts = text.Split(' ');
                for (int i = 0; i < ts.Length; i++)
                {
                    if (Globals.reAlpha.IsMatch(ts[i]))
                    {
                        ws.Set.Add(ts[i]);
                    }
                }

                return ws;
            }
        }

        #endregion

    }

    class LexList : Lexis
    {
        public string Header { get; private set; }
        public List<Lex> List { get; set; }

        public double ProportionAboveCurve = 0;

        /// <summary>
        /// GetCorpus uses this to look up the corpus name found in the header.
        /// </summary>
        Corpora corpora = null;

        #region Constructors
        public LexList(Corpora corpora)
        {
            List = new List<Lex>();
            this.corpora = corpora;
        }

        /// <summary>
        /// Copies the pair values in order. A key that differs from its Lex's Word calls
        /// SanityCheck.AssertFailed but the value is still added. Header stays null until one of
        /// the setters runs.
        /// </summary>
        public LexList(List<KeyValuePair<string, Lex>> orig, Corpora corpora)
        {
            List = new List<Lex>();
            foreach (KeyValuePair<string, Lex> kvp in orig)
            {
                if (kvp.Key != kvp.Value.Word)
                    SanityCheck.AssertFailed();
                List.Add(kvp.Value);
            }

            this.corpora = corpora;
        }
        #endregion

        #region Methods
        internal void SetHeaderToTextOfPreviouslyCreatedHeader(string textOfPreviouslyCreatedHeader)
        {
            Header = textOfPreviouslyCreatedHeader;
        }

        internal void SetHeaderToNoResults()
        {
            Header = Globals.NoResults;
        }

        /// <summary>
        /// SetHeader("love", 120, "Distance", 5, c), where c is a Supercorpus named "ecco" bounded
        /// to 1700–1750, gives "love, freq 120, Distance 5, Years 1700-1750, Corpus ecco". A single
        /// year gives "Year 1700". The Get methods below parse these same pieces.
        /// </summary>
        internal void SetHeader(string word, int focalFreq, string winSizeOrDistance, int winSize, Corpus corpus)
        {
            Header = word + ", freq " + focalFreq + ", " + winSizeOrDistance + " " + winSize;
            if (corpus is Supercorpus)
            {
                Supercorpus sc = (Supercorpus)corpus;
                Header += ", Year" + (sc.SelectedStartYear == sc.SelectedEndYear ? " " + sc.SelectedStartYear : "s " + sc.SelectedStartYear + "-" + sc.SelectedEndYear);
            }
            Header += ", Corpus " + corpus.Name;
        }

        internal string GetFocalToken()
        {
            if (Header != null)
            {
                // The focal token is the text before the first comma, and a header with no comma
                // yields null.
                string[] bits = Header.Split(',');
                if (bits.Length > 1)
                    return bits[0];
            }
            return null;
        }

        internal int GetDistance()
        {
            if (Header != null)
            {
                // The match ignores case, so "Distance 5" gives 5, and a header without a
                // "Distance N" piece gives -1.
                Regex r = new Regex(@"Distance ([0-9]+)", RegexOptions.IgnoreCase);
                Match m = r.Match(Header);
                if (m.Success)
                {
                    int distance;
                    bool parseSucceeded = int.TryParse(m.Groups[1].Value, out distance);
                    if (parseSucceeded)
                        return distance;
                }
            }
            return -1;
        }

        internal int GetFrequency()
        {
            if (Header != null)
            {
                // TryParse also catches digit runs beyond the int range, so "freq 99999999999"
                // returns -1 like a missing piece does.
                Regex r = new Regex(@", freq ([0-9]+)");
                Match m = r.Match(Header);
                if (m.Success)
                {
                    string freqs = m.Groups[1].Value;
                    int freq;
                    if (!int.TryParse(freqs, out freq))
                        return -1;
                    return freq;
                }
            }
            return -1;
        }

        internal YearRange GetYearRange()
        {
            if (Header != null)
            {
                // "Years?" accepts both the singular and the plural label SetHeader writes.
                // "1700-1750" becomes YearRange(1700, 1750) and "1700" becomes YearRange(1700,
                // 1700), while "1700-" splits into an empty part and returns null.
                Regex r = new Regex(@", Years? ([0-9-]+)");
                Match m = r.Match(Header);
                if (m.Success)
                {
                    string years = m.Groups[1].Value;
                    int start;
                    if (years.Contains("-"))
                    {
                        string[] subs = years.Split('-');
                        if (subs.Length != 2)
                            return null;
                        if (!int.TryParse(subs[0], out start))
                            return null;
                        int end;
                        if (!int.TryParse(subs[1], out end))
                            return null;
                        return new YearRange(start, end);
                    }
                    else
                    {
                        if (!int.TryParse(years, out start))
                            return null;
                        return new YearRange(start, start);
                    }
                }
            }
            return null;
        }

        internal Corpus GetCorpus()
        {
            if (Header != null)
            {
                YearRange yearRange = GetYearRange();
                // The lazy capture stops at the next ", " or line end, so "Corpus ecco, ..."
                // yields "ecco", and the leading space keeps the pattern from matching inside
                // another word.
                Regex r = new Regex(@" Corpus (.*?)(, |\r|\n|$)");
                Match m = r.Match(Header);
                if (m.Success)
                {
                    string corpus = m.Groups[1].Value;
                    if (corpora.ContainsKey(corpus))
                    {
                        Corpus c = corpora[corpus];
                        if (c is Supercorpus)
                        {
                            // A Supercorpus is deep-cloned before SetBounds so that narrowing it
                            // to the header's years leaves the shared instance in corpora
                            // unchanged. This step relies on the header also holding a Year piece,
                            // which SetHeader writes for every Supercorpus.
                            c = ((Supercorpus)c).DeepClone();
                            ((Supercorpus)c).SetBounds(yearRange.Start, yearRange.End);
                        }
                        return c;
                    }
                }
            }
            return null;
        }

        internal HashSet<string> GetWordSet()
        {
            // Rows that share a word collapse into one entry.
            return new HashSet<string>(List.Select(x => x.Word));
        }

        internal Dictionary<string, Lex> GetListAsDict()
        {
            var dict = new Dictionary<string, Lex>();
            foreach (var l in List)
            {
                // Dictionary.Add throws ArgumentException if two rows share a word, so the list
                // must hold each word only once here.
                dict.Add(l.Word, l);
            }
            return dict;
        }

        internal List<double> GetMeasures()
        {
            return List.Select(x => x.Measure).ToList();
        }

        public override string ToString()
        {
            return ToString(List);
        }

        /// <summary>
        /// The bounds are inclusive at both ends, so (2, 5) keeps rows with 2 to 5 co-occurrences,
        /// and the header is still written in full.
        /// </summary>
        public string ToString(int minCoocs, int maxCoocs)
        {
            return ToString(List.Where(x => x.Cooc >= minCoocs && x.Cooc <= maxCoocs).ToList());
        }

        private string ToString(List<Lex> list)
        {
            var sb = new System.Text.StringBuilder();
            // Header then separator is the shape FromText looks for to rebuild a LexList, and a
            // null Header writes an empty line.
            sb.AppendLine(Header);
            sb.AppendLine(Globals.HeaderSeparator);
            var words = list.Select(x => x.Word);
            // An empty list writes only the header and separator, which also skips the Max calls
            // that would throw on an empty sequence.
            if (words.Count() > 0)
            {
                int maxLength = words.Max(x => x.Length);
                var measures = list.Select(x => x.Measure.ToString("F5"));
                int maxLengthMeasure = measures.Max(x => x.Length);
                var frequencies = list.Select(x => x.Frequency.ToString());
                int maxLengthFrequency = frequencies.Max(x => x.Length);
                var cooc = list.Select(x => x.Cooc.ToString());

                // Each column is padded to its widest value plus two spaces: the words "a" and
                // "tree" give a width of 6, so "a" is followed by five spaces. The last column
                // gets no padding.
                int wordColumnWidth = maxLength + 2;
                int frequencyColumnWidth = maxLengthFrequency + 2;
                int measureColumnWidth = maxLengthMeasure + 2;

                // All four sequences are projections of the same list, so advancing them with the
                // word enumerator keeps them in step.
                using (var wordEnumerator = words.GetEnumerator())
                using (var measureEnumerator = measures.GetEnumerator())
                using (var frequencyEnumerator = frequencies.GetEnumerator())
                using (var coocEnumerator = cooc.GetEnumerator())
                {
                    while (wordEnumerator.MoveNext())
                    {
                        measureEnumerator.MoveNext();
                        frequencyEnumerator.MoveNext();
                        coocEnumerator.MoveNext();
                        sb.AppendLine(wordEnumerator.Current + new string(' ', wordColumnWidth - wordEnumerator.Current.Length)
                            + measureEnumerator.Current + new string(' ', measureColumnWidth - measureEnumerator.Current.Length)
                            + frequencyEnumerator.Current + new string(' ', frequencyColumnWidth - frequencyEnumerator.Current.Length)
                            + coocEnumerator.Current);
                    }
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
