using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace prirofen
{

// ****************************************************************************
// Corpus arranging and filtering tools
// ****************************************************************************
class CorpusPreparer 
{
	// --------------------------------------------------------------------------
	/// <summary>Constructs a CorpusPreparer.</summary>
	// --------------------------------------------------------------------------
	public CorpusPreparer()
	{

	}
		
	// ==========================================================================
	// This object holds methods for preparing new corpora.
	// ==========================================================================

	// --------------------------------------------------------------------------
	/// <summary>
	/// Finds files like 16801_freqs.txt and changes them to 1680_freqs.txt. This
	/// is needed when converting to the eebo-tcp-{xxx} convention with
	/// four-digit years.
	/// </summary>
	/// <param name="prefix">Prefix of the file name, like '16'</param>
	/// <param name="indir">Directory path</param>
	// --------------------------------------------------------------------------
	public void StripPrefixesFromFreqFiles(string prefix, string indir)
	{
		// The prefix goes into the pattern unescaped. Group 1 holds the two year digits after the
		// prefix, and the digits after them and group 2, any letter or dot suffix, are dropped.
		Regex reFindMergedFiles = new Regex(prefix + "([0-9]{2})[0-9]+([a-z\\.]*)_freqs\\.txt$");

		// Written to only work with 2-digit separate files 
		// (16801_freqs.txt --> 1680_freqs.txt)
		string[] paths = Directory.GetFiles(indir);
		for (int i = 0; i < paths.Length; i++)
		{
			// Find files that were merged into `indir` from separate directories per
			// 100 years
			Match findYear = reFindMergedFiles.Match(paths[i]);
			if (findYear.Success)
			{
				// Replace swaps only the matched file name and keeps the directory part of the
				// path.
				string newPath = reFindMergedFiles.Replace(paths[i], prefix + findYear.Groups[1].ToString() + "_freqs.txt");

				// File.Move throws if the target name already exists.
				File.Move(paths[i], newPath);
			}
		}
	}

	//  --------------------------------------------------------------------------
	/// <summary>
	/// Writes ini file for "times" corpus, since this corpus is not included with
	/// other corpora.
	/// </summary>
	// --------------------------------------------------------------------------
	public void WriteTimesINIFile()
	{
		// Times is a special case, as it's included with ECCO
		// so to write its ini file based off freqs file, we write
		// the original text txt path we processed with my hacked
		// preptimes script.
		WriteINIFile("Times", "F:\\times.clean\\times.clean\\");
	}

	//  --------------------------------------------------------------------------
	/// <summary>Writes a .ini database file that specifies corpus bounds and
	/// corpus data. Not fully tested or generalized yet.</summary>
	// --------------------------------------------------------------------------
	public void WriteINIFile(string corpusName, string originalCorpusDir)
	{
		// Make map from year to number of tokens in year
		Dictionary<int, long> years = GetYearsToNs(originalCorpusDir);
		// Total token count over all years; it goes in the corpus header line.
		long N = years.Sum(x => x.Value);

		// Output ini file
		using (StreamWriter sw = new StreamWriter(Globals.DependencyDir + "for ini file.txt"))
		{
			// Header line first, then one "~" line per year in ascending order.
			sw.WriteLine(corpusName + ",0," + N + ",y,y,y,Y,5/10/20/30/40/50/60/70/80/90/100");
			foreach (var yearN in years.OrderBy(x => x.Key))
			{
				sw.WriteLine("~" + corpusName + " " + yearN.Key + ",0," + yearN.Value + ",y,y,y");
			}
		}
	} // !function WriteINIFile()

	// --------------------------------------------------------------------------
	/// <summary>Get number of tokens per year in a directory</summary>
	/// <param name="indir">The corpus original texts directory</param>
	/// <returns>A dictionary of years to their token counts</returns>
	// --------------------------------------------------------------------------
	Dictionary<int, long> GetYearsToNs(string indir)
	{
		// Map year to N values
		Dictionary<int, long> years = new Dictionary<int,long>();

		string[] paths = Directory.GetFiles(indir);
		Regex reYear = new Regex("(\\d\\d\\d\\d)\\.txt$");
		foreach (string path in paths)
		{
			Match find = reYear.Match(path);
			if (find.Success)
			{
				// The four digits just before ".txt" are read as the year; two files with the same
				// year make Add throw.
				int year = int.Parse(find.Groups[1].Value);
				long N = CountWords(path);
				years.Add(year, N);
			}
		}

		return years;
	}

	// --------------------------------------------------------------------------
	// Utility function - counts the space-separated tokens in a file
	// --------------------------------------------------------------------------
	long CountWords(string file)
	{
		long N = 0;

		using (StreamReader sr = new StreamReader(file))
		{
			while (!sr.EndOfStream)
			{
				// Blank lines are skipped. Runs of spaces inside a line make empty tokens, and
				// those are counted too.
				string line = sr.ReadLine().Trim();
				if (line == "") {
					continue;
				}

				string[] toks = line.Split(' ');
				N += toks.Length;
			}
		}

		return N;
	}

	// --------------------------------------------------------------------------
	/// <summary>Writes an ini file for the Scottish corpus - written because
	/// one corpus needed a different ini file than the rest due to not
	/// being yearly.</summary>
	// --------------------------------------------------------------------------
	// Map from each Scottish publisher to their total number of tokens
	public void WriteScottishPublishersINIFile()
	{
		// The output file of an earlier run lies in the same folder and is not read.
		string[] paths = Directory.GetFiles(Globals.DependencyDir + @"Scottish publisher Ns")
			.Where(x => Path.GetFileName(x) != "for ini file.txt").ToArray();
		// Group 1 is the count and group 2 the chunk number taken from a name ending "-<n>.txt".
		Regex hasChunkCount = new Regex(@"\s+([0-9]+).*-([0-9]+)\.txt", RegexOptions.Compiled);
		Regex hasTotalCount = new Regex(@"\s+([0-9]+)\s+total$", RegexOptions.Compiled);
		using (StreamWriter sw = new StreamWriter(Globals.DependencyDir 
												  + @"Scottish publisher Ns/for ini file.txt"))
		{
			foreach (string path in paths)
			{
				Dictionary<string, string> chunkCounts = new Dictionary<string, string>();
				string totN = "";
				string name = Path.GetFileName(path).Replace("-counts.txt", "");
				using (StreamReader sr = new StreamReader(path))
				{
					while (!sr.EndOfStream)
					{
						string line = sr.ReadLine();
						Match find = hasChunkCount.Match(line);
						if (find.Success)
						{
							// A duplicate chunk number makes Add throw.
							chunkCounts.Add(find.Groups[2].Value, find.Groups[1].Value);
							continue;
						}
						find = hasTotalCount.Match(line);
						if (find.Success)
						{
							// If several total lines appear, the last one wins; if none does, totN
							// stays empty.
							totN = find.Groups[1].Value;
						}
					} //!while
				}

				sw.WriteLine(name + ",0," + totN + ",n,y,y,Y,5/10/20/30/40/50/60/70/80/90/100");
				// Chunk keys sort by number, so "9" comes before "10".
				foreach (var kv in chunkCounts.OrderBy(x => int.Parse(x.Key)))
				{
					sw.WriteLine("~" + name + " " + kv.Key + ",0," + kv.Value + ",n,y,y");
				}

				sw.WriteLine();
			}
		} // using_!
	} // !function WriteScottishPublishersINIFile()

	// --------------------------------------------------------------------------
	/// <summary>Writes document lengths out, for later plotting.</summary>
	/// <param name="corpusName">The name of the corpus we're plotting.</param>
	/// <param name="pathPrefix">The assumed chunk prefix.</param>
	/// <param name="startyear">First year to process.</param>
	/// <param name="endyear">Last year to process.</param>
	/// <param name="pathSuffix">The assumed chunk suffix.</param>
	// --------------------------------------------------------------------------
	public void DetermineDocumentLengths(string corpusName, string pathPrefix,
										 int startyear, int endyear, string pathSuffix = "")
	{
		// (For each year of the specified corpora...)
		string outpath = Globals.DependencyDir + corpusName + " Document Lengths";
		if (!Directory.Exists(outpath))
		{
			Directory.CreateDirectory(outpath);
		}

		for (int year = startyear; year <= endyear; year++)
		{
			using (StreamReader sr = new StreamReader(pathPrefix + year + pathSuffix +".txt"))
			{
				using (StreamWriter sw = new StreamWriter(outpath + "/" + year + ".txt"))
				{
					while (!sr.EndOfStream)
					{
						// Get the raw tokens of the document
						string line = sr.ReadLine().Trim();
						// Blank lines are not treated as documents, so no length is written for
						// them.
						if (line == "") {
							continue;
						}

						string[] toks = line.Split(' ');

						// Write out the document length of each
						sw.WriteLine(toks.Length.ToString());
					}
				}
			}
		} // !for each corpus year
	}

	// --------------------------------------------------------------------------
	/// <summary>Sums multiple frequency tallies together, for instance in the
	/// case of Scottish, where mirror copies and large ECCO corpora would overlap.</summary>
	// --------------------------------------------------------------------------
	public void CollapseFreqs(string eccoBasedCorpus)
	{
		// Loaded but never read below.
		HashSet<string> stopWords = new HashSet<string>(File.ReadAllLines(@"C:\mallet\stoplists\en.txt"));

		// Get words found in ECCO corpus freqs file
		HashSet<string> vocab = new HashSet<string>();
		// The HashSet gives quick lookups, and this list keeps the file's order for the output.
		List<string> orderedVocab = new List<string>(); // Save order
		using (StreamReader sr = new StreamReader(Globals.DependencyDir + "ECCO_freqs.txt"))
		{
			while (!sr.EndOfStream)
			{
				string line = sr.ReadLine().Trim();
				if (line == "")
					continue;

				string[] toks = line.Split('\t');

				vocab.Add(toks[0]);
				orderedVocab.Add(toks[0]);
			}
		}

		// ----------------------------------------------------------------------
		// Sum freq files' tallies, of given years
		// ----------------------------------------------------------------------
		Dictionary<string, int> totFreqs = new Dictionary<string, int>();

		// (Eventually, these'll be a function parameter - but for now we're going
		int startYear = 1701; // to look in only post-1700s)
		int  endYear = 1800;
		string prefix = Globals.DependencyDir + eccoBasedCorpus + @" freqs/";
		for (int i = startYear; i <= endYear; i++)
		{
			using (StreamReader sr = new StreamReader(prefix + i + "_freqs.txt"))
			{
				while (!sr.EndOfStream)
				{
					string line = sr.ReadLine().Trim();
					if (line == "")
						continue;

					string[] toks = line.Split('\t');
					string wd = toks[0];

					// Don't sum words that we won't print out at end
					if (!vocab.Contains(wd)) {
						continue;
					}

					// If word wd is a headword in our ECCO frequency vector,
					// add its tally to the word's total tally.
					if (!totFreqs.ContainsKey(wd)) totFreqs.Add(wd, 0);
					totFreqs[wd] += int.Parse(toks[1]);
				}
			}
		}

		// ----------------------------------------------------------------------
		// Report writing summed freqs tallies
		// ----------------------------------------------------------------------
		using (StreamWriter sw = new StreamWriter(Globals.DependencyDir + eccoBasedCorpus + "_freqs.txt")) {
			foreach (var wd in orderedVocab) {
				if (totFreqs.ContainsKey(wd)) {
					sw.WriteSepLine("\t", wd, totFreqs[wd]);
				} else {
					// Vocabulary words never seen in the summed years are still written, with a
					// count of 0.
					sw.WriteSepLine("\t", wd, 0);
				}
			}
		}
	}
}
}
