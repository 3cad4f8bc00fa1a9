/*
 * Parses one delimited metadata line into fixed positional fields and writes them back in the same
 * order through ToString(delimiter). Both record types fill identifier, year, indexed id, author
 * and title from positions 0 to 4, and the book record adds language, volume and page counts from
 * positions 5 to 7.
 */
using System;

namespace prirofen
{
    class MSBooksMetadata : MetadataBase, IMetadata
    {
        public string LangId { get; set; }
        public string NumVols { get; set; }
        public string NumPages { get; set; }

        /// <summary>
        /// Initialize fields given tsv line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="delimiter"></param>
        public void Init(string line, char delimiter) 
        {
            // A line with fewer than eight fields throws IndexOutOfRangeException on the first
            // missing index.
            string[] fields = line.Split(delimiter);

            this.Identifier =       fields[0];
            this.Year =             fields[1];
            this.IndexedId =        fields[2];
            // Only author and title go through MetadataBase.Clean; the other fields are stored
            // exactly as split.
            this.Author =           MetadataBase.Clean(fields[3]);
            this.Title =            MetadataBase.Clean(fields[4]);
            this.LangId =           fields[5];
            this.NumVols =          fields[6];
            this.NumPages =         fields[7];
        }

        public string ToString(string delimiter)
        {
            return
                this.Identifier +
                delimiter +
                this.Year +
                delimiter +
                this.IndexedId +
                delimiter +
                this.Author +
                delimiter +
                this.Title +
                delimiter +
                this.LangId +
                delimiter +
                this.NumVols +
                delimiter +
                this.NumPages;
        }
    }


    class SimpleMetadata : MetadataBase, IMetadata
    {

        /// <summary>
        /// Initialize fields given tsv line
        /// </summary>
        /// <param name="line"></param>
        /// <param name="delimiter"></param>
        public void Init(string line, char delimiter)
        {
            string[] fields = line.Split(delimiter);

            // For commas, the result of ParseLineAsCSV replaces the plain split that was done
            // first.
            if (delimiter == ',')
            {
                fields = line.ParseLineAsCSV();
            }

            this.Identifier = fields[0];
            this.Year = fields[1];
            this.IndexedId = fields[2];
            this.Author = MetadataBase.Clean(fields[3]);
            this.Title = MetadataBase.Clean(fields[4]);
        }

        /// <summary>
        /// The output holds only the five base fields, so any extra columns in the input line are
        /// lost on a round trip.
        /// </summary>
        public string ToString(string delimiter)
        {
            return
                this.Identifier +
                delimiter +
                this.Year +
                delimiter +
                this.IndexedId +
                delimiter +
                this.Author +
                delimiter +
                this.Title;
        }
    }
}
