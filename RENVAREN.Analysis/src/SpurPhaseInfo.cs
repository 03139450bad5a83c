/*
 * Represents a spur: a group of lines sharing one phasing that can be moved to other phases
 * together. Its entry lines supply the current phasing, the parent phasing and the currents used
 * to estimate savings. ChangePhasing rewrites every spur line and the elements on their downstream
 * nodes.
 */
using System.Collections;
using System.Collections.Generic;

namespace RENVAREN.Analysis
{
	/// <summary>Helper class for changes that use spurs</summary>
	class SpurPhaseInfo : BasePhaseInfo
	{
		/// <summary>Spur Entry Lines</summary>
		private List<LoadFlowLine> mStartLines;
		/// <summary>Spur Lines</summary>
		private List<LoadFlowLine> mLines;
		/// <summary>Spur Nodes connect to open points</summary>
		private List<LoadFlowNode> mOpenPointNodes;

		public SpurPhaseInfo(IEnumerable<LoadFlowLine> lines,
			IEnumerable<LoadFlowNode> openPoints, IEnumerable<LoadFlowLine> startLines)
		{
			mLines = new List<LoadFlowLine>(lines);
			mOpenPointNodes = new List<LoadFlowNode>(openPoints);
			mStartLines = new List<LoadFlowLine>(startLines);
		}

		public List<LoadFlowLine> Lines { get { return mLines; } }

		public List<LoadFlowNode> OpenPointNodes { get { return mOpenPointNodes; } }

		public List<LoadFlowLine> StartLines { get { return mStartLines; } }

		public override Phasing CurrPhasing
		{
			get { return mStartLines[0].PhLine; }
		}

		public override Phasing ParentPhasing
		{
			get
			{
				// Intersects the connected phases of every entry line's upstream node; e.g. AB and
				// BC give B.
				Phasing retVal = PhaseType.ABC;

				foreach (LoadFlowLine lLine in mStartLines)
					retVal &= lLine.UpNode().PhConnected;

				return retVal;
			}
		}

		public override void ChangePhasing(PhasingChange phChange)
		{
			Hashtable changedNodes = new Hashtable();

			// change all of the lines in the spur
			foreach (LoadFlowLine line in mLines)
			{
				// Each downstream node is collected once, so its elements are remapped only once
				// even if several lines end there.
				changedNodes[line.DownNode()] = null;

				line.PhLine = phChange.NewPhasing;
			}

			foreach (Node nd in changedNodes.Keys)
				ChangePhasing(nd, phChange);
		}

		public override Complex LossDifference(PhasingChange phChange, LoadFlowSystem system)
		{
			Dictionary<LoadFlowLine, ComplexSet> lineCurrentChanges = new Dictionary<LoadFlowLine, ComplexSet>();

			// Every entry line adds its current shift to the same map, so upstream lines shared by
			// several entries combine before losses are summed.
			foreach (LoadFlowLine startLine in mStartLines)
				UpstreamCurrentChanges(startLine.UpNode() as LoadFlowNode, startLine.Current,
					phChange, system, lineCurrentChanges);

			return LossDifference(lineCurrentChanges);
		}
	}
}
