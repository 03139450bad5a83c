/*
 * Builds a DataSet of annual load flow results from a YearlyLoadFlowAnalysis, all at construction.
 * The constructor calls CreateTables to add four tables (Property, System, Node, Line), then
 * FillTables to copy the analysis's maximum, minimum and average statistics into them, and finally
 * accepts all changes. CreateTables must run first because FillTables looks tables up by name and
 * writes Node and Line fields by column position, so the column order defined there is the layout
 * the fill code depends on. Energy columns are derived by multiplying an average real power by
 * 8760 hours, and reactive parts are kept only for system power, system load and node loads.
 */
using System;
using System.Data;
using RENVAREN;
using RENVAREN.Util;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// Annual data results of load flow analysis
    /// </summary>
    public class YearlyLoadFlowResults : Results
    {
      
        // saved parent load flow analysis
        YearlyLoadFlowAnalysis mAnalysis;

        /// <summary>
        /// Annual load flow analysis results constructor. This function takes in a yearly load flow analysis object
        /// and extracts the appropriate data to be accessed later
        /// </summary>
        /// <param name="analysis">YearlyLoadFlowAnalysis object to take data from to build results</param>
        public YearlyLoadFlowResults(YearlyLoadFlowAnalysis analysis)
        {
            // save reference to load flow analysis
            mAnalysis = analysis;

            // create data
            mData = new DataSet("Yearly_LoadFlow_Results");
            // The tables and columns must exist before FillTables runs, since it finds tables by
            // name and sets Node and Line fields by index.
            CreateTables();
            FillTables();
            // AcceptChanges marks every added row as Unchanged, so later edits to the results are
            // tracked against the filled values instead of every row reporting itself as newly
            // added.
            mData.AcceptChanges();
        }

        /// <summary>
        /// Create the data tables and columns for the results
        /// </summary>
        private void CreateTables()
        {
            // data table data
            DataTable dtable;

            // get types
            Type typeFloat = typeof(float);
            Type typeInt = typeof(int);
            Type typeString = typeof(string);
            Type typeBool = typeof(bool);

            // create global property table
            dtable = mData.Tables.Add("Property");
            // Name becomes the primary key of Property below, so each property name may appear
            // only once; a second Rows.Add with the same name throws a ConstraintException, and
            // this also covers the two fixed entries FillTables appends after the analysis
            // properties.
            AddColumn(dtable, "Name", typeString, "Property Name");
            AddColumn(dtable, "Value", typeString, "Property Value");
            // With Name as the primary key, a property can be looked up by its name with
            // Rows.Find.
            dtable.PrimaryKey = new DataColumn[] { dtable.Columns[0] };

            // create system table
            dtable = mData.Tables.Add("System");
            // The System table holds a single row; its ID column serves only as the primary key
            // and is filled with 0.
            AddColumn(dtable, "ID", typeInt, "Dummy ID");
            // Power columns store the real and reactive parts separately, in kW and kVAr, taken
            // from the Re and Im parts of complex values.
            AddColumn(dtable, "MaxRealPower", typeFloat, "Max Power (kW)");
            AddColumn(dtable, "MaxReactPower", typeFloat, "Max Power (kVAr)");
            AddColumn(dtable, "MinRealPower", typeFloat, "Min Power (kW)");
            AddColumn(dtable, "MinReactPower", typeFloat, "Min Power (kVAr)");
            AddColumn(dtable, "AvgRealPower", typeFloat, "Average Power (kW)");
            AddColumn(dtable, "AvgReactPower", typeFloat, "Average Power (kVAr)");
            AddColumn(dtable, "RealEnergy", typeFloat, "Total Energy (kWh)");
            // The Hour, Day and Month columns record when the extreme occurred; Day and Month hold
            // indices produced by Week.DayToIndex and Season.MonthToIndex.
            AddColumn(dtable, "MaxPowerHour", typeInt, "Hour of maximum system loading");
            AddColumn(dtable, "MaxPowerDay", typeInt, "Day (of week) of maximum system loading");
            AddColumn(dtable, "MaxPowerMonth", typeInt, "Month (of year) of maximum system loading");
            AddColumn(dtable, "MinPowerHour", typeInt, "Hour of minimum system loading");
            AddColumn(dtable, "MinPowerDay", typeInt, "Day (of week) of minimum system loading");
            AddColumn(dtable, "MinPowerMonth", typeInt, "Month (of year) of minimum system loading");
            AddColumn(dtable, "MaxRealLoad", typeFloat, "Max Load (kW)");
            AddColumn(dtable, "MaxReactLoad", typeFloat, "Max Load (kVAr)");
            AddColumn(dtable, "MinRealLoad", typeFloat, "Min Load (kW)");
            AddColumn(dtable, "MinReactLoad", typeFloat, "Min Load (kVAr)");
            AddColumn(dtable, "AvgRealLoad", typeFloat, "Average Load (kW)");
            AddColumn(dtable, "AvgReactLoad", typeFloat, "Average Load (kVAr)");
            AddColumn(dtable, "LoadEnergy", typeFloat, "Load Energy (kWh)");
            // Loss columns carry only the real part; no reactive loss columns are defined.
            AddColumn(dtable, "MaxRealLineLoss", typeFloat, "Max Line Losses (kW)");
            AddColumn(dtable, "MinRealLineLoss", typeFloat, "Min Line Losses (kW)");
            AddColumn(dtable, "AvgRealLineLoss", typeFloat, "Average Line Losses (kW)");
            AddColumn(dtable, "LineLossEnergy", typeFloat, "Line Loss Energy (kWh)");
            AddColumn(dtable, "MaxRealDTSeriesLoss", typeFloat, "Max Distribution Transformer Series Loss (kW)");
            AddColumn(dtable, "MinRealDTSeriesLoss", typeFloat, "Min Distribution Transformer Series Loss (kW)");
            AddColumn(dtable, "AvgRealDTSeriesLoss", typeFloat, "Average Distribution Transformer Series Loss (kW)");
            AddColumn(dtable, "DTSeriesLossEnergy", typeFloat, "Distribution Transformer Series Loss Energy (kWh)");
            AddColumn(dtable, "MaxRealDTShuntLoss", typeFloat, "Max Distribution Transformer Shunt Loss (kW)");
            AddColumn(dtable, "MinRealDTShuntLoss", typeFloat, "Min Distribution Transformer Shunt Loss (kW)");
            AddColumn(dtable, "AvgRealDTShuntLoss", typeFloat, "Average Distribution Transformer Shunt Loss (kW)");
            AddColumn(dtable, "DTShuntLossEnergy", typeFloat, "Distribution Transformer Shunt Loss Energy (kWh)");
            AddColumn(dtable, "MaxRealPTSeriesLoss", typeFloat, "Max Power Transformer Series Loss (kW)");
            AddColumn(dtable, "MinRealPTSeriesLoss", typeFloat, "Min Power Transformer Series Loss (kW)");
            AddColumn(dtable, "AvgRealPTSeriesLoss", typeFloat, "Average Power Transformer Series Loss (kW)");
            AddColumn(dtable, "PTSeriesLossEnergy", typeFloat, "Power Transformer Series Loss Energy (kWh)");
            AddColumn(dtable, "MaxRealPTShuntLoss", typeFloat, "Max Power Transformer Shunt Loss (kW)");
            AddColumn(dtable, "MinRealPTShuntLoss", typeFloat, "Min Power Transformer Shunt Loss (kW)");
            AddColumn(dtable, "AvgRealPTShuntLoss", typeFloat, "Average Power Transformer Shunt Loss (kW)");
            AddColumn(dtable, "PTShuntLossEnergy", typeFloat, "Power Transformer Shunt Loss Energy (kWh)");
            dtable.PrimaryKey = new DataColumn[] { dtable.Columns[0] };

            // create node data
            dtable = mData.Tables.Add("Node");
            // FillTables writes Node rows by position, so this order fixes the indices: 0 ID, 1–9
            // voltage magnitude max/min/avg for phases A, B and C, 10–12 max-voltage time, 13–15
            // min-voltage time, 16–36 load in groups of seven per phase. Adding or reordering a
            // column here shifts every index used there.
            AddColumn(dtable, "ID", typeInt, "Node ID");
            AddColumn(dtable, "MaxVoltA", typeFloat, "Max Voltage A (V)");
            AddColumn(dtable, "MinVoltA", typeFloat, "Min Voltage A (V)");
            AddColumn(dtable, "AvgVoltA", typeFloat, "Average Voltage A (V)");
            AddColumn(dtable, "MaxVoltB", typeFloat, "Max Voltage B (V)");
            AddColumn(dtable, "MinVoltB", typeFloat, "Min Voltage B (V)");
            AddColumn(dtable, "AvgVoltB", typeFloat, "Average Voltage B (V)");
            AddColumn(dtable, "MaxVoltC", typeFloat, "Max Voltage C (V)");
            AddColumn(dtable, "MinVoltC", typeFloat, "Min Voltage C (V)");
            AddColumn(dtable, "AvgVoltC", typeFloat, "Average Voltage C (V)");
            // These six time columns describe one phase only: the phase that FillTables finds has
            // the highest nonzero maximum voltage or the lowest nonzero minimum voltage.
            AddColumn(dtable, "MaxVoltHour", typeInt, "Hour of maximum voltage");
            AddColumn(dtable, "MaxVoltDay", typeInt, "Day (of week) of maximum voltage");
            AddColumn(dtable, "MaxVoltMonth", typeInt, "Month (of year) of maximum voltage");
            AddColumn(dtable, "MinVoltHour", typeInt, "Hour of minimum voltage");
            AddColumn(dtable, "MinVoltDay", typeInt, "Day (of week) of minimum voltage");
            AddColumn(dtable, "MinVoltMonth", typeInt, "Month (of year) of minimum voltage");
            AddColumn(dtable, "MaxRealLoadA", typeFloat, "Max Load A (kW)");
            AddColumn(dtable, "MaxReactLoadA", typeFloat, "Max Load A (kVAr)");
            AddColumn(dtable, "MinRealLoadA", typeFloat, "Min Load A (kW)");
            AddColumn(dtable, "MinReactLoadA", typeFloat, "Min Load A (kVAr)");
            AddColumn(dtable, "AvgRealLoadA", typeFloat, "Average Load A (kW)");
            AddColumn(dtable, "AvgReactLoadA", typeFloat, "Average Load A (kVAr)");
            AddColumn(dtable, "LoadEnergyA", typeFloat, "Load Energy A (kWh)");
            AddColumn(dtable, "MaxRealLoadB", typeFloat, "Max Load B (kW)");
            AddColumn(dtable, "MaxReactLoadB", typeFloat, "Max Load B (kVAr)");
            AddColumn(dtable, "MinRealLoadB", typeFloat, "Min Load B (kW)");
            AddColumn(dtable, "MinReactLoadB", typeFloat, "Min Load B (kVAr)");
            AddColumn(dtable, "AvgRealLoadB", typeFloat, "Average Load B (kW)");
            AddColumn(dtable, "AvgReactLoadB", typeFloat, "Average Load B (kVAr)");
            AddColumn(dtable, "LoadEnergyB", typeFloat, "Load Energy B (kWh)");
            AddColumn(dtable, "MaxRealLoadC", typeFloat, "Max Load C (kW)");
            AddColumn(dtable, "MaxReactLoadC", typeFloat, "Max Load C (kVAr)");
            AddColumn(dtable, "MinRealLoadC", typeFloat, "Min Load C (kW)");
            AddColumn(dtable, "MinReactLoadC", typeFloat, "Min Load C (kVAr)");
            AddColumn(dtable, "AvgRealLoadC", typeFloat, "Average Load C (kW)");
            AddColumn(dtable, "AvgReactLoadC", typeFloat, "Average Load C (kVAr)");
            AddColumn(dtable, "LoadEnergyC", typeFloat, "Load Energy C (kWh)");
            // ID is the key, so two node entries with the same ID would make Rows.Add throw a
            // ConstraintException.
            dtable.PrimaryKey = new DataColumn[] { dtable.Columns[0] };

            // create line data
            dtable = mData.Tables.Add("Line");
            // Line rows are also written by position: 0 ID, 1–9 current magnitudes, 10–18 loading,
            // 19–21 and 22–24 the time of maximum and minimum loading, and 25–36 losses in groups
            // of four per phase (max, min, avg, energy).
            AddColumn(dtable, "ID", typeInt, "Line ID");
            AddColumn(dtable, "MaxCurrentA", typeFloat, "Max Current A (A)");
            AddColumn(dtable, "MinCurrentA", typeFloat, "Min Current A (A)");
            AddColumn(dtable, "AvgCurrentA", typeFloat, "Average Current A (A)");
            AddColumn(dtable, "MaxCurrentB", typeFloat, "Max Current B (A)");
            AddColumn(dtable, "MinCurrentB", typeFloat, "Min Current B (A)");
            AddColumn(dtable, "AvgCurrentB", typeFloat, "Average Current B (A)");
            AddColumn(dtable, "MaxCurrentC", typeFloat, "Max Current C (A)");
            AddColumn(dtable, "MinCurrentC", typeFloat, "Min Current C (A)");
            AddColumn(dtable, "AvgCurrentC", typeFloat, "Average Current C (A)");
            // Loading is stored as a percentage, copied from the analysis without conversion.
            AddColumn(dtable, "MaxLoadingA", typeFloat, "Max Loading A (%)");
            AddColumn(dtable, "MinLoadingA", typeFloat, "Min Loading A (%)");
            AddColumn(dtable, "AvgLoadingA", typeFloat, "Average Loading A (%)");
            AddColumn(dtable, "MaxLoadingB", typeFloat, "Max Loading B (%)");
            AddColumn(dtable, "MinLoadingB", typeFloat, "Min Loading B (%)");
            AddColumn(dtable, "AvgLoadingB", typeFloat, "Average Loading B (%)");
            AddColumn(dtable, "MaxLoadingC", typeFloat, "Max Loading C (%)");
            AddColumn(dtable, "MinLoadingC", typeFloat, "Min Loading C (%)");
            AddColumn(dtable, "AvgLoadingC", typeFloat, "Average Loading C (%)");
            AddColumn(dtable, "MaxLoadingHour", typeInt, "Hour of maximum loading");
            AddColumn(dtable, "MaxLoadingDay", typeInt, "Day (of week) of maximum loading");
            AddColumn(dtable, "MaxLoadingMonth", typeInt, "Month (of year) of maximum loading");
            AddColumn(dtable, "MinLoadingHour", typeInt, "Hour of minimum loading");
            AddColumn(dtable, "MinLoadingDay", typeInt, "Day (of week) of minimum loading");
            AddColumn(dtable, "MinLoadingMonth", typeInt, "Month (of year) of minimum loading");
            AddColumn(dtable, "MaxRealLossesA", typeFloat, "Max Losses A (kW)");
            AddColumn(dtable, "MinRealLossesA", typeFloat, "Min Losses A (kW)");
            AddColumn(dtable, "AvgRealLossesA", typeFloat, "Average Losses A (kW)");
            AddColumn(dtable, "LossesEnergyA", typeFloat, "Loss Energy A (kWh)");
            AddColumn(dtable, "MaxRealLossesB", typeFloat, "Max Losses B (kW)");
            AddColumn(dtable, "MinRealLossesB", typeFloat, "Min Losses B (kW)");
            AddColumn(dtable, "AvgRealLossesB", typeFloat, "Average Losses B (kW)");
            AddColumn(dtable, "LossesEnergyB", typeFloat, "Loss Energy B (kWh)");
            AddColumn(dtable, "MaxRealLossesC", typeFloat, "Max Losses C (kW)");
            AddColumn(dtable, "MinRealLossesC", typeFloat, "Min Losses C (kW)");
            AddColumn(dtable, "AvgRealLossesC", typeFloat, "Average Losses C (kW)");
            AddColumn(dtable, "LossesEnergyC", typeFloat, "Loss Energy C (kWh)");
            // Line IDs must be unique in the same way, because ID is the primary key.
            dtable.PrimaryKey = new DataColumn[] { dtable.Columns[0] };

            // set default column settings
            SetColumnDefaults();
        }

        /// <summary>
        /// Fill the results data sets with information from the load flow analysis
        /// </summary>
        private void FillTables()
        {
            // data rows and properties
            DataRow row;

            // global properties
            DataTable table = mData.Tables["Property"];
            // Properties is enumerated as DictionaryEntry items; each key becomes the Name and
            // each value the Value of one row.
            foreach (System.Collections.DictionaryEntry entry in mAnalysis.Properties)
            {
                table.Rows.Add(new object[] { entry.Key, entry.Value });
            }
            // The tolerance and scaling factor are converted to text because the Value column is
            // typed string.
            table.Rows.Add(new object[] { "Voltage Tolerance", mAnalysis.VoltageTolerance.ToString() });
            table.Rows.Add(new object[] { "Scaling", mAnalysis.Scaling.ToString() });

            // system data
            table = mData.Tables["System"];
            // Exactly one System row is built, keyed by ID 0.
            row = table.NewRow();
            row["ID"] = 0;
            row["MaxRealPower"] = mAnalysis.SystemPower.Maximum.Re;
            row["MaxReactPower"] = mAnalysis.SystemPower.Maximum.Im;
            row["MinRealPower"] = mAnalysis.SystemPower.Minimum.Re;
            row["MinReactPower"] = mAnalysis.SystemPower.Minimum.Im;
            row["AvgRealPower"] = mAnalysis.SystemPower.Average.Re;
            row["AvgReactPower"] = mAnalysis.SystemPower.Average.Im;
            // Annual energy is the average real power times 8760, the number of hours in a 365-day
            // year; for example, an average of 250 kW gives 2,190,000 kWh.
            row["RealEnergy"] = mAnalysis.SystemPower.Average.Re * 8760;
            row["MaxPowerHour"] = mAnalysis.SystemPower.MaximumHour;
            // The day and month come from the sample period in which the maximum occurred, while
            // the hour is read directly from the range.
            row["MaxPowerDay"] = Week.DayToIndex(mAnalysis.SystemPower.MaximumPeriod.SampleDay);
            row["MaxPowerMonth"] = Season.MonthToIndex(mAnalysis.SystemPower.MaximumPeriod.SampleMonth);
            row["MinPowerHour"] = mAnalysis.SystemPower.MinimumHour;
            row["MinPowerDay"] = Week.DayToIndex(mAnalysis.SystemPower.MinimumPeriod.SampleDay);
            row["MinPowerMonth"] = Season.MonthToIndex(mAnalysis.SystemPower.MinimumPeriod.SampleMonth);
            row["MaxRealLoad"] = mAnalysis.SystemLoad.Maximum.Re;
            row["MaxReactLoad"] = mAnalysis.SystemLoad.Maximum.Im;
            row["MinRealLoad"] = mAnalysis.SystemLoad.Minimum.Re;
            row["MinReactLoad"] = mAnalysis.SystemLoad.Minimum.Im;
            row["AvgRealLoad"] = mAnalysis.SystemLoad.Average.Re;
            row["AvgReactLoad"] = mAnalysis.SystemLoad.Average.Im;
            row["LoadEnergy"] = mAnalysis.SystemLoad.Average.Re * 8760;
            // Loss ranges are reduced to their real part, so only kW and kWh are recorded for line
            // and transformer losses.
            row["MaxRealLineLoss"] = mAnalysis.SystemLineLosses.Maximum.Re;
            row["MinRealLineLoss"] = mAnalysis.SystemLineLosses.Minimum.Re;
            row["AvgRealLineLoss"] = mAnalysis.SystemLineLosses.Average.Re;
            row["LineLossEnergy"] = mAnalysis.SystemLineLosses.Average.Re * 8760;
            row["MaxRealDTSeriesLoss"] = mAnalysis.SystemDistTransSeriesLosses.Maximum.Re;
            row["MinRealDTSeriesLoss"] = mAnalysis.SystemDistTransSeriesLosses.Minimum.Re;
            row["AvgRealDTSeriesLoss"] = mAnalysis.SystemDistTransSeriesLosses.Average.Re;
            row["DTSeriesLossEnergy"] = mAnalysis.SystemDistTransSeriesLosses.Average.Re * 8760;
            row["MaxRealDTShuntLoss"] = mAnalysis.SystemDistTransShuntLosses.Maximum.Re;
            row["MinRealDTShuntLoss"] = mAnalysis.SystemDistTransShuntLosses.Minimum.Re;
            row["AvgRealDTShuntLoss"] = mAnalysis.SystemDistTransShuntLosses.Average.Re;
            row["DTShuntLossEnergy"] = mAnalysis.SystemDistTransShuntLosses.Average.Re * 8760;
            row["MaxRealPTSeriesLoss"] = mAnalysis.SystemPowerTransSeriesLosses.Maximum.Re;
            row["MinRealPTSeriesLoss"] = mAnalysis.SystemPowerTransSeriesLosses.Minimum.Re;
            row["AvgRealPTSeriesLoss"] = mAnalysis.SystemPowerTransSeriesLosses.Average.Re;
            row["PTSeriesLossEnergy"] = mAnalysis.SystemPowerTransSeriesLosses.Average.Re * 8760;
            row["MaxRealPTShuntLoss"] = mAnalysis.SystemPowerTransShuntLosses.Maximum.Re;
            row["MinRealPTShuntLoss"] = mAnalysis.SystemPowerTransShuntLosses.Minimum.Re;
            row["AvgRealPTShuntLoss"] = mAnalysis.SystemPowerTransShuntLosses.Average.Re;
            row["PTShuntLossEnergy"] = mAnalysis.SystemPowerTransShuntLosses.Average.Re * 8760;
            table.Rows.Add(row);

            // node data
            table = mData.Tables["Node"];
            // Both are reset at the top of each node iteration, so a phase chosen for one node
            // cannot carry over into the timing columns of a later node whose phases are all zero.
            ComplexRange data_min = null, data_max = null;
            // One row is added per entry in NodeData.Values, in that collection's enumeration
            // order.
            foreach (YearlyLoadFlowAnalysis.NodeItem node_data in mAnalysis.NodeData.Values)
            {
                data_min = null; data_max = null;
                row = table.NewRow();
                // Voltages are complex phasors; Complex.Abs stores only their magnitude, so these
                // columns hold volts without the angle.
                row[0] = node_data.Node.ID;
                row[1] = Complex.Abs(node_data.VoltageA.Maximum);
                row[2] = Complex.Abs(node_data.VoltageA.Minimum);
                row[3] = Complex.Abs(node_data.VoltageA.Average);
                row[4] = Complex.Abs(node_data.VoltageB.Maximum);
                row[5] = Complex.Abs(node_data.VoltageB.Minimum);
                row[6] = Complex.Abs(node_data.VoltageB.Average);
                row[7] = Complex.Abs(node_data.VoltageC.Maximum);
                row[8] = Complex.Abs(node_data.VoltageC.Minimum);
                row[9] = Complex.Abs(node_data.VoltageC.Average);
                // Selects the phase with the largest nonzero maximum voltage and skips zero
                // magnitudes. The comparisons use a strict >, so on a tie the earlier phase wins.
                // For example, A 0, B 7200, C 7150 selects B, and A 7200, B 7200 selects A.
                double max = double.MinValue;
                // The (float) unboxing works because the voltage columns are typed float, so the
                // row already holds float values.
                if ((float)row[1] > max && (float)row[1] != 0)
                {
                    data_max = node_data.VoltageA;
                    max = (float)row[1];
                }
                if ((float)row[4] > max && (float)row[4] != 0)
                {
                    data_max = node_data.VoltageB;
                    max = (float)row[4];
                }
                // max is not updated here because C is the last candidate.
                if ((float)row[7] > max && (float)row[7] != 0)
                    data_max = node_data.VoltageC;
                // If all three maxima are zero, no phase is chosen and columns 10–12 are left
                // unassigned, keeping the column default.
                if (data_max != null)
                {
                    row[10] = data_max.MaximumHour;
                    row[11] = Week.DayToIndex(data_max.MaximumPeriod.SampleDay);
                    row[12] = Season.MonthToIndex(data_max.MaximumPeriod.SampleMonth);
                }
                
                // This mirrors the maximum search: the phase with the smallest nonzero minimum
                // voltage supplies the minimum-voltage time. For example, A 0, B 6900, C 6950
                // selects B. Zero minima are excluded so that a zero reading does not always win.
                double min = double.MaxValue;
                if ((float)row[2] < min && (float)row[2] != 0)
                {
                    data_min = node_data.VoltageA;
                    min = (float)row[2];
                }
                if ((float)row[5] < min && (float)row[5] != 0)
                {
                    data_min = node_data.VoltageB;
                    min = (float)row[5];
                }
                if ((float)row[8] < min && (float)row[8] != 0)
                    data_min = node_data.VoltageC;
                // When no phase has a nonzero minimum, columns 13–15 stay unassigned.
                if (data_min != null)
                {
                    row[13] = data_min.MinimumHour;
                    row[14] = Week.DayToIndex(data_min.MinimumPeriod.SampleDay);
                    row[15] = Season.MonthToIndex(data_min.MinimumPeriod.SampleMonth);
                }
                // Load columns keep both parts, Re in kW and Im in kVAr, followed by the energy
                // from the average real load times 8760.
                row[16] = node_data.LoadA.Maximum.Re;
                row[17] = node_data.LoadA.Maximum.Im;
                row[18] = node_data.LoadA.Minimum.Re;
                row[19] = node_data.LoadA.Minimum.Im;
                row[20] = node_data.LoadA.Average.Re;
                row[21] = node_data.LoadA.Average.Im;
                row[22] = node_data.LoadA.Average.Re * 8760;
                row[23] = node_data.LoadB.Maximum.Re;
                row[24] = node_data.LoadB.Maximum.Im;
                row[25] = node_data.LoadB.Minimum.Re;
                row[26] = node_data.LoadB.Minimum.Im;
                row[27] = node_data.LoadB.Average.Re;
                row[28] = node_data.LoadB.Average.Im;
                row[29] = node_data.LoadB.Average.Re * 8760;
                row[30] = node_data.LoadC.Maximum.Re;
                row[31] = node_data.LoadC.Maximum.Im;
                row[32] = node_data.LoadC.Minimum.Re;
                row[33] = node_data.LoadC.Minimum.Im;
                row[34] = node_data.LoadC.Average.Re;
                row[35] = node_data.LoadC.Average.Im;
                row[36] = node_data.LoadC.Average.Re * 8760;
                table.Rows.Add(row);
            }

            // line data
            FloatRange data_min_float = null, data_max_float = null;
            table = mData.Tables["Line"];
            foreach (YearlyLoadFlowAnalysis.LineItem line_data in mAnalysis.LineData.Values)
            {
                // These are cleared before the type check, so every iteration, including skipped
                // ones, starts with no chosen phase.
                data_min_float = null; data_max_float = null;
                // Only lines whose Type is LineType.Normal get a row; every other line type is
                // left out of the Line table.
                if (line_data.Line.Type != LineType.Normal)
                    continue;
                row = table.NewRow();
                row[0] = line_data.Line.ID;
                row[1] = Complex.Abs(line_data.CurrentA.Maximum);
                row[2] = Complex.Abs(line_data.CurrentA.Minimum);
                row[3] = Complex.Abs(line_data.CurrentA.Average);
                row[4] = Complex.Abs(line_data.CurrentB.Maximum);
                row[5] = Complex.Abs(line_data.CurrentB.Minimum);
                row[6] = Complex.Abs(line_data.CurrentB.Average);
                row[7] = Complex.Abs(line_data.CurrentC.Maximum);
                row[8] = Complex.Abs(line_data.CurrentC.Minimum);
                row[9] = Complex.Abs(line_data.CurrentC.Average);
                row[10] = line_data.LoadingA.Maximum;
                row[11] = line_data.LoadingA.Minimum;
                row[12] = line_data.LoadingA.Average;
                row[13] = line_data.LoadingB.Maximum;
                row[14] = line_data.LoadingB.Minimum;
                row[15] = line_data.LoadingB.Average;
                row[16] = line_data.LoadingC.Maximum;
                row[17] = line_data.LoadingC.Minimum;
                row[18] = line_data.LoadingC.Average;
                // This applies the same phase selection as for node voltages to loading
                // percentages: the phase with the largest nonzero maximum loading supplies the
                // time of maximum loading, and ties keep the earlier phase. For example, A 45.0, B
                // 62.5, C 62.5 selects B.
                float maxf = float.MinValue;
                if ((float)row[10] > maxf && (float)row[10] != 0)
                {
                    data_max_float = line_data.LoadingA;
                    maxf = (float)row[10];
                }
                if ((float)row[13] > maxf && (float)row[13] != 0)
                {
                    data_max_float = line_data.LoadingB;
                    maxf = (float)row[13];
                }
                if ((float)row[16] > maxf && (float)row[16] != 0)
                    data_max_float = line_data.LoadingC;
                // If every phase has zero maximum loading, columns 19–21 stay unassigned.
                if (data_max_float != null)
                {
                    row[19] = data_max_float.MaximumHour;
                    row[20] = Week.DayToIndex(data_max_float.MaximumPeriod.SampleDay);
                    row[21] = Season.MonthToIndex(data_max_float.MaximumPeriod.SampleMonth);
                }

                // The smallest nonzero minimum loading picks the phase for the minimum-loading
                // time, and zero minima are skipped.
                float minf = float.MaxValue;
                if ((float)row[11] < minf && (float)row[11] != 0)
                {
                    data_min_float = line_data.LoadingA;
                    minf = (float)row[11];
                }
                if ((float)row[14] < minf && (float)row[14] != 0)
                {
                    data_min_float = line_data.LoadingB;
                    minf = (float)row[14];
                }
                if ((float)row[17] < minf && (float)row[17] != 0)
                    data_min_float = line_data.LoadingC;
                // Columns 22–24 stay unassigned when all minimum loadings are zero.
                if (data_min_float != null)
                {
                    row[22] = data_min_float.MinimumHour;
                    row[23] = Week.DayToIndex(data_min_float.MinimumPeriod.SampleDay);
                    row[24] = Season.MonthToIndex(data_min_float.MinimumPeriod.SampleMonth);
                }
                // Losses per phase record only real power, and the energy is the average times
                // 8760; for example, a 1.5 kW average gives 13,140 kWh.
                row[25] = line_data.LossesA.Maximum.Re;
                row[26] = line_data.LossesA.Minimum.Re;
                row[27] = line_data.LossesA.Average.Re;
                row[28] = line_data.LossesA.Average.Re * 8760;
                row[29] = line_data.LossesB.Maximum.Re;
                row[30] = line_data.LossesB.Minimum.Re;
                row[31] = line_data.LossesB.Average.Re;
                row[32] = line_data.LossesB.Average.Re * 8760;
                row[33] = line_data.LossesC.Maximum.Re;
                row[34] = line_data.LossesC.Minimum.Re;
                row[35] = line_data.LossesC.Average.Re;
                row[36] = line_data.LossesC.Average.Re * 8760;
                table.Rows.Add(row);
            }
        }
    }
}
