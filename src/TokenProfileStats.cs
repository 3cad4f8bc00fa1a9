/*
 * Gathers distribution figures for one token in one corpus and renders them as a text report. The
 * constructor does all the work at once: it derives relative frequency from the passed count and
 * the corpus size, then asks a Retriever for document count, standard deviation, Gini coefficient
 * and corpus-specific stats. ToString formats the figures, adding a table and a KL divergence
 * figure when corpus-specific stats exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace prirofen
{
    internal class TokenProfileStats
    {
        private TokenProfile tokenProfile;
        public int Frequency { get; private set; } // Frequency for a token
        /// <summary>
        /// Frequency relative to corpus size in tokens
        /// </summary>
        public double RelativeFrequency { get; private set; }
        /// <summary>
        /// Number of documents the token appears in
        /// </summary>
        public int DocumentCount { get; private set; }

        /// <summary>
        /// Mean document similarity, for a given token
        /// </summary>
        public double MeanDocumentSimilarity { get; private set; }

        public double StandardDeviation { get; private set; }

        public double GiniCoefficient { get; private set; }

        public List<KeyValuePair<string, double>> CorpusSpecificStats { get; private set; }

        public TokenProfileStats() { }

        /// <summary>
        /// Profiles token for a given corpus
        /// </summary>
        /// <param name="freq"></param>
        /// <param name="tokenProfile"></param>
        public TokenProfileStats(int freq, TokenProfile tokenProfile)
        {
            string error = "";

            this.tokenProfile = tokenProfile;

            this.Frequency = freq;
            // Example: 50 occurrences in a corpus of 10,000,000 tokens gives 0.000005, shown as
            // 5.00 per million.
            this.RelativeFrequency = ((double)freq / tokenProfile.Corpus.N);

            Retriever r = new Retriever(tokenProfile.feedbackWindow, Globals.corpora, tokenProfile.preferences);
            // Each Retriever call gets the same error string by reference, and a message box shows
            // whenever it is non-empty after the call.
            DocumentCount = r.ObtainDocCount(tokenProfile.Corpus, tokenProfile.Token, tokenProfile.YearRange, ref error);
            if (error != "") MessageBox.Show(error);
            StandardDeviation = r.ObtainStDev(tokenProfile.Corpus, tokenProfile.Token, tokenProfile.YearRange, ref error);
            if (error != "") MessageBox.Show(error);
            GiniCoefficient = r.ObtainGiniCoefficient(tokenProfile.Corpus, tokenProfile.Token, tokenProfile.YearRange, ref error);
            if (error != "") MessageBox.Show(error);
            CorpusSpecificStats = r.ObtainCorpusSpecificStats(tokenProfile.Corpus, tokenProfile.Token, tokenProfile.YearRange, ref error);
            if (error != "") MessageBox.Show(error);
        }

        public override string ToString()
        {
            string corpusStats = "";

            if (CorpusSpecificStats != null && CorpusSpecificStats.Count > 0)
            {
                corpusStats = "\r\nFrequencies per million words\r\n";

                foreach (var kvp in CorpusSpecificStats)
                    corpusStats += kvp.Key + ": " + kvp.Value.ToString("N2") + "\r\n";

                corpusStats += "KL divergence from uniform (0 = even distribution): ";
                corpusStats += KLDivergenceFromUniform(CorpusSpecificStats).ToString("N2") + "\r\n";
            }

            // Frequency per document divides in double arithmetic, so a DocumentCount of zero
            // prints an infinite or NaN value instead of throwing.
            return "Frequency: " + Frequency.ToString("N0") + "\r\n" +
                   "Frequency per million words: " + (RelativeFrequency * 1000000).ToString("N2") + "\r\n" +
                   "Documents it appears in: " + DocumentCount.ToString("N0") + "\r\n" +
                   "Frequency per document: " + ((double)Frequency / DocumentCount).ToString("N2") + "\r\n" +
                   "Standard deviation[1]: " + this.StandardDeviation.ToString("N2") + "\r\n" +
                   "Gini coefficient[2]: " + this.GiniCoefficient.ToString("N2") + "\r\n"
                   + corpusStats +
                   "\r\n[1] Standard deviation of distribution across documents; annual " +
                   "average within selected timespan\r\n[2] Gini coefficient of distribution across documents; annual " +
                   "average within selected timespan\r\n";
        }

        /// <summary>
        /// Uses natural logs and compares the normalized values with a uniform spread over only the
        /// positive bins; zero bins add nothing.
        /// </summary>
        private double KLDivergenceFromUniform(List<KeyValuePair<string, double>> corpusSpecificStats)
        {
            int bins = corpusSpecificStats.Count(x => x.Value > 0);
            double bin = 1.0 / bins;
            double ret = 0;

            double sum = corpusSpecificStats.Sum(x => x.Value);
            // Example: values 3, 1 and 0 sum to 4, giving 0.75, 0.25 and 0 over 2 bins (0.5 each);
            // 0.75·ln 1.5 + 0.25·ln 0.5 ≈ 0.13, and equal positive values give 0.
            double[] empirical_values = corpusSpecificStats.Select(x => x.Value / sum).ToArray();

            for (int i = 0; i < empirical_values.Length; i++)
            {
                double val = empirical_values[i];
                if (val > 0)
                {
                    ret += val * Math.Log(val / bin);
                }
            }

            return ret;
        }
    }
}
