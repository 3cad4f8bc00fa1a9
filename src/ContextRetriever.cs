using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace prirofen
{
// ================================================================================
// Sets up word in context retrieval and iterates over found results. This object
// acts on the state of a WICQuery object and is meant to interact with a
// WordsInContextForm GUI wrapper.
// ================================================================================
class ContextRetriever
{
	// ----------------------------------------------------------------------
	// Variable field definitions 
	// ----------------------------------------------------------------------
	 WICQuery query;
	 /// <summary>
	 /// Shared sink for every log call; all progress, contexts and tallies go to this one window.
	 /// </summary>
	 RichTextLogger logger;
	 /// <summary>
	 /// Filled by the first pass and kept across pause and resume, so the second pass can pick up
	 /// where it stopped.
	 /// </summary>
	 List<CooccurrenceLocation> allCoocLocations;
	 /// <summary>
	 /// Only set while an index download runs; WasCancelled aborts it when asked to.
	 /// </summary>
	 Thread downloadThread = null;

	// ----------------------------------------------------------------------
	// User-set and getable field definitions 
	// ----------------------------------------------------------------------
	public bool cancelBit = false;
	/// <summary>
	/// How often the first pass polls for a pause; polling on every document would slow the scan.
	/// </summary>
	public TimeSpan cancelIncrement = new TimeSpan(0,0,1); // 1 second

	// ----------------------------------------------------------------------
	// Internal or automatic field definitions
	// ----------------------------------------------------------------------
	DateTime last = DateTime.Now;
	/// <summary>
	/// Tallies each distinct set of highlighted words across all reported contexts; it is never
	/// cleared, so counts build up over every query this retriever runs.
	/// </summary>
	Dictionary<CountCombo, int> countCombos = new Dictionary<CountCombo, int>();
		
	// ----------------------------------------------------------------------
	// Events  
	// ----------------------------------------------------------------------
	public event EventHandler<System.IO.ErrorEventArgs> DownloadError;

	/// <summary>
	/// Raised both when a run stops on cancel and when it is resumed, so subscribers can flip their
	/// stop/start state.
	/// </summary>
	public event EventHandler<EventArgs> ProcessedStopStart;

	public event EventHandler<SourceAddedEventArgs> SourceAdded;

	public event EventHandler Finished;

	// ================================================================================
	/// <summary>Constructs a context retriever from a WordsInContextForm</summary>
	/// <param name="parentForm">A WordsInContextForm</param>
	// ================================================================================
	 public ContextRetriever(WordsInContextForm parentForm, RichTextLogger logger)
	{
		// The form's pause and unpause buttons drive cancelBit, which the long loops check.
		parentForm.PauseDownload += this.ParentForm_PauseDownload;
		parentForm.UnpauseDownload += this.ParentForm_UnpauseDownload;

		this.logger = logger;
	}

	// ================================================================================
	/// <summary>Logs a line in black text</summary>
	/// <param name="line">A text line</param>
	/// <param name="writeLine">Whether to start a new line after</param>
	// ================================================================================
	 public void Log(string line, bool writeLine = true)
	{
		logger.Log(line, Color.Black, writeLine);
	}

	// ================================================================================
	/// <summary>Logs a line in the selected color text</summary>
	/// <param name="line">A text line</param>
	/// <param name="color">A log text color</param>
	/// <param name="writeLine">Whether to start a new line after</param>
	// ================================================================================
	 public void Log(string line, Color color, bool writeLine = true)
	{
		logger.Log(line, color, writeLine);
	}

	#region Events
	// ----------------------------------------------------------------------
	// Event and delegate fields
	// Events are defined above ctor and in separate region, due to VB.NET/C#
	// casting issues with event handlers.
	// ----------------------------------------------------------------------

	// ================================================================================
	// button/thread cancellation handlers
	// ================================================================================ 
	private void ParentForm_PauseDownload(object sender, EventArgs e)
	{
		cancelBit = true;
	}

	private void ParentForm_UnpauseDownload(object sender, EventArgs e)
	{
		cancelBit = false;
		// Resuming reruns the stored query; if the first pass already finished, its state sends
		// the run straight to the second pass at the saved index.
		ProcessedStopStart?.Invoke(this, new EventArgs());
		if (query != null)
		{
			TryFindContexts(query);
		}
	}

	#endregion

	// ================================================================================
	/// <summary>
	/// Executes a word-in-context query against the data source provided in the query
	/// object. Raises events on completion and on various errors (download errors,
	/// cancellation). By default, progress wil be writen to the underlying log window.
	/// </summary>
	/// <param name="query">A query object detailing what kinds of searches to do.</param>
	// ================================================================================
	 public bool TryFindContexts(WICQuery query)
	{
		bool bSuccess = true; // Optimistically assume success, and default ok
		// Kept so that unpause can resume this same query and so LookForCoocs can read its window
		// size.
		this.query = query;

		string[] boundTokens = query.BoundTokens;
		string downloadDir = Idx.GetCurrentDownloadDir(query.Corpus.AsIndexCorpus());

		// Focal token, bound token(s), then omitted token regexes
		Regex reFocalToken = BuildWordRegexFor(query.FocalToken);
		// Stays null with no bound tokens, which tells LogLexicalContext to color only the focal
		// word.
		Regex reBoundToken = null;
		if (boundTokens != null && boundTokens.Length > 0) {
			reBoundToken = BuildWordRegexFor(boundTokens);
		}

		// --------------------------------------------------------------------------
		// First pass: get index per relevant word and list all cooc. locations
		// Second pass: Reread documents in which we found cooc. locations and
		//              report contexts
		// --------------------------------------------------------------------------
		
		// --------------------------------------------------------------------------
		// First pass: get index per relevant word and list all cooc. locations
		// --------------------------------------------------------------------------
		if (query.State is InitializationState)
		{
			Log("\r\nStarting...", true);
		
			// Ensure we have the proper index file (or try to download it if needed)
			HashSet<string> words = new HashSet<string>();
			words.Add(query.FocalToken);
			if (boundTokens != null)
			  words.AddRange(boundTokens);
			// Downloads must come before unzipping, and both before any index stream is opened; a
			// failure at either step ends the query.
			bSuccess = TryGetIndexFiles(words);
			if(!bSuccess) return false;

			// Ensure that index files are unzipped
			bSuccess = TryUnzipIndexFiles(words);
			if (!bSuccess) return false;

			// ----------------------------------------------------------------------
			// Create NgramIndexStream object and iterate through index files
			// ----------------------------------------------------------------------
			NgramIndexStream ixStreamFocalToken = new NgramIndexStream(query.FocalToken, downloadDir);
			List<NgramIndexStream> ixStreamsBoundTokens = null;
			
			if (boundTokens != null) {
				ixStreamsBoundTokens = new List<NgramIndexStream>();
				boundTokens.ForEach(x => ixStreamsBoundTokens.Add(new NgramIndexStream(x, downloadDir)));
			}

			// ----------------------------------------------------------------------
			// Clear context list from any previous queries
			// ----------------------------------------------------------------------

			Log("Reading data for year: ", false);
			allCoocLocations = new List<CooccurrenceLocation>();
			// Frees any location list from a previous query before a large new one is built.
			GC.Collect(); // Force garbage collection to free space

			foreach (int year in query.Years)
			{
				Log(year.ToString() + "...", false);

				// Get parallel indices for the year
				Dictionary<int, HashSet<int>> fTokenIx = ixStreamFocalToken.ReadIndices(year);
				List<Dictionary<int, HashSet<int>>> bTokenIxs = null;
				if (boundTokens != null) {
					bTokenIxs = new List<Dictionary<int, HashSet<int>>>();
					for (int i = 0; i < boundTokens.Length; i++) {
						bTokenIxs.Add(ixStreamsBoundTokens[i].ReadIndices(year));
					}
				}

				// Look for intersection of document indices amongst all words
				// in the query
				IEnumerable<int> docIxIntersection = fTokenIx.Keys;
				if (boundTokens != null) {
					for (int i = 0; i < bTokenIxs.Count; i++) {
						docIxIntersection = docIxIntersection.Intersect(bTokenIxs[i].Keys);
					}
				}

				// --------------------------------------------------------------------------
				// Look in the relevant documents for the locations of cooccurrences
				// of word_i and all bound words
				// --------------------------------------------------------------------------
				foreach (int doc in docIxIntersection)
				{
					// The cheap interval test comes first so the costlier cancel check runs at
					// most once per cancelIncrement.
					if (CancelIntervalElapsed() && WasCancelled())
					{
						// Returning here leaves the state uninitialized, so a resume reruns the
						// whole first pass.
						return false;
					}

					HashSet<int> indicesFocal = fTokenIx[doc];

					if (boundTokens == null) {
						// Simple collocation
						foreach (int index in indicesFocal) {
							// With no bound word the focal index is stored as both ends of the
							// pair.
							CooccurrenceLocation coocLocation = new CooccurrenceLocation(query.Corpus, index, index, year, doc);
							allCoocLocations.Add(coocLocation);
						}
					} else {
						// Bound collocation
						foreach (int index in indicesFocal) {
							List<CooccurrenceLocation> contextsInThisDoc = new List<CooccurrenceLocation>();
							int nMatches = 0;

							for (int i = 0; i < bTokenIxs.Count; i++) {
								HashSet<int> indicesBound = bTokenIxs[i][doc];
								
								// Searches the window to the right of the focal word; with Donut
								// set, the mirrored window to the left is searched as well.
								bool matchHere = LookForCoocs(ref contextsInThisDoc, query.Distance, index, indicesBound, year, doc);
								if (query.Donut) {
									// The call comes before the "||" so it always runs and records
									// its locations even when the right side has already matched.
									matchHere = LookForCoocs(ref contextsInThisDoc, -query.Distance, index, indicesBound, year, doc) || matchHere;
								}

								if (matchHere) {
									nMatches++;
								} else {
									// No need to keep looking if one word didn't have a match
									break;
								}
							}

							// A focal hit is kept only if every bound word matched; the break
							// above leaves nMatches short, so partial matches are dropped.
							if (nMatches == bTokenIxs.Count) {
								// Our path was lit by the match of all bound tokens
								allCoocLocations.AddRange(contextsInThisDoc);
							}
						}
					}
				} // !indices of doc where words_i cooccur
			} // !year

			// ----------------------------------------------------------------------
			// Save state to query
			// ----------------------------------------------------------------------
			query.State = new ContextRetrievalState();

		} // !if starting state

		// --------------------------------------------------------------------------
		// Second pass: reread documents in which we found cooc. locations and
		// report contexts
		// --------------------------------------------------------------------------
		ContextRetrievalState queryState = (ContextRetrievalState)query.State;

		// We'll report w_i tokens, bound token(s) w_j, and filter results that match omitted
		// token
		Regex reOmitTokens = BuildWordRegexFor(query.OmitTokens);

		// Runs on both a fresh query and a resume, starting from the saved location index.
		bSuccess = TryReportContexts(allCoocLocations, queryState, reFocalToken, reBoundToken, reOmitTokens, query);
		if (bSuccess)
		{
			// Tallies are logged only on a full run; on a cancel, WasCancelled logs them itself.
			Finished?.Invoke(this, new EventArgs());

			// Report cooccurrence tallies
			LogCountCombos();
		}

		return bSuccess;
	}
	
	// --------------------------------------------------------------------------
	/// <summary>Creates a regular expression for a single word.</summary>
	/// <param name="word">Word to produce regex for</param>
	/// <returns>A regular expression to match the given word</returns>
	// --------------------------------------------------------------------------
	Regex BuildWordRegexFor(string word)
	{
		// The word may stand alone or be wrapped in non-word characters such as
		// punctuation: ~! @# $% ^& *( )+= :; ,< .> /? [] {} \| -` '"
		// \W in regex represents non-word characters, so anything *but* [a-zA-Z0-9_]
		return new Regex("^\\W*(" + Regex.Escape(word) + ")\\W*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
	}

	// --------------------------------------------------------------------------
	/// <summary>Creates a regular expression from words in the list (alternation)</summary>
	/// <param name="words">Words to produce regex alternation for</param>
	/// <returns>A regular expression to match any of the given words</returns>
	// --------------------------------------------------------------------------
	Regex BuildWordRegexFor(string[] words)
	{
		// With an empty array nothing matches: an empty alternation would match every token made
		// only of non-word characters, and so drop every context as omitted.
		if (words.Length == 0) return new Regex("(?!)");
		return new Regex("^\\W*(" + String.Join("|", words.Select(Regex.Escape)) + ")\\W*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
	}

	// --------------------------------------------------------------------------
	/// <summary>Iterates over a set of locations, finds their document contents, 
	/// and writes output to the download log window for regexes that match
	/// the cooccurrences.
	/// </summary>
	/// <param name="coocLocations">Specifies files and indices to look at</param>
	/// <param name="queryState">A serializable object that describes the
	/// state of a current query</param>
	/// <param name="reFocalToken">A regex that will match the focal token</param>
	/// <param name="reBoundToken">A regex that will match the bound token</param>
	/// <param name="reOmitTokens">A regex will match the tokens to omit from results</param>
	/// <param name="query">A WICQuery specifying the desired rankScheme, etc.</param>
	/// <returns><c>false</c> if not succeeded</returns>
	// --------------------------------------------------------------------------
	bool TryReportContexts(List<CooccurrenceLocation> coocLocations, ContextRetrievalState queryState,
						   Regex reFocalToken, Regex reBoundToken, Regex reOmitTokens,
						   WICQuery query)
	{
		HashSet<string> contextKeysSeen = queryState.ContextKeysSeen;
		Log("\n", true);

		// Starts from the saved index so a resumed run does not repeat reported contexts.
		for (int i = queryState.CurrentCoocLocationIndex; i < coocLocations.Count; i++)
		{
			Context c;
			bool goodContext = Context.TryGetContext(coocLocations[i], query, out c, ref contextKeysSeen, reOmitTokens);
			if (goodContext)
			{
				// One-based number shown to the user and passed along with the source.
				int n = i + 1;
				Log("=== " + n + " ===", true);

				string[] tokens = c.LexicalContext.Split(' ');
				LogLexicalContext(tokens, reFocalToken, reBoundToken);
				// Moved forward only after a good context; a rejected one is seen again if the run
				// stops and resumes.
				queryState.CurrentCoocLocationIndex = i + 1; 

				// Let any subscribers know that we added a valid result
				SourceAdded?.Invoke(this, new SourceAddedEventArgs(c.Metadata, n));

				Log("", true);
				Log("", true);
			}

			// Checked on every location, without the time interval, so a stop during reporting
			// takes effect at once.
			if (WasCancelled())
			  return false;
		} // !context locations

		return true;
	}

	// --------------------------------------------------------------------------
	/// <summary>Log a lexical context, adding color according to expression</summary>
	/// <param name="tokens">An array of tokens</param>
	/// <param name="reFocalToken">A regex that will match the focal token</param>
	/// <param name="reBoundToken">A regex that will match the bound token</param>
	// --------------------------------------------------------------------------
	void LogLexicalContext(string[] tokens, Regex reFocalToken, Regex reBoundToken)
	{
		// Gathers each matched word once per occurrence, so a context with the focal word twice
		// gives a different combo than one with it once.
		CountCombo combo = new CountCombo();

		// ----------------------------------------------------------------------
		// Log the words with color
		// ----------------------------------------------------------------------
		for (int j = 0; j < tokens.Length; j++)
		{
			string tok = tokens[j];
			Match mTok1 = reFocalToken.Match(tok);
			if (mTok1.Success)
			{
				Log(tok + " ", Color.Green, false);
				// Adds the captured bare word, not the raw token, so punctuation does not split
				// tallies.
				combo.Add(mTok1.Groups[1].Value);
			}
			else if (reBoundToken == null)
			{
				// No second word to worry about
				Log(tok + " ", Color.Black, false);
			}
			else
			{
				Match mTok2 = reBoundToken.Match(tok);
				if (mTok2.Success)
				{
					combo.Add(mTok2.Groups[1].Value);
					Log(tok + " ", Color.Blue, false);
				}
				else
				{
					Log(tok + " ", Color.Black, false);
				}
			} // !if both match options
		} // !for each token in source

		// ----------------------------------------------------------------------
		// Increment count of this combo of words
		// ----------------------------------------------------------------------
		countCombos.Increment(combo);

	} // !function LogLexicalContext(string[] tokens, Regex reFocalToken, Regex reBoundToken)

	// --------------------------------------------------------------------------
	/// <summary>
	/// Determines whether CancelIncrement has elapsed, since we cannot check
	/// for cancellation events too frequently because that takes too long.
	/// </summary>
	/// <returns>True if cancel increment has elapsed</returns>
	// --------------------------------------------------------------------------
	bool CancelIntervalElapsed()
	{
	   if (DateTime.Now - last > cancelIncrement)
	   {
		 last = DateTime.Now;
		 // Pumps the UI message queue so that a click on the pause button can set cancelBit before
		 // it is read.
		 Application.DoEvents();
		 return true;
	   }
	   return false;
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Determines whether the user has cancelled the operation, and emits
	/// a message.
	/// </summary>
	/// <param name="terminateThread">True if any download thread should be
	/// cancelled as well</param>
	/// <returns>True if cancelBit was set.</returns>
	// --------------------------------------------------------------------------
	bool WasCancelled(bool terminateThread = true)
	{
		Application.DoEvents();
		if (cancelBit)
		{
			// Aborting lets a pause stop a download in progress; a resume downloads the index again.
			if(terminateThread && downloadThread != null && downloadThread.IsAlive) downloadThread.Abort();
			Log("Operation stopped.", true);
			LogCountCombos();
			ProcessedStopStart?.Invoke(this, new EventArgs());
		}
		return cancelBit;
	}

	// --------------------------------------------------------------------------
	// Logs the tallies of the word combinations found, most frequent first
	// --------------------------------------------------------------------------
	void LogCountCombos()
	{
		Log("", true);

		// Ties in count are broken by the combo's text so the order stays stable.
		foreach (KeyValuePair<CountCombo, int> combofreq in countCombos.OrderByDescending(x => x.Value).ThenBy(x => x.Key.ToString()))
		{
			Log(combofreq.Value + "x " + combofreq.Key, true);
		}
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Looks for coocs of bound token j in distance `distance` from index i.
	/// </summary>
	/// <param name="coocLocations">A list of objects describing the locations of
	/// pairs of words</param>
	/// <param name="distance">The distance metric for cooccurrence, which includes
	/// the collocate window size around any nonzero distance site</param>
	/// <param name="i">An index into the document `doc` in year `year` where
	/// token w_i (focal token) occurs</param>
	/// <param name="boundIndices">The indices into `doc` year `year` where w_j (the
	/// bound token) occurs</param>
	/// <param name="year">The year of the document being examined.</param>
	/// <param name="doc">The document being examined.</param>
	// --------------------------------------------------------------------------
	// Check collocate window size
	bool LookForCoocs(ref List<CooccurrenceLocation> coocLocations, int distance, int i, HashSet<int> boundIndices, 
		int year, int doc)
	{
		bool matchHere = false;

		// The window is centered on i + distance with HalfWinSize on each side; for example i =
		// 100, distance 5 and HalfWinSize 2 scan 103 to 107.
		int start = i + distance - query.HalfWinSize;
		int stop = i + distance + query.HalfWinSize;
		for (int j = start; j <= stop; j++) {
			// Skips the focal word's own position, which can fall inside the window when distance
			// is small.
			if (j != i && boundIndices.Contains(j)) {
				matchHere = true;

				CooccurrenceLocation coocLocation = new CooccurrenceLocation(query.Corpus, i, j, year, doc);
				coocLocations.Add(coocLocation);
			}
		}

		return matchHere;
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// Ensures that the index file(s) have been downloaded on the local filesystem,
	///  attempting downloads of the index files if they don't already exist.
	/// </summary>
	/// <param name="words">A HashSet of words to find indices for</param>
	// --------------------------------------------------------------------------
	bool TryGetIndexFiles(HashSet<string> words)
	{
		string interfix = Idx.Suffix + ".part";
		string downloadDir = Idx.GetCurrentDownloadDir(query.Corpus.AsIndexCorpus());

		foreach (string wd in words)
		{
			// An existing .gz index is reused, so nothing is downloaded for it.
			if (File.Exists(downloadDir + wd + Idx.GZSuffix))
			{
				Log("Found index for '" + wd + "'.", true);
				continue;
			}

			Log("Downloading index for '" + wd + "'...", false);

			// Ensure we don't overwrite anything already in the temp directory
			string sourcePrefix = downloadDir + wd + interfix;
			string sourcePath = sourcePrefix;
			int i = 2;
			// Finds a free name so an earlier partial file is not overwritten: name.part, then
			// name.part2, name.part3 and so on.
			while (File.Exists(sourcePath))
			{
				sourcePath = sourcePrefix + i.ToString();
				i++;
			}

			// Try to download and unzip the results file
			string word2 = wd.Length > 2 ? wd.Substring(0, 2) : wd;
			string fileUrl = Corpus.WebDirectory 
				+ "indices/" + query.Corpus.AsIndexCorpus() + "-index/" 
				+ word2 + "/" + wd + Idx.GZSuffix;

			try
			{
				bool success = DownloadFileFromWWW(fileUrl, sourcePath);
				if (!success) return false;

				Log("Downloaded.", true);

				// Move the downloaded file out of "*.part" status as we want
				// to use the index elsewhere and not conflict with it
				string indexGzPath = downloadDir + wd + Idx.GZSuffix;
				// If another download already produced the .gz, the new .part file is left where
				// it is.
				if (!File.Exists(indexGzPath))
				{
					File.Move(sourcePath, indexGzPath);
				}
			}
			catch (Exception e)
			{
				DownloadError?.Invoke(this, new System.IO.ErrorEventArgs(e));
				return false;
			}

		} // !for each word

		return true;
	}

	// --------------------------------------------------------------------------
	/// <summary>Ensure that index files are unzipped for all query words</summary>
	/// <param name="words">A HashSet of words to make sure are unzipped</param>
	// --------------------------------------------------------------------------
	bool TryUnzipIndexFiles(HashSet<string> words)
	{
		string downloadDir = Idx.GetCurrentDownloadDir(query.Corpus.AsIndexCorpus());

		foreach (string wd in words)
		{
			// An existing unzipped index is reused as it is.
			if (!File.Exists(downloadDir + wd + Idx.Suffix))
			{
				string pathgz = downloadDir + wd + Idx.GZSuffix;
				Log("Unzipping " + wd + Idx.GZSuffix + "...", true);
				Gzip.Decompress(new FileInfo(pathgz));

				if (WasCancelled())
				  return false;
			}
		}

		return true;
	}

	// ================================================================================
	/// <summary>Downloads a file from WWW</summary>
	/// <param name="url">The URL on the WWW where the file is hosted</param>
	/// <param name="outfile">The local path to download the file to</param>
	// ================================================================================
	bool DownloadFileFromWWW(string url, string outfile)
	{
		if (RemoteFileExists(url))
		{
			// Create a web request for the file.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			// A HEAD request fetches the size without the body so progress can be shown as a
			// percentage.
			request.Method = "HEAD";      // just request the headers.

			// Retrieve the response by executing the request.
			HttpWebResponse nameResponse = (HttpWebResponse) request.GetResponse();

			// bytes in remote file:
			decimal remoteFileSize = nameResponse.ContentLength;

			// Size shown in megabytes of 1,000,000 bytes; for example 2,500,000 bytes shows as
			// 2.5.
			Log(" (" + (remoteFileSize/1000000).ToString("F1") + " MB) ", true);
			DownloadThread dlThread = new DownloadThread(url, outfile);
			downloadThread = new Thread(dlThread.Download);
			downloadThread.Start();

			int x = 0;
			while (downloadThread.IsAlive)
			{
				Thread.Sleep(500);
				Log(".", false);
				x++;
				// Six sleeps of 500 ms means progress and cancel are checked about every three
				// seconds.
				if (x == 6)
				{
					// Check for button push
					if (WasCancelled())
					{
						nameResponse.Close();
						return false;
					}

					// Output percent done
					FileInfo fi = new FileInfo(outfile);
					decimal filesize = fi.Length;
					// The share of the remote size written so far; for example 1,000,000 of
					// 4,000,000 bytes shows as 25.0 %.
					Log((filesize / remoteFileSize).ToString("P1"), false);
					x = 0;
				}
			}

			nameResponse.Close();
		}
		else
		{
			Log("URL not found: " + url, true);
			return false;
		}

		return true;
	}

	// ================================================================================
	/// <summary>Ascertains whether the file with this `url` exists remotely.</summary>
	/// <param name="url">URL to check</param>
	/// <returns>True if the file is accessible</returns>
	// ================================================================================
	bool RemoteFileExists(string url)
	{
		HttpWebResponse response = null;
		try
		{
			HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
			request.Method = "HEAD";  
			// Any error, including a 404 that GetResponse raises as an exception, lands in the
			// catch and returns false.
			response = request.GetResponse() as HttpWebResponse;
			bool found = response.StatusCode == HttpStatusCode.OK;
			response.Close();
			return found;
		}
		catch
		{
			if (response != null) response.Close();
			return false;
		}
	}
}
}
