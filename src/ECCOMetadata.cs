/*
 * Holds one ECCO metadata record read from a delimited line, adding five fields to those
 * MetadataBase already has. Init fills every field by its position in the line.
 * ToString(delimiter) writes the fields back in that same order, and ToShortString builds a
 * citation-style line that ends with the collection.
 */
using System;

namespace prirofen
{
    class ECCOMetadata : MetadataBase, IMetadata
    {
        public string Collection { get; set; }
        public string ImprintFull { get; set; }
        public string CurrentVolume { get; set; }
        public string EditionStatement { get; set; }
        public string XMLLocation { get; set; }

        /// <summary>
        /// Expects at least ten fields in the order Identifier, Year, IndexedId, Author, Title,
        /// Collection, ImprintFull, CurrentVolume, EditionStatement, XMLLocation. A line with fewer
        /// fields raises IndexOutOfRangeException at the first missing index. Only Author and Title
        /// go through Clean, so quotes and a trailing period are stripped from those two fields
        /// alone.
        /// </summary>
        public void Init(string line, char delimiter)
        {
            string[] parts = line.Split(delimiter);
            Identifier = parts[0];
            Year = parts[1];
            IndexedId = parts[2];
            Author = MetadataBase.Clean(parts[3]);
            Title = MetadataBase.Clean(parts[4]);
            Collection = parts[5];
            ImprintFull = parts[6];
            CurrentVolume = parts[7];
            EditionStatement = parts[8];
            XMLLocation = parts[9];
        }

        public override string ToShortString()
        {
            // Author "Smith", Title "Essays", Year "1750" and Collection "Lit" give "Smith.
            // Essays. 1750. Lit.", and a blank or whitespace Author makes the line start at the
            // title.
            return (Author.Trim() == "" ? "" : Author + ". ") + Title + ". " + Year + ". " + Collection + ".";
        }

        /// <summary>
        /// Fields come out in Init's order, but Author and Title are their cleaned values, so the
        /// output can differ from the raw line Init was given.
        /// </summary>
        public string ToString(string delimiter)
        {
            return Identifier.ToString() + delimiter
                + Year.ToString() + delimiter
                + IndexedId.ToString() + delimiter
                + Author.ToString() + delimiter
                + Title.ToString() + delimiter
                + Collection.ToString() + delimiter
                + ImprintFull.ToString() + delimiter
                + CurrentVolume.ToString() + delimiter
                + EditionStatement.ToString() + delimiter
                + XMLLocation.ToString();
        }
    }
}
