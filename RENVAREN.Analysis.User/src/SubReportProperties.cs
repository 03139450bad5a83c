/*
 * Renders and lists the analysis properties stored as Name/Value rows in the "Property" table,
 * adding units to a few known names. CreateReport writes them as gray table rows followed by the
 * system file name, while GetAnalysisProperties returns the same formatted values as
 * AnalysisProperty objects. Both methods apply identical per-name formatting. Temperature values
 * are converted through the static UnitConverter using Manager.UnitPreferences, so Manager must be
 * set before either method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.BaseUI;

namespace RENVAREN.Analysis.User
{
    public class SubReportProperties : BaseReport
    {        
        public SubReportProperties( UserSystem system, DataSet data)
              : base( system, data) {         
        }

        protected override void CreateReport(Html doc)
        {
            doc.BeginTable();
            string name, value;
            DataTable p = Data.Tables["Property"];
            // When there is no Property table, the output is a table holding only the System File
            // row.
            if (p != null)
            {
                foreach (DataRow row in Data.Tables["Property"].Rows)
                {
                    name = row["Name"] as string;
                    // A non-string cell becomes null through as. Under Voltage Tolerance a null
                    // value turns into " p.u.", and under Mismatch or Temperature it makes
                    // Double.Parse throw.
                    value = row["Value"] as string;
                    switch (name)
                    {
                        case "Voltage Tolerance":
                            value += " p.u.";
                            break;
                        case "Mismatch":
                            // The value is parsed with the current culture and shown with three
                            // decimals, so "0.5" becomes 0.500 kW.
                            value = String.Format("{0:0.000} kW", Double.Parse(value));
                            break;
                        case "Temperature":
                            // Type and Unit must be set before ConvertValue and UnitDescription
                            // are read, because UnitConverter keeps them as shared static state.
                            UnitConverter.Type = ConversionType.Temperature;
                            UnitConverter.Unit = Manager.UnitPreferences[ConversionType.Temperature];
                            value = UnitConverter.ConvertValue(Double.Parse(value), true).ToString();
                            value += " " + UnitConverter.UnitDescription;
                            break;
                    }
                    
                    doc.TableRowCss("gray", new string[] { name, value });
                }
            }
            // This row is added even when the Property table is absent.
            doc.TableRowCss("gray", new string[] { "System File", System.FileName });
            doc.EndTable();
        }

        public override List<BaseReport.AnalysisProperty> GetAnalysisProperties()
        {
            List<BaseReport.AnalysisProperty> p = new List<AnalysisProperty>();
            string name, value;
            DataTable table = Data.Tables["Property"];
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    name = row["Name"] as string;
                    value = row["Value"] as string;
                    switch (name)
                    {
                        case "Voltage Tolerance":
                            value += " p.u.";
                            break;
                        case "Mismatch":
                            value = String.Format("{0:0.000} kW", Double.Parse(value));
                            break;
                        case "Temperature":
                            UnitConverter.Type = ConversionType.Temperature;
                            UnitConverter.Unit = Manager.UnitPreferences[ConversionType.Temperature];
                            value = UnitConverter.ConvertValue(Double.Parse(value), true).ToString();
                            value += " " + UnitConverter.UnitDescription;
                            break;
                    }
                    // The value is passed first and the name second to the AnalysisProperty
                    // constructor.
                    p.Add(new AnalysisProperty(value, name));
                }
            }
            return p;
        }
    }
}
