using System;
using System.Linq;

// The idea here is that a subcorpus name is encoded in a special way.
// e.g. The subcorpus is named ~supercorpus subset e.g. ~ECCO Emma where supercorpus = "ECCO" and subset="Emma"
namespace prirofen
{
    /// <summary>
    /// Subcorpus names have the form "~" + supercorpus + " " + subset, e.g. "~ECCO Emma".
    /// </summary>
    public static class CorpusNameInterpreter
    {

        public static bool HasSubcorpusName(string corpusName)
        {
            return corpusName.StartsWith("~");
        }

        public static string GetSubcorpusName(string supercorpusName, string subsetName)
        {
            return "~" + supercorpusName + " " + subsetName;
        }

        public static string GetParentCorpusName(string corpusName)
        {
            if (!HasSubcorpusName(corpusName)) SanityCheck.AssertFailed();
            if (!corpusName.Contains(' ')) SanityCheck.AssertFailed();
            // The parent name ends at the first space, so supercorpus names cannot contain spaces:
            // "~ECCO Emma" gives "ECCO".
            var subcorpusName = corpusName.Split(' ')[0];
            return subcorpusName.Substring(1);
        }

        public static string GetSubsetName(string corpusName)
        {
            if (!HasSubcorpusName(corpusName)) SanityCheck.AssertFailed();
            if (!corpusName.Contains(' ')) SanityCheck.AssertFailed();
            // Only the second space-separated word is returned, so a subset name with spaces is
            // cut short.
            return corpusName.Split(' ')[1];
        }
    }
}
