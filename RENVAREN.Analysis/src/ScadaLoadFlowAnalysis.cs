using System;
using System.Collections;
using System.Data;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Load flow whose loads are scaled, per phase and separately for P and Q, until the power
	/// flowing down through each measured node matches its SCADA measurement. The loads below a
	/// measured node belong to the nearest measured node above them; the others keep their loading.
	/// </summary>
	public class ScadaLoadFlowAnalysis : LoadFlowAnalysis
	{
		private MeasureSetCollection mMeasureSets = new MeasureSetCollection();

		/// <summary>Measurements to match</summary>
		public MeasureSetCollection MeasureSets { get { return mMeasureSets; } }

		protected override Results RunAnalysis(ProgressTracker progress)
		{
			progress.SetProgress("Preparing load flow", 0);
			PrepareData();

			// Each load goes to the measured node with the smallest downstream area holding it.
			Hashtable owner = new Hashtable(), area = new Hashtable(), baseLoading = new Hashtable();
			foreach (MeasureSet set in mMeasureSets)
			{
				Node node = System.Nodes[set.NodeID];
				if (node == null) continue;
				DessObjectCollection nodes = new DessObjectCollection();
				System.DirectedTrace(node, null, true, false, Phasing.All, nodes, null);
				foreach (Node down in nodes)
					foreach (Element elmt in down.Elements)
						if (down != node && elmt is Load && (owner[elmt] == null || (int)area[owner[elmt]] > nodes.Count))
						{
							owner[elmt] = set;
							baseLoading[elmt] = ((Load)elmt).Loading;
						}
				area[set] = nodes.Count;
			}

			// Repeated load flows: each corrects the scaling by the ratio of measured to computed flow.
			const int passes = 20;
			for (int pass = 0; pass < passes; pass++)
			{
				foreach (Load load in owner.Keys)
				{
					MeasureSet set = (MeasureSet)owner[load];
					ComplexSet loading = (ComplexSet)baseLoading[load];
					for (int i = 0; i < 3; i++)
						loading[i] = new Complex(loading[i].Re * set[i].Scaling.Re, loading[i].Im * set[i].Scaling.Im);
					load.Loading = loading;
				}
				IterateUntilStable(progress.SetSubTask("Matching measurements, pass " + (pass + 1), pass * 90f / passes, (pass + 1) * 90f / passes));

				double change = 0;
				foreach (MeasureSet set in mMeasureSets)
				{
					LoadFlowNode node = System.Nodes[set.NodeID] as LoadFlowNode;
					for (int i = 0; node != null && i < 3; i++)
						if (set[i].Status != MeasureStatus.NotSet && set[i].Status != MeasureStatus.BadInputValue)
						{
							Complex flow = DownFlow(node, i);
							Complex target = set[i].Target(flow, Complex.Abs(node.Voltage[i]));
							Complex old = set[i].Scaling;
							Complex scaling = new Complex(flow.Re == 0 ? old.Re : old.Re * target.Re / flow.Re,
								flow.Im == 0 ? old.Im : old.Im * target.Im / flow.Im);
							// Scalings are kept within the load flow's scaling range.
							set[i].Status = scaling.Re < 0 || scaling.Re > 10 || scaling.Im < 0 || scaling.Im > 10 ? MeasureStatus.ScalingOutOfRange : MeasureStatus.OK;
							scaling = new Complex(Math.Min(Math.Max(scaling.Re, 0), 10), Math.Min(Math.Max(scaling.Im, 0), 10));
							change = Math.Max(change, Complex.Abs(scaling - old));
							set[i].Scaling = scaling;
						}
				}
				if (change < VoltageTolerance * 10)
					break;
			}

			CheckForErrors();
			if ((int)Errors.MaxSeverity >= (int)ErrorType.Severe)
				return null;

			progress.SetProgress("Preparing results", 92);
			return new ScadaLoadFlowResults(this);
		}

		/// <summary>Power (kVA) flowing down out of the node on one phase</summary>
		private static Complex DownFlow(LoadFlowNode node, int phase)
		{
			Complex flow = Complex.Zero;
			foreach (LoadFlowLine line in node.Lines)
				if (line.PhConnected[phase] && line.UpNode(phase) == node)
					flow += Complex.Conj(line.Current[phase]) * node.Voltage[phase] / 1000;
			return flow;
		}
	}

	/// <summary>
	/// Load flow results with a Scaling table: the load scaling found for each measured node.
	/// </summary>
	public class ScadaLoadFlowResults : LoadFlowResults
	{
		public ScadaLoadFlowResults(ScadaLoadFlowAnalysis analysis) : base(analysis)
		{
			DataTable table = mData.Tables.Add("Scaling");
			AddColumn(table, "Node", typeof(int), "Node ID");
			string[] phases = { "A", "B", "C" };
			foreach (string ph in phases)
			{
				AddColumn(table, "ScalingP" + ph, typeof(float), "Real Power Scaling " + ph);
				AddColumn(table, "ScalingQ" + ph, typeof(float), "Reactive Power Scaling " + ph);
			}
			foreach (MeasureSet set in analysis.MeasureSets)
				table.Rows.Add(new object[] { set.NodeID, (float)set[0].Scaling.Re, (float)set[0].Scaling.Im,
					(float)set[1].Scaling.Re, (float)set[1].Scaling.Im, (float)set[2].Scaling.Re, (float)set[2].Scaling.Im });
			mData.AcceptChanges();
		}
	}
}
