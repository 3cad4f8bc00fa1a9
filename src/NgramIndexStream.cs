using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace prirofen
{
    /// <summary>
    /// Reads one index file per token, moving forward through ascending years. Readers never
    /// rewind, so ReadIndices must be called with non-decreasing years.
    /// </summary>
    class NgramIndexStream
    {
        public int Order { get; private set; }
        public string Ngram { get; private set; }
        List<StreamReader> readers = new List<StreamReader>();
        string[] ngramTokens;
        string[] leftOffHeaders;
        string[] leftOffPositions;
        string downloadDir = "";

        public NgramIndexStream(string ngram, string downloadDir)
        {
            Open(ngram, downloadDir);
        }

        public void Open(string ngram, string downloadDir)
        {
            this.downloadDir = downloadDir;
            // Releases readers from any earlier Open. In the constructor the list is still empty.
            Close();
            readers.Clear();
            ngram = ngram.CondenseWhitespace();
            this.Ngram = ngram;
            ngramTokens = ngram.Split(' ');
            leftOffHeaders = new string[ngramTokens.Length];
            leftOffPositions = new string[ngramTokens.Length];
            this.Order = ngramTokens.Length;
            foreach (string token in ngramTokens)
            {
                // Each token needs a file "<token>_idx.txt". downloadDir is joined by
                // concatenation, so it must end with a separator.
                readers.Add(new StreamReader(downloadDir + token + Idx.Suffix));
            }
        }

        public Dictionary<int, HashSet<int>> ReadIndices(int year)
        {
            var tokensToDocIDsToIndices = new Dictionary<string, Dictionary<int, HashSet<int>>>();

            for (int i = 0; i < Order; i++)
            {
                string token = ngramTokens[i];
                // A repeated token is read only once; later positions reuse its results and their
                // own readers stay unread.
                if (tokensToDocIDsToIndices.ContainsKey(token))
                    continue;

                tokensToDocIDsToIndices.Add(token, new Dictionary<int, HashSet<int>>());
                if (leftOffHeaders[i] == null)
                {
                    // The first call expects each file to open with a blank line.
                    string blankLine = readers[i].ReadLine();
                    if (blankLine != "")
                        SanityCheck.AssertFailed();
                }
                else
                {
                    // leftOffHeaders holds the entry header read past on the previous call, and
                    // leftOffPositions its position line. If it belongs to this year, add its
                    // indices before reading on.
                    int thisYear = YearFromLine(leftOffHeaders[i]);
                    if (thisYear == year)
                    {
                        int docID = DocIDFromLine(leftOffHeaders[i]);
                        AddIndices(leftOffPositions[i], docID, token, ref tokensToDocIDsToIndices);
                    }
                    else if (thisYear < year)
                    {
                        // The pending entry belongs to a year that was not asked for; it is
                        // dropped and the reader reads on below.
                    }
                    else if (thisYear > year)
                    {
                        // The pending entry belongs to a later year, so this token has nothing for
                        // this year and its reader is not advanced.
                        continue;
                    }
                }

                while (!readers[i].EndOfStream)
                {
                    // Entries are line pairs: a header holding year and docID, then the
                    // space-separated positions.
                    leftOffHeaders[i] = readers[i].ReadLine();
                    leftOffPositions[i] = readers[i].ReadLine();
                    int thisYear = YearFromLine(leftOffHeaders[i]);
                    if (thisYear == year)
                    {
                        int docID = DocIDFromLine(leftOffHeaders[i]);
                        AddIndices(leftOffPositions[i], docID, token, ref tokensToDocIDsToIndices);
                    }
                    else if (thisYear > year)
                    {
                        // The first later-year entry has been consumed already; it waits in
                        // leftOffHeaders for the next call.
                        break;
                    }
                }
            }

            // So now we want to take all docID's associated with all strings, find
            // the docID's that are present for every string, and then from those
            // return the starting indices at which the tokens line up in order.
            var result = new Dictionary<int, HashSet<int>>();
            if (Order == 1)
            {
                result = tokensToDocIDsToIndices[ngramTokens[0]];
            }
            else
            {
                // Start by making list of docIDs that appear in all lists of indices.
                var docIDCounts = new Dictionary<int, int>();

                foreach (var kvp in tokensToDocIDsToIndices)
                {
                    var dict = kvp.Value;
                    foreach (int docID in dict.Keys)
                    {
                        docIDCounts.Increment(docID);
                    }
                }
                // Count distinct tokens, not Order, because repeated tokens share one entry.
                int numUniqueTokens = tokensToDocIDsToIndices.Count;
                var commonDocIDs = new HashSet<int>(
                                        docIDCounts.Where(
                                            x => x.Value == numUniqueTokens)
                                            .Select(x => x.Key));

                foreach (int docID in commonDocIDs)
                {
                    // Account for offsets with a dictionary:
                    // key contains index
                    // value contains number of ngramTokens for which the (index - offset) and (docID, ngramTokens[n])
                    //      combination is true
                    var indexCounts = new Dictionary<int, int>();

                    for (int i = 0; i < Order; i++)
                    {
                        string ngramToken = ngramTokens[i];
                        var indices = tokensToDocIDsToIndices[ngramToken][docID];
                        foreach (int index in indices)
                        {
                            // Subtracting the token's offset aligns a phrase on its start; e.g.
                            // "of the" at 10 and 11 both count toward 10.
                            indexCounts.Increment(index - i);
                        }
                    }

                    // If the count for any subtracted-by-offset index is equal to the full n-gram
                    // length, we've found a hit. Return the earlier index (index - offset), and
                    // the docID that it's associated with.
                    foreach (var kvp in indexCounts)
                    {
                        // A start counts only when every position of the n-gram matched. The
                        // result maps docID to phrase start positions.
                        if (kvp.Value == Order)
                        {
                            if (!result.ContainsKey(docID))
                                result.Add(docID, new HashSet<int>());
                            result[docID].Add(kvp.Key);
                        }
                    }
                }

            }
            return result;
        }

        private void AddIndices(string line, int docID, string word, ref Dictionary<string, Dictionary<int, HashSet<int>>> tokensToDocIDsToIndices)
        {
            string[] bits = line.Trim().Split(' ');
            // int.Parse throws on any non-numeric piece, including the empty piece left by a
            // double space.
            var hs = new HashSet<int>(bits.Select(x => int.Parse(x)));
            tokensToDocIDsToIndices[word].Add(docID, hs);
        }

        private int DocIDFromLine(string line)
        {
            // The docID is the text after the first '-'.
            return int.Parse(line.Substring(line.IndexOf('-') + 1));
        }

        private int YearFromLine(string line)
        {
            // Characters 1-2 equal to "0-" mean year 0; otherwise the year is the four characters
            // from index 1.
            if (line.Substring(1, 2) == "0-")
                return 0;
            else
                return int.Parse(line.Substring(1, 4));
        }

        public void Close()
        {
            foreach (var sr in readers)
            {
                sr.Close();
            }
        }
    }
}
