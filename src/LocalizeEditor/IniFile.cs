/*
 * Stores settings as key=value lines under [section] headers in a text file beside the entry
 * assembly. Every read and write loads the whole file again, so no state is cached between calls.
 * Both public methods locate the key through FindKey. A write then either replaces that key's
 * line, inserts a new line at the end of its section, or appends a new section. The whole file is
 * then written back, and every other line, comments included, is kept in place.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LocalizeEditor
{
    // Settings file <name>.ini in the program's own folder, read and written as plain text
    public class IniFile
    {
        /// <summary>
        /// Full path of the settings file, fixed in the constructor; the file itself need not exist
        /// until the first write.
        /// </summary>
        private string fileName;

        public IniFile(string name)
        {
            string exePath          = Assembly.GetEntryAssembly().Location;

            fileName                = Path.Combine(Path.GetDirectoryName(exePath), name + ".ini");
        }

        public string ReadStringValue(string section, string key, string defaultValue)
        {
            List<string> lines      = ReadLines();
            int          sectionEnd;
            int          keyIndex   = FindKey(lines, section, key, out sectionEnd);

            if ( keyIndex < 0 )
                return defaultValue;

            // Only the first '=' splits the line, so a value may itself contain '='; surrounding
            // spaces are trimmed.
            return lines[keyIndex].Substring(lines[keyIndex].IndexOf('=') + 1).Trim();
        }

        public void WriteStringValue(string section, string key, string value)
        {
            List<string> lines      = ReadLines();
            int          sectionEnd;
            int          keyIndex   = FindKey(lines, section, key, out sectionEnd);

            if ( keyIndex >= 0 )
            {
                lines[keyIndex] = key + "=" + value;
            }
            else if ( sectionEnd >= 0 )
            {
                // Example: for "; kept", "[Settings]", "Height=600", "", "[Window]", FindKey
                // leaves sectionEnd at 3, so the new key lands right after Height and before the
                // blank line.
                lines.Insert(sectionEnd, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }

            // The file is rewritten in full, with the platform's line endings.
            File.WriteAllLines(fileName, lines);
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines: reads return their default and the first write
            // creates the file with a single section.
            if ( File.Exists(fileName) == false )
                return new List<string>();

            return new List<string>(File.ReadAllLines(fileName));
        }

        // index of the key's line in [section], or -1; sectionEnd is where a new key of that section goes, or -1 when there is no such section
        private int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            bool inSection  = false;
            sectionEnd      = -1;

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();

                if ( line.StartsWith("[") && line.EndsWith("]") )
                {
                    // Section names are compared after trimming and case-sensitively; any other
                    // header ends the section.
                    inSection = (line.Substring(1, line.Length - 2).Trim() == section);

                    if ( inSection )
                        sectionEnd = i + 1;

                    continue;
                }

                if ( (inSection == false) || (line == "") )
                    continue;

                // Every non-empty line of the section moves sectionEnd past it, even one without
                // '=', so inserts go after the section's last content line and before trailing
                // blanks.
                sectionEnd      = i + 1;
                int equalsIndex = line.IndexOf('=');

                // A line starting with '=' never matches a key.
                if ( (equalsIndex > 0) && (line.Substring(0, equalsIndex).Trim() == key) )
                    return i;
            }

            return -1;
        }
    }
}
