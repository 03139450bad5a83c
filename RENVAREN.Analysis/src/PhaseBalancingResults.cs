/*
 * Turns a finished phase balancing run into a DataSet of four tables. These hold the run's
 * properties, one row per applied phasing change with its losses and savings, and the transformer
 * nodes and spur lines each change touched. The constructor builds the table layouts and fills
 * them from the analysis's recorded changes in order. It then calls AcceptChanges, so every row
 * starts out unchanged.
 */
using System;
using System.Collections;
using System.Data;

namespace RENVAREN.Analysis
{
	/// <summary>Results for Phase Balancing Analysis</summary>
	class PhaseBalancingResults : Results
	{
		private PhaseBalancingAnalysis mAnalysis;

		public PhaseBalancingResults(PhaseBalancingAnalysis analysis)
		{
			mAnalysis = analysis;
			mData = new DataSet("PhaseBalancing_Results");

			CreateTables();
			FillTables();

			mData.AcceptChanges();
		}

		private void CreateTables()
		{
			Type decType = typeof(float);
			Type intType = typeof(int);
			Type stringType = typeof(string);
			Type boolType = typeof(bool);

			// properties
			DataTable propTable = mData.Tables.Add("Property");
			AddColumn(propTable, "Name", stringType, "Property Name");
			AddColumn(propTable, "Value", stringType, "Property Value");
			propTable.PrimaryKey = new DataColumn[] { propTable.Columns[0] };

			// per change results
			DataTable changeTable = mData.Tables.Add("PhasingChange");
			// NodeID holds the transformer's parent node, or the upstream node of the spur's first
			// entry line.
			AddColumn(changeTable, "NodeID", intType, "Change Node");
			AddColumn(changeTable, "ChangeNum", intType, "Order of Application");
			AddColumn(changeTable, "IsSpur", boolType, "Is a Spur Change");
			AddColumn(changeTable, "RealLosses", decType, "System Real Losses (kWh)");
			AddColumn(changeTable, "ReactiveLosses", decType, "System Reactive Losses (kVArh)");
			AddColumn(changeTable, "IncrRealSavings", decType, "System Incremental Real Savings (kWh)");
			AddColumn(changeTable, "IncrReactiveSavings", decType, "System Incremental Reactive Savings (kVArh)");
			AddColumn(changeTable, "TotalRealSavings", decType, "System Total Real Savings (kWh)");
			AddColumn(changeTable, "TotalReactiveSavings", decType, "System Total Reactive Savings (kVArh)");
			AddColumn(changeTable, "NewPhaseA", stringType, "New phase for original A phase");
			AddColumn(changeTable, "NewPhaseB", stringType, "New phase for original B phase");
			AddColumn(changeTable, "NewPhaseC", stringType, "New phase for original C phase");

			// Summary of node changes
			DataTable nodeTable = mData.Tables.Add("Node");
			AddColumn(nodeTable, "ID", intType, "Node ID");
			AddColumn(nodeTable, "ChangeNum", intType, "Change Number");

			// Summary of line changes
			DataTable lineTable = mData.Tables.Add("Line");
			AddColumn(lineTable, "ID", intType, "Node ID");
			AddColumn(lineTable, "ChangeNum", intType, "Change Number");

			SetColumnDefaults();
		}

		private void FillTables()
		{
			DataTable propTable = mData.Tables["Property"];

			// add all properties
			foreach (DictionaryEntry entry in mAnalysis.Properties)
			{
				// Analysis properties go in first. Because Name is the primary key, the fixed
				// entries below must not reuse any of these names, or Rows.Add throws.
				propTable.Rows.Add(new object[] { entry.Key, entry.Value });
			}

			// add other properties that weren't already added
			propTable.Rows.Add(new object[] { "Hour", mAnalysis.Hour.ToString() });
			propTable.Rows.Add(new object[] { "Week", mAnalysis.Week.ToString() });
			propTable.Rows.Add(new object[] { "Season", mAnalysis.Season.ToString() });
			propTable.Rows.Add(new object[] { "Temperature", mAnalysis.Temperature.ToString() });
			propTable.Rows.Add(new object[] { "Voltage Tolerance", mAnalysis.VoltageTolerance.ToString() });
			propTable.Rows.Add(new object[] { "Scaling", mAnalysis.Scaling.ToString() });
			propTable.Rows.Add(new object[] { "Maximum Number of Changes", mAnalysis.MaxChanges.ToString() });
			propTable.Rows.Add(new object[] { "Actual Number of Changes", mAnalysis.iChanges.Count.ToString() });
			propTable.Rows.Add(new object[] { "Cross Phasing Allowed", mAnalysis.AllowCrossPhasing.ToString() });

			// add change results
			DataTable changeTable = mData.Tables["PhasingChange"];
			DataTable nodeTable = mData.Tables["Node"];
			DataTable lineTable = mData.Tables["Line"];

			// ChangeNum is the list position plus one, matching the order in which the kept
			// changes were applied.
			for (int change = 0; change < mAnalysis.iChanges.Count; change++)
			{
				ResultPhaseInfo result = mAnalysis.iChanges[change];
				// The row below reads trans whenever spur is null, so each recorded change is
				// taken as one of these two kinds.
				SpurPhaseInfo spur = result.PhaseInfo is SpurPhaseInfo ? result.PhaseInfo as SpurPhaseInfo : null;
				TransPhaseInfo trans = result.PhaseInfo is TransPhaseInfo ? result.PhaseInfo as TransPhaseInfo : null;

				// Losses are stored as real and reactive parts cast to float. Incremental savings
				// compare with the losses just before this change, and total savings with the
				// losses before any change; e.g. original 100, previous 90 and new 85 give
				// incremental 5 and total 15. Phases with no target are written as empty strings.
				changeTable.Rows.Add(new object[] {
					spur == null ? trans.DistTrans.ParentNode.ID : spur.StartLines[0].UpNode().ID, 
					change + 1,
					spur != null,
					(float)result.NewLosses.Re,
					(float)result.NewLosses.Im,
					(float)(result.PrevLosses.Re - result.NewLosses.Re),
					(float)(result.PrevLosses.Im - result.NewLosses.Im),
					(float)(result.OrigLosses.Re - result.NewLosses.Re),
					(float)(result.OrigLosses.Im - result.NewLosses.Im),
					result.Change[0] == PhaseType.None ? "" : result.Change[0].ToString(),
					result.Change[1] == PhaseType.None ? "" : result.Change[1].ToString(),
					result.Change[2] == PhaseType.None ? "" : result.Change[2].ToString()});

				// A transformer change records its node; a spur change records every line in the
				// spur.
				if (trans != null)
					nodeTable.Rows.Add(new object[] { trans.DistTrans.ParentNode.ID, change + 1 });

				if (spur != null)
					foreach (LoadFlowLine line in spur.Lines)
						lineTable.Rows.Add(new object[] { line.ID, change + 1 });
			}
		}
	}
}
