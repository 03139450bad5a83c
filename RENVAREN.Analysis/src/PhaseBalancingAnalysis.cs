using RENVAREN.Detailed;
using RENVAREN.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	[ComVisible(true)]
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C84")]
	public class PhaseBalancingAnalysis : LoadFlowAnalysis
	{
		public PhaseBalancingAnalysis()
		{
			mNumChanges = 10;
			mCrossPhasing = false;
		}

		#region properties
		public int MaxChanges
		{
			get { return mNumChanges; }
			set
			{
				// Zero or negative counts are rejected so the search always tries at least one
				// change.
				if (value < 1)
					throw new ArgumentOutOfRangeException("MaxChanges", value, "Must be at least one change");
				else
					mNumChanges = value;
			}
		}
		public bool AllowCrossPhasing
		{
			get { return mCrossPhasing; }
			set { mCrossPhasing = value; }
		}

		/// <summary>
		/// Null means every node may change; meter-layer nodes are never candidates.
		/// </summary>
		public DessObjectCollection ChangeLocations
		{
			set
			{
				if (value == null)
					mChangeLocations = null;
				else
				{
					mChangeLocations = new List<int>();
					foreach (DessObject obj in value)
						if (obj is Node && !(obj as Node).LayerRef.IsMeterLayer)
							mChangeLocations.Add(obj.ID);
				}
			}
		}
		#endregion

		protected override Results RunAnalysis(ProgressTracker progress)
		{
			// Change candidates are collected once from the initial topology and are not rebuilt
			// after each applied change.
			GetChangeItems();

			try
			{
				PrepareData();
			}
			catch (Exception e)
			{
				// The failure is logged before rethrowing so it is kept in Errors.
				Errors.Add(new Error(2005, string.Format("Unexpected error '{0}' preparing load flow", e.Message), ErrorType.Error));
				throw e;
			}

			(mSystem as DetailedSystem).SetLoading(Hour, Week.ID, Season.ID, Temperature, Scaling);
			IterateUntilStable(progress.SetSubTask("Initial load flow", (float)0, (float)10));

			Complex origLoss = PrimarySeriesLosses();

			// find the changes iteratively
			int numChanges = 0;
			iChanges = new List<ResultPhaseInfo>();
			// Greedy loop: each pass applies the single best estimated change, reruns the load
			// flow, and keeps it only if real losses actually fell.
			while (numChanges < mNumChanges)
			{
				ResultPhaseInfo change = FindBestPhaseChange();
				if (change == null)
					break;

				// make the changes
				change.PhaseInfo.ChangePhasing(change.Change);

				// rerun iteration
				PrepareData();
				(mSystem as DetailedSystem).SetLoading(Hour, Week.ID, Season.ID, Temperature, Scaling);
				// Progress splits the remaining 90 percent into MaxChanges + 1 slices using
				// integer division, so with 10 changes each slice is 90 / 11 = 8 and the last
				// slice ends at 90, not 100.
				IterateUntilStable(progress.SetSubTask(string.Format("Finding change {0}", numChanges), (float)(10 + (90 / (mNumChanges + 1)) * (numChanges)), (float)(10 + (90 / (mNumChanges + 1)) * (numChanges + 1))));

				change.OrigLosses = origLoss;
				// Incremental savings are measured against the last kept change, so a rejected
				// change never becomes the baseline.
				change.PrevLosses = (iChanges.Count == 0) ? origLoss : iChanges[iChanges.Count - 1].NewLosses;
				change.NewLosses = PrimarySeriesLosses();

				// check that losses have been reduced
				if (change.NewLosses.Re < change.PrevLosses.Re)
				{
					numChanges++;
					iChanges.Add(change);
				}
				else
				{
					// reverse the change, don't count it
					Errors.Clear();

					// The reverse change maps each new phase back to its original, restoring the
					// model before the rerun.
					change.PhaseInfo.ChangePhasing(change.Change.Reverse());

					// rerun iteration
					PrepareData();
					(mSystem as DetailedSystem).SetLoading(Hour, Week.ID, Season.ID, Temperature, Scaling);
					IterateUntilStable(progress.SetSubTask(string.Format("Finding change {0}", numChanges), (float)(10 + (90 / (mNumChanges + 1)) * (numChanges)), (float)(10 + (90 / (mNumChanges + 1)) * (numChanges + 1))));

					// no more improvements found
					break;
				}
			}

			return new PhaseBalancingResults(this);
		}

		/// <summary>
		/// Builds the candidate list: transformers with fewer phases than their node, and spurs
		/// whose first line has fewer phases than the node and carries its own phases downstream.
		/// </summary>
		private void GetChangeItems()
		{
			Hashtable allNds = new Hashtable();
			if (mChangeLocations == null)
			{
				foreach (Node node in System.Nodes.Values)
					allNds.Add(node, null);
			}
			else
			{
				foreach (int nodeID in mChangeLocations)
					allNds.Add(mSystem.Nodes[nodeID], null);
			}

			// Get list of change items
			mChangeItems = new List<BasePhaseInfo>();
			// A spur reached from several nodes is added only once, keyed by its entry lines.
			Hashtable spurLinesUsed = new Hashtable(); // lines in spurs that we're already going to change

			foreach (Node node in allNds.Keys)
			{
				Phasing nodePh = node.AttachedPhasing();

				// Check for transformer changes
				DistributionTransformer trans = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;

				if (trans != null && trans.PhElement.NumPhases() < nodePh.NumPhases())
				{
					mChangeItems.Add(new TransPhaseInfo(trans));
				}

				// Check for spural line changes
				foreach (LoadFlowLine line in node.Lines)
					if (line.PhLine.NumPhases() < nodePh.NumPhases() && line.DownPhases(node) == line.PhLine && !spurLinesUsed.ContainsKey(line))
					{
						SpurPhaseInfo spur = GetSpurInfo(line, allNds);

						if (spur != null)
						{
							// don't traverse this spur again
							foreach (Line aLine in spur.StartLines)
								spurLinesUsed[aLine] = null;

							mChangeItems.Add(spur);
						}
					}
			}
		}

		/// <summary>
		/// Returns null when the spur cannot be changed as one unit, either because a downstream
		/// line has other phases or because an entry node lies outside the selected nodes.
		/// </summary>
		private SpurPhaseInfo GetSpurInfo(LoadFlowLine line, Hashtable selNodes)
		{
			Dictionary<LoadFlowLine, object> spurLines = new Dictionary<LoadFlowLine, object>();
			Dictionary<LoadFlowNode, object> openPointNodes = new Dictionary<LoadFlowNode, object>();
			Dictionary<LoadFlowLine, object> downstreamLines = new Dictionary<LoadFlowLine, object>();
			SpurPhaseInfo phInfo;

			// With cross phasing, the spur is the first line plus everything traced downstream;
			// open points are not followed and no upstream-node check is made.
			if (mCrossPhasing)
			{
				// find all reachable downstream lines in either of the new phases
				// the spur is the first line and all lines reachable from the last line
				DessObjectCollection innerLines = new DessObjectCollection();
				mSystem.DirectedTrace(line.DownNode(), null, true, true, PhaseType.ABC, null, innerLines);

				// all lines must be the same phase as the spur line
				foreach (LoadFlowLine innerLine in innerLines)
				{
					if (innerLine.PhLine != line.PhLine)
						return null;

					spurLines[innerLine] = null;
				}

				// include the first line and all lines downstream from the first line
				spurLines[line] = null;
				downstreamLines[line] = null;
				phInfo = new SpurPhaseInfo(spurLines.Keys, openPointNodes.Keys, downstreamLines.Keys);
			}
			else
			{
				// check all nodes and lines reachable from the spur line
				// multiple starting lines must be on the same phase
				Queue entryLines = new Queue();
				entryLines.Enqueue(line);

				while (entryLines.Count > 0)
				{
					LoadFlowLine entryLine = entryLines.Dequeue() as LoadFlowLine;

					// lines coming from source can't be changed
					if (!selNodes.ContainsKey(entryLine.UpNode()))
					{
						return null;
					}

					// lines reachable are downstream
					DessObjectCollection lines = new DessObjectCollection();
					DessObjectCollection innerLines = new DessObjectCollection();
					mSystem.DirectedTrace(entryLine.DownNode(), null, true, true, PhaseType.ABC, lines, innerLines);

					foreach (LoadFlowLine innerLine in innerLines)
					{
						// all lines must be the same phase as the spur line
						if (innerLine.PhLine != line.PhLine)
							return null;

						spurLines[innerLine] = null;
						LoadFlowNode nd = innerLine.DownNode() as LoadFlowNode;
						Switch swch = nd.ContainsElmt(ElementType.Switch) as Switch;

						// points reachable through a switch open on the same phase as the line have new phases
						if (swch != null && swch.PhOpen.Contains(innerLine.PhLine) && nd.Lines.Count == 2 && !openPointNodes.ContainsKey(nd)
							&& (nd.Lines[0] as Line).PhLine == (nd.Lines[1] as Line).PhLine
							&& (nd.Lines[0] as Line).PhConnected != PhaseType.None && (nd.Lines[1] as Line).PhConnected != PhaseType.None)
						{
							openPointNodes[nd] = null;

							// lines on the other side of the switch need to be checked again
							Line startLine = GetOtherStartLine(innerLine, nd);
							entryLines.Enqueue(startLine);
						}
					}

					// include the entry line and all lines downstream of the entry line
					spurLines[entryLine] = null;
					downstreamLines[entryLine] = null;
				}

				phInfo = new SpurPhaseInfo(spurLines.Keys, openPointNodes.Keys, downstreamLines.Keys);
			}

			return phInfo;
		}

		// give the lines connected to the other side of a switch and running through other switches
		private Line GetOtherStartLine(Line altLine, Node openNode)
		{
			Line otherStartLine = (altLine == openNode.Lines[0] as Line) ? openNode.Lines[1] as Line : openNode.Lines[0] as Line;
			Node prevNode = otherStartLine.UpNode();

			while (otherStartLine.PhLine == prevNode.PhConnected)
			{
				Line otherPrevLine = null;

				foreach (Line aLine in prevNode.Lines)
					if (aLine.UpPhases(prevNode) == altLine.PhLine && prevNode.LoopPhasing() == PhaseType.None)
					{
						otherPrevLine = aLine;
						break;
					}

				if (otherPrevLine == null)
					break;

				otherStartLine = otherPrevLine;
				prevNode = otherStartLine.UpNode();
			}

			return otherStartLine;
		}

		/// <summary>
		/// Picks the candidate with the largest estimated real loss reduction; returns null when no
		/// change has a positive estimate.
		/// </summary>
		private ResultPhaseInfo FindBestPhaseChange()
		{
			ResultPhaseInfo retVal = null;
			double maxDiff = Double.MinValue;

			foreach (BasePhaseInfo change in mChangeItems)
			{
				foreach (PhasingChange phaseChange in change.AlternatePhasing())
				{
					double diff = change.LossDifference(phaseChange, mSystem as LoadFlowSystem).Re;

					if (diff > 0 && diff > maxDiff)
					{
						maxDiff = diff;
						retVal = new ResultPhaseInfo(change, phaseChange);
					}
				}
			}

			return retVal;
		}

		private int mNumChanges;
		private bool mCrossPhasing;

		private List<int> mChangeLocations;
		private List<BasePhaseInfo> mChangeItems;
		internal List<ResultPhaseInfo> iChanges;
	}
}
