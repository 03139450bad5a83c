/*
 * Runs a short-circuit study for one fault at one node and turns the outcome into DataSet tables.
 * SingleFaultAnalysis works on a copy of System. It validates the node against the fault type,
 * flags which nodes must survive simplification, prunes the rest and solves the zero, positive and
 * negative sequence networks. Each RunShortCircuit call fills the slot (int)type of the per-level
 * voltage and current arrays. CalculatePhaseValues then converts sequence values to phases, and
 * CalculatePhaseShifts corrects them for transformer phase shifts. SingleFaultResults, built
 * through CreateResults, reads slots 0 and 1 of those arrays, so it relies on both having been
 * filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Kinds of fault that Solve can compute; Unknown, like any undefined value, reaches the
	/// default branch of its switch and throws.
	/// </summary>
	public enum FaultType
	{
		Unknown = -1,
		ThreePhase = 0,
		PhasePhase = 1,
		PhaseGround = 2,
		PhasePhaseGround = 3
	}

	public class SingleFaultAnalysis : ShortCircuitAnalysis
	{
		/// <summary>
		/// Fault impedance in ohms, kept within 0 to 1000 by the FaultResistance setter and
		/// converted to per-unit in Solve.
		/// </summary>
		float mFaultResistance;
		FaultType mFaultType;
		/// <summary>
		/// Faulted phases; CalculatePhaseValues uses this to rotate its result, handling B or C for
		/// ground faults and AB or CA for phase-phase faults, with every other value keeping the
		/// default order.
		/// </summary>
		Phasing mFaultPhasing;

		/// <summary>
		/// Outer slot is the fault level cast to int, so there are exactly two levels; each
		/// ComplexSet holds zero, positive and negative sequence values at indices 0, 1 and 2,
		/// keyed by node ID here and by line ID below.
		/// </summary>
		Dictionary<int, ComplexSet>[] mNodeSeqVolt = new Dictionary<int, ComplexSet>[2];
		/// <summary>
		/// Internal so SingleFaultResults can read it; filled by CalculatePhaseValues and then
		/// rotated in place by CalculatePhaseShifts.
		/// </summary>
		internal Dictionary<int, ComplexSet>[] mNodePhaseVolt = new Dictionary<int, ComplexSet>[2];

		Dictionary<int, ComplexSet>[] mLineSeqCurr = new Dictionary<int, ComplexSet>[2];
		/// <summary>
		/// Line currents in phase form, already multiplied by curMod in CalculatePhaseValues.
		/// </summary>
		internal Dictionary<int, ComplexSet>[] mLinePhaseCurr = new Dictionary<int, ComplexSet>[2];

		public SingleFaultAnalysis()
		{
			// default is a three phase fault with zero resistance
			mFaultResistance = 0.0f;
			mFaultType = FaultType.ThreePhase;
			mFaultPhasing = (Phasing)PhaseType.ABC;
		}

		/// <summary>
		/// Stored as the only entry of the inherited mResultNodes list; reading returns 0 when that
		/// list is empty, and setting replaces the whole list.
		/// </summary>
		public int ResultNodeID
		{
			get { return mResultNodes.Count > 0 ? (int)mResultNodes[0] : 0; }
			set { mResultNodes = new ArrayList(); mResultNodes.Add(value); }
		}

		public float FaultResistance
		{
			get { return mFaultResistance; }
			set {
				// Bounds are inclusive: 0 and 1000 are accepted, while -0.1 or 1000.5 throw and
				// leave the old value unchanged.
				if (value < 0.0f || value > 1000.0f)
					throw new ArgumentOutOfRangeException("Fault resistance must be between 0 and 1000 ohms");

				mFaultResistance = value;
			}
		}

		public FaultType FaultType
		{
			get { return mFaultType; }
			set { mFaultType = value; }
		}

		public Phasing FaultPhasing
		{
			get { return mFaultPhasing; }
			set {
				// None is the only phasing rejected; a phasing that does not suit the fault type
				// is accepted and falls back to the default rotation in CalculatePhaseValues.
				if ((PhaseType)value == PhaseType.None)
					throw new ArgumentOutOfRangeException("Fault phasing cannot be empty");

				mFaultPhasing = value;
			}
		}

		/// <summary>
		/// The results object reads this analysis directly, so it reflects whatever Solve last
		/// stored for each level.
		/// </summary>
		protected override Results CreateResults()
		{
			return new SingleFaultResults(this);
		}

		/// <summary>
		/// Operates on fsys, filled by System.CopyTo, and prunes it in stages before solving; type
		/// is passed on to ComputeAdmittances and Solve, where it also selects the result slot.
		/// </summary>
		protected override void RunShortCircuit(FaultLevel type, ProgressTracker progress)
		{
			ShortCircuitSystem fsys = new ShortCircuitSystem();
			System.CopyTo(fsys);
			// The node is looked up in the copy, so the Preserve flags and the fault index in
			// Solve refer to fsys objects; a missing ID or a non-SCNode yields null and the throw
			// below.
			SCNode resultNode = fsys.Nodes[ResultNodeID] as SCNode;

			if (resultNode == null)
				throw new ArgumentNullException("No valid node specified for the single fault analysis");

			// the first check makes sure that there are enough phases to store 3ph volt/cur
			// the second check make sure that there are enough phases to store ground current/volt
			if ((FaultType == FaultType.ThreePhase && resultNode.AttachedPhasing().NumPhases() < 3)
				|| ((FaultType == FaultType.PhasePhase || FaultType == FaultType.PhasePhaseGround)
						&& resultNode.AttachedPhasing().NumPhases() < 2))
					throw new ArgumentException("Not enough phases on the result node for this type of fault");

			// Only the ground fault types are checked against the layer; PhaseGround has no
			// phase-count check above, so a single-phase node passes.
			if ((FaultType == FaultType.PhaseGround || FaultType == FaultType.PhasePhaseGround)
				&& resultNode.LayerRef.Type == LayerType.ThreeWire)
				throw new ArgumentException("Cannot have a ground fault on a three-wire layer");


			// Dumps happen only when a Log writer is set, once before pruning and once after
			// solving.
			if (Log != null)
				Dump(fsys, type, "System loaded");

			// Everything up to the CB must be preserved _always_ (new)
			resultNode.IsResult = true;

			progress.SetProgress("Simplifying data", 1.0f);

			DeleteUnconnectedNodes(fsys);

			// Everything upstream from the fault must be preserved
			FlagUpstream(resultNode);

			// Make sure that we preserve everything upstream from a transformer with a fault
			foreach (PowerTransformer xfmr in fsys.Elements.Values((int)ElementType.PowerTransformer)) {
				// Each transformer keeps its primary path to the source plus its secondary node,
				// and its tertiary node when one exists.
				FlagUpstream(xfmr.ParentNode as SCNode);
				(xfmr.SecondaryNode as SCNode).Preserve = true;
				if (xfmr.TertiaryNode != null) (xfmr.TertiaryNode as SCNode).Preserve = true;
			}

			// Make sure that the node for motor generator injection sources are on the upstream
			// path when the faults are at MAX (or at MIN when motor generators are included there)
			if (type == FaultLevel.Max || mMinIncludeMotorGen) {
				// Runs for the maximum level, or for the minimum level when mMinIncludeMotorGen is
				// set.
				foreach (Element mg in fsys.Elements.Values((int)ElementType.MotorGenerator))
					FlagUpstream(mg.ParentNode as SCNode);
			}

			// Now deal with loops - it is a pain (looks like a spaghetti plate:-)
			DessObjectCollection ns = fsys.LoopNodes();
			// A loop is kept whole or not at all: if any of its nodes is already preserved, every
			// node in it is flagged.
			foreach (SCNode n in ns) {
				DessObjectCollection loop = fsys.LoopedItems(true, n);
				bool shouldPreserve = false;
				foreach (SCNode l in loop) {
					if (l.Preserve) {
						shouldPreserve = true;
						break;
					}
				}

				if (shouldPreserve) {
					foreach (SCNode l in loop)
						l.Preserve = true;
				}
			}

			progress.SetProgress("Simplifying data", 20.0f);

			// Now any other spurs can be cut off
			DeleteNonResultSpurs(fsys);

			progress.SetProgress("Computing admittances", 30.0f);

			// Admittances are computed after pruning, so only the surviving nodes and lines enter
			// the matrices that Solve builds.
			ComputeAdmittances(fsys, type);

			SinglePhaseCut(fsys);

			progress.SetProgress("Solving", 50.0f);

			Solve(fsys, type);

			if (Log != null)
				Dump(fsys, type, "System solved");
		}

		/// <summary>
		/// Sets Preserve on every node that System.DirectedTrace collects into upstreamNodes from
		/// startNode, tracing over all three phases.
		/// </summary>
		void FlagUpstream(SCNode startNode)
		{
			// flag all the node from the result node back to the source as "do not delete"
			DessObjectCollection upstreamNodes = new DessObjectCollection();
			System.DirectedTrace(startNode, null, false, true, (Phasing)PhaseType.ABC, upstreamNodes, null);
			foreach (SCNode n in upstreamNodes)
				n.Preserve = true;
		}

		/// <summary>
		/// Builds one nodal admittance matrix per sequence, inverts it and keeps only the fault
		/// node's row. Lines are added symmetrically, so the matrix and its inverse are symmetric
		/// and that row equals the fault node's column: the transfer impedance from each node to
		/// the fault point.
		/// </summary>
		void Solve(ShortCircuitSystem sys, FaultLevel faultLevel)
		{
			int bSeqFlt = (int)faultLevel;
			int bSeq;

			// index the node so that they are numbered 0 -> Nodes.Count
			int c = 0;
			int faultNodeIndex = -1;
			SCNode faultNode = sys.Nodes[ResultNodeID] as SCNode;
			foreach (SCNode node in sys.Nodes.Values) {
				if (node == faultNode)
					faultNodeIndex = c;

				// Index becomes the node's row and column in every matrix below, numbered densely
				// from 0 to Count-1.
				node.Index = c++;
			}

			// [bSeq][nodeIndex]
			Complex[][] invAdmitRc = new Complex[3][];	// only the ref column

			// Solve the system
			for (bSeq = 0; bSeq < 3; bSeq++) {
				// Diagonal entries come from node.Admit; each line adds to both off-diagonal
				// cells, so parallel lines between the same pair accumulate.
				ComplexMatrix admit = new ComplexMatrix(sys.Nodes.Count, sys.Nodes.Count, Complex.Zero);

				foreach (SCNode node in sys.Nodes.Values)
					admit[node.Index, node.Index] = node.Admit[bSeq];

				foreach (SCLine line in sys.Lines.Values) {
					int n1 = (line.Node1 as SCNode).Index;
					int n2 = (line.Node2 as SCNode).Index;
					admit[n1, n2] += line.Admit[bSeq];
					admit[n2, n1] += line.Admit[bSeq];
				}

				// Matrices are dumped only when the Log System property is exactly the string
				// True.
				if (Properties["Log System"] == "True") {
					Log.WriteLine(String.Format("Matrix for Sequence {0}", bSeq));
					admit.Dump(Log);
				}

				admit.Invert();

				if (Properties["Log System"] == "True") {
					Log.WriteLine(String.Format("Inverted Matrix for Sequence {0}", bSeq));
					admit.Dump(Log);
				}

				invAdmitRc[bSeq] = admit.Row(faultNodeIndex);
			}

			// Prefault state is 1 pu in the positive sequence and zero in the zero and negative
			// sequences.
			ComplexSet prefltVolt = new ComplexSet(Complex.Zero, new Complex(1.0, 0.0), Complex.Zero);
			// Fault resistance goes to per-unit by dividing by NomVoltage squared over 1e8; for
			// NomVoltage 10000 that divisor is 1, so 5 ohms stays 5.
			Complex Z0 = new Complex(mFaultResistance / ((double)faultNode.NomVoltage * faultNode.NomVoltage / 1e8), 0);
			// Self impedance of the fault point in each sequence, taken from the diagonal of each
			// inverse.
			ComplexSet fz = new ComplexSet(invAdmitRc[0][faultNodeIndex],
											invAdmitRc[1][faultNodeIndex],
											invAdmitRc[2][faultNodeIndex]);

			ComplexSet cfltCur = ComplexSet.Zero;

			// Symmetrical-component connections: three-phase uses only the positive network,
			// phase-ground puts all three networks in series with 3·Z0, phase-phase puts positive
			// and negative in series, and phase-phase-ground puts the negative and zero-plus-3·Z0
			// branches in parallel.
			switch (FaultType) {
				case FaultType.ThreePhase:
					cfltCur[0] = Complex.Zero;
					cfltCur[1] = prefltVolt[1] / (fz[1] + Z0);
					cfltCur[2] = Complex.Zero;
				break;

				case FaultType.PhaseGround:
					// Example: with fz 0.3, 0.1, 0.1 and Z0 = 0, each sequence current is 1/0.5 =
					// 2 pu.
					cfltCur[0] = prefltVolt[1] / (fz[0] + fz[1] + fz[2] + 3.0 * Z0);
					cfltCur[1] = cfltCur[0];
					cfltCur[2] = cfltCur[0];
				break;

				case FaultType.PhasePhase:
					cfltCur[0] = Complex.Zero;
					cfltCur[1] = prefltVolt[1] / (fz[1] + fz[2] + Z0);
					cfltCur[2] = -cfltCur[1];
				break;

				case FaultType.PhasePhaseGround:
					// Example: with fz[0] = fz[2] = 0.2, fz[1] = 0.1 and Z0 = 0, the parallel
					// branch is 0.1, so I1 = 5 and I2 = I0 = -2.5.
					cfltCur[1] = prefltVolt[1] / (fz[1] + fz[2]*(fz[0] + 3.0*Z0)/(fz[2] + fz[0] + 3.0 * Z0));
					cfltCur[2] = -cfltCur[1] * (fz[0] + 3.0 * Z0) / (fz[0] + 3.0 * Z0 + fz[2]);
					cfltCur[0] = -cfltCur[1] * fz[2] / (fz[0] + 3.0 * Z0 + fz[2]);
				break;

				// An undefined type throws here, after all three matrices have already been
				// inverted.
				default:
					throw new ArgumentException("No valid fault type");
			}

			// Now get the volt on each node;
			mNodeSeqVolt[bSeqFlt] = new Dictionary<int, ComplexSet>();
			// Each sequence voltage falls from its prefault value by the node's transfer impedance
			// to the fault times that sequence's fault current.
			foreach (SCNode node in sys.Nodes.Values) {
				ComplexSet curVolt = new ComplexSet(
					prefltVolt[0] - invAdmitRc[0][node.Index] * cfltCur[0],
					prefltVolt[1] - invAdmitRc[1][node.Index] * cfltCur[1],
					prefltVolt[2] - invAdmitRc[2][node.Index] * cfltCur[2]);

				mNodeSeqVolt[bSeqFlt].Add(node.ID, curVolt);
			}

			// Now the currents through each line
			mLineSeqCurr[bSeqFlt] = new Dictionary<int, ComplexSet>();
			foreach (SCLine line in sys.Lines.Values) {
				// The sign flips when Node1 is the upstream end, so the stored direction depends
				// on UpNode rather than on Node1/Node2 order.
				double toMult = (line.UpNode() == line.Node1) ? -1.0 : 1.0;
				ComplexSet current = new ComplexSet(
					(mNodeSeqVolt[bSeqFlt][line.Node1.ID][0] - mNodeSeqVolt[bSeqFlt][line.Node2.ID][0]) * line.Admit[0] * toMult,
					(mNodeSeqVolt[bSeqFlt][line.Node1.ID][1] - mNodeSeqVolt[bSeqFlt][line.Node2.ID][1]) * line.Admit[1] * toMult,
					(mNodeSeqVolt[bSeqFlt][line.Node1.ID][2] - mNodeSeqVolt[bSeqFlt][line.Node2.ID][2]) * line.Admit[2] * toMult);

				mLineSeqCurr[bSeqFlt].Add(line.ID, current);
			}

			// Phase conversion must come first because CalculatePhaseShifts works on the phase
			// dictionaries it creates.
			CalculatePhaseValues(sys, bSeqFlt);

			CalculatePhaseShifts(sys, bSeqFlt);
		}

		/// <summary>
		/// Uses Va = V0+V1+V2, Vb = V0+a²V1+aV2 and Vc = V0+aV1+a²V2; r selects the slot each
		/// formula writes and mod rotates the angle, so the faulted phase takes the reference role.
		/// </summary>
		void CalculatePhaseValues(ShortCircuitSystem sys, int level)
		{
			int[] r = {0, 1, 2};

			Complex mod = new Complex(1.0, 0.0);
			// For a ground fault on B, the A formula goes to slot B, B to C and C to A, each
			// multiplied by a2; any other phasing keeps A as the reference.
			if (FaultType == FaultType.PhaseGround) {
				if ((PhaseType)FaultPhasing == PhaseType.B) {
					r = new int[]{1, 2, 0};
					mod = ComplexSet.a2;
				}
				if ((PhaseType)FaultPhasing == PhaseType.C) {
					r = new int[]{2, 0, 1};
					mod = ComplexSet.a;
				}
			}

			// Phase-phase faults default to BC; AB and CA rotate the result so the unfaulted phase
			// takes the role that A has in the BC case.
			if (FaultType == FaultType.PhasePhase || FaultType == FaultType.PhasePhaseGround) {
				if ((PhaseType)FaultPhasing == PhaseType.AB) {
					r = new int[]{2, 0, 1};
					mod = ComplexSet.a;
				}
				if ((PhaseType)FaultPhasing == PhaseType.CA) {
					r = new int[]{1, 2, 0};
					mod = ComplexSet.a2;
				}
			}

			ComplexSet co, cp = ComplexSet.Zero;
			mNodePhaseVolt[level] = new Dictionary<int, ComplexSet>();
			foreach (int id in mNodeSeqVolt[level].Keys) {
				co = mNodeSeqVolt[level][id];

				cp[r[0]] = (co[0] + co[1] + co[2]) * mod;
				cp[r[1]] = (co[0] + ComplexSet.a2 * co[1] + ComplexSet.a * co[2]) * mod;
				cp[r[2]] = (co[0] + ComplexSet.a * co[1] + ComplexSet.a2 * co[2]) * mod;

				mNodePhaseVolt[level][id] = cp;
			}

			mLinePhaseCurr[level] = new Dictionary<int, ComplexSet>();
			foreach (int id in mLineSeqCurr[level].Keys) {
				// Scales each line's currents by 1e8 over root-three times Node1's NomVoltage; for
				// 10000 that is about 5774.
				double curMod = 1.0e8 / (Math.Sqrt(3.0) * sys.Lines[id].Node1.NomVoltage);

				co = mLineSeqCurr[level][id];

				cp[r[0]] = (co[0] + co[1] + co[2]) * mod * curMod;
				cp[r[1]] = (co[0] + ComplexSet.a2 * co[1] + ComplexSet.a * co[2]) * mod * curMod;
				cp[r[2]] = (co[0] + ComplexSet.a * co[1] + ComplexSet.a2 * co[2]) * mod * curMod;

				mLinePhaseCurr[level][id] = cp;
			}
		}

		/// <summary>
		/// Breadth-first from the fault node, each node gets the list of transformer shifts crossed
		/// on the first path that reaches it; those shifts are then applied to its phase voltages,
		/// and each line takes the list of its Node1.
		/// </summary>
		void CalculatePhaseShifts(ShortCircuitSystem sys, int level)
		{
			Dictionary<int, List<float> > phaseShifts = new Dictionary<int, List<float>>();
			Queue<Node> nodesLeft = new Queue<Node>();
			Node refNode = sys.Nodes[ResultNodeID];

			// Start at the reference node and work your way out
			phaseShifts[refNode.ID] = new List<float>();
			nodesLeft.Enqueue(refNode);
			while (nodesLeft.Count > 0) {
				Node n = nodesLeft.Dequeue();

				foreach (Line line in n.Lines) {
					Node on = line.OtherNode(n);
					// A node that is already reached keeps its first list, so transformers on a
					// second path around a loop are not counted.
					if (phaseShifts.ContainsKey(on.ID)) {
						continue;
					}

					// Copies the parent's list so sibling branches stay separate; adding after the
					// enqueue still counts because phaseShifts holds this same list.
					List<float> thisShift = new List<float>(phaseShifts[n.ID]);
					nodesLeft.Enqueue(on);
					phaseShifts[on.ID] = thisShift;

					// check to see if there is a transformer connection
					if (line.Type == LineType.PowerTrans) {
						PowerTransformer pt = line.AssocElmt((byte)ElementType.PowerTransformer) as PowerTransformer;
						// Moving onto the transformer's parent node uses the negated winding
						// shift, otherwise the shift itself; zero shifts are not stored.
						float ps = ((pt.ParentNode == on)
										? -TransformerRef.PhaseShift(pt.Winding)
										: TransformerRef.PhaseShift(pt.Winding));
						if (ps != 0.0f)
							thisShift.Add(ps);
					}

				}
			}

			// Now apply the phase shift
			List<int> keys = new List<int>(phaseShifts.Keys);
			foreach (int nid in keys) {
				foreach (float angle in phaseShifts[nid])
					mNodePhaseVolt[level][nid] = ShiftPhase(mNodePhaseVolt[level][nid], angle);
			}

			keys = new List<int>(mLinePhaseCurr[level].Keys);
			foreach (int lid in keys) {
				Line line = sys.Lines[lid];
				foreach (float angle in phaseShifts[line.Node1.ID])
					mLinePhaseCurr[level][lid] = ShiftPhase(mLinePhaseCurr[level][lid], angle);
			}
		}


		/// <summary>
		/// Only +30 and -30 degrees are handled, and any other angle throws. The +30 case forms
		/// (A-B)/√3 and so on: a balanced set 1, a2, a becomes each value turned by 30°, since 1-a2
		/// = 1.5+j0.866 has magnitude √3 at 30°.
		/// </summary>
		ComplexSet ShiftPhase(ComplexSet inVal, float shift)
		{
			double s3 = 1.0/Math.Sqrt(3.0);

			if (shift == 30.0f) {
				return new ComplexSet(s3 * inVal.A - s3 * inVal.B, s3 * inVal.B - s3 * inVal.C, -s3 * inVal.A + s3 * inVal.C);
			}
			else if (shift == -30.0f) {
				return new ComplexSet(s3 * inVal.A - s3 * inVal.C, -s3 * inVal.A + s3 * inVal.B, -s3 * inVal.B + s3 * inVal.C);
			}
			else
				throw new InvalidOperationException("No code for shifting angle by " + shift + " degrees.");
		}
	}

	/// <summary>
	/// Tabulates a finished SingleFaultAnalysis into Property, Node and Line tables, all filled
	/// within the constructor.
	/// </summary>
	class SingleFaultResults : Results
	{
		SingleFaultAnalysis mAna;

		float mMaxVoltFactor;	// IEC60909 voltage factor for max
		float mMinVoltFactor;	// IEC60909 voltage factor for min

		/// <summary>
		/// The voltage factors come from the result node's nominal voltage, or are 1 when IEC60909
		/// is off; AcceptChanges at the end marks every row Unchanged.
		/// </summary>
		public SingleFaultResults(SingleFaultAnalysis ana)
		{
			mAna = ana;

			Node resultNode = mAna.System.Nodes[mAna.ResultNodeID];

			mMaxVoltFactor = mAna.IEC60909 ? mAna.IECVoltageFactor(resultNode.NomVoltage, ShortCircuitAnalysis.FaultLevel.Max) : 1.0f;
			mMinVoltFactor = mAna.IEC60909 ? mAna.IECVoltageFactor(resultNode.NomVoltage, ShortCircuitAnalysis.FaultLevel.Min) : 1.0f;

			mData = new DataSet("Single_Fault_Results");

			CreateTables();

			PropertyResults();
			NodeResults();
			LineResults();

			mData.AcceptChanges();
		}

		/// <summary>
		/// The first column of each table is its primary key, and the column order fixes the row
		/// indices that NodeResults and LineResults write.
		/// </summary>
		void CreateTables()
		{
			Type fType = typeof(float);
			Type iType = typeof(int);
			Type sType = typeof(String);
			DataTable table;

			// Properties
			table = mData.Tables.Add("Property");
			AddColumn(table, "Name", sType, "Property Name");
			AddColumn(table, "Value", sType, "Property Value");
			table.PrimaryKey = new DataColumn[]{table.Columns[0]};

			// Nodes
			table = mData.Tables.Add("Node");
			AddColumn(table, "ID", iType, "Node ID");
			AddColumn(table, "NomVoltage", fType, "Nominal 3ph Voltage");
			AddColumn(table, "MaxVoltagePU_A", fType, "Maximum fault voltage on A");
			AddColumn(table, "MaxVoltagePU_B", fType, "Maximum fault voltage on B");
			AddColumn(table, "MaxVoltagePU_C", fType, "Maximum fault voltage on C");
			AddColumn(table, "MinVoltagePU_A", fType, "Minimum fault voltage on A");
			AddColumn(table, "MinVoltagePU_B", fType, "Minimum fault voltage on B");
			AddColumn(table, "MinVoltagePU_C", fType, "Minimum fault voltage on C");
			table.PrimaryKey = new DataColumn[]{table.Columns[0]};

			// Lines
			table = mData.Tables.Add("Line");
			AddColumn(table, "ID", iType, "Line ID");
			AddColumn(table, "Node1", iType, "Node 1");
			AddColumn(table, "Node2", iType, "Node 2");
			AddColumn(table, "MaxCurrent_A", fType, "Maximum fault current on A");
			AddColumn(table, "MaxCurrent_B", fType, "Maximum fault current on B");
			AddColumn(table, "MaxCurrent_C", fType, "Maximum fault current on C");
			AddColumn(table, "MaxCurrentAngle_A", fType, "Angle of maximum current on A");
			AddColumn(table, "MaxCurrentAngle_B", fType, "Angle of maximum current on B");
			AddColumn(table, "MaxCurrentAngle_C", fType, "Angle of maximum current on C");
			AddColumn(table, "MinCurrent_A", fType, "Minimum fault current on A");
			AddColumn(table, "MinCurrent_B", fType, "Minimum fault current on B");
			AddColumn(table, "MinCurrent_C", fType, "Minimum fault current on C");
			AddColumn(table, "MinCurrentAngle_A", fType, "Angle of Minimum current on A");
			AddColumn(table, "MinCurrentAngle_B", fType, "Angle of Minimum current on B");
			AddColumn(table, "MinCurrentAngle_C", fType, "Angle of Minimum current on C");
			table.PrimaryKey = new DataColumn[]{table.Columns[0]};

			SetColumnDefaults();
		}

		void PropertyResults()
		{
			DataTable pTable = mData.Tables["Property"];

			// Since Name is the primary key, a property already named like one of the four
			// settings added below makes Rows.Add throw.
			foreach (DictionaryEntry entry in mAna.Properties) {
				pTable.Rows.Add(new object[]{entry.Key, entry.Value});
			}

			pTable.Rows.Add(new object[]{"Analysis Node", mAna.ResultNodeID.ToString()});
			pTable.Rows.Add(new object[]{"Fault Type", mAna.FaultType.ToString()});
			pTable.Rows.Add(new object[]{"Fault Phasing", mAna.FaultPhasing.ToString()});
			pTable.Rows.Add(new object[]{"Fault Resistance", mAna.FaultResistance.ToString()});
		}

		/// <summary>
		/// Rows are written for the union of node IDs from both levels, skipping IDs no longer in
		/// System; a level with no value uses flatVolt, whose magnitudes are all 1, so that row
		/// shows that level's voltage factor.
		/// </summary>
		void NodeResults()
		{
			Dictionary<int, object> fltNodes = new Dictionary<int, object>();
			// One set of columns for Max fault results, the other for Min
			// This only has to create the union of the nodes that are actually used
			foreach (int id in mAna.mNodePhaseVolt[0].Keys)
				fltNodes[id] = null;

			foreach (int id in mAna.mNodePhaseVolt[1].Keys)
				fltNodes[id] = null;

			DataTable nTable = mData.Tables["Node"];
			ComplexSet compSet = ComplexSet.Zero;
			ComplexSet flatVolt = new ComplexSet(new Complex(1.0, 0.0),
				ComplexSet.a2, ComplexSet.a);
			foreach(int id in fltNodes.Keys) {
				Node node = mAna.System.Nodes[id];
				if (node == null)
					continue;

				DataRow row = nTable.NewRow();
				row[0] = id;
				row[1] = node.NomVoltage;
				// Same slot index that Solve filled for this level.
				int lvl = (int)ShortCircuitAnalysis.FaultLevel.Max;
				bool fo = mAna.mNodePhaseVolt[lvl].TryGetValue(id, out compSet);
				row[2] = (float)Complex.Abs(fo ? compSet.A : flatVolt.A) * mMaxVoltFactor;
				row[3] = (float)Complex.Abs(fo ? compSet.B : flatVolt.B) * mMaxVoltFactor;
				row[4] = (float)Complex.Abs(fo ? compSet.C : flatVolt.C) * mMaxVoltFactor;
				lvl = (int)ShortCircuitAnalysis.FaultLevel.Min;
				fo = mAna.mNodePhaseVolt[lvl].TryGetValue(id, out compSet);
				row[5] = (float)Complex.Abs(fo ? compSet.A : flatVolt.A) * mMinVoltFactor;
				row[6] = (float)Complex.Abs(fo ? compSet.B : flatVolt.B) * mMinVoltFactor;
				row[7] = (float)Complex.Abs(fo ? compSet.C : flatVolt.C) * mMinVoltFactor;
				nTable.Rows.Add(row);
			}
		}

		/// <summary>
		/// Uses the same union and fallback as NodeResults; a missing current falls back to
		/// flatCurr, giving magnitude 1 and angles of 0, -120 and 120 degrees.
		/// </summary>
		void LineResults()
		{
			Dictionary<int, object> fltLines = new Dictionary<int, object>();
			// One set of columns for Max fault results, the other for Min
			// This only has to create the union of the lines that are actually used
			foreach (int id in mAna.mLinePhaseCurr[0].Keys)
				fltLines[id] = null;

			foreach (int id in mAna.mLinePhaseCurr[1].Keys)
				fltLines[id] = null;

			DataTable lTable = mData.Tables["Line"];
			ComplexSet compSet = ComplexSet.Zero;
			ComplexSet flatCurr = new ComplexSet(new Complex(1.0, 0.0),
				ComplexSet.a2, ComplexSet.a);
			foreach(int id in fltLines.Keys) {
				Line line = mAna.System.Lines[id];
				if (line == null)
					continue;

				DataRow row = lTable.NewRow();
				row[0] = id;
				row[1] = line.Node1.ID;
				row[2] = line.Node2.ID;
				int lvl = (int)ShortCircuitAnalysis.FaultLevel.Max;
				bool fo = mAna.mLinePhaseCurr[lvl].TryGetValue(id, out compSet);
				// Current magnitudes are multiplied by the level's voltage factor, as the node
				// voltages are.
				row[3] = (float)Complex.Abs(fo ? compSet.A : flatCurr.A) * mMaxVoltFactor;
				row[4] = (float)Complex.Abs(fo ? compSet.B : flatCurr.B) * mMaxVoltFactor;
				row[5] = (float)Complex.Abs(fo ? compSet.C : flatCurr.C) * mMaxVoltFactor;
				// Complex.Arg gives radians, which 180/3.141592 turns into degrees.
				row[6] = (float)Complex.Arg(fo ? compSet.A : flatCurr.A) * 180.0f/3.141592f;
				row[7] = (float)Complex.Arg(fo ? compSet.B : flatCurr.B) * 180.0f/3.141592f;
				row[8] = (float)Complex.Arg(fo ? compSet.C : flatCurr.C) * 180.0f/3.141592f;
				lvl = (int)ShortCircuitAnalysis.FaultLevel.Min;
				fo = mAna.mLinePhaseCurr[lvl].TryGetValue(id, out compSet);
				row[9] = (float)Complex.Abs(fo ? compSet.A : flatCurr.A) * mMinVoltFactor;
				row[10] = (float)Complex.Abs(fo ? compSet.B : flatCurr.B) * mMinVoltFactor;
				row[11] = (float)Complex.Abs(fo ? compSet.C : flatCurr.C) * mMinVoltFactor;
				row[12] = (float)Complex.Arg(fo ? compSet.A : flatCurr.A) * 180.0f/3.141592f;
				row[13] = (float)Complex.Arg(fo ? compSet.B : flatCurr.B) * 180.0f/3.141592f;
				row[14] = (float)Complex.Arg(fo ? compSet.C : flatCurr.C) * 180.0f/3.141592f;
				lTable.Rows.Add(row);
			}
		}

	}
}
