/*
 * A directed graph base that keeps its vertices in an array indexed by id and its edges in one
 * list. Each vertex also keeps its own outgoing and incoming edge lists. Subclasses set
 * vertex_count, call InitializeVertex, then add edges through AddEdge, which updates all three
 * lists together. Vertex and edge payloads are untyped objects that subclasses cast back.
 */
using System.Collections.Generic;

namespace PinyinModel
{
    class Graph
    {
        public class Vertex
        {
            public int id;
            public object data;
            public List<Edge> to = new List<Edge>();
            public List<Edge> from = new List<Edge>();

            public Vertex(int id)
            {
                this.id = id;
            }
        }

        public class Edge
        {
            public Vertex from;
            public Vertex to;
            public object data;
        }

        protected Vertex[] vertex;
        protected int vertex_count;
        protected List<Edge> edges = new List<Edge>();

        public Vertex[] Vertexes
        {
            get
            {
                return this.vertex;
            }
        }

        public int VertexCount
        {
            get
            {
                return this.vertex_count;
            }
        }

        public List<Edge> Edges
        {
            get
            {
                return this.edges;
            }
        }

        public int EdgeCount
        {
            get
            {
                return this.edges.Count;
            }
        }

        /// <summary>
        /// Needs vertex_count set first, and the array is rebuilt from scratch each time. Vertex i
        /// gets id i, so ids double as array indices.
        /// </summary>
        protected void InitializeVertex()
        {
            vertex = new Vertex[vertex_count];
            for (int i = 0; i < vertex_count; i++)
            {
                vertex[i] = new Vertex(i);
            }
        }

        /// <summary>
        /// Links the edge into both endpoints and the global list in one step. Data is left null
        /// for the caller to fill.
        /// </summary>
        protected Edge AddEdge(Vertex from, Vertex to)
        {
            Edge e = new Edge();
            e.from = from;
            e.to = to;
            from.to.Add(e);
            to.from.Add(e);
            edges.Add(e);
            return e;
        }
    }
}
