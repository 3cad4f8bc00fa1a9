namespace prirofen
{
// ================================================================================
/// <summary>Stores the location in a source document of a specific word 
/// instance.</summary>
// ================================================================================
class CooccurrenceLocation
{
	// ----------------------------------------------------------------------
	// Property fields 
	// ----------------------------------------------------------------------

	public string Corpus { get; private set; }
	public int FocalTokenLocation { get; private set; }
	/// <summary>
	/// Nullable, but the retriever always sets it; for a simple collocation it equals the focal
	/// location.
	/// </summary>
	public int? BoundTokenLocation	{ get; private set; }
	public int Year { get; private set; }
	public int WithinYearDocId { get; private set; }
	public string FilePrefix {
		get {
			// Builds a key from corpus, year and document number; for example corpus "eebo", year
			// 1680, doc 12 gives "eebo-1680-12".
			return Corpus + "-" + Year + "-" + WithinYearDocId;
		}
	}

	// ================================================================================
	/// <summary>Initializes a new instance of the CooccurrenceLocation class.</summary>
	/// <param name="corpus">The corpus in which the word instance was found.</param>
	/// <param name="focalTokenLocation">The word index in the document at which
	/// the focal token was found.</param>
	/// <param name="boundTokenLocation">The word index in the document at which
	/// the bound token was found.</param>
	/// <param name="year">The year in which the word instance was found.</param>
	/// <param name="withinYearDocId">The document number within the year.</param>
	// ================================================================================
	public CooccurrenceLocation(string corpus, int focalTokenLocation, int? boundTokenLocation, int year, int withinYearDocId)
	{
		Corpus = corpus;
		FocalTokenLocation = focalTokenLocation;
		BoundTokenLocation = boundTokenLocation;
		Year = year;
		WithinYearDocId = withinYearDocId;
	}

	// ================================================================================
	/// <summary>Produces a string representation for this object</summary>
	/// <returns>A string representation of this object</returns>
	// ================================================================================
	public override string ToString()
	{
		return Year + "-" + WithinYearDocId + " " + FocalTokenLocation + " " + BoundTokenLocation;
	}
}
}
