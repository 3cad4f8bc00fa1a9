/*
 * Holds named settings as strings, with built-in defaults and overrides kept in a tab-separated
 * file named after the computer. Lookups return the override if one exists, otherwise the default,
 * and throw for a key in neither. Load must run at most once and before any Update of the same
 * keys, since it adds entries and a repeated key throws. Save rewrites the file with only the
 * overrides, so untouched settings keep following the defaults in code.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace prirofen
{
    public class Preferences
    {
        private string preferencesFile;
        private Dictionary<string, string> defaultPreferences = new Dictionary<string, string>();
        /// <summary>
        /// Overrides only: entries read from the file plus those set through Update, including keys
        /// that have no default.
        /// </summary>
        private Dictionary<string, string> preferences = new Dictionary<string, string>();

        public Preferences()
        {
            this.preferencesFile=Globals.DependencyDir+"temp/"+Globals.GetSimplifiedComputerName()+".ini";
            this.DefineDefaultPreferences();
        }

        private void DefineDefaultPreferences()
        {
            defaultPreferences.Add("contextRangePadding", "25");
            defaultPreferences.Add("windowSize", "5");
            defaultPreferences.Add("includeSpecialRequests", "true");
            defaultPreferences.Add("includeNumbers", "false");
            defaultPreferences.Add("contextualSearchDonut", "true");
            defaultPreferences.Add("showAdditionalControls", "true");
            defaultPreferences.Add("webDirectory", "http://wordstore.example/");
        }

        internal void Load(out string error)
        {
            error=null;
            try
            {
                if (File.Exists(preferencesFile))
                {
                    using (StreamReader sr=new StreamReader(preferencesFile))
                    {
                        while (!sr.EndOfStream)
                        {
                            // Only spaces are trimmed, so an empty value saved as "key\t" keeps its
                            // tab.
                            string line=sr.ReadLine().Trim(' ');

                            if (line=="")
                            {
                                continue;
                            }
                            else
                            {
                                string[] bits=line.Split('\t');
                                // A line without a tab leaves bits with one element, and a key
                                // repeated in the file makes Add throw ArgumentException; the
                                // IOException handler below catches neither, so both reach the
                                // caller. Text after a second tab is dropped.
                                preferences.Add(bits[0], bits[1]);

                                if (!defaultPreferences.ContainsKey(bits[0]))
                                {
                                    // The unknown key is still kept, and Save writes it back.
                                    System.Windows.Forms.MessageBox.Show("Warning: Preference exists for which there is no default: "+bits[0]);
                                }
                            }
                        }
                    }
                }
            }
            catch (IOException exc)
            {
                error="Error #009: Error loading preferences file ("+exc.Message+")";
            }
        }

        internal string GetPreference(string key)
        {
            if (preferences.ContainsKey(key))
            {
                return preferences[key];
            }
            else if (defaultPreferences.ContainsKey(key))
            {
                return defaultPreferences[key];
            }
            else
            {
                throw new Exception("Couldn't retrieve preference: "+key);
            }
        }

        internal int GetIntPreference(string key)
        {
            string val=GetPreference(key);
            // Int32.Parse throws FormatException for a value that is not an integer, such as
            // "5.5".
            return Int32.Parse(val);
        }

        internal bool GetBoolPreference(string key)
        {
            string val=GetPreference(key);
            return Boolean.Parse(val);
        }

        internal void Update(string key, string value)
        {
            // Overrides always win over defaults, and the default dictionary is never changed, so
            // GetPreference returns this value from now on.
            if (preferences.ContainsKey(key))
            {
                preferences[key]=value;
            }
            else
            {
                preferences.Add(key, value);
            }
        }

        internal void Save(out string error)
        {
            error=null;
            try
            {

                // A StreamWriter opened with only a path truncates any existing file, so
                // afterwards the file holds exactly the current overrides, one per line, e.g.
                // "windowSize", a tab, then "7".
                using (StreamWriter sw=new StreamWriter(this.preferencesFile))
                {
                    foreach (KeyValuePair<string, string> kvp in preferences)
                    {
                        sw.WriteLine(kvp.Key+"\t"+kvp.Value);
                    }
                }
            }
            catch (IOException exc)
            {
                error="Error #008: Error saving preferences file ("+exc.Message+")";
            }
        }
    }
}
