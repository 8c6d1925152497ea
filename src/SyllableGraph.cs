/*
 * Turns a pinyin string into a directed acyclic graph of possible syllable splits. Vertices are
 * the gaps between characters, and each edge is a substring of up to six letters that the syllable
 * set accepts, labelled with that substring. ShrinkGraph then keeps only vertices on some path
 * from start to end and renumbers them, throwing InvalidSyllable when no full split exists.
 * GetPinyinSequences lists every run of up to a given number of consecutive syllables for the
 * lexicon stage.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PinyinModel
{
    class SyllableGraph : Graph
    {
        private const int pinyin_max_length = 6;

        private string pinyin_string;
        private PinyinSyllable valid_syllables;

        /// <summary>
        /// Vertex count after shrinking, e.g. 1 for an empty string.
        /// </summary>
        public int Count
        {
            get
            {
                return this.vertex_count;
            }
        }

        internal SyllableGraph(string pinyin_string, PinyinSyllable valid_syllables)
        {
            Console.Write("Making syllable graph... ");

            this.pinyin_string = pinyin_string;
            this.valid_syllables = valid_syllables;

            MakeGraph();

            Console.WriteLine("Done.");
        }

        /// <summary>
        /// Marks for the two searches; shrinked_id stays -1 for a dropped vertex.
        /// </summary>
        private class VertexData
        {
            public bool accessed_forward = false;
            public bool accessed_backward = false;
            public int shrinked_id = -1;
        }

        private void MakeGraph()
        {
            // One vertex per gap, both ends included: n letters give n+1 vertices.
            vertex_count = pinyin_string.Length + 1;
            InitializeVertex();
            for (int i = 0; i < vertex_count; i++)
            {
                vertex[i].data = new VertexData();
            }

            for (int start_pos = 0; start_pos < pinyin_string.Length; start_pos++)
            {
                // Lengths run from 1 to 6 without passing the end; e.g. from position 3 of a
                // 5-letter string only lengths 1 and 2 are tried.
                for (int length = 1; length <= pinyin_max_length && (start_pos + length) <= pinyin_string.Length; length++)
                {
                    string s = pinyin_string.Substring(start_pos, length);
                    if (valid_syllables.IsValidSyllable(s))
                    {
                        // Example: if xi, an and xian are accepted, "xian" gets edges 0 to 2 "xi",
                        // 2 to 4 "an" and 0 to 4 "xian".
                        Edge e = AddEdge(vertex[start_pos], vertex[start_pos + length]);
                        e.data = s;
                    }
                }
            }
            ShrinkGraph();
        }

        private void ShrinkGraph()
        {
            // A vertex survives only if it is reachable from vertex 0 and can reach the last
            // vertex; an empty string passes, since vertex 0 is also the last.
            SearchForward(vertex[0]);
            VertexData end_data = vertex[vertex_count - 1].data as VertexData;
            if (!end_data.accessed_forward)
            {
                throw new Exception("InvalidSyllable");
            }
            SearchBackward(vertex[vertex_count - 1]);

            int new_n = 0;
            for (int v_i = 0; v_i < vertex_count; v_i++)
            {
                VertexData v_data = vertex[v_i].data as VertexData;
                if (v_data.accessed_forward && v_data.accessed_backward)
                {
                    // Ids follow position order; in the xian example vertices 0, 2 and 4 become 0,
                    // 1 and 2.
                    v_data.shrinked_id = new_n++;
                }
            }
            Vertex[] new_vertex = new Vertex[new_n];
            for (int i = 0; i < new_n; i++)
            {
                new_vertex[i] = new Vertex(i);
                // New vertices carry their own id because GetPinyinSequences and ToString read
                // shrinked_id from them.
                new_vertex[i].data = new VertexData();
                (new_vertex[i].data as VertexData).shrinked_id = i;
            }
            edges.Clear();
            // Only edges whose two ends both survive are copied, with their labels.
            for (int v_i = 0; v_i < vertex_count; v_i++)
            {
                VertexData v_data = vertex[v_i].data as VertexData;
                if (v_data.shrinked_id >= 0)
                {
                    foreach(Edge e in vertex[v_i].to)
                    {
                        VertexData t = e.to.data as VertexData;
                        if (t.shrinked_id >= 0)
                        {
                            Edge e2 = AddEdge(new_vertex[v_data.shrinked_id], new_vertex[t.shrinked_id]);
                            e2.data = e.data;
                        }
                    }
                }
            }
            vertex = new_vertex;
            vertex_count = new_n;
        }

        private void SearchForward(Vertex v)
        {
            VertexData data = (v.data as VertexData);
            data.accessed_forward = true;
            foreach (Edge e in v.to)
            {
                VertexData ev_data = (e.to.data as VertexData);
                if (!ev_data.accessed_forward)
                {
                    SearchForward(e.to);
                }
            }
        }

        private void SearchBackward(Vertex v)
        {
            VertexData data = (v.data as VertexData);
            data.accessed_backward = true;
            foreach (Edge e in v.from)
            {
                VertexData ev_data = (e.from.data as VertexData);
                if (!ev_data.accessed_backward)
                {
                    SearchBackward(e.from);
                }
            }
        }

        private List<PinyinSequence> pinyin_sequences;
        private List<string> pinyin_sequence;

        internal PinyinSequence[] GetPinyinSequences(int max_length)
        {
            pinyin_sequences = new List<PinyinSequence>();
            pinyin_sequence = new List<string>();
            for (int i = 0; i < vertex_count; i++)
            {
                // Every shrunk vertex is a start; its index equals its shrinked_id.
                MakePinyinSequence(vertex[i], max_length, i);
            }
            return pinyin_sequences.ToArray();
        }
        private void MakePinyinSequence(Vertex v, int limit, int from)
        {
            foreach (Edge e in v.to)
            {
                // Depth-first walk over a shared stack: push the label, record a copy as a
                // sequence ending at this edge's target, recurse while the limit allows, then pop.
                // With the xian example and limit 2, vertex 0 yields [xi], [xi an], [xian] and
                // vertex 1 yields [an].
                pinyin_sequence.Add(e.data as string);
                pinyin_sequences.Add(new PinyinSequence(pinyin_sequence.ToArray(), from, (e.to.data as VertexData).shrinked_id));
                // A limit of 1 or less still records the single-edge sequences.
                if (limit > 1)
                {
                    MakePinyinSequence(e.to, limit - 1, from);
                }
                pinyin_sequence.RemoveAt(pinyin_sequence.Count - 1);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Edge e in edges)
            {
                Vertex v1 = e.from;
                Vertex v2 = e.to;
                int id1 = (v1.data as VertexData).shrinked_id;
                int id2 = (v2.data as VertexData).shrinked_id;
                if (id1 != -1 && id2 != -1)
                {
                    // One line per edge: source id, target id and quoted label.
                    sb.AppendFormat("{0} {1} \"{2}\"", id1, id2, e.data as string);
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }
    }
}
