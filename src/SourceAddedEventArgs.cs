using System;

namespace prirofen
{
    /// <summary>
    /// A context was reported: its source's metadata and its number in the log.
    /// </summary>
    class SourceAddedEventArgs : EventArgs
    {
        public IMetadata Metadata { get; private set; }
        public int N { get; private set; }

        public SourceAddedEventArgs(IMetadata metadata, int n)
        {
            Metadata = metadata;
            N = n;
        }
    }
}
