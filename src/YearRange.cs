namespace prirofen
{
    /// <summary>
    /// An inclusive range of years, e.g. 1650 to 1652.
    /// </summary>
    class YearRange
    {
        public int Start { get; private set; }
        public int End { get; private set; }

        public YearRange(int start, int end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// "1650-1652", or "1650" when both ends are the same year.
        /// </summary>
        public override string ToString()
        {
            return Start == End ? Start.ToString() : Start + "-" + End;
        }
    }
}
