/*
 * Builds a graph over syllable positions, adding one edge for each lexicon phrase that matches a
 * pinyin sequence. Each edge runs from the sequence's From vertex to its To vertex. Its EdgeData
 * carries the phrase, the sequence and a one-based id. ToString dumps every edge as one line.
 */
using System;
using System.Text;

namespace PinyinModel
{
    class LexiconGraph : Graph
    {
        public class EdgeData
        {
            public int id;
            public string phrase;
            public PinyinSequence pinyin_sequence;
        }

        internal LexiconGraph(int vertex_count, PinyinSequence[] pinyin_sequences, Lexicon dictionary)
        {
            Console.Write("Making lexicon graph... ");

            this.vertex_count = vertex_count;
            InitializeVertex();

            foreach (PinyinSequence sequence in pinyin_sequences)
            {
                foreach (string phrase in dictionary.GetPhrases(sequence.Pinyins))
                {
                    Edge e = AddEdge(vertex[sequence.From], vertex[sequence.To]);
                    EdgeData data = new EdgeData();
                    // Read after AddEdge has appended the edge, so ids start at 1 and follow
                    // insertion order.
                    data.id = edges.Count;
                    data.phrase = phrase;
                    data.pinyin_sequence = sequence;
                    e.data = data;
                }
            }

            Console.WriteLine("Done.");
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Edge e in edges)
            {
                EdgeData data = e.data as EdgeData;
                // Writes one line per edge: source id, target id, edge id with its quoted phrase,
                // then the quoted sequence.
                sb.AppendFormat("{0} {1} {2}(\"{3}\") \"{4}\"", e.from.id, e.to.id, data.id, data.phrase, data.pinyin_sequence);
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
