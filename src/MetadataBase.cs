/*
 * Holds the bibliographic fields shared by the metadata types, with a citation-style short string
 * and a helper that tidies quoted text fields.
 */
using System;

namespace prirofen
{
    class MetadataBase
    {
        public string Identifier { get; set; }
        public string IndexedId { get; set; }
        public string Year { get; set; }
        public string Author { get; set; }
        public string Title { get; set; }

        public virtual string ToShortString()
        {
            return (Author.Trim() == "" ? "" : Author + ". ") + Title + ". " + Year + ".";
        }

        /// <summary>
        /// Trims, strips one pair of surrounding double quotes, then one trailing period, so "
        /// \"Essays.\" " becomes "Essays". The Length &gt; 1 test stops a lone quote from reaching
        /// Substring with a negative length.
        /// </summary>
        public static string Clean(string str)
        {
            str = str.Trim();
            if (str.StartsWith("\"") && str.EndsWith("\"") && str.Length > 1)
            {
                str = str.Substring(1, str.Length - 2);
            }
            if (str.EndsWith("."))
                str = str.Substring(0, str.Length - 1);
            return str;
        }
    }
}
