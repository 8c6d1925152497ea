/*
 * A set of valid pinyin syllables read one per line from a file. Lines are trimmed and blank ones
 * ignored, and lookups are exact, case-sensitive matches.
 */
using System.Collections.Generic;
using System.IO;

namespace PinyinModel
{
    class PinyinSyllable
    {
        private HashSet<string> syllables = new HashSet<string>();

        public PinyinSyllable(string file_name)
        {
            foreach (string line in File.ReadAllLines(file_name))
            {
                if (line.Trim().Length > 0)
                {
                    syllables.Add(line.Trim());
                }
            }
        }

        public bool IsValidSyllable(string syllable)
        {
            return syllables.Contains(syllable);
        }
    }
}
