/*
 * A corpus made of an ordered list of year-named subcorpora, with a contiguous range of them
 * selected. SetBounds fixes that range either by year alone, or by index and year checked against
 * each other. The token count N, the merged frequency dictionaries, and the yielded corpora and
 * years all read only that inclusive range. The range lookup assumes the subcorpora are sorted by
 * year, with the first and last entries holding the earliest and latest years.
 */
using System.Collections.Generic;

namespace prirofen
{
    class Supercorpus : Corpus
    {
        /// <summary>
        /// Years are parsed from each entry's name, so every entry's name must end in an integer.
        /// </summary>
        public List<Subcorpus> Subcorpora { get; set; }
        /// <summary>
        /// Start and end indices are inclusive; both stay 0 until SetBounds runs, which means only
        /// the first subcorpus is selected.
        /// </summary>
        public int SelectedStartIndex { get; private set; }
        public int SelectedEndIndex { get; private set; }
        public int SelectedStartYear { get; private set; }
        public int SelectedEndYear { get; private set; }

        public override long N
        {
            get
            {
                // Sums only the selected range, e.g. selected subcorpora of 100 and 250 tokens
                // give 350.
                long total = 0;
                foreach (var subcorpus in SelectedCorpora())
                {
                    total += subcorpus.N;
                }
                return total;
            }
        }

        public Supercorpus()
        {
            Subcorpora = new List<Subcorpus>();
        }

        public Supercorpus DeepClone()
        {
            var clone = new Supercorpus();
            // The new list copies the references, so the Subcorpus objects inside it are shared
            // with the original.
            clone.Subcorpora = new List<Subcorpus>(Subcorpora);
            clone.SelectedStartIndex = SelectedStartIndex;
            clone.SelectedEndIndex = SelectedEndIndex;
            clone.SelectedStartYear = SelectedStartYear;
            clone.SelectedEndYear = SelectedEndYear;

            CloneInto(clone);
            return clone;
        }

        private int YearOfSubcorpus(int subcorpusIndex)
        {
            // int.Parse throws FormatException when the last word of the name is not an integer.
            return int.Parse(Subcorpora[subcorpusIndex].GetLastPartOfName());
        }
        
        internal void GetCorrespondingIndices(YearRange yearRange, out int startIndex, out int endIndex)
        {
            int firstYear = YearOfSubcorpus(0);
            int lastYear = YearOfSubcorpus(Subcorpora.Count - 1);

            // The requested years must lie within the years of the first and last subcorpus.
            if (yearRange.Start < firstYear) SanityCheck.AssertFailed();
            if (yearRange.End > lastYear) SanityCheck.AssertFailed();

            startIndex = -1;
            endIndex = -1;
            // Scans in order and stops at the end year. Example: years 1990, 1991, 1992 with the
            // range 1991–1992 give indices 1 and 2.
            for (int i = 0; i < Subcorpora.Count; i++)
            {
                var year = YearOfSubcorpus(i);
                if (year == yearRange.Start)
                    startIndex = i;
                if (year == yearRange.End)
                {
                    endIndex = i;
                    break;
                }
            }
            // Both years must match a subcorpus exactly; a year missing from the list leaves its
            // index at -1.
            if(startIndex == -1 || endIndex == -1) SanityCheck.AssertFailed();
        }

        internal void SetBounds(int startYear, int endYear)
        {
            int tmpStartYear = startYear;
            int tmpEndYear = endYear;
            // Reversed input is swapped, e.g. (2000, 1990) becomes 1990 to 2000.
            if(tmpEndYear < tmpStartYear)
            {
                tmpStartYear = endYear;
                tmpEndYear = startYear;
            }
            SelectedStartYear = tmpStartYear;
            SelectedEndYear = tmpEndYear;

            int newStartIndex;
            int newEndIndex;
            // The indices are derived from the years, so in this overload the years alone define
            // the selection.
            GetCorrespondingIndices(new YearRange(SelectedStartYear, SelectedEndYear), out newStartIndex, out newEndIndex);
            SelectedStartIndex = newStartIndex;
            SelectedEndIndex = newEndIndex;
        }

        /// <summary>
        /// Each pair is put in order separately, then the given indices must agree with the ones
        /// found from the years.
        /// </summary>
        internal void SetBounds(int startIndex, int endIndex, int startYear, int endYear)
        {
            int tmpStartIndex = startIndex;
            int tmpEndIndex = endIndex;
            int tmpStartYear = startYear;
            int tmpEndYear = endYear;
            if (tmpEndIndex < tmpStartIndex)
            {
                tmpStartIndex = endIndex;
                tmpEndIndex = startIndex;
            }
            if(tmpEndYear < tmpStartYear)
            {
                tmpStartYear = endYear;
                tmpEndYear = startYear;
            }
            SelectedStartIndex = tmpStartIndex;
            SelectedEndIndex = tmpEndIndex;
            SelectedStartYear = tmpStartYear;
            SelectedEndYear = tmpEndYear;

            int yearStartIndex;
            int yearEndIndex;
            GetCorrespondingIndices(new YearRange(SelectedStartYear, SelectedEndYear), out yearStartIndex, out yearEndIndex);
            // A mismatch fails the sanity check, but by then the given indices are already stored.
            if(SelectedStartIndex != yearStartIndex || SelectedEndIndex != yearEndIndex) SanityCheck.AssertFailed();
        }

        public IEnumerable<Subcorpus> SelectedCorpora()
        {
            // Inclusive on both ends; because this is an iterator, the bounds are read when
            // enumeration runs rather than when the method is called.
            for (int i = SelectedStartIndex; i <= SelectedEndIndex; i++)
            {
                yield return Subcorpora[i];
            }
        }

        public IEnumerable<int> YearsOfSelectedCorpora()
        {
            for (int i = SelectedStartIndex; i <= SelectedEndIndex; i++)
            {
                yield return YearOfSubcorpus(i);
            }
        }

        /// <summary>
        /// Keys come from this corpus's own frequency table, with counts reset to zero. Only the
        /// selected subcorpora's counts for those keys are added, e.g. 3 and 4 for one word give 7,
        /// and words missing from the own table are dropped.
        /// </summary>
        internal override SortedDictionary<string, int> GetFreqsAsSortedDictionary()
        {
            var dict = new Dictionary<string, int>();
            foreach (var kvp in FrequencyRankedFreqs)
            {
                dict.Add(kvp.Key, 0);
            }
            foreach (var corpus in SelectedCorpora())
            {
                foreach (var kvp in corpus.FrequencyRankedFreqs)
                {
                    if (dict.ContainsKey(kvp.Key))
                    {
                        dict[kvp.Key] += kvp.Value;
                    }
                }
            }
            return new SortedDictionary<string, int>(dict);
        }

        /// <summary>
        /// Applies the same merge as the method above to the ExtraFreqs tables.
        /// </summary>
        internal override SortedDictionary<string, int> GetExtraFreqsAsSortedDictionary()
        {
            var dict = new Dictionary<string, int>();
            foreach (var kvp in ExtraFreqs)
            {
                dict.Add(kvp.Key, 0);
            }
            foreach (var corpus in SelectedCorpora())
            {
                foreach (var kvp in corpus.ExtraFreqs)
                {
                    if (dict.ContainsKey(kvp.Key))
                    {
                        dict[kvp.Key] += kvp.Value;
                    }
                }
            }
            return new SortedDictionary<string, int>(dict);
        }
    }
}
