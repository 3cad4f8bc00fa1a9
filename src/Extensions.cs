using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace prirofen
{
    static class Extensions
    {
        /// <summary>
        /// The name used for a corpus's index, metadata and text folders: lower case, cut at the
        /// first '-', e.g. "ECCO-donut" gives "ecco".
        /// </summary>
        public static string AsIndexCorpus(this string corpusName)
        {
            return corpusName.ToLower().Split('-')[0];
        }

        /// <summary>
        /// Runs of white space become one space; the ends are trimmed.
        /// </summary>
        public static string CondenseWhitespace(this string s)
        {
            return Globals.reWhitespace.Replace(s, " ").Trim();
        }

        /// <summary>
        /// Adds one to the key's count; a new key starts at 1.
        /// </summary>
        public static void Increment<T>(this Dictionary<T, int> counts, T key)
        {
            int count;
            counts.TryGetValue(key, out count);
            counts[key] = count + 1;
        }

        public static void AddRange<T>(this HashSet<T> set, IEnumerable<T> items)
        {
            set.UnionWith(items);
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// Writes the values on one line, joined by sep.
        /// </summary>
        public static void WriteSepLine(this StreamWriter sw, string sep, params object[] values)
        {
            sw.WriteLine(string.Join(sep, values));
        }

        /// <summary>
        /// Splits on commas; a quoted field may hold commas and doubled quotes, e.g.
        /// a,"b, ""c""" gives a and b, "c".
        /// </summary>
        public static string[] ParseLineAsCSV(this string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"') field.Append(line[++i]);
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
