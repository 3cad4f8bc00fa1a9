using System;

namespace prirofen
{
    /// <summary>
    /// Holds either "sum" or a 1-based list number as text, which UpdateOutput parses with
    /// int.Parse.
    /// </summary>
    class OutputSortField
    {
        internal const string Sum = "sum";
        private string field = Sum; //it's an integer otherwise // either "sum" or the number of the corresponding list in the window, e.g. if you want to sort by list 2 it would be "2"

        public event EventHandler Updated;

        /// <summary>
        /// Raised even when the value is unchanged; handlers receive null event args.
        /// </summary>
        public void RaiseUpdatedEvent()
        {
            EventHandler handler = Updated;
            if (handler != null)
            {
                handler(this, null);
            }
        }

        public string GetField()
        {
            return field;
        }

        public void SetToSum()
        {
            field = Sum;
            RaiseUpdatedEvent();
        }

        /// <summary>
        /// Stored as text, so 2 becomes "2".
        /// </summary>
        public void SetToNum(int num)
        {
            field = num.ToString();
            RaiseUpdatedEvent();
        }
    }
}
