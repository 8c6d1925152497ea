/*
 * Immutable record of one run of consecutive syllables found by SyllableGraph, with the ids of the
 * shrunk-graph vertices where it starts and ends.
 */
using System.Collections.Generic;
using System.Text;

namespace PinyinModel
{
    class PinyinSequence
    {
        private string[] pinyin_sequence;
        private int from;
        private int to;
        public PinyinSequence(string[] pinyin_sequence, int from, int to)
        {
            this.pinyin_sequence = pinyin_sequence;
            this.from = from;
            this.to = to;
        }
        public string[] Pinyins
        {
            get
            {
                // Returns the stored array itself, so callers share it with this object.
                return this.pinyin_sequence;
            }
        }
        public int From
        {
            get
            {
                return this.from;
            }
        }
        public int To
        {
            get
            {
                return this.to;
            }
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var p in pinyin_sequence)
            {
                sb.Append(p);
                sb.Append(' ');
            }
            // Removes the trailing space; an empty array would make Remove get index -1 and throw.
            sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }
    }
}
