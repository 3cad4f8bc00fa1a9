using System.Drawing;
using static prirofen.Globals;

namespace prirofen
{
    /// <summary>
    /// data required for png graph generation
    /// </summary>
    class GraphData
    {
        /// <summary>
        /// the focal token of the statistic
        /// </summary>
        public string FocalToken { get; set; }

        /// <summary>
        /// the frequency of the focal token
        /// </summary>
        public int FocalTokenFrequency { get; set; }

        /// <summary>
        /// the name of the corpus
        /// </summary>
        public string Corpus { get; set; }

        /// <summary>
        /// the interpretation of the threshold value: less than, more than, or equal to
        /// </summary>
        public ThreshInterpretation ThresholdInterpretation { get; set; }

        /// <summary>
        /// the threshold value for the focal token's stats
        /// </summary>
        public double Threshold { get; set; }

        /// <summary>
        /// the number of decimal places of the threshold token's stat value
        /// </summary>
        public int ThresholdDecimalPlaces { get; set; }

        /// <summary>
        /// the nickname of the statistic measure
        /// </summary>
        public string MeasureNickname { get; set; }

        /// <summary>
        /// the window size of the focal token graph
        /// </summary>
        public int WindowSize { get; set; }

        /// <summary>
        /// the drawable points of the graph
        /// </summary>
        public PointF[] Points { get; set; }

        /// <summary>
        /// the smoothing coefficient of the graph
        /// </summary>
        public double SmoothingCoefficient { get; set; }

        /// <summary>
        /// whether or not the graph is inverted
        /// </summary>
        public bool Inverted { get; set; }

        /// <summary>
        /// the summary statistic selected for the tables
        /// </summary>
        public SummaryStat Stat { get; set; }

        /// <summary>
        /// the distances for the summary statistics
        /// </summary>
        public int[] Distances { get; set; }

        /// <summary>
        /// create a new graph data object
        /// </summary>
        public GraphData()
        {
            
        }

        /// <summary>
        /// create a new graph data object
        /// </summary>
        /// <param name="focalToken">the focal token of the statistic</param>
        /// <param name="focalTokenFrequency">the frequency of the focal token</param>
        /// <param name="corpus">the name of the corpus</param>
        /// <param name="ti">the interpretation of the threshold value: less than, more than, or equal to</param>
        /// <param name="threshold">the threshold value for the focal token's stats</param>
        /// <param name="thresholdDecimalPlaces">the number of decimal places of the threshold token's stat value</param>
        /// <param name="measureNickname">the nickname of the statistic measure</param>
        /// <param name="windowSize">window size of the focal token graph drawn</param>
        /// <param name="smoothingCoef">the smoothing coefficient of the graph</param>
        /// <param name="inverted">whether or not the graph is inverted</param>
        /// <param name="stat">the summary statistic selected for the tables</param>
        /// <param name="distances">the distances for the summary statistics</param>
        /// <param name="points">drawable points of the graph</param>
        public GraphData(string focalToken, int focalTokenFrequency, string corpus, 
            ThreshInterpretation ti, double threshold, int thresholdDecimalPlaces, string measureNickname, 
            int windowSize, double smoothingCoef, bool inverted, SummaryStat stat, int[] distances, params PointF[] points)
        {
            // Arguments are stored without any checks. A null or empty token, corpus or nickname,
            // and a zero or negative frequency or window size, are kept exactly as passed in.
            FocalToken = focalToken;
            FocalTokenFrequency = focalTokenFrequency;
            Corpus = corpus;
            // The interpretation is stored separately from the threshold. Threshold alone does not
            // say whether the comparison is less than, more than or equal to.
            ThresholdInterpretation = ti;
            Threshold = threshold;
            // A negative count is not rejected here, so code that formats the threshold with this
            // value receives whatever the caller supplied.
            ThresholdDecimalPlaces = thresholdDecimalPlaces;
            MeasureNickname = measureNickname;
            WindowSize = windowSize;
            SmoothingCoefficient = smoothingCoef;
            // Inversion is only recorded here. The points passed in are stored unchanged.
            Inverted = inverted;
            Stat = stat;
            // Arrays are reference types, so this keeps the caller's array itself. Changing its
            // elements afterwards also changes the distances this object reports.
            Distances = distances;
            // Because points is a params array, a call that passes no points stores an empty array
            // rather than null. An explicit null argument is stored as null. An array passed
            // directly is stored by reference, so later changes to it by the caller show up in the
            // graph.
            Points = points;
        }
    }
}
