using System.Collections.Generic;

namespace prirofen
{
    /// <summary>
    /// A typed list: words without measures or a header.
    /// </summary>
    class WordSet : Lexis
    {
        public HashSet<string> Set { get; private set; }

        public WordSet()
        {
            Set = new HashSet<string>();
        }
    }
}
