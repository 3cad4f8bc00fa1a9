using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace prirofen
{
  /// <summary>
  /// Fetches statistics and co-occurrence files into Globals.tempDir and computes from them.
  /// Failures come back through the error string, with -1 for numbers and null for lists.
  /// </summary>
  class Retriever
  {
    // -----------------------------------------------------
    // VARIABLES

    Corpora corpora;
    Preferences preferences;

    /// <summary>
    /// Used without null checks throughout, so it must be supplied.
    /// </summary>
    private IFeedbackWindow feedbackForm = null;

    // -----------------------------------------------------
    // CONSTRUCTOR

    public Retriever(IFeedbackWindow feedbackForm, Corpora corpora, Preferences preferences)
    {
      this.feedbackForm = feedbackForm;
      this.corpora = corpora;
      this.preferences = preferences;
    }

    /// <summary>
    /// Fits measure ≈ h·rank^r by least squares on log rank against log measure, then returns the
    /// fitted measure at the bend of that curve.
    /// </summary>
    private double UpdateDerivative(List<KeyValuePair<string, Lex>> top)
    {
      // Only positive, finite measures are kept, because their logarithms are taken. Ranks 1..n
      // follow list order, so the list must arrive already sorted.
      double[] y = top.Select(x => x.Value.Measure).Where(v => v > 0 && !double.IsInfinity(v)).ToArray();
      double[] x = Enumerable.Range(1, y.Length).Select(i => (double)i).ToArray();

      // Perform log of x
      double[] logX = x.Select(v => Math.Log(v)).ToArray();

      // Perform log y and multiply x y pairs
      double[] logY = y.Select(v => Math.Log(v)).ToArray();
      // The squared log ranks and the products of log rank and log measure give the sums the
      // regression needs.
      double[] logXSquared = logX.Select(v => v * v).ToArray();
      double[] logXLogY = Enumerable.Zip(logX, logY, (a, b) => (a * b)).ToArray();

      // Perform a regression
      int n = y.Length;
      double sx = logX.Take(n).Sum(), sy = logY.Take(n).Sum();
      // These are least-squares terms: r = (nΣxy − ΣxΣy)/(nΣx² − (Σx)²), and alpha is the
      // intercept on the log-log scale.
      double ssxym = n * logXLogY.Take(n).Sum() - sx * sy;
      double ssxm = n * logXSquared.Take(n).Sum() - sx * sx;
      double r = ssxym / ssxm;
      double alpha = (sy - r * sx) / n;

      // compute the derivative
      double h = Math.Exp(alpha);
      // Solves h·r·x^(r-1) = -1, the rank where the fitted curve's slope is -1. For example, h =
      // 100 and r = -1 give x = 10 and y_bend = 10. The base is positive only for a falling fit (r
      // < 0).
      double bx = Math.Pow(-1 / (h * r), 1 / (r - 1));
      double y_bend = h * Math.Pow(bx, r);

      return y_bend;
    }

    /// <summary>
    /// Sums one value per year, from a file with one number per line, over the selected years
    /// inclusive. Returns -1 with error set when the file cannot be obtained or parsed.
    /// </summary>
    internal int ObtainSummedOverYearsStat(Corpus corpus, string word, YearRange yearRange, string statName, ref string error)
    {
      FileLocation fileLocation = ObtainStatFile(word, corpus, statName, ref error);
      if (fileLocation == null) return -1;

      int[] relevantValues;
      try
      {
        // The cast drops any fractional part, so 3.9 becomes 3.
        relevantValues = ValuesFromAnnualStatFile(fileLocation).Select(x => (int)x).ToArray();

        int startIndex, endIndex;
        GetStartAndEndIndices(corpus, yearRange, relevantValues.Length, out startIndex, out endIndex);
        int total = 0;
        for (int i = startIndex; i <= endIndex; i++)
        {
          total += relevantValues[i];
        }
        return total;
      }
      catch (Exception ex)
      {
        error = AnnounceStatError(statName, fileLocation, ex);
        return -1;
      }
    }

    internal int ObtainDocCount(Corpus corpus, string word, YearRange yearRange, ref string error)
    {
      return ObtainSummedOverYearsStat(corpus, word, yearRange, "docs", ref error);
    }

    /// <summary>
    /// Unlike document counts, these statistics are averaged over the years, not summed.
    /// </summary>
    internal double ObtainStDev(Corpus corpus, string word, YearRange yearRange, ref string error)
    {
      return ObtainAveragedOverYearsStat(corpus, word, yearRange, "stdev", ref error);
    }

    internal double ObtainGiniCoefficient(Corpus corpus, string word, YearRange yearRange, ref string error)
    {
      return ObtainAveragedOverYearsStat(corpus, word, yearRange, "gini", ref error);
    }

    /// <summary>
    /// Returns each subcorpus, in header order, with its value averaged over the selected years.
    /// Returns null with error set on failure.
    /// </summary>
    internal List<KeyValuePair<string, double>> ObtainCorpusSpecificStats(Corpus corpus, string word, YearRange yearRange, ref string error)
    {
      string statName = "spec";
      FileLocation fileLocation = ObtainStatFile(word, corpus, statName, ref error);
      if (fileLocation == null) return null;

      try
      {
        // e.g. "Tobago", "1995", "16.694"
        string[] lines = File.ReadAllLines(Globals.tempDir + fileLocation.Local);

        // First row is a header: subcorpora.
        string[] subcorpora = lines[0].Split('\t');

        int startIndex, endIndex;
        // Minus one because the header row holds no year.
        GetStartAndEndIndices(corpus, yearRange, lines.Length - 1, out startIndex, out endIndex);

        // Parse corpus-specific values, one string[] per year.
        Dictionary<string, double[]> corpusSpecificValues = ParseCorpusSpecificValues(lines, subcorpora);

        // Store averages for this word (just one word at a time).
        List<KeyValuePair<string, double>> averages = new List<KeyValuePair<string, double>>();
        for (int i = 0; i < subcorpora.Length; i++)
        {
          double average = GetAverage(corpusSpecificValues[subcorpora[i]], startIndex, endIndex);
          averages.Add(new KeyValuePair<string, double>(subcorpora[i], average));
        }
        return averages;
      }
      catch (Exception ex)
      {
        error = AnnounceStatError(statName, fileLocation, ex);
        return null;
      }
    }

    /// <summary>
    /// Every data row needs at least as many tab-separated fields as the header, or
    /// IndexOutOfRangeException reaches the caller's catch. A repeated header name throws on Add.
    /// double.Parse follows the current culture's number format.
    /// </summary>
    private Dictionary<string, double[]> ParseCorpusSpecificValues(string[] lines, string[] headers)
    {
      Dictionary<string, double[]> values = new Dictionary<string,double[]>();
      foreach (string subcorpus in headers)
      {
        values.Add(subcorpus, new double[lines.Length - 1]);
      }

      // Skip first line, which is the header.
      for (int lineIn = 1; lineIn < lines.Length; lineIn++)
      {
        string[] parts = lines[lineIn].Split('\t');

        // Add values in this line to dictionary, combining with previous lines.
        for (int subcorpusIn = 0; subcorpusIn < headers.Length; subcorpusIn++)
        {
          values[headers[subcorpusIn]][lineIn - 1] = double.Parse(parts[subcorpusIn]);
        }
      }
      return values;
    }

    /// <summary>
    /// The range is inclusive; for example, values 2, 4, 6 with indices 0..1 give 3. An empty range
    /// divides 0 by 0 and returns NaN.
    /// </summary>
    private double GetAverage(double[] values, int startIndex, int endIndex)
    {
      double total = 0;
      int numYears = 0;
      for (int i = startIndex; i <= endIndex; i++)
      {
        total += values[i];
        numYears++;
      }
      return total / numYears;
    }

    private double ObtainAveragedOverYearsStat(Corpus corpus, string word, YearRange yearRange, string statName, ref string error)
    {
      FileLocation fileLocation = ObtainStatFile(word, corpus, statName, ref error);
      if (fileLocation == null) return -1;

      try
      {
        double[] relevantValues = ValuesFromAnnualStatFile(fileLocation);

        int startIndex, endIndex;
        GetStartAndEndIndices(corpus, yearRange, relevantValues.Length, out startIndex, out endIndex);
        return GetAverage(relevantValues, startIndex, endIndex);
      }
      catch (Exception ex)
      {
        error = AnnounceStatError(statName, fileLocation, ex);
        return -1;
      }
    }

    /// <summary>
    /// Blank lines count as 0 rather than failing the parse, so they still enter sums and averages.
    /// </summary>
    private double[] ValuesFromAnnualStatFile(FileLocation fileLocation)
    {
      IEnumerable<string> linesWithoutBlanks = File.ReadAllLines(Globals.tempDir + fileLocation.Local)
           .Select(x => x.Trim() == "" ? "0" : x);      // just in case...
      return linesWithoutBlanks.Select(x => double.Parse(x)).ToArray();
    }

    /// <summary>
    /// Resets the cursor and pumps pending messages so the UI can repaint before the caller reports
    /// the error.
    /// </summary>
    private string AnnounceStatError(string statName, FileLocation fileLocation, Exception ex)
    {
      //-----Run the usual err.Descr
      string stERr;
      stERr = "Error #010: Problem when obtaining stat '" + statName + "': " + ex.Message + ".\n\n" +
          "Stack trace:\n" + ex.StackTrace + "\n\n" +
          "Data:\n" + ex.Data.ToString() + "\t" +
          "fl.Remote: " + fileLocation.Remote;
      feedbackForm.ShowDefaultCursor();
      Application.DoEvents();
      return stERr;
    }

    /// <summary>
    /// Returns null on download failure, with error already set.
    /// </summary>
    private FileLocation ObtainStatFile(string word, Corpus corpus, string statName, ref string error)
    {
      FileLocation fileLocation = GetLocationOfStatFile(word, corpus, statName);
      List<FileLocation> fileLocations = new List<FileLocation>();
      fileLocations.Add(fileLocation);

      bool success = ObtainRelevantFiles(ref error, fileLocations, corpus);
      if (!success) return null;

      return fileLocation;
    }

    /// <summary>
    /// Normal corpora use every value. A supercorpus replaces both indices from its own selection,
    /// ignoring length.
    /// </summary>
    private static void GetStartAndEndIndices(Corpus corpus, YearRange yearRange, int length, out int startIndex, out int endIndex)
    {
      // Default to whole range.
      startIndex = 0;
      endIndex = length - 1;

      if (corpus is Supercorpus)
      {
        Supercorpus sc = (Supercorpus)corpus;
        sc.GetCorrespondingIndices(yearRange, out startIndex, out endIndex);
      }
    }

    // To protect WS from being too load, we should avoid running 2+ instances of this at the same time.
    //
    // NOTE: Winform controls such as progress bars are not thread-safe, meaning
    // they can only be called from the UI thread. This method assumes
    // it's being called from the UI thread.
    internal LexList ObtainList(double threshold, string word, int winSize, string winSizeOrDistance, string measure
        , Globals.ThreshInterpretation ti, double smoothingCoef, bool invert
        , SummaryStat stat, int minCoocs, int maxCoocs, out string error
        , out Globals.SortDir sortDir, out double y_bend)
    {
      // Keyed by vocabulary word, so adding throws ArgumentException if the vocabulary holds the
      // same word twice.
      Dictionary<string, Lex> dict = new Dictionary<string, Lex>();
      Corpus corpus = Globals.corpora.GetCurrentCorpus();
      y_bend = -1;

      sortDir = Globals.SortDir.Descending; // nearly all statistics fit this pattern
      error = null; // default value

      List<FileLocation> fileLocations = GetLocationsOfRelevantCoocFiles(word, winSize, corpus);
      // Returns null with error set if any file cannot be obtained.
      bool success = ObtainRelevantFiles(ref error, fileLocations, corpus);
      if (!success) return null;

      // Now the files are downloaded, and we just need to pull the numbers out of them
      // and calculate everything.

      long N = corpus.N;

      feedbackForm.Output("Summing & sorting frequencies of all words for this time slice...\r\n", true);
      SortedDictionary<string, int> freqWordFile = corpus.GetFreqsAsSortedDictionary();
      SortedDictionary<string, int> extraFreqList = corpus.GetExtraFreqsAsSortedDictionary();

      // Turn N into a ratio 
      double oneOverN = 1.0 / N;

      // load the CSVs of cooccurrences
      int[] coocs = new int[Globals.vocab.Length];

      // The supercorpus file holds one block per subcorpus. Each block opens with a "!"-prefixed
      // name line, followed by one count per vocabulary index.
      if (corpus is Supercorpus)
      {
        if (fileLocations.Count != 1) SanityCheck.AssertFailed();
        FileLocation fileLocation = fileLocations[0];

        feedbackForm.Output("Processing " + fileLocation.Local + "...\r\n", true);

        // Sum the counts from the selected start subcorpus up to (not including)
        // the subcorpus after the selected end.
        Supercorpus sc = (Supercorpus)corpus;

        // Blocks are read from the start subcorpus marker up to the marker of the subcorpus after
        // the selected end. When the end is the last subcorpus, only a line equal to the
        // placeholder can stop the loop, so reading otherwise runs to end of file.
        string fromCorpus = "!" + sc.Subcorpora[sc.SelectedStartIndex].GetLastPartOfName();
        string toCorpus = "!NOT-DEFINED";
        if (sc.Subcorpora.Count - 1 != sc.SelectedEndIndex)
          toCorpus = "!" + sc.Subcorpora[sc.SelectedEndIndex + 1].GetLastPartOfName();

        string filepath = Globals.tempDir + fileLocation.Local;
        string[] lines = File.ReadAllLines(filepath);

        int corpusVocabLength = coocs.Length;

        // general utility variables
        bool insideSlice = false;
        int wordIndex = 0;

        for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
        {
          if (insideSlice)
          {
            // The end marker is tested before the generic "!" test, so it stops reading instead of
            // opening another block.
            if (lines[lineIndex] == toCorpus) break;
            if (lines[lineIndex].StartsWith("!")) // new subcorpus starts
            {
              // Each block restarts at vocabulary index 0, so counts at the same position add up
              // across years. For example, 2 and 5 on the third line of two blocks give coocs[2] =
              // 7.
              wordIndex = 0;
              continue;
            }
            // A blank line still advances the index, which keeps later counts aligned. Lines past
            // the vocabulary length are ignored.
            if (lines[lineIndex] != "" && wordIndex < corpusVocabLength)
              coocs[wordIndex] += int.Parse(lines[lineIndex]);
            wordIndex++;
            continue;
          }

          // Start adding numbers
          if (lines[lineIndex] == fromCorpus) insideSlice = true;
        }
      }
      else
      {
        if (fileLocations.Count != 1) SanityCheck.AssertFailed();
        FileLocation fileLocation = fileLocations[0];

        feedbackForm.Output("Processing " + fileLocation.Local + "...\r\n", true);

        NormalCorpus nc = (NormalCorpus)corpus;

        string filepath = Globals.tempDir + fileLocation.Local;
        string[] lines = File.ReadAllLines(filepath);

        // if gzipped, may have fewer lines (perhaps a few lines were cut from the end)
        int numLines = Math.Min(lines.Length, coocs.Length);

        // Here line i is the count for vocabulary index i, assigned rather than summed. Missing or
        // blank lines leave 0.
        for (int lineIndex = 0; lineIndex < numLines; lineIndex++)
        {
          if (lines[lineIndex] != "")
          {
            coocs[lineIndex] = int.Parse(lines[lineIndex]);
          }
        }
      }

      // Now we fetch F of our token
      int F = 0;
      // If the word is in neither list, the indexer throws KeyNotFoundException, and this method
      // does not catch it.
      if (freqWordFile.ContainsKey(word)) F = freqWordFile[word];
      else F = extraFreqList[word];

      // Turn it into a probability, as done on WWW  
      double pWord = F * oneOverN;

      // Now iterate over all words

      // Depending on the documentation/settings, vocab can be bigger than
      // freqWord or extraFreqList
      int vocabLength = Math.Min(coocs.Length, Globals.vocab.Length);
      bool includeNumbers = preferences.GetBoolPreference("includeNumbers");

      for (int i = 0; i < vocabLength; i++)
      {
        if (!includeNumbers && Globals.hasNumbers.IsMatch(Globals.vocab[i])) continue;

        double cooc = coocs[i];
        
        double f = 0; // this token wasn't found in corpus, so default to 0.
        // f comes only from the main frequency list and stays 0 otherwise. Measures that divide by
        // f then give Infinity or NaN instead of throwing, since this is double arithmetic.
        if (freqWordFile.ContainsKey(Globals.vocab[i])) f = freqWordFile[Globals.vocab[i]];

        // Turn N and cooccurrences into frequencies (probabilities)
        double score = cooc;
        // For example, N = 1,000,000 and f = 500 give pf = 0.0005.
        double pf = f * oneOverN;
        double pfCooc = score * oneOverN;

        // Each Supercorpus year is big (about 20 million words), so
        // it's a waste to use a big winSize like 4. This means while sliding window
        // is on, vocabulary is potentially much longer (because of rare bigrams, typos, whatever).
        //
        // If instead we hardcode the window size for normal corpora, and use
        // winSize only for supercorpora, total time is about the same on normal
        // corpora, but more interesting words show up (as they will tend to have
        // larger cooccurrence numbers).
        int corpusWinSize = (corpus.UsesSlidingWindow) ? 5 : winSize;

        // directional corpora count neighbours on one side only
        int actualWindowSize = (corpus.Name.EndsWith("-directional")) ? corpusWinSize : corpusWinSize * 2;

        // For "dpf" the count is divided by F·f·window/N. For example, cooc 20, F 100, f 1000,
        // window 10 and N 1,000,000 give a divisor of 1 and a score of 20.
        switch (measure)
        {
          case "ig2":
            score = 1 - score;
            break;
          case "pmi":
            // For example, pfCooc 0.0001, pWord 0.001 and pf 0.01 give a ratio of 10, which is
            // about 3.32 bits.
            score = Math.Log(pfCooc / (pWord * pf), 2);
            break;
          case "sci":
            score = (pfCooc) * 100 / (pWord * Math.Sqrt(pf));
            break;
          case "ochiai":
            score = score / Math.Sqrt(F * f);
            break;
          case "modified ochiai":
            score = score / (Math.Sqrt((F * f)) * actualWindowSize * oneOverN);
            break;
          case "modified ochiai asym":
            score = score / (Math.Sqrt((F)) * f * actualWindowSize * oneOverN);
            break;
          case "modified ochiai / 2000":
            score = (score / 2000) / (Math.Sqrt((F * f)) * actualWindowSize * oneOverN);
            break;
          case "modified ochiai asym / 200":
            score = (score / 200) / (Math.Sqrt((F)) * f * actualWindowSize * oneOverN);
            break;
          case "dpf":
            score = score / (F * f * actualWindowSize * oneOverN);
            break;
          case "conditional probability":
            // This is the share of the word's window slots filled by this neighbour. For example,
            // 30 / 10 / 6 = 0.5.
            score = score / F / actualWindowSize;
            break;
          case "log smoothed dpf":
            // With smoothingCoef 0.5 this equals "modified ochiai", and with 1 it equals "dpf".
            score = score / (Math.Pow(F * f, smoothingCoef) * actualWindowSize * oneOverN);
            score = Math.Log(score, 2);
            break;
          case "smoothed dpf":
            score = score / (Math.Pow(F * f, smoothingCoef) * actualWindowSize * oneOverN);
            break;
          default:
            // "ig" leaves the score as the raw co-occurrence count. Any name not matched above
            // reaches the assertion.
            if (measure != "dpf" && measure != "ig") SanityCheck.AssertFailed();
            break;
        }

        //-----We now have a Lex item for each measure, and have to add it to our lexList
        dict.Add(Globals.vocab[i], new Lex(Globals.vocab[i], score, (int)f, (int)cooc));
      }

      // Now elaborate calculations occur...sorting, filtering, and so on.

      // Here the sort direction is determined, and the dictionary sorted accordingly.
      // (This could be a bug source, aka "off by one", if descending is ever used with
      // a threshold of 0).
      List<KeyValuePair<string, Lex>> top = new List<KeyValuePair<string, Lex>>();

      if (sortDir == Globals.SortDir.Descending)
      {
        // Ties are broken alphabetically by word, so equal scores always come out in the same
        // order.
        top = dict.OrderByDescending(x => x.Value.Measure).ThenBy(x => x.Key).ToList();
      } else if (sortDir == Globals.SortDir.Ascending)
      {
        top = dict.OrderBy(x => x.Value.Measure).ThenBy(x => x.Key).ToList();
      }

      // Here the filtering occurs...cutting off list to obey threshold.
      // proportionAboveCurve is stored on the return value, LexList.
      double proportionAboveCurve = -1;

      if (ti == Globals.ThreshInterpretation.Threshold)
      {
        // The threshold is inclusive.
        top = top.Where(x => x.Value.Measure >= threshold).ToList();
      } else if (ti == Globals.ThreshInterpretation.Automatic)
      {
        // The bend is fitted on the sorted list. The proportion is the share of words with nonzero
        // co-occurrence that score at or above the bend; for example, 30 of 120 gives 0.25. With
        // no such words the division yields NaN or Infinity.
        double ybend = UpdateDerivative(top);
        IEnumerable<KeyValuePair<string, Lex>> unfiltered = top.Where(x => x.Value.Measure >= ybend);
        IEnumerable<KeyValuePair<string, Lex>> positives = top.Where(x => x.Value.Cooc > 0);
        proportionAboveCurve = (double)unfiltered.Count() / positives.Count();
        top = unfiltered.ToList();
        y_bend = ybend;
      } else if (ti == Globals.ThreshInterpretation.Rank)
      {
        // The threshold is truncated to a whole rank, so 50.7 keeps 50 entries. A value at or
        // below zero keeps none.
        top = top.Take((int)threshold).ToList();
      }
      else
      {
        SanityCheck.AssertFailed();
      }

      LexList lexList = new LexList(top, corpora);
      lexList.ProportionAboveCurve = proportionAboveCurve;
      lexList.SetHeader(word, F, winSizeOrDistance, winSize, corpus);
      return lexList;

    }

    /// <summary>
    /// Makes sure each file is present in the temp directory, downloading it if needed.
    /// </summary>
    /// <param name="error"></param>
    /// <param name="fileLocations"></param>
    /// <param name="corpus"></param>
    /// <returns>True if all relevant files found, false if error</returns>
    private bool ObtainRelevantFiles(ref string error, List<FileLocation> fileLocations, Corpus corpus)
    {
      // A file already in the temp directory is reused as it is, matched by local name only. The
      // loop stops at the first failure, and files fetched before it stay cached.
      foreach (FileLocation fileLocation in fileLocations)
      {
        string filepath = Globals.tempDir + fileLocation.Local;
        if (File.Exists(filepath))
        {
          feedbackForm.Output("\r\nFinding " + filepath + " (already downloaded)...\r\n", true);
        }
        else
        {
          feedbackForm.Output("\r\nDownloading " + filepath + "...\r\n", true);
          try
          {
            if (corpus.OnWeb)
            {
              if (corpus.Gzipped)
              {
                DownloadCompressedFileFromWWW(fileLocation.Remote, filepath);
              }
              else
              {
                DownloadFileFromWWW(fileLocation.Remote, filepath);
              }
            }
            else
            {
              // Corpora not on the web therefore work only from files already cached.
              throw new Exception("No longer any provision so far for files downloaded from DreamObjects");
            }
          }
          catch (Exception ex)
          {
            //-----Run the usual err.Descr
            error = "Error #002: " +
              ex.Message + ". Are you connected to the Internet?\n\n" +
              "Stack trace:\n" + ex.StackTrace + "\n\n" +
              "Data:\n" + ex.Data.ToString() + "\t" +
              "fl.Remote: " + fileLocation.Remote
              ;
            feedbackForm.ShowDefaultCursor();
            Application.DoEvents();
            return false;
          }
        }
      }
      return true;
    }

    private List<FileLocation> GetLocationsOfRelevantCoocFiles(string word, int winSize, Corpus corpus)
    {
      List<FileLocation> retval = new List<FileLocation>();

      // add cooccurrence lists
      retval.Add(GetLocationOfCoocFile(word, winSize, corpus, corpus.OnWeb));

      return retval;
    }

    private FileLocation GetLocationOfCoocFile(string word, int winSize, Corpus corpus, bool onWWW)
    {
      // For example, winSize 3 gives "dist_3/".
      string winDirComponent = "dist_" + winSize.ToString() + "/";
      string serverLocation = "";
      if (onWWW) serverLocation += corpus.GetOnlineCoocDir();
      serverLocation += winDirComponent +
          corpus.GetFrequencyIDOf(word) + "." + word + ".csv" + // something like "6558.there.csv"
          (corpus.Gzipped ? ".gz" : "");

      string localLocation = corpus.Name + ".f" + corpus.MinFreq.ToString() + ".w" + winSize.ToString() + " " + word + ".csv";
      // i.e. "timespoken.f3.w1 mana.csv"
      // but NOT with the ID components...this means we could have name collisions, but this should
      // not matter in practice.

      return new FileLocation() { Local = localLocation, Remote = serverLocation };
    }

    private FileLocation GetLocationOfStatFile(string word, Corpus corpus, string statName)
    {
      string serverLocation = "";
      if (corpus.OnWeb) serverLocation += corpus.GetOnlineStatDir(statName);
      serverLocation += statName + "." + word + ".txt" + // something like "resid.alas.txt"
      (corpus.Gzipped ? ".gz" : "");

      string localLocation = corpus.Name + "." + statName + "." + word + ".txt";
      // i.e. "timespoken.resid.alas.txt"
      // but NOT with the ID components...this means we could have name collisions, but this should
      // not matter in practice.

      return new FileLocation() { Local = localLocation, Remote = serverLocation };
    }

    private void DownloadFileFromWWW(string url, string outfile)
    {
      // Lets pending UI messages run before the download, which then blocks the UI thread until it
      // finishes.
      Application.DoEvents();
      using (WebClient client = new WebClient())
      {
        client.DownloadFile(url, outfile);
      }
    }

    private void DownloadCompressedFileFromWWW(string url, string outfile)
    {
      using (WebClient client = new WebClient())
      {
        client.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
        byte[] gzip = client.DownloadData(url);
        byte[] unpacked = Decompress(gzip);
        // ASCII decoding turns any byte above 127 into '?' in the cached file.
        string unpackedString = Encoding.ASCII.GetString(unpacked);
        File.WriteAllText(outfile, unpackedString);
      }
    }
    
    /// <summary>
    /// Reads 4096-byte chunks until Read returns 0. The whole decompressed file is held in memory.
    /// </summary>
    private static byte[] Decompress(byte[] gzip)
    {
      // Create a GZIP stream with decompression mode.
      // ... Then create a buffer and write into while reading from the GZIP stream.
      using (GZipStream stream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
      {
        const int size = 4096;
        byte[] buffer = new byte[size];
        using (MemoryStream memory = new MemoryStream())
        {
          int count = 0;
          do
          {
            count = stream.Read(buffer, 0, size);
            if (count > 0)
            {
              memory.Write(buffer, 0, count);
            }
          }
          while (count > 0);
          return memory.ToArray();
        }
      }
    }
  }
}
