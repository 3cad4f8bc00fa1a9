/*
 * A corpus that is one slice of a Supercorpus and reuses the parent's vocabulary, frequency IDs
 * and online folder. Its frequency file paths sit under folders named after the parent inside the
 * dependency folder. Its year is read from the last space-separated word of its own name.
 */
using System;

namespace prirofen
{
    class Subcorpus : Corpus
    {
        public Supercorpus Parent { get; set; }
        
        public Subcorpus(Supercorpus parent)
        {
            Parent = parent;
        }

        internal string GetLastPartOfName()
        {
            // Example: a name ending in " 1990" yields "1990"; a name with no spaces yields the
            // whole name.
            string[] parts = Name.Split(' ');
            return parts[parts.Length - 1];
        }

        #region Use parent data
        internal override string GetFrequencyFile(string name)
        {
            // The path is built from the name argument, passed through CorpusNameInterpreter,
            // rather than from this object's Name.
            return Globals.DependencyDir + Parent.Name + " freqs/" + CorpusNameInterpreter.GetSubsetName(name) + "_freqs.txt";
        }

        internal override string GetExtraFrequencyFile(string name)
        {
            return Globals.DependencyDir + Parent.Name + " extra freqs/" + CorpusNameInterpreter.GetSubsetName(name) + "_rare_freqs.txt";
        }

        internal override string[] GetVocab()
        {
            return Parent.GetVocab();
        }

        public override string GetFrequencyIDOf(string word)
        {
            return Parent.GetFrequencyIDOf(word);
        }

        public override string GetOnlineCoocDir()
        {
            string parentName = Parent.Name.ToLower();
            // The parent's name is lower-cased, so every subcorpus of one parent resolves to the
            // same online directory.
            return WebDirectory + @"counts/" + parentName + @"..clean/";
        }

        #endregion
    }
}
