/*
 * Models one candidate place where phasing can be reassigned. It holds the shared logic for
 * listing the allowed reassignments, applying one to a node's elements and estimating the loss
 * saving it brings. Subclasses supply the current and parent phasing and apply the change to their
 * own lines or nodes. They also build a per-line current-change map through UpstreamCurrentChanges
 * and pass it to the map-based LossDifference. A PhasingChange is read by original phase position:
 * slots 0, 1 and 2 hold the new phase for the original A, B and C, or None when that phase is not
 * in use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RENVAREN.Analysis
{
	abstract class BasePhaseInfo
	{
		/// <summary>
		/// Phases available upstream of this item; AlternatePhasing only offers targets whose
		/// combined phases fit within it.
		/// </summary>
		public abstract Phasing ParentPhasing { get; }

		public abstract Phasing CurrPhasing { get; }

		/// <returns>The difference between the change losses and current change losses</returns>
		public abstract Complex LossDifference(PhasingChange phChange, LoadFlowSystem system);

		/// <summary>Change the phasing of the phase change</summary>
		public abstract void ChangePhasing(PhasingChange phChange);

		/// <returns>The possible alternate phases this phase could be set to</returns>
		public ICollection AlternatePhasing()
		{
			PhasingChange[] changes = null;

			// Each case lists every relabelling of the in-use phases onto distinct phases except
			// the unchanged one. That gives two options for one phase and five for two phases (3×2
			// ordered pairs minus the identity). Any other phasing, such as ABC, matches no case
			// and leaves changes null.
			switch ((PhaseType)CurrPhasing)
			{
				case PhaseType.A:
					changes = new PhasingChange[2];
					changes[0] = new PhasingChange(PhaseType.B, PhaseType.None, PhaseType.None);
					changes[1] = new PhasingChange(PhaseType.C, PhaseType.None, PhaseType.None);
					break;
				case PhaseType.B:
					changes = new PhasingChange[2];
					changes[0] = new PhasingChange(PhaseType.None, PhaseType.A, PhaseType.None);
					changes[1] = new PhasingChange(PhaseType.None, PhaseType.C, PhaseType.None);
					break;
				case PhaseType.C:
					changes = new PhasingChange[2];
					changes[0] = new PhasingChange(PhaseType.None, PhaseType.None, PhaseType.A);
					changes[1] = new PhasingChange(PhaseType.None, PhaseType.None, PhaseType.B);
					break;
				case PhaseType.AB:
					changes = new PhasingChange[5];
					changes[0] = new PhasingChange(PhaseType.A, PhaseType.C, PhaseType.None);
					changes[1] = new PhasingChange(PhaseType.B, PhaseType.A, PhaseType.None);
					changes[2] = new PhasingChange(PhaseType.B, PhaseType.C, PhaseType.None);
					changes[3] = new PhasingChange(PhaseType.C, PhaseType.A, PhaseType.None);
					changes[4] = new PhasingChange(PhaseType.C, PhaseType.B, PhaseType.None);
					break;
				case PhaseType.CA:
					changes = new PhasingChange[5];
					changes[0] = new PhasingChange(PhaseType.A, PhaseType.None, PhaseType.B);
					changes[1] = new PhasingChange(PhaseType.B, PhaseType.None, PhaseType.A);
					changes[2] = new PhasingChange(PhaseType.B, PhaseType.None, PhaseType.C);
					changes[3] = new PhasingChange(PhaseType.C, PhaseType.None, PhaseType.A);
					changes[4] = new PhasingChange(PhaseType.C, PhaseType.None, PhaseType.B);
					break;
				case PhaseType.BC:
					changes = new PhasingChange[5];
					changes[0] = new PhasingChange(PhaseType.None, PhaseType.A, PhaseType.B);
					changes[1] = new PhasingChange(PhaseType.None, PhaseType.A, PhaseType.C);
					changes[2] = new PhasingChange(PhaseType.None, PhaseType.B, PhaseType.A);
					changes[3] = new PhasingChange(PhaseType.None, PhaseType.C, PhaseType.A);
					changes[4] = new PhasingChange(PhaseType.None, PhaseType.C, PhaseType.B);
					break;
			}


			Phasing parentPhasing = ParentPhasing;

			// all parent phasing is valid
			if (parentPhasing == PhaseType.ABC)
				return changes;

			// for each parent phasing choose the ones with phases in the original parent phasing

			ArrayList choices = new ArrayList();

			// Keeps a change only when its combined new phases are contained in the parent
			// phasing; e.g. an A item under an AB parent keeps the move to B and drops the move to
			// C.
			foreach (PhasingChange aChange in changes)
				if (parentPhasing.Contains(aChange.NewPhasing))
					choices.Add(aChange);

			return choices;
		}

		/// <summary>
		/// Rewrites every element on the node to the new phasing and moves per-phase data from each
		/// original slot to the slot of its target phase; element types not listed here are left
		/// untouched.
		/// </summary>
		protected void ChangePhasing(Node node, PhasingChange phChange)
		{
			foreach (Element elmt in node.Elements)
			{
				switch (elmt.SubType)
				{
					case AssetType.Switch:
						// directly switch phasing
						elmt.PhElement = phChange.NewPhasing;
						break;
					case AssetType.TransmissionLine:
					case AssetType.LocalTransformer:
					case AssetType.Regulator:
					case AssetType.OpenPoint:
						// directly switch phasing
						elmt.PhElement = phChange.NewPhasing;
						break;
					// New sizes start at zero, so only the in-use phases carry values after the
					// move; e.g. change (None, C, None) moves the B size into the C slot and
					// leaves B at zero.
					case AssetType.Capacitor:
						{
							// switch phasing
							FloatSet oldSizes = (elmt as Capacitor).Size;
							FloatSet newSizes = new FloatSet(0, 0, 0);
							if (phChange.OldPhasing[0])
								newSizes[Phasing.ToIndex(phChange[0])] = oldSizes[0];
							if (phChange.OldPhasing[1])
								newSizes[Phasing.ToIndex(phChange[1])] = oldSizes[1];
							if (phChange.OldPhasing[2])
								newSizes[Phasing.ToIndex(phChange[2])] = oldSizes[2];

							elmt.PhElement = phChange.NewPhasing;
							(elmt as Capacitor).Size = newSizes;
							break;
						}
					case AssetType.Load:
						{
							// switch phasing
							if ((elmt as Detailed.DetailedLoad).IsDetailed)
							{
								foreach (Detailed.LoadSet loadSet in (elmt as Detailed.DetailedLoad).Loads)
								{
									FloatSet oldSet = loadSet.Loading;
									FloatSet newSet = new FloatSet(0, 0, 0);
									if (phChange.OldPhasing[0])
										newSet[Phasing.ToIndex(phChange[0])] = oldSet[0];
									if (phChange.OldPhasing[1])
										newSet[Phasing.ToIndex(phChange[1])] = oldSet[1];
									if (phChange.OldPhasing[2])
										newSet[Phasing.ToIndex(phChange[2])] = oldSet[2];
									loadSet.Loading = newSet;
								}
							}
							else
							{
								ComplexSet oldSet = (elmt as Detailed.DetailedLoad).Loading;
								ComplexSet newSet = ComplexSet.Zero;
								ComplexSet oldPvQvSet = (elmt as Detailed.DetailedLoad).PvQv;
								ComplexSet newPvQvSet = ComplexSet.Zero;

								if (phChange.OldPhasing[0])
									newSet[Phasing.ToIndex(phChange[0])] = oldSet[0];
								if (phChange.OldPhasing[0])
									newPvQvSet[Phasing.ToIndex(phChange[0])] = oldPvQvSet[0];
								if (phChange.OldPhasing[1])
									newSet[Phasing.ToIndex(phChange[1])] = oldSet[1];
								if (phChange.OldPhasing[1])
									newPvQvSet[Phasing.ToIndex(phChange[1])] = oldPvQvSet[1];
								if (phChange.OldPhasing[2])
									newSet[Phasing.ToIndex(phChange[2])] = oldSet[2];
								if (phChange.OldPhasing[2])
									newPvQvSet[Phasing.ToIndex(phChange[2])] = oldPvQvSet[2];

								(elmt as Detailed.DetailedLoad).Loading = newSet;
								(elmt as Detailed.DetailedLoad).PvQv = newPvQvSet;
							}
							elmt.PhElement = phChange.NewPhasing;
							break;
						}
					// A fuse that is already ABC keeps its phasing. Its open phases are still
					// remapped the same way, so a phase that was open stays open under its new
					// label.
					case AssetType.Fuse:
						{
							// phase change could be bogus
							if (elmt.PhElement != PhaseType.ABC)
								elmt.PhElement = phChange.NewPhasing;

							// also have to change switch phasing of open phases
							Switch swch = elmt as Switch;
							Phasing newOpenPhases = new Phasing(PhaseType.None);

							// switch phasing
							if (phChange.OldPhasing[0] && swch.PhOpen[0])
								newOpenPhases |= phChange[0];
							if (phChange.OldPhasing[1] && swch.PhOpen[1])
								newOpenPhases |= phChange[1];
							if (phChange.OldPhasing[2] && swch.PhOpen[2])
								newOpenPhases |= phChange[2];

							swch.PhOpen = newOpenPhases;

							break;
						}
				}
			}
		}

		/// <summary>
		/// Estimates how each line's current shifts if the phases drawn at startNode were
		/// relabelled, adding the results into linesChanges so several calls can share one map. The
		/// current is first turned into per-phase power at the node's voltage. For each line the
		/// trace finds on phase phIndex, that power is turned back into current at the line's
		/// upstream voltage, added on the slot of the target phase and subtracted from slot
		/// phIndex.
		/// </summary>
		protected void UpstreamCurrentChanges(LoadFlowNode startNode, ComplexSet current, PhasingChange phChange, LoadFlowSystem system, Dictionary<LoadFlowLine, ComplexSet> linesChanges)
		{
			ComplexSet PQ = new ComplexSet(Complex.Conj(current[0]) * startNode.Voltage[0],
										   Complex.Conj(current[1]) * startNode.Voltage[1],
											Complex.Conj(current[2]) * startNode.Voltage[2]);

			// for each changed phase find the lines between the start node and the source
			for (int phIndex = 0; phIndex < 3; phIndex++)
			{
				if (phChange[phIndex] == PhaseType.None)
					continue;

				int newIndex = phIndex;
				int origIndex = Phasing.ToIndex(phChange[phIndex]);
				DessObjectCollection downstreamLines = new DessObjectCollection();
				system.DirectedTrace(startNode, null, false, true, Phasing.FromIndex(phIndex), null, downstreamLines);

				foreach (LoadFlowLine line in downstreamLines)
				{
					// Lines reached by more than one phase or start node accumulate into one entry
					// that starts at zero.
					if (!linesChanges.ContainsKey(line))
						linesChanges[line] = ComplexSet.Zero;

					ComplexSet lineChange = linesChanges[line];

					// add to the new phase
					if (origIndex >= 0 && line.PhConnected[origIndex])
						lineChange[origIndex] += Complex.Conj(PQ[newIndex] / (line.UpNode(origIndex) as LoadFlowNode).Voltage[origIndex]);

					// remove from the orig phase
					if (newIndex >= 0 && line.PhConnected[newIndex])
						lineChange[newIndex] -= Complex.Conj(PQ[newIndex] / (line.UpNode(newIndex) as LoadFlowNode).Voltage[newIndex]);

					// Stores the updated set back so the dictionary entry holds the running sum.
					linesChanges[line] = lineChange;
				}
			}
		}

		/// <summary>
		/// Sums, over every line in the map, the loss with its present current minus the loss with
		/// the changed current. A positive real part means the change lowers losses, and
		/// FindBestPhaseChange keeps only positive values.
		/// </summary>
		protected Complex LossDifference(Dictionary<LoadFlowLine, ComplexSet> lineCurrentChanges)
		{
			Complex totalImpr = Complex.Zero;

			// calculate the losses and the decrease in loss
			foreach (LoadFlowLine line in lineCurrentChanges.Keys)
			{
				ComplexSet change = lineCurrentChanges[line];

				Complex currLoss = LineLoss(line.PhConnected, line.Current, ComplexSet.Zero, line.PositiveImp);
				Complex otherLoss = LineLoss(line.PhConnected, line.Current, change, line.PositiveImp);

				totalImpr += currLoss - otherLoss;
			}

			return totalImpr;
		}

		/// <summary>
		/// Adds |I|² times the impedance over connected phases only. Example: 10 on phase A with a
		/// change of -4 and impedance 0.5+1j gives 36×(0.5+1j) = 18+36j, against 50+100j with no
		/// change, a saving of 32+64j.
		/// </summary>
		private Complex LineLoss(Phasing ph, ComplexSet current, ComplexSet currChange, Complex impedance)
		{
			Complex retVal = Complex.Zero;

			for (int i = 0; i < 3; i++)
				if (ph[i] == true)
				{
					Complex phCurr = current[i] + currChange[i];
					retVal += (phCurr * Complex.Conj(phCurr)) * impedance;
				}

			return retVal;
		}
	}
}
