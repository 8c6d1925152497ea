/*
 * Maps space-joined pinyin syllable sequences to the phrases written with them. The source file
 * has one phrase per line, followed by its syllables. Lines with fewer than two fields, or with
 * any syllable the given PinyinSyllable rejects, are dropped. MaxLength is the longest accepted
 * syllable count and Count the number of accepted lines.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PinyinModel
{
    class Lexicon
    {
        private Dictionary<string, List<string>> phrases = new Dictionary<string, List<string>>();
        private int max_length = 0;
        private int count = 0;

        public int MaxLength
        {
            get
            {
                return this.max_length;
            }
        }

        public int Count
        {
            get
            {
                return this.count;
            }
        }

        public Lexicon(string file_name, PinyinSyllable syllables)
        {
            foreach (string line in File.ReadAllLines(file_name))
            {
                string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 2)
                {
                    continue;
                }
                // The syllables are everything after the phrase field.
                string[] pinyins = new string[fields.Length - 1];
                Array.Copy(fields, 1, pinyins, 0, pinyins.Length);
                if (!Array.TrueForAll(pinyins, syllables.IsValidSyllable))
                {
                    continue;
                }
                // Phrases sharing a reading share one list, in file order; repeated lines add
                // repeated entries.
                string key = string.Join(" ", pinyins);
                if (!phrases.ContainsKey(key))
                {
                    phrases[key] = new List<string>();
                }
                phrases[key].Add(fields[0]);
                // Only accepted lines update the maximum length and the count.
                max_length = Math.Max(max_length, pinyins.Length);
                count++;
            }
        }

        /// <summary>
        /// Looks up the exact space-joined key, so the syllables must match one entry in the same
        /// order.
        /// </summary>
        public List<string> GetPhrases(string[] pinyins)
        {
            List<string> result;
            if (phrases.TryGetValue(string.Join(" ", pinyins), out result))
            {
                return result;
            }
            // An unknown reading gets a fresh empty list, so callers can iterate without null
            // checks. A known reading returns the stored list itself.
            return new List<string>();
        }
    }
}
