using System;
using System.Collections;
using System.Runtime.InteropServices;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	[ ComVisible(true),
    GuidAttribute("15F2C1B5-06A0-441c-B339-60FA92175C85")]
	public class ShortCircuitAnalysis : Analysis
	{
		protected internal enum FaultLevel
		{
			Max,
			Min
		}

		// User Settable Data
		protected ArrayList			mResultNodes;
		protected bool				mIEC;
		protected bool				mMinIncludeMotorGen;
		protected float				mMaxVoltage, mMinVoltage;
		internal Hashtable			mResults;
		
		/// <summary>
		/// Create Instance of ShortCircuitAnalysis Object
		/// </summary>
		public ShortCircuitAnalysis() : base()
		{
			mResultNodes = null;
			mIEC = false;
			mMinIncludeMotorGen = false;
			mMaxVoltage = 1.0f;
			mMinVoltage = 1.0f;
		}

		/// <summary>
		/// Get PowerSystem being used.  Set PowerSystem to use.
		/// </summary>
		public override PowerSystem System
		{
			set
			{
				// The system is deep-copied so that opening switches and expanding lines never
				// alter the caller's PowerSystem.
				PowerSystem sys = new PowerSystem();
				value.CopyTo(sys);
				base.System = sys;
			}

			get { return mSystem; }
		}

		/// <summary>
		/// Determines subset of nodes for which results will be computed
		/// </summary>
		public RenvarenObjectCollection ResultNodes
		{
			set
			{
				if (value == null)
					mResultNodes = null;
				else
				{
					// Only Node objects are kept, and they are stored by ID. A null value means
					// every node is a result.
					mResultNodes = new ArrayList();
					foreach(RenvarenObject obj in value)
						if (obj is Node)
							mResultNodes.Add(obj.ID);
				}
			}
		}

		/// <summary>
		/// Use IEC method
		/// </summary>
		public bool IEC60909 { set { mIEC = value;  } get { return mIEC; } }

		/// <summary>
		/// Include motors and generators in low (minimum) bounds
		/// </summary>
		public bool MinFaultIncludeMotorGen { set { mMinIncludeMotorGen = value; }  get { return mMinIncludeMotorGen; } }

		/// <summary>
		/// Maximum allowable voltage ratio (1.00 = 100% of nom) used for high fault bounds
		/// </summary>
		public float MaxVoltage { set { mMaxVoltage = value; }  get { return mMaxVoltage; } }

		/// <summary>
		/// Minimum allowable voltage ratio (1.00 = 100% of nom) used for low fault bounds
		/// </summary>
		public float MinVoltage { set { mMinVoltage = value; }  get { return mMinVoltage; } }

		/// <summary>
		/// Run the Short Circuit Analysis
		/// </summary>
		/// <param name="progress">track progress of analysis</param>
		/// <returns>Results of analysis, event Results.Empty if none computed</returns>
		protected override Results RunAnalysis(ProgressTracker progress)
		{
			mResults = new Hashtable();
			OpenSwitches();
			ExpandLineElements();
			try
			{
				// Min runs before Max. Both runs write into the same mResults table.
				RunShortCircuit(FaultLevel.Min, progress.SetSubTask("Min Fault", 0.0f, 50.0f));
				RunShortCircuit(FaultLevel.Max, progress.SetSubTask("Max Fault", 50.0f, 99.0f));
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				throw;
			}

			return CreateResults();
		}

		/// <summary>
		/// Create the result object
		/// </summary>
		/// <returns></returns>
		protected virtual Results CreateResults()
		{
			return new ShortCircuitResults(this);
		}




		/// <summary>
		/// Run
		/// </summary>
		/// <param name="type">Which fault level to compute</param>
		/// <param name="progress">track progress of analysis</param>
		protected virtual void RunShortCircuit(ShortCircuitAnalysis.FaultLevel type, ProgressTracker progress)
		{
			// Copy original system into new one to compute results
			ShortCircuitSystem sys = new ShortCircuitSystem();
			System.CopyTo(sys);
			SCNode scnode;

			// Initialize Result Structure and mark result nodes
			ArrayList results;
			if (mResultNodes == null)
			{
				foreach(SCNode node in sys.Nodes.Values)
					node.IsResult = true;
			}
			else
			{
				foreach(int nodeid in mResultNodes)
				{
					scnode = sys.Nodes[nodeid] as SCNode;
					if (scnode != null)
						scnode.IsResult = true;
				}
			}

			if (Log != null)
				Dump(sys, type, "System loaded");

			// Marked all appropriate nodes to preserve
			// 1. Remove isolated sources and load nodes that are not results
			// 2. Preserve all elements with short circuit implications
			progress.SetProgress("Simplifying data", 1.0f);
			// This must run before the Preserve marks, because it removes every node not reached
			// from a result node.
			DeleteUnconnectedNodes(sys);
			foreach(Element element in sys.Elements.Values(ElementType.Source))
				(element.ParentNode as SCNode).Preserve = true;
			foreach(PowerTransformer xfmr in sys.Elements.Values(ElementType.PowerTransformer))
			{
				(xfmr.ParentNode as SCNode).Preserve = true;
				(xfmr.SecondaryNode as SCNode).Preserve = true;
				if (xfmr.DoubleSecondary)
				{
					// Every node tied to the parent of a double-secondary transformer is kept, so
					// the secondary fault currents sum correctly.
					foreach(Line line in xfmr.ParentNode.Lines)
						(line.OtherNode(xfmr.ParentNode) as SCNode).Preserve = true;
				}
			}
			// Machine nodes are kept only at maximum fault level. At minimum, machines are left
			// out unless included through the setting.
			if (type == FaultLevel.Max || mMinIncludeMotorGen)
				foreach(Element element in sys.Elements.Values(ElementType.MotorGenerator))
					(element.ParentNode as SCNode).Preserve = true;

			// Simplify System as much as possible
			// 1. Delete non-result nodes that are spurs
			// 2. Compute admittances
			// 3. Delete Off-phase loops
			// 4. Reduce non-critical ties
			progress.SetProgress("Simplifying data", 20.0f);
			DeleteNonResultSpurs(sys);
			progress.SetProgress("Computing admittances", 30.0f);
			ComputeAdmittances(sys, type);
			SinglePhaseCut(sys);
			SimplifyNonResultSystem(sys);

			// Mark out all tied node on double secondary systems before removing result spurs
			// Otherwise, the sum of fault currents between secondaries will not be correct
			foreach(PowerTransformer xfmr in sys.Elements.Values(ElementType.PowerTransformer))
			{
				(xfmr.ParentNode as SCNode).Preserve = true;
				(xfmr.SecondaryNode as SCNode).Preserve = true;
				if (xfmr.DoubleSecondary)
				{
					foreach(Line line in xfmr.ParentNode.Lines)
						(line.OtherNode(xfmr.ParentNode) as SCNode).Preserve = true;
				}
			}
			// Existing entries are kept, so the Max run adds its impedances to the objects the Min
			// run created.
			foreach (SCNode node in sys.Nodes.Values)
				if (!mResults.ContainsKey(node.ID))
					mResults[node.ID] = new SCResult(node.IsResult);
			results = SimplifyResultSpurs(sys);
			progress.SetProgress("Solving", 50.0f);
			SolveSystem(sys, type, results);

			if (Log != null)
				Dump(sys, type, "System solved");
		}

		/// <summary>
		/// Delete nodes that are electrically unconnected from the system
		/// (isolated sources, isolated loads)
		/// </summary>
		/// <param name="sys">System to prepare</param>
		protected void DeleteUnconnectedNodes(ShortCircuitSystem sys)
		{
			RenvarenObjectCollection resultNodes = new RenvarenObjectCollection();
			foreach(SCNode node in sys.Nodes.Values)
				if (node.IsResult)
					resultNodes.Add(node);
			RenvarenObjectCollection trace = new RenvarenObjectCollection();
			sys.NetworkTrace(resultNodes, null, true, trace, null);

			// Create Hashtable for quick searching
			Hashtable tracehash = new Hashtable(trace.Count);
			foreach(Node node in trace)
				tracehash[node] = null;

			ArrayList delete = new ArrayList();
			foreach(Node node in sys.Nodes.Values)
				if (!tracehash.ContainsKey(node))
					delete.Add(node);
			foreach(Node node in delete)
				sys.Nodes.Remove(node.ID);
			sys.SetRadialConnectivity();

			// Remove any unconnected nodes.
			// This is needed in IEEE 1109.DXF that has a source that has two parent nodes!!
			delete = new ArrayList();
			// Nodes left with no connected phase after radial connectivity is set are removed as
			// well.
			foreach(Node node in sys.Nodes.Values)
				if (node.PhConnected == PhaseType.None)
					delete.Add(node);
			foreach(Node node in delete)
				sys.Nodes.Remove(node.ID);
		}

		/// <summary>
		/// Delete all non-result spurs from the system
		/// </summary>
		/// <param name="sys">System to prepare</param>
		protected void DeleteNonResultSpurs(ShortCircuitSystem sys)
		{
			// Create queue of spur nodes
			Queue queue = new Queue();
			foreach(SCNode node in sys.Nodes.Values)
				if (node.Lines.Count == 1 && !node.IsResult && !node.Preserve)
					queue.Enqueue(node);		// Do not mark as preserve since we delete and no longer need it

			SCNode node1, node2;
			while (queue.Count > 0)
			{
				node1 = queue.Dequeue() as SCNode;
				node2 = (node1.Lines[0] as SCLine).OtherNode(node1) as SCNode;
				// Remove spur node
				sys.Nodes.Remove(node1.ID);
				// Removing a spur can make its neighbour a spur, which is then queued in turn.
				if (!node2.IsResult && !node2.Preserve && node2.Lines.Count == 1)
					queue.Enqueue(node2);
			}
		}

		/// <summary>
		/// Compute line and element admittances
		/// </summary>
		/// <param name="sys"></param>
		protected void ComputeAdmittances(ShortCircuitSystem sys, ShortCircuitAnalysis.FaultLevel type)
		{
			// pu conversion = 100MVA / (CV / 1000)^2 = 100000000 / (nomVoltage^2)
			const double MegaVolt = 100000000;
			// Zero line impedance for ideal lines (used for delta side of transformer)
			Complex linezero = new Complex(0.0, 0.00001);
			// Very large impedance for when motors and generators are not included
			Complex largez = new Complex(1e+10, 1e+10);
			double conv;
			Complex zero, positive;

			// Lines (cables, regulators, reactors, ties)
			// Transformer admittance added after since this function depends on the correct line admittances
			foreach(SCLine line in sys.Lines.Values)
			{
				switch (line.Type)
				{
					case LineType.Normal:
						// Example: with 12470 V nominal, conv = 1e8 / 12470^2, about 0.643 pu per
						// ohm. Only Node1's voltage is used, so both ends are taken to share a
						// nominal voltage.
						conv = MegaVolt / ((double)line.Node1.NomVoltage * line.Node1.NomVoltage);
						// line cannot be null inside this loop, so the linezero branch is never
						// taken here.
						zero = (line == null) ? linezero : line.ConductorRef.ZeroImp * line.Length / 1000 * conv;
						positive = (line == null) ? linezero : line.ConductorRef.PositiveImp * line.Length / 1000 * conv;
						// IEC Correction Factor
						if (mIEC && type == FaultLevel.Min)
						{
							zero = new Complex(zero.Re * 1.24f, zero.Im);
							positive = new Complex(positive.Re * 1.24f, positive.Im);
						}
						break;
					case LineType.Regulator:
						Regulator reg = line.AssocElmt(ElementType.Regulator) as Regulator;
						// The rating is divided by half the tap range and by the phase count
						// before the 33333.3 per-phase base is applied. MaxTap equal to MinTap
						// makes the divisor zero.
						conv = 33333.3 / (reg.Rating / ((reg.MaxTap - reg.MinTap) / 2.0) / reg.PhElement.NumPhases());
						zero = reg.ZeroImp * conv;
						positive = reg.PositiveImp * conv;
						break;
					case LineType.Reactor:
						Reactor react = line.AssocElmt(ElementType.Reactor) as Reactor;
						conv = 100000.0f / react.Rating;	// pu conversion for reactor impedance values (MVA=.1)
						zero = react.ZeroImp * conv;
						positive = react.PositiveImp * conv;
						break;
					case LineType.Tie:
						zero = linezero;
						positive = linezero;
						break;
					default:
						continue;
				}
				// Replace near-zero impedances with the ideal line impedance
				if (Complex.Abs(zero) < linezero.Im)
					zero = linezero;
				if (Complex.Abs(positive) < linezero.Im)
					positive = linezero;
				// The negative sequence reuses the positive sequence impedance for lines,
				// regulators, reactors and ties.
				AddLineAdmittance(line, 1 / zero, 1 / positive, 1 / positive);
			}

			// Rotating Machines
			if (type == FaultLevel.Max || mMinIncludeMotorGen)
			{
				SCNode node;
				foreach(MotorGenerator machine in sys.Elements.Values(ElementType.MotorGenerator))
				{
					node = machine.ParentNode as SCNode;
					conv = 100000.0f / machine.RatedSize;	// pu conversion for machine impedance (MVA=.1)
					if (machine.IsSynchronous)
					{
						// The zero sequence is 3*Zground + Z0 only for grounded synchronous
						// machines. Ungrounded and induction machines get the 1e10 impedance,
						// which adds close to zero zero-sequence admittance.
						zero = (machine.IsGrounded) ? 3 * machine.GroundImp + machine.ZeroImp : largez;  // Use (3*ground impedance + zero) only when grounded
						node.Admit[0] += 1.0 / (zero * conv);
					}
					else
						node.Admit[0] += 1.0 / (largez * conv);
					node.Admit[1] += 1.0 / (machine.SubTransientImp * conv);
					node.Admit[2] += 1.0 / (machine.NegativeImp * conv);
				}
			}

			// Sources
			foreach(Source source in sys.Elements.Values(ElementType.Source))
			{
				ComplexSet src = (type == FaultLevel.Min) ? source.MinImpedance : source.MaxImpedance;
				SCNode node = source.ParentNode as SCNode;

				// A zero source impedance is replaced by 1e-10j so the source admittance stays
				// finite. This writes into the ComplexSet the source returned.
				for(int i = 0; i < 3; i++)
					if (src[i] == Complex.Zero)
						src[i] = new Complex(0, 0.0000000001);

				node.Admit[0] += 1.0 / src[0];
				node.Admit[1] += 1.0 / src[1];
				node.Admit[2] += 1.0 / src[2];
			}

			// Transformers (YG-YG, YG-YG-YG)
			foreach(PowerTransformer xfmr in sys.Elements.Values(ElementType.PowerTransformer))
			{
				float sizePerPhase = xfmr.Size / xfmr.PhElement.NumPhases();
				Complex zcorrected;
				if (xfmr.DoubleSecondary)
				{
					Complex[] tzs = xfmr.YTappedImpedances;
					// In the double-secondary case only the first Transformer-type line at the
					// parent receives the tzs[0] branch.
					foreach(SCLine line in xfmr.ParentNode.Lines)
						if (line.Type == LineType.PowerTransPrimary)
						{
							zcorrected = ImpedanceCorrection(tzs[0], mIEC, xfmr.SecondaryNode.NomVoltage);
							AddTransformerAdmittance(sizePerPhase, line, zcorrected, WindingType.GroundedWye_GroundedWye, line.OtherNode(xfmr.ParentNode) as SCNode,
								true, true, Complex.Zero, Complex.Zero, Complex.Zero, Complex.Zero, xfmr.X0X1Ratio);
							break;
						}
					zcorrected = ImpedanceCorrection(tzs[1], mIEC, xfmr.SecondaryNode.NomVoltage);
					AddTransformerAdmittance(sizePerPhase, xfmr.GetBranch(xfmr.SecondaryNode) as SCLine, zcorrected, xfmr.Winding, xfmr.ParentNode as SCNode,
						xfmr.IsPrimaryNeutralGrounded, xfmr.IsSecondaryNeutralGrounded, xfmr.PrimaryNeutralImp, xfmr.SecondaryNeutralImp, Complex.Zero, Complex.Zero, xfmr.X0X1Ratio);
					zcorrected = ImpedanceCorrection(tzs[2], mIEC, xfmr.SecondaryNode.NomVoltage);
					AddTransformerAdmittance(sizePerPhase, xfmr.GetBranch(xfmr.TertiaryNode) as SCLine, zcorrected, xfmr.Winding, xfmr.ParentNode as SCNode,
						xfmr.IsPrimaryNeutralGrounded, xfmr.IsTertiaryNeutralGrounded, xfmr.PrimaryNeutralImp, xfmr.TertiaryNeutralImp, Complex.Zero, Complex.Zero, xfmr.X0X1Ratio);
				}
				else
				{
					zcorrected = ImpedanceCorrection(xfmr.PrimarySecondaryImp, mIEC, xfmr.SecondaryNode.NomVoltage);
					AddTransformerAdmittance(sizePerPhase, xfmr.GetBranch(xfmr.SecondaryNode) as SCLine, zcorrected, xfmr.Winding, xfmr.ParentNode as SCNode,
						xfmr.IsPrimaryNeutralGrounded, xfmr.IsSecondaryNeutralGrounded, xfmr.PrimaryNeutralImp, xfmr.SecondaryNeutralImp, xfmr.PrimaryTertiaryImp, xfmr.SecondaryTertiaryImp, xfmr.X0X1Ratio);
				}
			}

			if (Log != null)
				Dump(sys, type, "Admittances Computed");
		}

		private Complex ImpedanceCorrection(Complex transImp, bool iec, int lowVoltage)
		{
			if (iec)
			{
				const double X0X1RAT = 0.95;
				// IEC correction factor, one less than line z, including peak iec and subtransient xd factors
				double kt = X0X1RAT * IECVoltageFactor(lowVoltage, FaultLevel.Max) / (1 + .6 * transImp.Im);
				// Do impedance correction by multiplying line impedances in pu by a factor
				return transImp * kt;
			}
			else
				return transImp;
		}

		private void AddTransformerAdmittance(float sizePerPhase, SCLine transLine, Complex hvlvZ, WindingType winding, SCNode hvNode, bool hvGrnd,
						bool lvGrnd, Complex hvnZ, Complex lvnZ, Complex hvtZ, Complex lvtZ, float z0z1ratio)
		{
			SCNode lvNode = transLine.OtherNode(hvNode) as SCNode;
			const double MegaVolt = 100000000;
			// 33333 is 100 MVA split per phase in kVA, so conv converts the transformer's own pu
			// base onto the system base.
			double conv = 33333.0 / sizePerPhase;
			Complex zll = hvlvZ * conv;		// Converts from per unit transformer base to SCLine base (MVA=100), and per phase (*0.3333)
			Complex zlt = hvtZ * conv;
			Complex zlt2 = lvtZ * conv;
			// Neutral impedances in ohms become per unit by dividing by the base impedance
			// V^2/1e8.
			Complex hvn = (hvGrnd) ? hvnZ / ((double)hvNode.NomVoltage * hvNode.NomVoltage / MegaVolt) : Complex.Zero;
			Complex lvn = (lvGrnd) ? lvnZ / ((double)lvNode.NomVoltage * lvNode.NomVoltage / MegaVolt) : Complex.Zero;
			Complex lineZ = new Complex(.0000000001, .0000000001);
			Complex hvn_adjust = lineZ;
			Complex lvn_adjust = lineZ;
			Complex transLine_adjust = lineZ;
			float voltRatio = (float)hvNode.NomVoltage / (float)lvNode.NomVoltage;
			Complex lineTiny = new Complex(.0000000001, .000000001);
			// Each impedance is floored at about 1e-9 so that the reciprocals below stay finite.
			// An ungrounded neutral, which starts at zero, also ends up at this floor.
			if (Complex.Abs(zll) < lineTiny.Im)
				zll = lineTiny;
			if (Complex.Abs(zlt) < lineTiny.Im)
				zlt = lineTiny;
			if (Complex.Abs(zlt2) < lineTiny.Im)
				zlt2 = lineTiny;
			if (Complex.Abs(hvn) < lineTiny.Im)
				hvn = lineTiny;
			if (Complex.Abs(lvn) < lineTiny.Im)
				lvn = lineTiny;

			Complex zl0 = zll * z0z1ratio;
			switch (winding)
			{
				case WindingType.GroundedWye_GroundedWye:
				case WindingType.GroundedWye_GroundedWye_2X:
					// When both neutrals are grounded, the zero-sequence path runs through the
					// winding. When only one is grounded, that node gets a shunt to ground through
					// 3 times its neutral impedance.
					if (lvGrnd & hvGrnd)
						transLine_adjust = 1 / (zl0 + 3 * hvn + 3 * lvn);
					else if (lvGrnd)
						lvn_adjust = 1 / (3 * lvn);
					else if (hvGrnd)
						hvn_adjust = 1 / (3 * hvn);
					break;
				case WindingType.GroundedWye_GroundedWye_H:
				case WindingType.GroundedWye_GroundedWye_H_2X:
					if (hvGrnd)
						hvn_adjust = 1 / (zl0 + 3 * hvn);
					if (lvGrnd)
						lvn_adjust = 1 / (3 * lvn);
					break;
				case WindingType.GroundedWye_GroundedWye_L:
					if (hvGrnd)
						hvn_adjust = 1 / (3 * hvn);
					if (lvGrnd)
						lvn_adjust = 1 / (3 * lvn);
					break;
				case WindingType.GroundedWye_GroundedWye_LV:
				case WindingType.GroundedWye_GroundedWye_L_2X:
					if (hvGrnd)
						hvn_adjust = 1 / (3 * hvn);
					if (lvGrnd)
						lvn_adjust = 1 / (zl0 + 3 * lvn);
					break;
				case WindingType.Wye_Delta:
					// This splits the three pairwise impedances into a star of L, T and H legs,
					// then turns the star into its delta equivalent so each leg becomes a shunt or
					// series admittance.
					Complex zl = (zl0 + zlt - zlt2) / 2;
					Complex zt = (zlt2 + zl0 - zlt) / 2;
					Complex zh = (zlt + zlt2 - zl0) / 2;
					if (hvGrnd)
						zl += 3 * hvn;
					if (lvGrnd)
						zt += 3 * lvn;
					Complex zDelta = (zl * zt + zl * zh + zt * zh);
					Complex zhTrans = zDelta / zh;
					Complex zlTrans = zDelta / zl;
					Complex ztTrans = zDelta / zt;
					if (hvGrnd && lvGrnd)
					{
						hvn_adjust = 1 / zhTrans + 1 / ztTrans;
						lvn_adjust = 1 / zhTrans + 1 / zlTrans;
						transLine_adjust = 1 / zhTrans;
					}
					else
					{
						if (hvGrnd)
							hvn_adjust = 1 / (zl + zh);
						if (lvGrnd)
							lvn_adjust = 1 / (zt + zh);
					}
					break;
				case WindingType.Wye_Wye:
					if (hvGrnd)
						transLine_adjust = 1 / (zl0 + 3 * Math.Pow((voltRatio - 1), 2) * hvn);
					else
						transLine_adjust = 1 / (zl0);
					break;
				case WindingType.Delta_Wye:
					zl = (zl0 + zlt - zlt2) / 2;
					zt = (zlt2 + zl0 - zlt) / 2;
					zh = (zlt + zlt2 - zl0) / 2;
					if (hvGrnd)
					{
						zl -= 3 * (voltRatio - 1) * hvn;
						zt += 3 * voltRatio * (voltRatio - 1) * hvn;
					}
					zDelta = (zl * zt + zl * zh + zt * zh);
					zhTrans = zDelta / zh;
					zlTrans = zDelta / zl;
					ztTrans = zDelta / zt;
					if (hvGrnd)
					{
						hvn_adjust = 1 / zhTrans + 1 / ztTrans;
						lvn_adjust = 1 / zhTrans + 1 / zlTrans;
						transLine_adjust = 1 / zhTrans;
					}
					else
					{
						// For an ungrounded Delta_Wye the legs are folded into a single impedance
						// referred through voltRatio. voltRatio equal to 1 divides by zero here.
						zh = zl + (zt / voltRatio / voltRatio) + ((voltRatio - 1) / voltRatio * (voltRatio - 1) / voltRatio * zh);
						hvn_adjust = 1 / (voltRatio * zh / (voltRatio - 1)) + 1 / (voltRatio * zh);
						lvn_adjust = 1 / (voltRatio * voltRatio * zh / (1 - voltRatio)) + 1 / (voltRatio * zh);

						transLine_adjust = 1 / (voltRatio * zh);
					}
					break;
			}
			hvNode.Admit[0] += hvn_adjust;
			lvNode.Admit[0] += lvn_adjust;
			// Positive and negative sequence use the leakage impedance alone. Only zero sequence
			// depends on the winding and grounding.
			AddLineAdmittance(transLine, transLine_adjust, 1 / zll, 1 / zll);
		}

		private void AddLineAdmittance(SCLine line, Complex zeroAdmit, Complex posAdmit, Complex negAdmit)
		{
			// Line admittances are stored negated, as off-diagonal matrix entries, and both end
			// nodes get the positive value added to their self admittance. Calling this twice on
			// the same line adds the node terms twice.
			line.Admit = new ComplexSet(-1 * zeroAdmit, -1 * posAdmit, -1 * negAdmit);
			SCNode node = line.Node1 as SCNode;
			node.Admit[0] += -1 * line.Admit[0];
			node.Admit[1] += -1 * line.Admit[1];
			node.Admit[2] += -1 * line.Admit[2];
			node = line.Node2 as SCNode;
			node.Admit[0] += -1 * line.Admit[0];
			node.Admit[1] += -1 * line.Admit[1];
			node.Admit[2] += -1 * line.Admit[2];
		}

		/// <summary>
		/// Cut off-phase lines connected to nodes and join into a single line
		/// Short-circuit results usually aggregate at a node
		/// </summary>
		/// <param name="sys">System to prepare</param>
		protected void SinglePhaseCut(ShortCircuitSystem sys)
		{
			Queue queue = new Queue();
			foreach(SCNode node in sys.Nodes.Values)
				if (OffPhaseLoop(node))
					queue.Enqueue(node);
			SCNode center, common, downnode1, downnode2;
			SCLine downline1, downline2, newline;
			RenvarenObjectCollection down1, down2;
			double ratio;
			ComplexSet adjust;
			while (queue.Count > 0)
			{
				center = (SCNode)queue.Dequeue();
				downline1 = null;
				downline2 = null;
				// Search for two down phases to cut
				foreach(SCLine line in center.Lines)
					if (line.UpPhases(center) != PhaseType.None)
					{
						if (downline1 == null)
							downline1 = line;
						else
						{
							downline2 = line;
							break;
						}
					}
				if (downline2 == null)
					continue;

				// Identify both down nodes
				downnode1 = downline1.OtherNode(center) as SCNode;
				downnode2 = downline2.OtherNode(center) as SCNode;
				
				// Find common node (if one exists), skip otherwise
				common = sys.CommonUpNode(downnode1, downnode2, downline1.PhConnected | downline2.PhConnected) as SCNode;
				if (common == null)
				{
					// No common node, don't cut lines
					continue;
				}

				// Create Trace 1
				down1 = new RenvarenObjectCollection();
				if (common != downnode1)
					sys.DirectedTrace(downnode1, new Node[] {common}, false, true, downline1.PhConnected, null, down1);
				down1.Add(downline1);
				// Create Trace 2
				down2 = new RenvarenObjectCollection();
				if (common != downnode2)
					sys.DirectedTrace(downnode2, new Node[] {common}, false, true, downline2.PhConnected, null, down2);
				down2.Add(downline2);

				// Compute New Admittance
				adjust = ComplexSet.Zero;
				// Example: a 1-phase and a 2-phase down line give a ratio of 1/3 for the first
				// path and 2/3 for the second. The path impedances are weighted by these ratios,
				// summed, and turned back into an admittance.
				ratio = (double)downline1.PhConnected.NumPhases() / (downline1.PhConnected.NumPhases() + downline2.PhConnected.NumPhases());
				foreach(SCLine line in down1)
				{
					adjust[0] += -1.0 / line.Admit[0] * ratio;
					adjust[1] += -1.0 / line.Admit[1] * ratio;
					adjust[2] += -1.0 / line.Admit[2] * ratio;
				}
				ratio = 1.0 - ratio;
				foreach(SCLine line in down2)
				{
					adjust[0] += -1.0 / line.Admit[0] * ratio;
					adjust[1] += -1.0 / line.Admit[1] * ratio;
					adjust[2] += -1.0 / line.Admit[2] * ratio;
				}
				adjust[0] = -1.0 / adjust[0];
				adjust[1] = -1.0 / adjust[1];
				adjust[2] = -1.0 / adjust[2];

				// Adjust Admittances
				center.Admit[0] += downline1.Admit[0] + downline2.Admit[0];
				center.Admit[1] += downline1.Admit[1] + downline2.Admit[1];
				center.Admit[2] += downline1.Admit[2] + downline2.Admit[2];
				downnode1.Admit[0] += downline1.Admit[0];
				downnode1.Admit[1] += downline1.Admit[1];
				downnode1.Admit[2] += downline1.Admit[2];
				downnode2.Admit[0] += downline2.Admit[0];
				downnode2.Admit[1] += downline2.Admit[1];
				downnode2.Admit[2] += downline2.Admit[2];
				downline1.Admit = ComplexSet.Zero;
				downline2.Admit = ComplexSet.Zero;

				// Delete lines and add new line
				sys.Lines.Remove(downline1.ID);
				sys.Lines.Remove(downline2.ID);
				newline = sys.NewLine() as SCLine;
				newline.Node1 = common;
				newline.Node2 = center;
				newline.PhLine = downline1.PhConnected | downline2.PhConnected;
				newline.PhConnected = newline.PhLine;
				newline.PhDown = newline.PhLine;
				newline.Type = LineType.Tie;
				sys.Lines.Add(newline);
				newline.Admit = adjust;
				// The new tie is entered with the same convention: its admittance is negated and
				// applied to both end nodes.
				center.Admit[0] -= adjust[0];
				center.Admit[1] -= adjust[1];
				center.Admit[2] -= adjust[2];
				common.Admit[0] -= adjust[0];
				common.Admit[1] -= adjust[1];
				common.Admit[2] -= adjust[2];

				// The center node is checked again because other off-phase pairs may remain after
				// one cut.
				if (OffPhaseLoop(center))
					queue.Enqueue(center);
			}
		}

		private bool OffPhaseLoop(Node node)
		{
			Phasing previous = PhaseType.None, up;
			bool different = false;
			foreach(Line line in node.Lines)
			{
				up = line.UpPhases(node);
				// If two lines share an upstream phase, the node is not treated as an off-phase
				// loop.
				if ((up & previous) != 0)
					return false;
				else if (up != PhaseType.None && up != node.PhConnected)
					different = true;
				previous |= up;
			}
			return different;
		}

		private void SimplifyNonResultSystem(ShortCircuitSystem sys)
		{
			// Remove terminal node 
			Queue queue = new Queue();
			foreach(SCNode node in sys.Nodes.Values)
				if (node.Lines.Count == 1 && !node.IsResult && !node.Preserve)
					queue.Enqueue(node);
			SCNode node1, node2;
			while (queue.Count > 0)
			{
				node1 = queue.Dequeue() as SCNode;
				node2 = (node1.Lines[0] as SCLine).OtherNode(node1) as SCNode;
				// Remove non-essential terminal node
				ReduceTerminalNode(sys, node1);
				// Upstream node may now be a spur
				if (node2.Lines.Count == 1 && !node2.IsResult && !node2.Preserve)
					queue.Enqueue(node2);
			}

			// Remove serial nodes
			foreach(SCNode node in sys.Nodes.Values)
				if (node.Lines.Count == 2 && !node.IsResult && !node.Preserve)
					queue.Enqueue(node);
			while (queue.Count > 0)
				ReduceSerialNode(sys, queue.Dequeue() as SCNode);
		}

		private void ReduceTerminalNode(ShortCircuitSystem sys, SCNode node)
		{
			SCNode node2;
			SCLine line1 = node.Lines[0] as SCLine;
			node2 = line1.OtherNode(node) as SCNode;
			// Kron reduction of one node: the neighbour's self admittance loses y^2/Ynode. Because
			// it divides by node.Admit, a node with a zero self admittance in any sequence gives
			// an infinite or NaN result.
			node2.Admit[0] -= (line1.Admit[0] * line1.Admit[0]) / node.Admit[0];
			node2.Admit[1] -= (line1.Admit[1] * line1.Admit[1]) / node.Admit[1];
			node2.Admit[2] -= (line1.Admit[2] * line1.Admit[2]) / node.Admit[2];
			sys.Nodes.Remove(node.ID);
		}

		private void ReduceSerialNode(ShortCircuitSystem sys, SCNode node)
		{
			SCNode node1, node2;
			SCLine line1 = node.Lines[0] as SCLine;
			SCLine line2 = node.Lines[1] as SCLine;
			node1 = line1.OtherNode(node) as SCNode;
			node2 = line2.OtherNode(node) as SCNode;
			// Adjust admittance on end nodes
			node1.Admit[0] -= (line1.Admit[0] * line1.Admit[0]) / node.Admit[0];
			node1.Admit[1] -= (line1.Admit[1] * line1.Admit[1]) / node.Admit[1];
			node1.Admit[2] -= (line1.Admit[2] * line1.Admit[2]) / node.Admit[2];
			node2.Admit[0] -= (line2.Admit[0] * line2.Admit[0]) / node.Admit[0];
			node2.Admit[1] -= (line2.Admit[1] * line2.Admit[1]) / node.Admit[1];
			node2.Admit[2] -= (line2.Admit[2] * line2.Admit[2]) / node.Admit[2];
			// Add new line
			SCLine newline = sys.NewLine() as SCLine;
			newline.Node1 = node1;
			newline.Node2 = node2;
			newline.PhLine = line1.PhConnected & line2.PhConnected;
			newline.Type = LineType.Tie;
			// The equivalent tie admittance is -y1*y2/Ynode. Line admittances carry negative
			// signs, so this keeps the same sign convention as the off-diagonal entries.
			newline.Admit[0] = -(line1.Admit[0] * line2.Admit[0]) / node.Admit[0];
			newline.Admit[1] = -(line1.Admit[1] * line2.Admit[1]) / node.Admit[1];
			newline.Admit[2] = -(line1.Admit[2] * line2.Admit[2]) / node.Admit[2];
			sys.Lines.Add(newline);
			sys.Nodes.Remove(node.ID);
		}

		private ArrayList SimplifyResultSpurs(ShortCircuitSystem sys)
		{
			// Create queue of spur nodes
			Queue queue = new Queue();
			foreach(SCNode node in sys.Nodes.Values)
				if (!node.Preserve && node.Lines.Count == 1)
					queue.Enqueue(node);

			// Create Return Array
			ArrayList links = new ArrayList();

			SCNode node1, node2;
			SCLink link;
			while (queue.Count > 0)
			{
				node1 = queue.Dequeue() as SCNode;
				node2 = (node1.Lines[0] as SCLine).OtherNode(node1) as SCNode;
				// Push Link to stack
				link = new SCLink(node1, node2, node1.Lines[0] as SCLine);
				links.Add(link);
				// Remove spur node
				ReduceTerminalNode(sys, node1);
				// Upstream node may now be a spur
				if (!node2.Preserve && node2.Lines.Count == 1)
					queue.Enqueue(node2);
			}
			return links;
		}

		private void SolveSystem(ShortCircuitSystem sys, ShortCircuitAnalysis.FaultLevel type, ArrayList links)
		{
			// Create matrices, one per sequence network
			// Each matrix is indexed by network index
			int ind = 0;
			foreach(SCNode node in sys.Nodes.Values)
				node.Index = ind++;
			for (int n = 0; n < 3; n++)
			{
				ComplexMatrix mat = new ComplexMatrix(sys.Nodes.Count, sys.Nodes.Count, Complex.Zero);
				// Add admittances to matrix itself
				foreach (SCNode node in sys.Nodes.Values)
					mat[node.Index, node.Index] = node.Admit[n];
				// Add admittances to off-diagonal elements
				foreach(SCLine node in sys.Lines.Values)
				{
					int id1 = (node.Node1 as SCNode).Index;
					int id2 = (node.Node2 as SCNode).Index;
					mat[id1, id2] += node.Admit[n];
					mat[id2, id1] += node.Admit[n];
				}

				// Invert Matrix
				mat.Invert();

				// Copy over Result
				foreach(SCNode node in sys.Nodes.Values)
				{
					if (type == FaultLevel.Max)
						(mResults[node.ID] as SCResult).MinImpedance[n] = mat[node.Index, node.Index];
					else
						(mResults[node.ID] as SCResult).MaxImpedance[n] = mat[node.Index, node.Index];
				}
			}

			// Handle Simplified Spurs
			for (int i = links.Count - 1; i >= 0; i--)
			{
				SCLink link = links[i] as SCLink;
				SCResult up = mResults[link.UpnodeID] as SCResult;
				// ComplexSet is a value type, so zcurr is a copy: the upstream result is left as it is.
				ComplexSet zcurr = (type == FaultLevel.Max) ? up.MinImpedance : up.MaxImpedance;
				// New impedance is upnode's previous impedance plus the series impedance of the line
				for (int phase = 0; phase < 3; phase++)
					zcurr[phase] += link.Impedance[phase];
				if (type == FaultLevel.Max)
					(mResults[link.NodeID] as SCResult).MinImpedance = zcurr;
				else
					(mResults[link.NodeID] as SCResult).MaxImpedance = zcurr;
			}
		}

		/// <summary>
		/// Output information about the system for logging purposes
		/// </summary>
		/// <param name="sys">System to investigate</param>
		/// <param name="type">Type of fault calculation being conducted</param>
		/// <param name="condition">Stage of the calculation being logged</param>
		protected void Dump(ShortCircuitSystem sys, FaultLevel type, string condition)
		{
			Log.WriteLine();
			Log.WriteLine("Short Circuit Analysis: {0} fault level, {1}", type.ToString(), condition);
			string toLog = Properties["Log Nodes"];
			if (toLog != null && toLog.Length > 0)
			{
				string[] logs = toLog.Split('|');
				SCNode node;
				foreach(string s in logs)
				{
					// Node IDs are separated by '|'. A non-numeric entry throws from
					// Convert.ToInt32.
					node = (SCNode)sys.Nodes[global::System.Convert.ToInt32(s)];
					if (node != null)
						Log.WriteLine("Node {0}: Admittance {1}", node.ID, node.Admit.ToString(5, false));
				}
			}
			toLog = Properties["Log Lines"];
			if (toLog != null && toLog.Length > 0)
			{
				string[] logs = toLog.Split('|');
				SCLine line;
				foreach(string s in logs)
				{
					line = (SCLine)sys.Lines[global::System.Convert.ToInt32(s)];
					if (line != null)
						Log.WriteLine("Line {0}: ({1}-{2}) Admittance {3}", line.ID, line.Node1.ID, line.Node2.ID, line.Admit.ToString(5, false));
				}
			}
			if (Properties["Log System"] == "True")
				sys.Dump(Log);
		}
 
		internal float IECVoltageFactor(int nomVoltage, FaultLevel type)
		{
			// IEC voltage factor c: below 1000 V it is 1.05 for maximum and 0.95 for minimum. At
			// 1000 V and above it is 1.1 and 1.0.
			if (nomVoltage < 1000)
				return (type == FaultLevel.Max) ? 1.05f : 0.95f;
			else
				return (type == FaultLevel.Max) ? 1.1f : 1.0f;
		}
	}
}
