/*
 * Turns the per-node outcomes of a short circuit analysis into a DataSet with two tables, Node and
 * NodeLV, keyed by node ID. The constructor creates the tables and calls NodeResults, which walks
 * the analysis results. For each wanted node, NodeCalculations converts its minimum and maximum
 * sequence impedances into fault currents, angles and voltage factors. For a node holding a
 * distribution transformer, CalculateSecondary builds and runs a small separate analysis of that
 * transformer to produce a NodeLV row.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Short circuit results accessible from external COM calls.
	/// </summary>
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C87")]
	[ComVisible(true)]
	internal class ShortCircuitResults : Results
	{
		#region members
		/// <summary>
		/// Supplies both the results keyed by node ID and the voltage factor settings read in
		/// NodeCalculations.
		/// </summary>
		private ShortCircuitAnalysis	mAnalysis;
		/// <summary>
		/// the distribution system being analyzed
		/// </summary>
		private PowerSystem				mSystem;
		#endregion members

		#region constructor
		/// <summary>
		/// Constructor for the short circuit results
		/// </summary>
		/// <param name="analysis">the short circuit analysis being processed</param>
		public ShortCircuitResults(ShortCircuitAnalysis analysis)
		{
			mAnalysis = analysis;
			mSystem = analysis.System;
			mData = new DataSet("Short_Circuit_Results");
			CreateTables();
			NodeResults();
			// AcceptChanges marks every added row unchanged, so the set starts with no pending
			// changes.
			mData.AcceptChanges();
		}


		#endregion constructor

		#region private methods
		#region result construction methods
		/// <summary>
		/// Constructor for the DataTables making up the results DataSet
		/// </summary>
		private void CreateTables()
		{
			DataTable	dt;
			Type		float_t = typeof(float);
			Type		int_t = typeof(int);
			Type		string_t = typeof(string);
			Type		bool_t = typeof(bool);

			// Node Results DataTable
			dt = mData.Tables.Add("Node");
			// NodeCalculations fills rows by index. Columns are 0 ID, 1–6 maximum positive,
			// negative and zero sequence R and X, and 7–10 minimum currents. Then come 11–16
			// minimum impedances, 17–20 maximum currents, 21–28 the matching angles and 29–30 the
			// voltage factors. Reordering here must be matched there and in NodeLV.
			AddColumn(dt, "ID", int_t, "Node ID");
			AddColumn(dt, "MaxPosR", float_t, "Max Positive Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MaxPosX", float_t, "Max Positive Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MaxNegR", float_t, "Max Negative Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MaxNegX", float_t, "Max Negative Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MaxZeroR", float_t, "Max Zero Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MaxZeroX", float_t, "Max Zero Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MinPhaseGroundCurr", float_t, "Min Phase To Ground Current (A)");
			AddColumn(dt, "MinPhasePhaseCurr", float_t, "Min Phase To Phase Current (A)");
			AddColumn(dt, "MinTwoPhaseGroundCurr", float_t, "Min Two Phase To Ground Current (A)");
			AddColumn(dt, "MinThreePhaseCurr", float_t, "Min Three Phase Current (A)");
			AddColumn(dt, "MinPosR", float_t, "Min Positive Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MinPosX", float_t, "Min Positive Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MinNegR", float_t, "Min Negative Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MinNegX", float_t, "Min Negative Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MinZeroR", float_t, "Min Zero Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MinZeroX", float_t, "Min Zero Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MaxPhaseGroundCurr", float_t, "Max Phase To Ground Current (A)");
			AddColumn(dt, "MaxPhasePhaseCurr", float_t, "Max Phase To Phase Current (A)");
			AddColumn(dt, "MaxTwoPhaseGroundCurr", float_t, "Max Two Phase To Ground Current (A)");
			AddColumn(dt, "MaxThreePhaseCurr", float_t, "Max Three Phase Current (A)");
			AddColumn(dt, "MinPhaseGroundAngle", float_t, "Min Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MinPhasePhaseAngle", float_t, "Min Phase To Phase Current Angle (deg)");
			AddColumn(dt, "MinTwoPhaseGroundAngle", float_t, "Min Two Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MinThreePhaseAngle", float_t, "Min Three Phase Current Angle (deg)");
			AddColumn(dt, "MaxPhaseGroundAngle", float_t, "Max Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MaxPhasePhaseAngle", float_t, "Max Phase To Phase Current Angle (deg)");
			AddColumn(dt, "MaxTwoPhaseGroundAngle", float_t, "Max Two Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MaxThreePhaseAngle", float_t, "Max Three Phase Current Angle (deg)");
			AddColumn(dt, "MaxVoltFactor", float_t, "Maximum Voltage Factor");
			AddColumn(dt, "MinVoltFactor", float_t, "Minimum Voltage Factor");
			// With ID as primary key, a second row for the same node throws on Rows.Add.
			dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };

			// Secondary Node Results DataTable
			dt = mData.Tables.Add("NodeLV");
			AddColumn(dt, "ID", int_t, "Node ID");
			AddColumn(dt, "MaxPosR", float_t, "Max Positive Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MaxPosX", float_t, "Max Positive Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MaxNegR", float_t, "Max Negative Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MaxNegX", float_t, "Max Negative Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MaxZeroR", float_t, "Max Zero Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MaxZeroX", float_t, "Max Zero Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MinPhaseGroundCurr", float_t, "Min Phase To Ground Current (A)");
			AddColumn(dt, "MinPhasePhaseCurr", float_t, "Min Phase To Phase Current (A)");
			AddColumn(dt, "MinTwoPhaseGroundCurr", float_t, "Min Two Phase To Ground Current (A)");
			AddColumn(dt, "MinThreePhaseCurr", float_t, "Min Three Phase Current (A)");
			AddColumn(dt, "MinPosR", float_t, "Min Positive Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MinPosX", float_t, "Min Positive Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MinNegR", float_t, "Min Negative Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MinNegX", float_t, "Min Negative Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MinZeroR", float_t, "Min Zero Sequence Resistance (p.u. on 100MVA)");
			AddColumn(dt, "MinZeroX", float_t, "Min Zero Sequence Reactance (p.u. on 100MVA)");
			AddColumn(dt, "MaxPhaseGroundCurr", float_t, "Max Phase To Ground Current (A)");
			AddColumn(dt, "MaxPhasePhaseCurr", float_t, "Max Phase To Phase Current (A)");
			AddColumn(dt, "MaxTwoPhaseGroundCurr", float_t, "Max Two Phase To Ground Current (A)");
			AddColumn(dt, "MaxThreePhaseCurr", float_t, "Max Three Phase Current (A)");
			AddColumn(dt, "MinPhaseGroundAngle", float_t, "Min Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MinPhasePhaseAngle", float_t, "Min Phase To Phase Current Angle (deg)");
			AddColumn(dt, "MinTwoPhaseGroundAngle", float_t, "Min Two Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MinThreePhaseAngle", float_t, "Min Three Phase Current Angle (deg)");
			AddColumn(dt, "MaxPhaseGroundAngle", float_t, "Max Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MaxPhasePhaseAngle", float_t, "Max Phase To Phase Current Angle (deg)");
			AddColumn(dt, "MaxTwoPhaseGroundAngle", float_t, "Max Two Phase To Ground Current Angle (deg)");
			AddColumn(dt, "MaxThreePhaseAngle", float_t, "Max Three Phase Current Angle (deg)");
			AddColumn(dt, "MaxVoltFactor", float_t, "Maximum Voltage Factor");
			AddColumn(dt, "MinVoltFactor", float_t, "Minimum Voltage Factor");
			dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };

			SetColumnDefaults();
		}




		/* Collects the short circuit results of each node */
		private void NodeResults()
		{
			DataTable	nodeTable, lvNodeTable;
			DataRow		newRow;
			SCResult	res;
			Node		node;

			nodeTable = mData.Tables["Node"];
			lvNodeTable = mData.Tables["NodeLV"];
			mSystem.SetRadialConnectivity();
			foreach (int nodeID in mAnalysis.mResults.Keys)
			{
				try
				{
					res = mAnalysis.mResults[nodeID] as SCResult;
					// Nodes whose result is not flagged are skipped. Any exception is caught and
					// the loop continues, so a node can end with a Node row but no NodeLV row, or
					// neither.
					if (!res.IsResult)
						continue;
					node = mSystem.Nodes[nodeID];
					newRow = NodeCalculations(node, node.NomVoltage, res, nodeTable, mAnalysis);
					nodeTable.Rows.Add(newRow);
					if (node.ContainsElmt(ElementType.DistributionTransformer) != null)
					{
						newRow = CalculateSecondary(node, res);
						lvNodeTable.Rows.Add(newRow);
					}
				}
				catch (Exception ex) { String str = ex.Message; }
			}
		}

		/* Allows the calculations to take place using any arbitrary voltage. */
		/* Since a nodeTable can have more than one nominal voltage for the node */
		private DataRow NodeCalculations(Node node, int voltage, SCResult data, DataTable table, ShortCircuitAnalysis analysis)
		{
			// j√3 is the numerator of the line-to-line and double line-to-ground formulas.
			Complex		jSqrt3 = new Complex(0.0, Math.Sqrt(3.0));
			Complex		fl, denom;
			double		baseCurrent;
			DataRow		r;
			float		max_vf, min_vf, val;

            // Under IEC 60909 the factors depend on the voltage; otherwise the analysis'
            // MaxVoltage and MinVoltage are used.
            max_vf = mAnalysis.IEC60909 ? mAnalysis.IECVoltageFactor(voltage, ShortCircuitAnalysis.FaultLevel.Max) : analysis.MaxVoltage;
			min_vf = mAnalysis.IEC60909 ? mAnalysis.IECVoltageFactor(voltage, ShortCircuitAnalysis.FaultLevel.Min) : analysis.MinVoltage;
			r = table.NewRow();
			r[0] = node.ID;
			// Sequence index 1 is positive, 2 negative and 0 zero, matching the column headings.
			r[1] = (float)data.MaxImpedance[1].Re;
			r[2] = (float)data.MaxImpedance[1].Im;
			r[3] = (float)data.MaxImpedance[2].Re;
			r[4] = (float)data.MaxImpedance[2].Im;
			r[5] = (float)data.MaxImpedance[0].Re;
			r[6] = (float)data.MaxImpedance[0].Im;
			r[11] = (float)data.MinImpedance[1].Re;
			r[12] = (float)data.MinImpedance[1].Im;
			r[13] = (float)data.MinImpedance[2].Re;
			r[14] = (float)data.MinImpedance[2].Im;
			r[15] = (float)data.MinImpedance[0].Re;
			r[16] = (float)data.MinImpedance[0].Im;
			// For voltage 12000 the base is 1e8 / (12000 × 1.732) ≈ 4811, which scales each
			// per-unit current below.
			baseCurrent = 1.0e8 / (voltage * Math.Sqrt(3.0));			/* 100 MVA/kVLL base */

			// Minimum currents use the maximum impedances with the minimum factor, and maximum
			// currents the reverse. Line-to-ground is 3/(Z0+Z1+Z2): a sum of magnitude 0.5 gives 6
			// p.u., about 28,900 with base 4811 and factor 1.0.
			denom = 3.0 / (data.MaxImpedance[0] + data.MaxImpedance[1] + data.MaxImpedance[2]) * baseCurrent * min_vf;
			val = (float)(Complex.Abs(denom));
			r[7] = val;    /* Ph to ground current */
			// Radians converted to degrees.
			r[21] = Complex.Arg(denom) * 180.0 / Math.PI;
			denom = 3.0 / (data.MinImpedance[0] + data.MinImpedance[1] + data.MinImpedance[2]) * baseCurrent * max_vf;
			val = (float)(Complex.Abs(denom));
			r[17] = val;	/* Ph to ground current */
			r[25] = Complex.Arg(denom) * 180.0 / Math.PI;
			// Line-to-line and double line-to-ground need at least two connected phases; otherwise
			// those columns keep the new row's defaults.
			if (node.PhConnected.NumPhases() > 1)
			{
				// Line-to-line magnitude is √3/|Z1+Z2|.
				denom = jSqrt3 / (data.MaxImpedance[1] + data.MaxImpedance[2]) * baseCurrent * min_vf;
				val = (float)Complex.Abs(denom);
				r[8] = val;   /* 2Ph-Ph current */
				r[22] = Complex.Arg(denom) * 180.0 / Math.PI;
				denom = jSqrt3 / (data.MinImpedance[1] + data.MinImpedance[2]) * baseCurrent * max_vf;
				val = (float)Complex.Abs(denom);
				r[18] = val; /* 2Ph-Ph current */
				r[26] = Complex.Arg(denom) * 180.0 / Math.PI;

				// fl is Z1Z2 + Z2Z0 + Z0Z1, the denominator of the double line-to-ground current.
				fl = data.MaxImpedance[1] * data.MaxImpedance[2] + data.MaxImpedance[2] * data.MaxImpedance[0] + data.MaxImpedance[0] * data.MaxImpedance[1];
				denom = jSqrt3 * (data.MaxImpedance[0] - ComplexSet.a * data.MaxImpedance[2]) / fl * baseCurrent * min_vf;
				val = (float)Complex.Abs(denom);
				r[9] = val;   /* 2Ph-G current */
				r[23] = Complex.Arg(denom) * 180.0 / Math.PI;
				fl = data.MinImpedance[1] * data.MinImpedance[2] + data.MinImpedance[2] * data.MinImpedance[0] + data.MinImpedance[0] * data.MinImpedance[1];
				denom = jSqrt3 * (data.MinImpedance[0] - ComplexSet.a * data.MinImpedance[2]) / fl * baseCurrent * max_vf;
				val = (float)Complex.Abs(denom);
				r[19] = val; /* 2Ph-G current */
				r[27] = Complex.Arg(denom) * 180.0 / Math.PI;
			}
			// Three-phase current is 1/Z1, computed only with all three phases connected.
			if (node.PhConnected.NumPhases() == 3)
			{
				denom = 1 / data.MaxImpedance[1] * baseCurrent * min_vf;
				val = (float)Complex.Abs(denom);
				r[10] = val; /* 3Ph current */
				r[24] = Complex.Arg(denom) * 180.0 / Math.PI;
				denom = 1 / data.MinImpedance[1] * baseCurrent * max_vf;
				val = (float)Complex.Abs(denom);
				r[20] = val;
				r[28] = Complex.Arg(denom) * 180.0 / Math.PI;
			}
			// Stores the factors that scaled this row's currents.
			r[29] = max_vf;
			r[30] = min_vf;

			return r;
		}
		/// <summary>
		/// Models the node's transformer alone. A source carrying this node's impedances feeds a
		/// line to the transformer's primary node, and a line from its secondary leads to an end
		/// node. That end node is the only result node of a new analysis, and its result becomes a
		/// row under the original node's ID and phases.
		/// </summary>
		private DataRow CalculateSecondary(Node node, SCResult data)
		{
			// Replaced by the row NodeCalculations returns.
			DataRow r = mData.Tables["NodeLV"].NewRow();

            ShortCircuitAnalysis scAnalysis = new ShortCircuitAnalysis();
			PowerSystem scs = new PowerSystem();
			Node n, n1;
			Line l;
			Source s = (Source)scs.NewElement(ElementType.Source);
			Conductor c = (Conductor)scs.NewReference(ReferenceType.Conductor);
			// Both layers are clones of the node's layer; only lv takes the transformer's low
			// voltage, so the secondary side is analysed at that level.
			Layer hv = (Layer)node.LayerRef.Clone(scs);
			Layer lv = (Layer)node.LayerRef.Clone(scs);
			DistributionTransformer t = (DistributionTransformer)node.ContainsElmt(ElementType.DistributionTransformer);
			PowerTransformer xfmr = (PowerTransformer)scs.NewElement(ElementType.PowerTransformer);
			// Built from the distribution transformer's reference data plus its own tap position,
			// phasing and winding.
			xfmr.IsHVTap = t.TransRef.HasHVTap;
			xfmr.IsPrimaryNeutralGrounded = t.TransRef.HVNeutralGrounded;
			xfmr.IsSecondaryNeutralGrounded = t.TransRef.LVNeutralGrounded;
			xfmr.Losses = t.TransRef.Losses;
			xfmr.PhElement = t.PhElement;
			xfmr.PrimarySecondaryImp = t.TransRef.TotalImp;
			xfmr.PrimaryNeutralImp = t.TransRef.HVNeutralImp;
			xfmr.PrimaryTertiaryImp = t.TransRef.HighTertiaryImp;
			xfmr.SecondaryNeutralImp = t.TransRef.LVNeutralImp;
			xfmr.SecondaryTertiaryImp = t.TransRef.LowTertiaryImp;
			xfmr.Size = t.TransRef.Size;
			xfmr.TapPosition = t.TapPosition;
			xfmr.Winding = t.Winding;
			hv.ID = 0;
			lv.ID = 0;
			lv.Voltage = t.TransRef.LowVoltage;

			scs.References.Add(hv);
			scs.References.Add(lv);
			scs.References.Add(c);
			n1 = scs.NewNode();
			n1.LayerRef = hv;
			scs.Nodes.Add(n1);

			// The node's computed impedances represent the whole upstream network.
			s.MaxImpedance = data.MaxImpedance;
			s.MinImpedance = data.MinImpedance;
			s.ParentNode = n1;
			scs.Elements.Add(s);
			// Both lines use the node's phasing and a new conductor reference.
			l = scs.NewLine();
			l.PhLine = node.PhConnected;
			l.ConductorRef = c;
			l.Node1 = n1;
			n = scs.NewNode();
			n.LayerRef = hv;
			scs.Nodes.Add(n);
			xfmr.ParentNode = n;
			l.Node2 = n;
			scs.Lines.Add(l);
			n1 = scs.NewNode();
			n1.LayerRef = lv;
			scs.Nodes.Add(n1);
			xfmr.SecondaryNode = n1;
			scs.Elements.Add(xfmr);
			l = scs.NewLine();
			l.PhLine = node.PhConnected;
			l.ConductorRef = c;
			l.Node1 = n1;
			// n is reassigned, so from here on it is the end node whose result is read below.
			n = scs.NewNode();
			n.LayerRef = lv;
			scs.Nodes.Add(n);
			l.Node2 = n;
			scs.Lines.Add(l);

			scAnalysis.System = scs;
			DessObjectCollection col = new DessObjectCollection();
			col.Add(n);
			// Only the end node's result is requested.
			scAnalysis.ResultNodes = col;
			scAnalysis.Run();
			SCResult res = scAnalysis.mResults[n.ID] as SCResult;
			// Passing mAnalysis keeps the main analysis' voltage factor settings, at the end
			// node's nominal voltage.
			r = NodeCalculations(node, n.NomVoltage, res, mData.Tables["NodeLV"], mAnalysis);

			return r;
		}
		#endregion result construction methods
		#endregion private methods
	}
}
