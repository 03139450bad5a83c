/*
 * Builds the data set reported for a load loss analysis. It reuses the initial load flow's tables
 * and adds the analysis properties, a one-row Loss table and a per-line loss rate column. The
 * constructor runs these steps in order and commits all the added rows last with AcceptChanges.
 * Because the initial and final load flow results are compared row by row, both Line tables must
 * list the same lines in the same order.
 */
using System;
using System.Data;
using RENVAREN.Util;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// This class contains the results of a load loss analysis.
    /// </summary>
    [ComVisible(true), Guid("15F2C1B5-06A0-441c-B339-60FA92175C89")]
    public class LoadLossResults : Results
    {
        public LoadLossResults(LoadLossAnalysis ana, LoadFlowResults initResult, LoadFlowResults finalResult)
        {
            mAnalysis = ana;
            mData = initResult.Data;
            mData.DataSetName = "Load_Loss_Results";
            SetProperties();
            AddLossResult();
            AddLineLossResults(initResult, finalResult);

            mData.AcceptChanges();
        }


        #region Private Methods

        private void SetProperties()
        {

            DataRowCollection rows = mData.Tables["Property"].Rows;
            rows.Add(new object[] { "Load Loss Node", mAnalysis.LossNodeID });
            rows.Add(new object[] { "Load Loss Phasing", mAnalysis.LoadPhasing.ToString() });
        }

        private void AddLossResult()
        {
            DataTable table = new DataTable("Loss");
            AddColumn(table, "ID", typeof(int), "Node ID");
            AddColumn(table, "Phasing", typeof(int), "Load Phasing");
            AddColumn(table, "RealLossRate", typeof(float), "Real kW system loss per real kW load addition");
            AddColumn(table, "ReactLossRate", typeof(float), "Reactive kVAr system loss per real kW load addition");

            SetColumnDefaults(table);
            Data.Tables.Add(table);
            // The single row stores the per-unit losses split into their real and reactive parts,
            // both taken relative to the real kW of the added load.
            table.Rows.Add(new object[] { mAnalysis.LossNodeID, (int)mAnalysis.LoadPhasing, (float)mAnalysis.PerUnitLosses.Re,
                                          (float)mAnalysis.PerUnitLosses.Im });
        }

        private void AddLineLossResults(LoadFlowResults init, LoadFlowResults final)
        {
            DataTable initTable = init.Data.Tables["Line"];
            DataTable finalTable = final.Data.Tables["Line"];
            // The new column is added to the initial result's Line table, which belongs to the
            // data set this object reports.
            DataColumn loss = AddColumn(initTable, "LossPerKwKmPhase", typeof(float), "Line loss in kW per kW load " +
                                        "per km per phase");

            SetColumnDefaults(finalTable);
            double losses;
            Line l;

            // Rows are paired by index, not by ID, so row i of the final table must describe the
            // same line as row i of the initial table.
            for (int i = 0; i < initTable.Rows.Count; i++)
            {
                DataRow row1 = initTable.Rows[i];
                DataRow row2 = finalTable.Rows[i];
                l = mAnalysis.System.Lines[(int)row1["ID"]];
                losses = 0.0;

                // If line was on path use it
                if (mAnalysis.LossLines.ContainsKey(l))
                {
                    // Worked example: if the final phase losses sum to 0.6 more than the initial
                    // ones, on a line of Length 2000 with 0.3 of added load, the rate is 0.6 /
                    // (2000 / 1000 * 0.3) = 1.0. Lines outside LossLines keep a rate of 0.
                    losses = (float)row2["LossPA"] + (float)row2["LossPB"] +
                             (float)row2["LossPC"];
                    losses -= (float)row1["LossPA"] + (float)row1["LossPB"] +
                              (float)row1["LossPC"];
                    losses /= l.Length / 1000f * mAnalysis.AddedLoad;
                }

                row1["LossPerKwKmPhase"] = losses;
            }
        }

        #endregion Private Methods

        #region Private Members

        private LoadLossAnalysis mAnalysis;
        #endregion Private Members
    }
}
