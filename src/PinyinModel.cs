/*
 * Owns the loaded data and the per-query graphs of the pinyin input method. Data loading is lazy:
 * each initialize method builds its prerequisite first if it is missing, so calling only
 * initializeSLM loads all three data files. A query runs reset, parsePinyinString,
 * makeLexiconGraph, makeSLMGraph and makeSentences in that order, each stage building from the
 * field the previous one set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace PinyinModel
{
    /// <summary>
    /// 基于统计语言模型的拼音输入法
    /// </summary>
    class PinyinModel
    {
        private PinyinSyllable syllables;

        public void initializeSyllable()
        {
            syllables = new PinyinSyllable("syllable.bdt");
        }

        private Lexicon dictionary;

        public void initializeLexicon()
        {
            if (syllables == null)
            {
                initializeSyllable();
            }
            // The lexicon is built from the syllable set, and the language model below from the
            // lexicon.
            dictionary = new Lexicon("lexicon.bdt", syllables);
        }

        private LanguageMode slm;

        public void initializeSLM()
        {
            if (dictionary == null)
            {
                initializeLexicon();
            }
            slm = new LanguageMode("slm.bdt", dictionary);
        }

        private SyllableGraph syllable_graph;

        public void parsePinyinString(string pystring)
        {
            if (syllables == null)
            {
                initializeSyllable();
            }
            syllable_graph = new SyllableGraph(pystring, syllables);
        }

        private LexiconGraph lexicon_graph;

        public void makeLexiconGraph()
        {
            if (dictionary == null)
            {
                initializeLexicon();
            }
            // syllable_graph is null after reset or when the SyllableGraph constructor threw, so a
            // missing graph is reported as invalid input.
            if (syllable_graph == null)
            {
                throw new Exception("InvalidSyllable");
            }
            // Sequences are capped at the lexicon's MaxLength syllables, since GetPinyinSequences
            // walks paths of at most that many edges.
            lexicon_graph = new LexiconGraph(syllable_graph.Count, syllable_graph.GetPinyinSequences(dictionary.MaxLength), dictionary);
        }

        private SLMGraph slm_graph;

        public void makeSLMGraph(int solution_size)
        {
            if (slm == null)
            {
                initializeSLM();
            }
            if (lexicon_graph == null)
            {
                makeLexiconGraph();
            }
            slm_graph = new SLMGraph(lexicon_graph, slm, solution_size);
        }

        public class Solution
        {
            public string sentence;
            public string[] pinyin;
            public double probability;
            public string getPinyinString()
            {
                StringBuilder sb = new StringBuilder();
                foreach (string s in pinyin)
                {
                    sb.Append(s);
                    sb.Append(' ');
                }
                // Drops the trailing space, e.g. ["ni", "hao"] gives "ni hao"; pinyin must be
                // non-empty, or Remove gets index -1 and throws.
                sb.Remove(sb.Length - 1, 1);
                return sb.ToString();
            }
        }
        public Solution[] makeSentences()
        {
            if (slm_graph == null)
            {
                throw new Exception("InvalidSLMGraph");
            }
            return slm_graph.MakeSentence();
        }

        /// <summary>
        /// Clears only the per-query graphs; loaded data is kept.
        /// </summary>
        public void reset()
        {
            syllable_graph = null;
            slm_graph = null;
            lexicon_graph = null;
        }

        internal void output()
        {
            var graph = new StringBuilder();

            graph.AppendLine("Syllable");
            // Appending a null graph adds nothing, leaving only its heading.
            graph.Append(syllable_graph);
            graph.AppendLine("Lexicon");
            graph.Append(lexicon_graph);
            graph.AppendLine("SLM");
            graph.Append(slm_graph);

            // A StreamWriter opened on a path replaces any existing graph.txt in the working
            // directory.
            var file = new StreamWriter("graph.txt");
            file.Write(graph.ToString());
            file.Close();
        }
    }
}
