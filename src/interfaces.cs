/*
 * Declares four contracts with no implementation: a callback that receives tokens, distances, a
 * corpus name and years; record metadata that is initialised from a delimited line; text logging
 * with optional colour; and a feedback window for messages and cursor changes.
 */
using System;
using System.Collections.Generic;

namespace prirofen
{
	public interface ISBTFormCaller
	{
		void SBTFormCallback(string focalToken, string[] boundTokens, string[] omitTokens,
				int distance, int windowSize, string corpusName, IEnumerable<int> years);
	}

	interface IMetadata
	{
		String Identifier { get; set; }
		String Year { get; set; }
		String IndexedId { get; set; }
		String Author { get; set; }
		String Title { get; set; }
		void Init(String line, Char delimiter);
		String ToString(String delimiter);
		String ToShortString();
	}

	interface IRichTextLogger
	{
		void Log(String line, System.Drawing.Color color, Boolean writeLine = true);
		/// <summary>
		/// The colourless overload; both overloads default writeLine to true.
		/// </summary>
		void Log(String line, Boolean writeLine = true);
	}

	interface IFeedbackWindow
	{
		void Output(string message, bool doEvents = false);
		void ShowWaitCursor();
		void ShowDefaultCursor();
	}

}
