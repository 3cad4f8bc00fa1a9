/*
 * Compares the visible word lists side by side and writes the result into one output box.
 * UpdateOutput parses each visible box in left-to-right order through ExtractInfoFromTextbox. That
 * call fills shared collections: per-list word sets and counts, a running intersection and union,
 * per-word list counts, per-list Lex lookups and per-word measure sums. The words are then grouped
 * by how many lists contain them, and each group is sorted by summed measure or by one list's
 * measure. Per-list and overlap statistics are printed above the groups, and any list with no
 * words stops the whole update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace prirofen
{
	class OutputUpdater
	{
        internal static void UpdateOutput(OutputSortField outputSort, List<TextBox> txtLexisLists, TextBox txtOutput, Corpora corpora)
        {
            // Both sets are replaced when the first list is read, so the empty starting
            // intersection does not empty every later result.
            HashSet<string> runningIntersection = new HashSet<string>(),
                runningUnion = new HashSet<string>();
            List<int> numWordsInEachSet = new List<int>();

            List<HashSet<string>> wordSets = new List<HashSet<string>>();
            List<List<double>> measureValueLists = new List<List<double>>();

            // Counts the lists parsed so far and is advanced by ExtractInfoFromTextbox; its value
            // at parse time is the key for that list in listindicesToLexes.
            int listIndex = 0;
            // Maps each word to the number of lists it appears on, e.g. a word on lists 1 and 3 of
            // three maps to 2.
            Dictionary<string, int> wordsToListcounts = new Dictionary<string, int>();
            Dictionary<int, Dictionary<string, Lex>> listindicesToLexes = new Dictionary<int, Dictionary<string, Lex>>();
            // Sum of a word's Measure over every LexList holding it; words that come only from
            // plain word sets get no entry.
            Dictionary<string, double> wordsToSums = new Dictionary<string, double>();


            List<double> proportionsAboveCurve = new List<double>();
            // Parse warnings of the lists are appended to this, and the statistics after them.
            txtOutput.Text = "";

            // Ordered by screen position so list numbers in the output match left-to-right
            // placement; the query is deferred and is enumerated again by Count and by the loop.
            var sortedTextBoxes = from v in txtLexisLists
                                  where v.Visible
                                  orderby v.Left
                                  select v;
            int numLists = sortedTextBoxes.Count();
            foreach (var txt in sortedTextBoxes)
            {
                bool success = ExtractInfoFromTextbox(txt, txtOutput, ref runningIntersection, ref runningUnion, numWordsInEachSet, wordSets, measureValueLists, ref listIndex, wordsToListcounts, listindicesToLexes, wordsToSums,
                    proportionsAboveCurve, corpora);
                // On failure the output box already holds the message set by
                // ExtractInfoFromTextbox, so nothing more is written.
                if (!success)
                    return;
            }


            //now create a dictionary that maps listIndices to words
            Dictionary<int, List<string>> listNumsToWords = new Dictionary<int, List<string>>();
            // A bucket exists for every count from 1 to numLists, so a count with no words still
            // prints its header and a zero in the statistics.
            for (int i = 1; i <= numLists; i++)
            {
                listNumsToWords.Add(i, new List<string>());
            }
            foreach (var kvp in wordsToListcounts)
            {
                listNumsToWords[kvp.Value].Add(kvp.Key);
            }

            string sortField = outputSort.GetField();
            StringBuilder sb = new StringBuilder();
            if (sortField == OutputSortField.Sum)
            {
                //we sort words by their sum - they do not have to be present in every list
                //we're assuming Coocs vs Measure doesn't matter here
                foreach (var kvp in listNumsToWords.OrderByDescending(x => x.Key))
                {
                    sb.AppendLine("=== " + kvp.Key + " list" + (kvp.Key == 1 ? "" : "s") + " ===");
                    // If any word in this group lacks a sum because it came only from plain word
                    // sets, the group falls back to alphabetical order without numbers.
                    bool sortable = IsSortableBySum(wordsToSums, kvp.Value);
                    if (sortable)
                    {
                        foreach (var word in kvp.Value.OrderByDescending(x => wordsToSums[x]))
                        {
                            sb.AppendLine(word + "\t" + wordsToSums[word].ToString());
                        }
                    }
                    else
                    {
                        foreach (var word in kvp.Value.OrderBy(x => x))
                        {
                            sb.AppendLine(word);
                        }
                    }
                    sb.AppendLine();
                }
            }
            else
            {
                // The field holds a 1-based list number, e.g. "2" becomes index 1, which is the
                // key used for the second visible list.
                listIndex = int.Parse(sortField) - 1; //index of list X in your list of text boxes
                foreach (var kvp in listNumsToWords.OrderByDescending(x => x.Key))
                {
                    sb.AppendLine("=== " + kvp.Key + " list" + (kvp.Key == 1 ? "" : "s") + " ===");
                    // Sortable only if that list was a LexList and holds every word in the group;
                    // a group containing words absent from the chosen list is printed
                    // alphabetically.
                    bool sortable = IsSortableByList(listIndex, listindicesToLexes, sb, kvp.Value);
                    if (sortable)
                    {
                        foreach (var word in kvp.Value.OrderByDescending(x => listindicesToLexes[listIndex][x].Measure))
                        {
                            sb.AppendLine(word + "\t" + listindicesToLexes[listIndex][word].Measure.ToString());
                        }
                    }
                    else
                    {
                        foreach (var word in kvp.Value.OrderBy(x => x))
                        {
                            sb.AppendLine(word);
                        }
                    }
                    sb.AppendLine();
                }
            }



            // The intersection holds exactly the words present on every list, so its size equals
            // the size of the top group.
            int intersectionCount = runningIntersection.Count;
            StringBuilder sbStats = new StringBuilder();

            for (int i = 0; i < numLists; i++)
            {
                // Plain word sets contribute an empty measure list, so their sum and mean lines
                // are skipped; Average would throw on an empty list.
                if (measureValueLists[i].Count != 0)
                {
                    sbStats.AppendLine("Binding, list " + (i + 1) + " (sum): " + measureValueLists[i].Sum());
                    sbStats.AppendLine("Binding, list " + (i + 1) + " (mean): " + measureValueLists[i].Average());
                }
                sbStats.AppendLine("# in list " + (i + 1) + ": " + numWordsInEachSet[i]);
                sbStats.AppendLine();
            }
            sbStats.AppendLine();
            foreach (var kvp in listNumsToWords.OrderByDescending(x => x.Key))
            {
                sbStats.AppendLine("# on exactly " + kvp.Key + " list" + (kvp.Key == 1 ? "" : "s") + ": " + kvp.Value.Count);
            }
            sbStats.AppendLine();
            for (int i = 0; i < numLists; i++)
            {
                // Example: 20 shared words and 80 words in list 2 give 25.0%; "N1" formats with
                // one decimal place.
                sbStats.AppendLine("% in list " + (i + 1) + " shared by all: " + (((100 * intersectionCount) / (double)numWordsInEachSet[i])).ToString("N1") + "%");
            }
            // The union counts distinct words over all lists, e.g. 20 shared out of 150 distinct
            // gives 13.3%.
            sbStats.AppendLine("% in any list shared by all: " + ((100 * intersectionCount) / (double)runningUnion.Count).ToString("N1") + "%");
            sbStats.AppendLine();


            // The statistics come before the word groups, and both follow any parse warnings
            // already in the box.
            sbStats.AppendLine(sb.ToString());
            txtOutput.Text += sbStats.ToString();
            txtOutput.SelectionStart = 0;
        }


        /// <summary>
        /// Returns false when the chosen index has no Lex lookup, either because that list was a
        /// plain word set or because the index is beyond the lists, or when the lookup lacks any
        /// given word. An empty word list with a lookup present returns true.
        /// </summary>
        private static bool IsSortableByList(int listIndex, Dictionary<int, Dictionary<string, Lex>> listindicesToLexes, StringBuilder sb, List<string> words)
        {
            bool isSortable = true;
            if (listindicesToLexes.ContainsKey(listIndex))
            {
                foreach (var word in words)
                {
                    if (!listindicesToLexes[listIndex].ContainsKey(word))
                    {
                        isSortable = false;
                        break;
                    }
                }
            }
            else
            {
                isSortable = false;
            }
            return isSortable;
        }

        /// <summary>
        /// Returns false when no LexList contributed sums at all, or when any given word has no
        /// sum; otherwise it returns true, including for an empty word list.
        /// </summary>
        private static bool IsSortableBySum(Dictionary<string, double> wordsToSums, List<string> words)
        {
            bool isSortable = true;
            if (wordsToSums.Count == 0)
            {
                isSortable = false;
            }
            else
            {
                foreach (var word in words)
                {
                    if (!wordsToSums.ContainsKey(word))
                    {
                        isSortable = false;
                        break;
                    }
                }
            }
            return isSortable;
        }

        /// <summary>
        /// Parses one box into a Lexis and records its words in the shared collections. Returns
        /// false only when the box yields no words, in which case it replaces the output text with
        /// a message.
        /// </summary>
        private static bool ExtractInfoFromTextbox(TextBox txt, TextBox txtOutput, ref HashSet<string> runningIntersection, ref HashSet<string> runningUnion, List<int> wordSetCounts, List<HashSet<string>> wordSets, List<List<double>> measureValueLists, ref int listIndex, Dictionary<string, int> wordsToListcounts,
            Dictionary<int, Dictionary<string, Lex>> listindicesToLexes, Dictionary<string, double> wordsToSums,  
            List<double> proportionsAboveCurve, Corpora corpora)
        {
            List<double> measureValues = new List<double>();


            string errorMessage;

            // A parse warning is appended but does not stop processing; a lexis of any other kind
            // leaves words empty and fails below.
            Lexis lexis = Lexis.FromText(txt.Text, corpora, out errorMessage);
            if (errorMessage != null)
            {
                txtOutput.Text += "\n" + errorMessage + "\n";
            }

            HashSet<string> words = new HashSet<string>(); //stores the actual words themselves independent of any kind of frequency or effect size
            if (lexis is WordSet ws)
            {
                words = ws.Set;
            }
            else if (lexis is LexList ll)
            {
                words = ll.GetWordSet();
                measureValues = ll.GetMeasures();

                // The key is the list's 0-based position among lists parsed so far; a word
                // repeated within one list makes the inner Add throw.
                listindicesToLexes.Add(listIndex, new Dictionary<string, Lex>());
                foreach (Lex lex in ll.List)
                {
                    if (!wordsToSums.ContainsKey(lex.Word))
                        wordsToSums.Add(lex.Word, 0);
                    wordsToSums[lex.Word] += lex.Measure;
                    listindicesToLexes[listIndex].Add(lex.Word, lex);
                }
            }

            //else if coocList, etc etc - we're only working with words here

            if (words.Count == 0)
            {
                // Plain assignment rather than an append, so any earlier warnings in the box are
                // replaced by this message.
                txtOutput.Text = "Nothing found in list " + (listIndex+1) + ".";
                return false;
            }

            foreach (var word in words)
            {
                // Each word counts once per list because words is a set.
                wordsToListcounts.Increment(word);
            }

            wordSets.Add(words);
            wordSetCounts.Add(words.Count);

            measureValueLists.Add(measureValues);

            // The first list seeds both sets with copies, so later IntersectWith and UnionWith
            // calls leave the list's own word set unchanged.
            if (listIndex == 0)
            {
                runningIntersection = new HashSet<string>(words);
                runningUnion = new HashSet<string>(words);
            }
            else
            {
                runningIntersection.IntersectWith(words);
                runningUnion.UnionWith(words);
            }

            listIndex++;

            // -1 marks a box whose Tag is null; the values are collected per list in visible
            // order.
            double proportionAboveCurve = -1;
            if (txt.Tag != null)
            {
                proportionAboveCurve = ((LexList)txt.Tag).ProportionAboveCurve;
            }
            proportionsAboveCurve.Add(proportionAboveCurve);

            return true;
        }
	}
}
