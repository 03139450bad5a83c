/*
 * Builds the result data set for an optimization run. It starts from the final load flow results
 * and moves the initial run's System table in as OriginalSystem. It then adds the algorithm
 * settings and counters, a table of switches whose open state differs between the start and the
 * end, and a table of lines recorded as changed. The analysis's internal switch and line tables
 * are read directly, so the object must be created after the run has filled them.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;

using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Optimization results.
	/// </summary>

	[ComVisible(true)]
    [Guid("15F2C1B5-06A0-441c-B339-60FA92175C88")]
	public class OptimizationResults : Results
	{
		private OptimizationAnalysis mAnalysis;
		/// <summary>
		/// mOpening holds switches open at the end but not at the start, and mClosing holds the
		/// reverse, both matched by switch ID.
		/// </summary>
		private ArrayList mClosing, mOpening;

		/// <summary>
		/// Creates a new <see cref="OptimizationResults"/>.
		/// </summary>
		///
		/// <param name="analysis"><see cref="OptimizationAnalysis"/> to use.</param>
		/// <param name="initialResults"><see cref="LoadFlowResults"/> from original system.</param>

		public OptimizationResults(OptimizationAnalysis analysis, LoadFlowResults initialResults)
		{
			mAnalysis = analysis;

			// fill data set with final load flow results
			LoadFlowResults results = new LoadFlowResults(analysis);
			mData = results.Data;

			// set name
			mData.DataSetName = "Optimization_Results";

			// save original system records
			DataTable origSystem = initialResults.Data.Tables["System"];
			// A DataTable can belong to only one DataSet, so it is detached from the initial
			// results before being added here; adding it first would throw.
			initialResults.Data.Tables.Remove(origSystem);
			origSystem.TableName = "OriginalSystem";
			mData.Tables.Add(origSystem);

			SetProperties();
			// This must run before SwitchResults, which reads the lists it fills.
			FindSwitchChanges();
			SwitchResults();
			LineChangeResults();

			mData.AcceptChanges();
		}

		private void SetProperties()
		{
			DataRowCollection properties = mData.Tables["Property"].Rows;

			// optimization properties
			properties.Add("Only Existing Switches", mAnalysis.ExistingSwitchesOnly.ToString());
			if (mAnalysis.Algorithm == OptimizationAlgorithm.HillClimbing)
			{
				properties.Add("Optimization Algorithm", "Hill Climbing");
				properties.Add("Max Switch Changes", mAnalysis.MaxChanges.ToString());
				// mChanges counts accepted hill-climbing moves and never exceeds MaxChanges.
				properties.Add("Switch Changes", mAnalysis.mChanges.ToString());
			}
			else
			{
				properties.Add("Optimization Algorithm", "Simulated Annealing");
				properties.Add("Accuracy", mAnalysis.Accuracy.ToString());
				properties.Add("Steps", mAnalysis.mSteps.ToString());
				properties.Add("Temperature Changes", mAnalysis.mTempChanges.ToString());
			}

			// remove processing properties
			properties.Remove(properties.Find("Minimum Iterations"));
			properties.Remove(properties.Find("Maximum Iterations"));
			properties.Remove(properties.Find("Iterations"));
			properties.Remove(properties.Find("Mismatch Node"));
			properties.Remove(properties.Find("Mismatch"));
		}

		private void FindSwitchChanges()
		{
			mClosing = new ArrayList();
			mOpening = new ArrayList();

			foreach (Switch swit in mAnalysis.iFinalOpenSwitches.Values)
				if (!mAnalysis.iInitialOpenSwitches.ContainsKey(swit.ID))
					mOpening.Add(swit);

			foreach (Switch swit in mAnalysis.iInitialOpenSwitches.Values)
				if (!mAnalysis.iFinalOpenSwitches.ContainsKey(swit.ID))
					mClosing.Add(swit);
		}

		private void SwitchResults()
		{
			// switch changed table
			DataTable table = mData.Tables.Add("SwitchChange");

			AddColumn(table, "NodeID", typeof(int), "Switch Node ID");
			AddColumn(table, "SwitchID", typeof(int), "Switch Element ID");
			AddColumn(table, "LineID", typeof(int), "Switch Line ID");
			AddColumn(table, "Opened", typeof(bool), "Opened");

			SetColumnDefaults(table);

			// A switch inserted by the analysis on a split line is reported by that line's ID,
			// with node and switch IDs of 0. Existing switches report their own IDs, with a line
			// ID of 0.
			foreach (Switch swit in mOpening)
				if (mAnalysis.iNewSwitches.ContainsKey(swit.ParentNode))
					table.Rows.Add(0, 0, (mAnalysis.iNewSwitches[swit.ParentNode] as Line).ID, true);
				else
					table.Rows.Add(swit.ParentNode.ID, swit.ID, 0, true);

			foreach (Switch swit in mClosing)
				table.Rows.Add(swit.ParentNode.ID, swit.ID, 0, false);
		}


		private void LineChangeResults()
		{
			int i;

			Hashtable changed = new Hashtable();

			DataTable table = mData.Tables.Add("LineFlowChange");

			AddColumn(table, "LineID", typeof(int), "Line ID");
			table.PrimaryKey = new DataColumn[] { table.Columns[0] };
			SetColumnDefaults(table);

			// Each phase table maps a line to itself after an odd number of toggles and to null
			// after an even number, so null entries are skipped. The changed set keeps a line that
			// appears on several phases to one row, as the LineID primary key requires.
			for (i = 0; i < 3; i++)
				foreach (Line line in mAnalysis.iChangedLines[i].Values)
					if (line != null && !changed.ContainsKey(line) &&
						line.Type == LineType.Normal)
					{
						changed[line] = line;
						table.Rows.Add(line.ID);
					}
		}
	}
}
