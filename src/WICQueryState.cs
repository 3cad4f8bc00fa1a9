namespace prirofen
{
    /// <summary>
    /// Where a contextual search stands; see InitializationState and ContextRetrievalState.
    /// </summary>
    public class WICQueryState
    {
        public WICQueryState()
        {

        }
    }
}
