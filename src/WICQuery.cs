using System.Collections.Generic;
using System.Linq;

namespace prirofen
{
    /// <summary>
    /// One contextual search: the focal word, the words that must (bound) and must not (omitted)
    /// occur near it, where to look, and how far the search has got (State).
    /// </summary>
    class WICQuery
    {
        public string FocalToken { get; private set; }
        /// <summary>
        /// Null when no bound word is given, which makes the search a plain collocation.
        /// </summary>
        public string[] BoundTokens { get; private set; }
        public string[] OmitTokens { get; private set; }
        public int Distance { get; private set; }
        public int HalfWinSize { get; private set; }
        public string Corpus { get; private set; }
        public List<int> Years { get; private set; }
        public bool Donut { get; private set; }
        public int ContextRangePadding { get; private set; }
        public WICQueryState State { get; set; }

        public WICQuery(string focalToken, string[] boundTokens, string[] omitTokens, int distance, int windowSize,
            string corpusName, IEnumerable<int> years, Corpora corpora, Preferences preferences)
        {
            FocalToken = focalToken;
            BoundTokens = boundTokens.Where(x => x.Trim() != "").ToArray();
            if (BoundTokens.Length == 0) BoundTokens = null;
            OmitTokens = omitTokens.Where(x => x.Trim() != "").ToArray();
            Distance = distance;
            HalfWinSize = windowSize / 2;
            Corpus = corpusName;
            Years = years.ToList();
            Donut = corpora.GetCorpus(corpusName).Donut && preferences.GetBoolPreference("contextualSearchDonut");
            ContextRangePadding = preferences.GetIntPreference("contextRangePadding");
            State = new InitializationState();
        }
    }
}
