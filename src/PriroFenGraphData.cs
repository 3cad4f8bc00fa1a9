/*
 * Extends GraphData with per-bar arrays for a chart: a proportion, a new-word count and a label
 * for each bar. Every array has one fewer entry than the distances passed in. Only the full
 * constructor is meant to be used, and the parameterless one calls SanityCheck.AssertFailed.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace prirofen
{
    class PriroFenGraphData : GraphData
    {
        public double[] ProportionPriroFen;
        public int[] NumNewWords;

        public string[] BarNames;

        public PriroFenGraphData()
        {
            SanityCheck.AssertFailed(); //don't use the default constructor, see the base class for reasoning
        }

        public PriroFenGraphData(string focalToken, int focalTokenFrequency, string corpus, 
            Globals.ThreshInterpretation ti, double threshold, int thresholdDecimalPlaces, string measureNickname, int windowSize, double smoothingCoef, 
            bool inverted, SummaryStat stat,
            int[] distances, params PointF[] points)
            : base(focalToken, focalTokenFrequency, corpus, ti, threshold, thresholdDecimalPlaces, measureNickname, windowSize, smoothingCoef, 
            inverted, stat, distances, points)
        {
            // Example: distances {1, 5, 10} give arrays of two entries; an empty distances array
            // makes the length -1, and the allocation throws.
            ProportionPriroFen = new double[distances.Length - 1];
            NumNewWords = new int[distances.Length - 1];
            BarNames = new string[distances.Length - 1];
        }
    }
}
