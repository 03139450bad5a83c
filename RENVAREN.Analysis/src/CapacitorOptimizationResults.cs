/*
 * Builds a DataSet of the optimization results from the analysis that produced them. The
 * constructor creates the "Property" and "NewCapacitor" tables, fills them from the analysis
 * properties and from its mResultData, and then accepts changes. Property holds the analysis
 * settings as name/value strings. NewCapacitor has one row for the base case and one for each
 * bank, in the order the banks were added.
 */
using System;
using System.Data;
using System.Collections;
using RENVAREN;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Results of the capacitor optimization analysis.
	/// </summary>
	public class CapacitorOptimizationResults : Results
	{
		private CapacitorOptimizationAnalysis mAnalysis;

		public CapacitorOptimizationResults(CapacitorOptimizationAnalysis analysis)
		{
			mAnalysis = analysis;
			mData = new DataSet("CapacitorOptimization_Results");
			CreateTables();
			FillTables();
			mData.AcceptChanges();
		}

		private void CreateTables()
		{
			DataTable table;
			Type floatType = typeof(float);
			Type intType = typeof(int);
			Type stringType = typeof(string);
			Type boolType = typeof(bool);
			
			table = mData.Tables.Add("Property");
			AddColumn(table, "Name", stringType, "Property Name");
			AddColumn(table, "Value", stringType, "Property Value");
			// Name is the primary key, so adding a second row with an existing name throws.
			table.PrimaryKey = new DataColumn[] {table.Columns[0]};

			table = mData.Tables.Add("NewCapacitor");
			AddColumn(table, "NodeID", intType, "Capacitor Node");
			AddColumn(table, "Order", intType, "Order of Application");
			AddColumn(table, "RealLosses", floatType, "System Real Losses (kWh)");
			AddColumn(table, "ReactiveLosses", floatType, "System Reactive Losses (kVArh)");
			AddColumn(table, "IncrRealSavings", floatType, "System Incremental Real Savings (kWh)");
			AddColumn(table, "IncrReactiveSavings", floatType, "System Incremental Reactive Savings (kVArh)");
			AddColumn(table, "TotalRealSavings", floatType, "System Total Real Savings (kWh)");
			AddColumn(table, "TotalReactiveSavings", floatType, "System Total Reactive Savings (kVArh)");
			AddColumn(table, "Switched", boolType, "Switched Capacitor");
			AddColumn(table, "OnPercent", floatType, "Switched On Percent");

			SetColumnDefaults();
		}

		private void FillTables()
		{
			DataTable table = mData.Tables["Property"];
			foreach (DictionaryEntry entry in mAnalysis.Properties) 
			{
				table.Rows.Add(new object[] {entry.Key, entry.Value});
			}
			table.Rows.Add(new object[] {"Voltage Tolerance", mAnalysis.VoltageTolerance.ToString()});
			table.Rows.Add(new object[] {"Scaling", mAnalysis.Scaling.ToString()});
			table.Rows.Add(new object[] {"Size Per Phase", mAnalysis.SizePerPhase.ToString()});
			table.Rows.Add(new object[] {"Maximum Capacitor Banks", mAnalysis.MaxBanks.ToString()});
			table.Rows.Add(new object[] {"Switched Banks", mAnalysis.Switched.ToString()});
			table.Rows.Add(new object[] {"Full Year Analysis", mAnalysis.FullYear.ToString()});
			if (!mAnalysis.FullYear) 
			{
				table.Rows.Add(new object[] {"Hour", mAnalysis.Hour.ToString()});
				table.Rows.Add(new object[] {"Week", mAnalysis.Week.ToString()});
				table.Rows.Add(new object[] {"Season", mAnalysis.Season.ToString()});
				table.Rows.Add(new object[] {"Temperature", mAnalysis.Temperature.ToString()});
			}

			table = mData.Tables["NewCapacitor"];
			// RunAnalysis always adds the base entry first, so index 0 exists and gives the
			// reference losses for the total savings.
			CapacitorOptimizationAnalysis.ResultData beforePrevData = null, startData = mAnalysis.mResultData[0] as CapacitorOptimizationAnalysis.ResultData;
			for (int i=0; i<mAnalysis.mResultData.Count; i++) 
			{
				CapacitorOptimizationAnalysis.ResultData data = mAnalysis.mResultData[i] as CapacitorOptimizationAnalysis.ResultData;

				if (i>0)
					beforePrevData = mAnalysis.mResultData[i-1] as CapacitorOptimizationAnalysis.ResultData;

				DataRow row = table.NewRow();
				// The base row has no capacitor and gets NodeID 0.
				row[0] = data.Node == null ? 0 : data.Node.ID;
				row[1] = i;
				row[2] = (float) data.SystemLosses.Re;
				row[3] = (float) data.SystemLosses.Im;
				// The base row has no earlier entry, so its incremental savings stay at the column
				// defaults.
				if (i>0) 
				{
					row[4] = (float) (beforePrevData.SystemLosses.Re - data.SystemLosses.Re);
					row[5] = (float) (beforePrevData.SystemLosses.Im - data.SystemLosses.Im);
				}
				row[6] = (float) (startData.SystemLosses.Re - data.SystemLosses.Re);
				row[7] = (float) (startData.SystemLosses.Im - data.SystemLosses.Im);
				row[8] = (data.SwitchOffPeriods.Count > 0);
				int hoursPerYear = 0;
				foreach (SpecificPeriod period in data.SwitchOffPeriods.Keys)
					hoursPerYear += period.HoursPerYear;
				// Percent of the 8760 hours in a year the bank stays on; switch-off periods
				// totalling 2190 hours give 75.
				row[9] = (8760 - hoursPerYear) / 8760.0f * 100;
				table.Rows.Add(row);
			}
		}
	}
}
