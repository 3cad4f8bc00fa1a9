using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace prirofen
{
// ******************************************************************************
/// <summary>Contains global types, functions and fields in a package-wide file</summary>
// ******************************************************************************
static class Globals
{
	internal enum ThreshInterpretation
	{
		Threshold = 0,
		Rank = 1,
		Automatic = 2
	}

	internal enum LexField
	{
		Measure = 0,
		Frequency = 1,
		Coocs = 2
	}

	internal enum SortDir
	{
		Ascending = 0,
		Descending = 1
	}

	internal const int FrameSize = 5;
	internal const int MaxLists = 20;
	internal const string HeaderSeparator = "--------";
	internal const string NoResults = "No results";

	// --------------------------------------------------------------------------
	/// <summary>Global variable to store corpora configurations</summary>
	// --------------------------------------------------------------------------
	internal static Corpora corpora;

	// --------------------------------------------------------------------------
	/// <summary>A storage variable for a temporary corpus directory containing indices</summary>
	// --------------------------------------------------------------------------
	internal static string tempDir = "";

	// --------------------------------------------------------------------------
	// Global constant var (well, let's be really honest - almost universally used variable)
	// --------------------------------------------------------------------------
	internal static string DependencyDir = @"NOT SET/";
	/// <summary>
	/// Worked out once from DependencyDir's first value, so a later change to DependencyDir does
	/// not update this path.
	/// </summary>
	internal static string IniDir = DependencyDir + @"prirofencorpusdetails/";
	internal static string[] vocab;
	internal static Color DownloadedListColor = Color.AliceBlue;
	internal static Color ManualListColor = Color.White;

	// --------------------------------------------------------------------------
	/// <summary>Gets a user-configured path for a directory containing corpus indices</summary>
	/// <returns>The path to a directory containing indices that can be used as a temporary corpus directory</returns>
	// --------------------------------------------------------------------------
	internal static string GetTempDir()
	{
		// Each machine gets its own temp folder under the dependency directory.
		return DependencyDir + "temp/" + GetSimplifiedComputerName() + '/';
	}

	// --------------------------------------------------------------------------
	/// <summary>Gets a simplified version of the computer name</summary>
	/// <returns>A simplified version of this computer's name</returns>
	// --------------------------------------------------------------------------
	internal static string GetSimplifiedComputerName()
	{
		// Removes characters outside the allowed set so the name is usable as a folder name.
		return disallowedCharacters.Replace(Environment.MachineName, "");
	}

	// --------------------------------------------------------------------------
	/// <summary>
	/// HACK: Use a rough regex to check: Do we have EEBO/ECCO or Not?
	/// True will mean yes, false will mean no
	/// </summary>
	// --------------------------------------------------------------------------
	internal static Regex hasNumbers = new Regex(@"[0-9]", RegexOptions.Compiled);
	internal static Regex hasSpecialChars = new Regex(@"[ê]", RegexOptions.Compiled);
	internal static Regex reAlpha = new Regex("[A-Za-zê]", RegexOptions.Compiled);

	// --------------------------------------------------------------------------
	/// <summary>A regular expression to match a newline not preceded by a carriage return.</summary>
	// --------------------------------------------------------------------------
	internal static Regex isolatedNewline = new Regex(@"[^\r]\n", RegexOptions.Compiled);

	// --------------------------------------------------------------------------
	/// <summary>A regular expression to match one or more whitespace chars.</summary>
	// --------------------------------------------------------------------------
	internal static Regex reWhitespace = new Regex(@"\s+", RegexOptions.Compiled);

	// --------------------------------------------------------------------------
	// Computer name whitelist
	// --------------------------------------------------------------------------
	internal static Regex disallowedCharacters = new Regex("[^A-Za-zê0-9 -]", RegexOptions.Compiled);

	// --------------------------------------------------------------------------
	/// <summary>
	/// Dictates behavior on exit: should we clear temporary directories so as
	/// not to waste disk space?
	/// </summary>
	// --------------------------------------------------------------------------
	internal static bool clearCacheOnClose = false;
}
}
