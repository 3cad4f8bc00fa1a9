namespace prirofen
{
    /// <summary>
    /// Generic query state initializer
    /// </summary>
    public class InitializationState : WICQueryState
    {
        public InitializationState() : base()
        {

        }
    }
}
