/*
 * Builds a graph whose vertices are the candidate phrases of a lexicon graph plus a start and a
 * terminal vertex, and finds the highest-scoring sentences through it. Edges are weighted with
 * natural-log probabilities from a language model. The constructor builds the graph. Public
 * MakeSentence seeds the start vertex, then CalculatePath recurses back from the terminal and
 * fills each reached vertex's DistanceSet with up to solution_set_size best path scores. The
 * private MakeSentence follows the stored back-pointers to spell out sentences, which are then
 * sorted and de-duplicated. Scores are sums of logs, so they are printed through Math.Exp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solution = PinyinModel.PinyinModel.Solution;

namespace PinyinModel
{
	class SLMGraph : Graph
	{
		/// <summary>
		/// One entry in a vertex's ranked path list: its score, the edge that led here and the
		/// predecessor's entry it extends, so chains of these lead back to the start, whose entry
		/// has both links null.
		/// </summary>
		class Distance
		{
			public Graph.Edge previous = null;
			public Distance previous_distance = null;
			public double distance = double.NegativeInfinity;

			public Distance()
			{
			}

			public Distance(double distance, Graph.Edge previous, Distance previous_distance)
			{
				this.distance = distance;
				this.previous = previous;
				this.previous_distance = previous_distance;
			}
		}

		/// <summary>
		/// Holds at most limit distances, sorted from highest to lowest.
		/// </summary>
		class DistanceSet : IEnumerable<Distance>
		{
			private Int32 limit;
			private LinkedList<Distance> dlist = new LinkedList<Distance>();

			public Distance First { get { return this.dlist.First.Value; } }

			public DistanceSet(Int32 limit)
			{
				this.limit = limit;
			}

			/// <summary>
			/// Inserts before the first lower entry, so ties go behind existing ones, then trims
			/// the tail back to the limit. Example with limit 2 holding -1 and -3: adding -2 gives
			/// -1, -2, -3 and -3 is dropped; adding -5 then finds no lower entry, the set is full,
			/// and it returns false.
			/// </summary>
			public Boolean Add(Distance new_dist)
			{
				LinkedListNode<Distance> node = this.dlist.First;
				Boolean added = false;

				for (node = this.dlist.First; node != null; node = node.Next)
				{
					if (new_dist.distance > node.Value.distance)
					{
						this.dlist.AddBefore(node, new_dist);

						if (this.dlist.Count > this.limit)
						{
							this.dlist.RemoveLast();
						}

						added = true;
						break;
					}
				}

				// Reaching false means the candidate is no better than anything kept and there is
				// no room for it.
				if (added == false)
				{
					if (this.dlist.Count == this.limit)
					{
						return false;
					}
					else
					{
						this.dlist.AddLast(new_dist);
					}
				}

				return true;
			}

			IEnumerator<Distance> IEnumerable<Distance>.GetEnumerator()
			{
				return this.dlist.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.dlist.GetEnumerator();
			}
		}
		
		/// <summary>
		/// calculated marks vertices whose distance set is finished or being computed; start and
		/// terminal get a phrase but keep a null pinyin_sequence.
		/// </summary>
		class VertexData
		{
			public String phrase = null;
			public PinyinSequence pinyin_sequence = null;
			public Boolean calculated = false;
			public DistanceSet dist;

			public VertexData(Int32 solution_set_size)
			{
				this.dist = new DistanceSet(solution_set_size);
			}
		}

		class EdgeData
		{
			public double weight;

			public EdgeData()
			{
			}
		}
						
		/// <summary>
		/// Caps both the paths kept per vertex and the number of sentences returned.
		/// </summary>
		private Int32 solution_set_size;
		/// <summary>
		/// Scratch list for backtracking that holds the current path in sentence order.
		/// </summary>
		private LinkedList<VertexData> phrase_seq = new LinkedList<VertexData>();
		private List<Solution> sentences = new List<Solution>();
		
		public SLMGraph(LexiconGraph lexicon_graph, LanguageMode slm, Int32 solution_set_size)
		{
			Console.Write("Making statistical language model graph... ");

			this.solution_set_size = solution_set_size;

			// Lexicon edge ids serve as vertex indexes; index 0 is the start and the last index is
			// the terminal.
			this.vertex_count = lexicon_graph.EdgeCount + 2;
			this.InitializeVertex();

			for (Int32 i = 0; i < this.vertex_count; ++i)
			{
				this.vertex[i].data = new VertexData(solution_set_size);
			}

			foreach (Edge edge in lexicon_graph.Edges)
			{
				Int32 v_index = (edge.data as LexiconGraph.EdgeData).id;

				(this.vertex[v_index].data as VertexData).phrase = (edge.data as LexiconGraph.EdgeData).phrase;
				(this.vertex[v_index].data as VertexData).pinyin_sequence = (edge.data as LexiconGraph.EdgeData).pinyin_sequence;
			}


			// Phrases leaving the lexicon's first vertex can open a sentence and are scored by
			// their unigram.
			foreach (Edge to in lexicon_graph.Vertexes[0].to)
			{
				Int32 v_index = (to.data as LexiconGraph.EdgeData).id;

				this.AddEdge(0, v_index, slm.GetUnigram((to.data as LexiconGraph.EdgeData).phrase));
			}

			// Weight 1 becomes log 0, so ending a sentence leaves its score unchanged.
			foreach (Edge from in lexicon_graph.Vertexes[lexicon_graph.VertexCount - 1].from)
			{
				Int32 v_index = (from.data as LexiconGraph.EdgeData).id;

				this.AddEdge(v_index, this.vertex_count - 1, 1); // to the terminal symbol
			}

			(this.vertex[0].data as VertexData).phrase = "(S)";
			(this.vertex[this.vertex_count - 1].data as VertexData).phrase = "(T)";

			// Each phrase entering a lexicon vertex is joined to each phrase leaving it, scored by
			// the bigram of that pair.
			for (Int32 i = 0; i < lexicon_graph.VertexCount; ++i)
			{
				foreach (Edge edge_from in lexicon_graph.Vertexes[i].from)
				{
					Int32 v_from_index = (edge_from.data as LexiconGraph.EdgeData).id;
					String v_from_phrase = (edge_from.data as LexiconGraph.EdgeData).phrase;

					foreach (Edge edge_to in lexicon_graph.Vertexes[i].to)
					{
						Int32 v_to_index = (edge_to.data as LexiconGraph.EdgeData).id;
						String v_to_phrase = (edge_to.data as LexiconGraph.EdgeData).phrase;

						this.AddEdge(v_from_index, v_to_index, slm.GetBigram(v_from_phrase, v_to_phrase));
					}
				}
			}

			Console.WriteLine("Done.");			
		}

		/// <summary>
		/// Natural log turns products of probabilities into sums; a probability of 0 gives negative
		/// infinity.
		/// </summary>
		private double CalculateWeight(double weight)
		{
			return Math.Log(weight);
		}

		protected Edge AddEdge(Int32 from, Int32 to, double weight)
		{
			Edge new_edge = this.AddEdge(this.vertex[from], this.vertex[to]);

			new_edge.data = new EdgeData();
			(new_edge.data as EdgeData).weight = this.CalculateWeight(weight);

			return new_edge;
		}

		/// <summary>
		/// The vertex is marked before recursing, so each vertex is computed once. The start is
		/// pre-marked with one zero entry, which ends the recursion; a vertex with no incoming
		/// edges keeps an empty set.
		/// </summary>
		protected void CalculatePath(Vertex vcur)
		{
			VertexData vcur_data = vcur.data as VertexData;

			vcur_data.calculated = true;

			foreach (Edge from in vcur.from)
			{
				double edge_weight = (from.data as EdgeData).weight;
				Vertex vprev = from.from;
				VertexData vprev_data = vprev.data as VertexData;

				if (vprev_data.calculated == false)
				{
					this.CalculatePath(vprev);
				}

				foreach (Distance prev_dist in vprev_data.dist)
				{
					Boolean added = vcur_data.dist.Add(new Distance(prev_dist.distance + edge_weight, from, prev_dist));
					// The predecessor's set is in descending order, so once one candidate is
					// rejected every later one would be too.
					if (added == false)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Orders the higher log-probability first.
		/// </summary>
		private Int32 SolutionCompare(Solution a, Solution b)
		{
			if (a.probability > b.probability)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Prepending each vertex means phrase_seq reads in sentence order once the start is
		/// reached, and RemoveFirst restores it for the next branch. At the terminal every stored
		/// entry is followed; further back only the single predecessor entry is passed, so each
		/// terminal entry yields one sentence, its score summed from edge weights.
		/// </summary>
		private void MakeSentence(Vertex vcur, IEnumerable<Distance> dist_set, double new_probability)
		{
			phrase_seq.AddFirst(vcur.data as VertexData);

			foreach (Distance e in dist_set)
			{
				Edge edge_prev = e.previous;

				if (edge_prev != null)
				{
					MakeSentence(edge_prev.from, new Distance[] { e.previous_distance }, new_probability + (edge_prev.data as EdgeData).weight);
				}
				else
				{
					StringBuilder phrase_string = new StringBuilder();
					List<String> pinyin_seq = new List<String>();

					for (LinkedListNode<VertexData> vdata = phrase_seq.First; vdata != null; vdata = vdata.Next)
					{
						// Skips the start and terminal vertices, which have no pinyin sequence.
						if (vdata.Value.phrase != null && vdata.Value.pinyin_sequence != null)
						{
							phrase_string.Append(vdata.Value.phrase);

							foreach (String pinyin in vdata.Value.pinyin_sequence.Pinyins)
							{
								pinyin_seq.Add(pinyin);
							}
						}
					}

					Solution solution = new Solution();
					solution.sentence = phrase_string.ToString();
					solution.probability = new_probability;
					solution.pinyin = pinyin_seq.ToArray();

					this.sentences.Add(solution);
				}
			}

			phrase_seq.RemoveFirst();
		}

		/// <summary>
		/// Seeds the start with score 0 and no back-pointer before computing from the terminal.
		/// </summary>
		public Solution[] MakeSentence()
		{
			VertexData start_data = this.vertex[0].data as VertexData;
			start_data.calculated = true;
			start_data.dist.Add(new Distance(0, null, null));

			this.CalculatePath(this.vertex[this.vertex_count - 1]);

			this.MakeSentence(this.vertex[this.vertex_count - 1], (this.vertex[this.vertex_count - 1].data as VertexData).dist, 0);

			sentences.Sort(SolutionCompare);

			List<Solution> result = new List<Solution>();

			// Different phrase splits can spell the same characters; after sorting, only the
			// first, highest-scoring copy of each is kept, up to solution_set_size.
			for (Int32 i = 0; i < this.sentences.Count; ++i)
			{
				Boolean duplicated = false;

				foreach (Solution solution in result)
				{
					if (this.sentences[i].sentence == solution.sentence)
					{
						duplicated = true;
						break;
					}
				}

				if (!duplicated)
				{
					Console.WriteLine("{0} {1}", this.sentences[i].sentence, Math.Exp(this.sentences[i].probability));
					result.Add(this.sentences[i]);

					if (result.Count >= this.solution_set_size)
					{
						break;
					}
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Writes one line per edge: source id and phrase, target id and phrase, then the log
		/// weight.
		/// </summary>
		public override String ToString()
		{
			StringBuilder result = new StringBuilder();

			foreach (Graph.Edge edge in this.edges)
			{
				Graph.Vertex v_start = edge.from;
				Graph.Vertex v_end = edge.to;

				result.AppendFormat("{0}(\"{1}\") {2}(\"{3}\") {4}", v_start.id,
					(v_start.data as VertexData).phrase,
					v_end.id,
					(v_end.data as VertexData).phrase,
					(edge.data as EdgeData).weight);

				result.AppendLine();
			}

			return result.ToString();
		}
	}
}
