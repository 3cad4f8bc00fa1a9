/*
 * Chooses the corpus kind for one ini line: Supercorpus when flagged, Subcorpus when the name
 * starts with "~", otherwise NormalCorpus. It then runs Initialize on the new object.
 */
namespace prirofen
{
    class CorpusFactory
    {
        public CorpusFactory()
        {

        }

        public Corpus GetNewCorpus(Corpora corpora, string name, int minFreq, long n, bool onWeb, bool gzipped, bool usesSlidingWindow, bool isSuperCorpus, int[] distances, bool donut)
        {
            Corpus result;
            if (isSuperCorpus)
            {
                result = new Supercorpus();
            }
            else if (CorpusNameInterpreter.HasSubcorpusName(name))
            {
                var parentCorpusName = CorpusNameInterpreter.GetParentCorpusName(name);
                var parentCorpus = corpora.GetSupercorpus(parentCorpusName);
                result = new Subcorpus(parentCorpus);
                // The subcorpus joins its parent's list before Initialize runs. E.g. "~Big Part"
                // attaches to the supercorpus "Big", which must already be loaded.
                parentCorpus.Subcorpora.Add((Subcorpus)result);
            }
            else
            {
                result = new NormalCorpus();
            }
            result.Initialize(corpora, name, minFreq, n, onWeb, gzipped, usesSlidingWindow,distances, donut);
            return result;
        }
    }
}
