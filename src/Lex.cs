/*
 * Holds one row of a word list: a word with a measure, a frequency and a co-occurrence count. It
 * is built either from values directly or from a text line already matched against ExpectedFormat,
 * and ToString prints the four values separated by commas.
 */
using System;
using System.Text.RegularExpressions;

namespace prirofen
{
    class Lex
    {
        public string Word { get; private set; }
        private double measure;
        public double Measure { get { return measure; } }
        /// <summary>
        /// Frequency and co-occurrence counts are stored as int but exposed as double through their
        /// properties.
        /// </summary>
        int frequency;
        public double Frequency { get { return frequency; } }
        int coocs;
        public double Cooc { get { return coocs; } }
        public string Line { get; private set; }
        /// <summary>
        /// Group 1 is the word (letters, digits, ê, apostrophe, hyphen), and groups 2 to 4 are the
        /// measure and two integer columns. The pattern is anchored only at the start, so any text
        /// after the fourth column is ignored.
        /// </summary>
        public static Regex ExpectedFormat = new Regex(@"^\s*([A-Za-zê0-9'-]+)\s+([0-9\.-]+)\s+([0-9-]+)\s+([0-9-]+)");

        public Lex(string word, double measure=-1, int frequency=-1, double cooc=-1)
        {
            this.Word = word;
            this.measure = measure;
            this.frequency = frequency;

            // The cooc argument is a double and the field an int, so values above int.MaxValue are
            // clamped: 3e9 is stored as 2147483647.
            if (cooc > int.MaxValue)
            {
                this.coocs = int.MaxValue;
            }
            else
            {
                this.coocs = (int)cooc;
            }
        }

        public Lex(string line, Match m)
        {
            this.Line = line.Trim();
            if (m != null)
            {
                Word = m.Groups[1].Value;

                bool parseSucceeded = true;
                // The && chain stops at the first failed parse, so later fields keep their default
                // 0, and any failure calls SanityCheck.AssertFailed.
                parseSucceeded = parseSucceeded && double.TryParse(m.Groups[2].Value, out measure);
                parseSucceeded = parseSucceeded && int.TryParse(m.Groups[3].Value, out frequency);
                parseSucceeded = parseSucceeded && int.TryParse(m.Groups[4].Value, out coocs);
                if (!parseSucceeded)
                    SanityCheck.AssertFailed();
            }
            else
                SanityCheck.AssertFailed();
        }

        public override string ToString()
        {
            // Measure is written with five decimals, so 0.5 prints as 0.50000.
            return Word + ", " + Measure.ToString("F5") + ", " + frequency.ToString() + ", " + coocs.ToString();
        }
    }
}
