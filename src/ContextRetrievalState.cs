using System.Collections.Generic;

namespace prirofen
{
    /// <summary>
    /// Query state that also records which co-occurrence location the retrieval reached
    /// and the keys of the contexts already reported.
    /// </summary>
    class ContextRetrievalState : WICQueryState
    {
        public int CurrentCoocLocationIndex { get; set; }

        public HashSet<string> ContextKeysSeen { get; set; } = new HashSet<string>();

        public ContextRetrievalState() : base()
        {

        }
    }
}
