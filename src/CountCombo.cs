using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace prirofen
{
    /// <summary>
    /// A multiset of search term counts whose sorted text form serves as its identity for equality
    /// and hashing.
    /// </summary>
    class CountCombo
    {
        /*
         * Holds token counts for all the search terms used to sort nodes
         */
        private SortedDictionary<string, int> freqs = new SortedDictionary<string, int>();

        public CountCombo()
        {
            // nothing to do here
        }

        /// <summary>
        /// Add new freqency for searh term word
        /// </summary>
        /// <param name="word"></param>
        public void Add(string word)
        {
            if (freqs.ContainsKey(word))    // it should, in at least one case
            {
                this.freqs[word] += 1;
            }
            else
            {
                this.freqs.Add(word, 1);
            }
        }

        /// <summary>
        /// String representation of word frequencies; used as a key in node dictionary
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Write out a string describing search term frequencies that will be the node key in the node dictionary
            StringBuilder b = new StringBuilder();
            b.Append("{ ");
            List<KeyValuePair<string,int>> kvps = freqs.ToList();
            for (int i=0; i<kvps.Count; i++)
            {
                // Produces text such as "{ cat 2, dog 1 }"; an empty combo gives "{  }".
                b.Append(kvps[i].Key + " " + kvps[i].Value + (i != kvps.Count-1 ? ", " : ""));
            }
            b.Append(" }");

            return b.ToString();
        }

        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            // Equality compares text forms, so two combos with the same counts are equal and hash
            // alike, which keeps them usable as dictionary keys.
            return ((CountCombo)obj).ToString() == this.ToString();
        }
        public override int GetHashCode()
        {
            string str = this.ToString();
            return str.GetHashCode();
        }
    }
}
