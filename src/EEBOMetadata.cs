using System;
using System.Linq;
using System.Windows.Forms;

namespace prirofen
{
// ================================================================================
// Metadata record for an EEBO document
// ================================================================================
class EEBOMetadata : MetadataBase, IMetadata
{
	public string Terms { get; set; }

	// --------------------------------------------------------------------------
	// Fills the record from a delimited metadata line
	// --------------------------------------------------------------------------
	public void Init(string line, char delimiter)
	{
		string[] components = line.Split(delimiter);
		// Commas can appear inside quoted fields, so CSV parsing replaces the plain split.
		if (delimiter == ',')
		{
			// Be smart and account for commas in the middle
			components = line.ParseLineAsCSV();
		}

		// At least five fields are required; a shorter line throws.
		Identifier = components[0];
		Year = components[1];
		IndexedId = components[2];
		Author = MetadataBase.Clean(components[3]);
		Title = MetadataBase.Clean(components[4]);

		// The sixth field is optional and defaults to empty so that ToString never meets a null.
		if (components.Length > 5) Terms = components[5];
		else Terms = "";
	}

	// --------------------------------------------------------------------------
	// Writes the record as a delimited line
	// --------------------------------------------------------------------------
	public string ToString(string delimiter)
	{
		return Identifier.ToString() + delimiter
			+ Year.ToString() + delimiter
			+ IndexedId.ToString() + delimiter
			+ Author.ToString() + delimiter
			+ Title.ToString() + delimiter
			+ Terms.ToString();
	}
}
}
