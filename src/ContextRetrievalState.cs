namespace prirofen
{
    /// <summary>
    /// Query state that also records which co-occurrence location the retrieval reached.
    /// </summary>
    class ContextRetrievalState : WICQueryState
    {
        public int CurrentCoocLocationIndex { get; set; }

        public ContextRetrievalState() : base()
        {

        }
    }
}
