/*
 * Loads unigram and bigram counts from a space-separated file and scores phrases with them. Lines
 * with two fields are unigram counts, lines with three are bigram counts, and any other line is
 * skipped. Unigrams use add-one smoothing over the lexicon size. Bigrams are interpolated with the
 * smoothed unigram of the second phrase.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PinyinModel
{
    class LanguageMode
    {
        /// <summary>
        /// Share of the bigram estimate in GetBigram; the remaining 0.1 goes to the smoothed
        /// unigram.
        /// </summary>
        private const double bigram_weight = 0.9;

        private Dictionary<string, int> unigram_count = new Dictionary<string, int>();
        private Dictionary<string, int> bigram_count = new Dictionary<string, int>();
        private int total_count = 0;
        private int phrase_count;

        public LanguageMode(string file_name, Lexicon dictionary)
        {
            // Used as the vocabulary size in add-one smoothing.
            phrase_count = dictionary.Count;
            foreach (string line in File.ReadAllLines(file_name))
            {
                string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 2)
                {
                    unigram_count[fields[0]] = int.Parse(fields[1]);
                    total_count += int.Parse(fields[1]);
                }
                else if (fields.Length == 3)
                {
                    bigram_count[fields[0] + " " + fields[1]] = int.Parse(fields[2]);
                }
            }
        }

        private int GetCount(Dictionary<string, int> counts, string key)
        {
            int count;
            counts.TryGetValue(key, out count);
            return count;
        }

        public double GetUnigram(string phrase)
        {
            // For example, with a total of 1000 and 100 phrases, an unseen phrase scores 1/1100
            // and a phrase seen 10 times scores 11/1100, so no phrase gets zero.
            return (GetCount(unigram_count, phrase) + 1.0) / (total_count + phrase_count);
        }

        public double GetBigram(string phrase1, string phrase2)
        {
            int count1 = GetCount(unigram_count, phrase1);
            if (count1 == 0)
            {
                return GetUnigram(phrase2);
            }
            // With phrase1 seen 10 times and the pair 4 times, this gives 0.9*4/10 + 0.1*unigram =
            // 0.36 + 0.1*unigram. An unseen phrase1 returns early instead, avoiding division by
            // zero.
            return bigram_weight * GetCount(bigram_count, phrase1 + " " + phrase2) / count1 + (1 - bigram_weight) * GetUnigram(phrase2);
        }
    }
}
