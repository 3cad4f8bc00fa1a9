/*
 * Maps a corpus name, after normalising it with AsIndexCorpus, to a new metadata object of the
 * matching type.
 */
using System;

namespace prirofen
{
    class MetadataFactory
    {
        public static IMetadata Create(string corpusName)
        {
            corpusName = corpusName.AsIndexCorpus();
            if (corpusName == "eebo")
            {
                return new EEBOMetadata();
            }
            else if (corpusName == "ecco")
            {
                return new ECCOMetadata();
            }
            else if (corpusName == "msbooks")
            {
                return new MSBooksMetadata();
            }
            else if (corpusName == "adamsmith" || corpusName == "hume")
            {
                return new SimpleMetadata();
            }
            else
            {
                // Names are compared exactly after normalisation, adamsmith and hume share
                // SimpleMetadata, and any other name throws with the normalised name in the
                // message.
                throw new Exception("Metadata type '" + corpusName + "' not recognized!");
            }
        }

    }
}
