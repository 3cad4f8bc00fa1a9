/*
 * A Corpus subclass that adds nothing beyond a parameterless constructor.
 */
namespace prirofen
{
    class NormalCorpus : Corpus
    {
        public NormalCorpus() { }
    }
}
