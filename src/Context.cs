/*
 * Builds the text snippet and document metadata for one co-occurrence hit by downloading them from
 * the corpus web directory. TryGetContext drives the work: ComputeContextRange turns the focal
 * token position into a word range, and a key built from year, document id and range rejects a hit
 * already in the caller's set. TryGetLexicalContext then fetches and joins the chunk files
 * covering that range, the omit-token regex can veto the result, and TryGetMetadata fetches the
 * record. Chunk text goes through DecryptChunk and then RearrangePunctuation before use, and
 * exceptions are reported in message boxes and turn into a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace prirofen
{
    /// <summary>
    /// Represents the lexical context and metadata for a given token
    /// </summary>
    class Context
    {
        /// <summary>
        /// Words per remote chunk file: word position p lives in chunk p / 10000 at offset p %
        /// 10000.
        /// </summary>
        private const int EXTERNAL_CHUNKSIZE = 10000;

        public string LexicalContext { get; private set; } // contiguous

        public IMetadata Metadata { get; private set; }

        private struct ContextRange
        {
            public int start;
            public int end;

            public ContextRange(int start, int end)
            {
                this.start = start;
                this.end = end;
            }
        }

        public Context()
        {
            // LexicalContext and Metadata are assigned by TryGetContext
        }

        /// <summary>
        /// Attempt to build context components of a context; return false if any part fails
        /// </summary>
        /// <param name="coocLoc"></param>
        /// <param name="query"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static bool TryGetContext(CooccurrenceLocation coocLoc, WICQuery query, out Context context, ref HashSet<string> contextKeysSeen,
            Regex reOmitTokens)
        {
            // The out value is always a new Context, so on a false return the caller still gets an
            // object, but its LexicalContext and Metadata are left null.
            context = new Context();

            // Determine context range
            ContextRange range = ComputeContextRange(coocLoc, query.ContextRangePadding, query);

            // Skip duplicates
            string key = coocLoc.Year.ToString() + "-" + coocLoc.WithinYearDocId.ToString() + "-" + range.start.ToString() + "-" + range.end.ToString();
            // The key goes into the set before any download, so a later false from this call still
            // leaves it there and the same range is not tried again with this set.
            if (contextKeysSeen.Contains(key))
            {
                return false;
            }
            contextKeysSeen.Add(key);

            // Get lexical context
            string lexicalContext;
            bool ret = TryGetLexicalContext(coocLoc, range, out lexicalContext);
            if (!ret)
                return false;

            // Filter according to omitted tokens
            var lexicalTerms = lexicalContext.Split(' ');
            foreach (var term in lexicalTerms)
            {
                if (reOmitTokens.IsMatch(term))
                    return false;
            }


            // Get metadata
            IMetadata metadata;
            string error;
            // The error text is not used here because TryGetMetadata has already shown it.
            ret = TryGetMetadata(coocLoc, out metadata, out error);
            if (!ret)
                return false;

            context.LexicalContext = lexicalContext;
            context.Metadata = metadata;

            return true;
        }

        /// <summary>
        /// Tries to get metadata (author, title, year, etc. reatrieved from cloud metadata file
        /// </summary>
        /// <param name="coocLoc"></param>
        /// <param name="metadata"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private static bool TryGetMetadata(CooccurrenceLocation coocLoc, out IMetadata metadata, out string error)
        {
            metadata = null;
            error = null;

            try
            {
                System.Net.WebClient client = new System.Net.WebClient();

                // One metadata file per document, named by year and within-year document id under
                // the corpus's index folder.
                string url = Corpus.WebDirectory + "metadata/" + coocLoc.Corpus.AsIndexCorpus() + "/" + coocLoc.Year + "-" + coocLoc.WithinYearDocId + ".txt";
                string s = TryDownloadString(client, url);

                // A missing file (null from the download wrapper) or a blank one gives false
                // without any message.
                if (s == null || s.Trim() == "")
                    return false;

                metadata = MetadataFactory.Create(coocLoc.Corpus);

                // The downloaded record is read as a tab-delimited line.
                metadata.Init(s, '\t');
            }
            catch (Exception e)
            {
                error = "Error #007: Couldn't download metadata " + coocLoc + ": " + e.Message + ". Are you connected to the Internet?\n\nStack trace:\n" + e.StackTrace + "\n\nData:\n" + e.Data;
                MessageBox.Show(error);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Undoes a per-character shift on each space-separated word: the key position restarts at
        /// 0 for every word, and character i has shiftorder[i % key length] subtracted from it.
        /// </summary>
        static string DecryptChunk(string encrypted)
        {
            int[] shiftorder = new int[] { 0, 0, 0 }; // placeholder shift key
            int modulo = shiftorder.Length;
            
            StringBuilder sb = new StringBuilder();
            var x = encrypted.Split(' ');

            foreach (var s in x)
            {
                string r = "";
                for (int i = 0; i < s.Length; i++)
                {
                    r += ((char) (s[i] - shiftorder[i % modulo])).ToString();
                }
                // Every word, the last one included, is followed by a space, so the result ends in
                // a trailing space.
                sb.Append(r + " ");
            }

            return sb.ToString();
        }

        private static bool TryGetLexicalContext(CooccurrenceLocation coocLoc, ContextRange range, out string lexicalContext)
        {
            StringBuilder buffer = new StringBuilder();

            try
            {
                System.Net.WebClient client = new System.Net.WebClient();

                // Example: a range of 9,990 to 10,020 gives start chunk 0 and end chunk 1, so two
                // files are fetched.
                int externalChunkStart = (int)Math.Floor((double)range.start / EXTERNAL_CHUNKSIZE);
                int externalChunkEnd = (int)Math.Floor((double)range.end / EXTERNAL_CHUNKSIZE);

                for (int external = externalChunkStart; external <= externalChunkEnd; external++)
                {
                    // get external chunk (10,000 words)
                    var docFilename = coocLoc.Corpus.AsIndexCorpus() + "-" + coocLoc.Year + "-" + coocLoc.WithinYearDocId + "-" + external + ".txt";
                    string url = Corpus.WebDirectory + "_corpora/" + coocLoc.Corpus.AsIndexCorpus() + "/e" + coocLoc.Year + "/" + docFilename;
                    var s = TryDownloadString(client, url);

                    // A missing chunk, such as one past the end of the document, stops the loop,
                    // and the words already buffered are still used.
                    if (s == null)
                        break;

                    s = DecryptChunk(s);

                    // Only the first and last chunks are trimmed to the range, using offsets
                    // relative to the chunk's first word; for the example above these are 9,990 in
                    // chunk 0 and 20 in chunk 1.
                    if (external == externalChunkStart || external == externalChunkEnd)
                    {
                        var terms = s.Split(' ');
                        var chunkStart = external * EXTERNAL_CHUNKSIZE;
                        var rangeStart = range.start - chunkStart;
                        var rangeEnd = range.end - chunkStart;

                        if (external == externalChunkStart && external == externalChunkEnd)
                        {
                            // The range end is inclusive, hence the +1 in the count of words
                            // taken.
                            buffer.Append(string.Join(" ", terms.Skip(rangeStart).Take(rangeEnd - rangeStart + 1)));
                        }
                        else if (external == externalChunkStart)
                        {
                            // The trailing space keeps the last word of this chunk apart from the
                            // first word of the next.
                            buffer.Append(string.Join(" ", terms.Skip(rangeStart)) + " ");
                        }
                        else if (external == externalChunkEnd)
                        {
                            buffer.Append(string.Join(" ", terms.Take(rangeEnd + 1)));
                        }
                    }
                    else
                    {
                        // Chunks strictly between the first and last fall wholly inside the range
                        // and are appended untrimmed.
                        buffer.Append(s + " ");
                    }
                }

                lexicalContext = RearrangePunctuation(buffer.ToString());

                // When nothing usable was collected, the context becomes the error #006 text and
                // the method still returns true.
                if (lexicalContext.Trim() == "")
                    lexicalContext = "Error #006: Couldn't download context " + coocLoc;
            }
            catch (Exception e)
            {
                lexicalContext = "Error #005: Couldn't download context " + coocLoc + ": " + e.Message + ". Are you connected to the Internet?\n\nStack trace:\n" + e.StackTrace + "\n\nData:\n" + e.Data;
                MessageBox.Show(lexicalContext);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Make punctuation look better in the context window, etc.
        /// </summary>
        public static Regex reFrontPunctCleaner = new Regex(@"^\W+", RegexOptions.Compiled);
        /// <summary>
        /// Group 1 is a whitespace run and group 2 the non-word run that follows it; \W also
        /// matches spaces.
        /// </summary>
        public static Regex rePunctuationRearranger = new Regex(@"(\s+)(\W+)", RegexOptions.Compiled);
        private static string RearrangePunctuation(string s)
        {
            // put any trailing punct from previous token before whitespace, unless an opening paren is the trailing punct
            var matches = rePunctuationRearranger.Matches(s);
            // Matches come from the unmodified string, but each rewrite only swaps pieces of equal
            // total length, so later match indices still point at the right text.
            foreach(Match m in matches)
            {
                var space = m.Groups[1].Value;
                var punct = m.Groups[2].Value;

                // An opening paren stays attached to the next word: "x .(y" becomes "x. (y", with
                // the period moved back and the paren kept before the word.
                if (punct.EndsWith("("))
                {
                    s = s.Substring(0, m.Index) + punct.Substring(0, punct.Length-1) + space + "(" + s.Substring(m.Index + m.Length);
                }
                else
                {
                    s = s.Substring(0, m.Index) + punct + space + s.Substring(m.Index + m.Length);
                }
            }

            // remove any punct that is in the front of our context window (as a result of moving stuff around)
            return reFrontPunctCleaner.Replace(s, "");
        }

        /// <summary>
        /// Wrapper around downloading a string
        /// </summary>
        /// <param name="client"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string TryDownloadString(System.Net.WebClient client, string s)
        {
            try
            {
                // The bytes are decoded as UTF-8, and any exception becomes null, which callers
                // read as "not available".
                var data = client.DownloadData(s);
                var text = System.Text.Encoding.UTF8.GetString(data);
                return text;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Use parameters to compute context start and end word locations
        /// </summary>
        /// <param name="coocLoc"></param>
        /// <param name="padding"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        private static ContextRange ComputeContextRange(CooccurrenceLocation coocLoc, int padding, WICQuery query)
        {
            // Example: focal token 500, distance 2, half window 5 and padding 10 give 493 - 10 =
            // 483 and 507 + 10 = 517; only the start is clamped to 0, and an end past the document
            // just runs out of chunks.
            int rangeStart = coocLoc.FocalTokenLocation - query.Distance - query.HalfWinSize;
            int rangeEnd = coocLoc.FocalTokenLocation + query.Distance + query.HalfWinSize;
            rangeStart = Math.Max(0, rangeStart - padding);
            rangeEnd += padding;

            return new ContextRange(rangeStart, rangeEnd);
        }
    }
}
