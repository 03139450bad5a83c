/*
 * Treats a single distribution transformer as a phasing candidate. Its element phasing is the
 * current phasing, its node's attached phasing bounds the targets, and a change remaps the
 * elements on its parent node. Savings are estimated from the load current at that node.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVAREN.Analysis
{
	/// <summary>Helper class for single transformer changes</summary>
	class TransPhaseInfo : BasePhaseInfo
	{
		public DistributionTransformer mDistTrans;

		public TransPhaseInfo(DistributionTransformer trans)
		{
			mDistTrans = trans;
		}

		public DistributionTransformer DistTrans
		{
			get { return mDistTrans; }
		}

		public override Phasing CurrPhasing { get { return mDistTrans.PhElement; } }

		public override Phasing ParentPhasing { get { return mDistTrans.ParentNode.AttachedPhasing(); } }

		/// <summary>Changes the phasing of this phase change</summary>
		public override void ChangePhasing(PhasingChange phChange)
		{
			ChangePhasing(mDistTrans.ParentNode, phChange);
		}

		public override Complex LossDifference(PhasingChange phChange, LoadFlowSystem system)
		{
			Dictionary<LoadFlowLine, ComplexSet> lineCurrentChanges = new Dictionary<LoadFlowLine, ComplexSet>();

			// calc the total load on the transformer from its node's voltage
			ComplexSet transTotalPQ = ComplexSet.Zero;
			// Only load, transformer load and transformer loss injections count. Each power value
			// is scaled by 1000, divided by the node voltage and conjugated to give a current.
			// Phases with zero voltage are skipped to avoid dividing by zero.
			foreach (Injection inj in (mDistTrans.ParentNode as LoadFlowNode).Injections)
			{
				if (inj.InjectionType != InjectionType.Load &&
					inj.InjectionType != InjectionType.TransLoad &&
					inj.InjectionType != InjectionType.TransLoss)
					continue;

				ComplexSet PQinj = inj.Power;
				ComplexSet volts = (mDistTrans.ParentNode as LoadFlowNode).Voltage;

				for (int phIndex = 0; phIndex < 3; phIndex++)
				{
					if (volts[phIndex] != Complex.Zero)
						transTotalPQ[phIndex] += Complex.Conj(PQinj[phIndex] * 1000.0 / volts[phIndex]);
				}
			}

			UpstreamCurrentChanges(mDistTrans.ParentNode as LoadFlowNode, transTotalPQ, phChange, system, lineCurrentChanges);

			return LossDifference(lineCurrentChanges);
		}
	}
}
