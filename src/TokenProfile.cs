/*
 * Holds one word's profile for a given corpus, distance and year range, and renders it as a text
 * report.
 */
namespace prirofen
{
    class TokenProfile
    {
        public string Token { get; private set; }
        public int Distance { get; private set; }
        public Corpus Corpus { get; private set; }
        public YearRange YearRange { get; private set; }
        /// <summary>
        /// Replaced in the constructor by stats built from the frequency, with a back-reference to
        /// this profile.
        /// </summary>
        private TokenProfileStats stats = new TokenProfileStats();
        public IFeedbackWindow feedbackWindow;
        public Preferences preferences;
        public const string HeaderSeparator = "*********************";

        public TokenProfile(string token, int distance, Corpus corpus, int freq, YearRange yearRange, IFeedbackWindow feedbackWindow, Preferences preferences)
        {
            Token = token;
            Distance = distance;
            Corpus = corpus;
            YearRange = yearRange;
            this.feedbackWindow = feedbackWindow;
            this.preferences = preferences;
            stats = new TokenProfileStats(freq, this);
        }

    /// <summary>
    /// The report is corpus, years and word on CRLF lines, then the separator, a blank line, and
    /// the stats' own text.
    /// </summary>
    public override string ToString()
    {
        return "Corpus: " + Corpus.Name + "\r\nYears: " + YearRange + "\r\nWord: " + Token + "\r\n" + HeaderSeparator + "\r\n\r\n"
+ stats.ToString();
    }
}
}
