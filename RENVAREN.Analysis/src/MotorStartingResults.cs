/*
 * Builds the motor starting report from the data set of the starting-condition load flow. It adds
 * a property listing the started IDs and per-phase voltage drop columns on the Node table. Each
 * node's drop compares its no-motor voltage with its starting voltage, as a percentage of nominal.
 * AcceptChanges runs after both steps.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using RENVAREN;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// The results from running a MotorStartingAnalysis.
    /// </summary>
    [ComVisible(true), Guid("15F2C1B5-06A0-441c-B339-60FA92175C91")]
    public class MotorStartingResults : Results
    {
        public MotorStartingResults(MotorStartingAnalysis analysis, LoadFlowResults noMotor, LoadFlowResults motorStarting)
        {
            mAnalysis = analysis;
            mData = motorStarting.Data;
            mData.DataSetName = "Motor_Starting_Results";
            SetProperties();
            VoltageDropInfo(noMotor);
            mData.AcceptChanges();
        }


        #region Private Methods

        private void SetProperties()
        {
            string startingNodes = "";

            DataRowCollection rows = mData.Tables["Property"].Rows;
            foreach (int id in mAnalysis.StartingMotorIDs)
            {
                startingNodes += id.ToString() + ", ";
            }

            // Strips the trailing separator left by the loop; with no IDs the property is an empty
            // string.
            startingNodes = startingNodes.TrimEnd(',', ' ');
            rows.Add(new object[] { "Starting Motor Nodes", startingNodes });
        }

        private void VoltageDropInfo(LoadFlowResults noMotor)
        {
            DataTable results1 = mData.Tables["Node"];
            DataTable results2 = noMotor.Data.Tables["Node"];
            AddColumn(results1, "VoltDropA", typeof(float), "Motor Starting Voltage Drop A");
            AddColumn(results1, "VoltDropB", typeof(float), "Motor Starting Voltage Drop B");
            AddColumn(results1, "VoltDropC", typeof(float), "Motor Starting Voltage Drop C");
            SetColumnDefaults(results1);

            foreach (DataRow row in results1.Rows)
            {
                int id = (int)row["ID"];
                // Matches the node by ID in the no-motor table; nodes with no match keep the
                // column default set above.
                DataRow[] rows = results2.Select("ID = '" + id + "'");

                if (rows.Length != 0)
                {
                    int nomV = (int)row["NomVolt"];
                    // Transmission nodes are compared on line-to-line voltages against the full
                    // nominal voltage; other nodes use phase voltages against the nominal voltage
                    // divided by √3.
                    if (mAnalysis.System.Nodes[id].LayerRef.Type == LayerType.Transmission)
                    {
                        row["VoltDropA"] = ((float)rows[0]["VoltAB"] - (float)row["VoltAB"]) / nomV * 100;
                        row["VoltDropB"] = ((float)rows[0]["VoltBC"] - (float)row["VoltBC"]) / nomV * 100;
                        row["VoltDropC"] = ((float)rows[0]["VoltAC"] - (float)row["VoltAC"]) / nomV * 100;
                    }
                    else
                    {
                        // Worked example: a nominal of 12470 gives about 7199.6 per phase. A
                        // voltage of 7200 without motors and 7000 while starting yields a drop of
                        // about 2.78, so a positive value means the voltage sagged during the
                        // start.
                        row["VoltDropA"] = ((float)rows[0]["VoltA"] - (float)row["VoltA"]) / (nomV / Math.Sqrt(3)) * 100;
                        row["VoltDropB"] = ((float)rows[0]["VoltB"] - (float)row["VoltB"]) / (nomV / Math.Sqrt(3)) * 100;
                        row["VoltDropC"] = ((float)rows[0]["VoltC"] - (float)row["VoltC"]) / (nomV / Math.Sqrt(3)) * 100;
                    }
                }
            }
        }

        #endregion Private Methods

        #region Private Members

        private MotorStartingAnalysis mAnalysis;
        #endregion Private Members
    }
}
