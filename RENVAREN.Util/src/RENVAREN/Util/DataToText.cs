/*
 * Turns a DataTable into XML, comma- or tab-separated text, or an HTML table. TableToText maps
 * each column name to a mutable header StringBuilder and lets ConvertHeaders rewrite phase letters
 * in those builders in place. It then hands the map to Delimited or Html. The XML path ignores the
 * map and keeps the plain column names. Html builds its output through the Html document class,
 * which escapes cell text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace RENVAREN.Util
{
    /// <summary>
    /// Methods to export a DataTable to a String.
    /// </summary>
    public class DataToText
    {
        private DataToText()
        {
        }

        /// <summary>
        /// Transform the specified table into a specified format.
        /// </summary>
        /// <param name="table">Table of information to be formatted</param>
        /// <param name="format">Export format to use</param>
        /// <param name="phases">Phase definition by first letter of the names</param>
        /// <returns>A String representing the text formatted conversion of the input table.</returns>
        public static string TableToText(DataTable table, TextFormat format, string phases)
        {
            // Keys are the original column names, so the lookups in Delimited and Html still work
            // after the values are rewritten; DataColumnCollection already rejects duplicate
            // names.
            Dictionary<string, StringBuilder> headers = new Dictionary<string, StringBuilder>();
            foreach (DataColumn col in table.Columns)
                headers.Add(col.ColumnName, new StringBuilder(col.ColumnName));

            // Convert phase specific items from A to {phases}
            if (!phases.Equals("ABC"))
            {
                // phases must not be null, since Equals is called on it first. A phases string
                // shorter than three characters makes ConvertHeaders index past its end when it
                // meets B or C; the catch then resets every header to its plain column name,
                // discarding any partial rewrite.
                try
                {
                    ConvertHeaders(headers, phases);
                }
                catch (Exception)
                {
                    // Assume they are already set to something
                    foreach (DataColumn col in table.Columns)
                        headers[col.ColumnName] = new StringBuilder(col.ColumnName);
                }
            }

            // Do the actual conversion
            switch (format)
            {
                case TextFormat.XML:
                    return Xml(table);
                case TextFormat.CSV:
                    return Delimited(table, ',', headers);
                case TextFormat.TSV:
                    return Delimited(table, '\t', headers);
                case TextFormat.HTML:
                    return Html(table, headers);
                // Any other enum value yields this text rather than an exception.
                default:
                    return "Unknown format";
            }

        } // TableToText()

        public static string Xml(DataSet data)
        {
            StringWriter sw = new StringWriter();
            data.WriteXml(sw);
            return sw.ToString();
        }

        public static string Xml(DataTable table)
        {
            StringWriter sw = new StringWriter();
            // The new DataSet keeps the original set's name or, for a free table, uses the table
            // name plus "Data": a table "Loads" gets the root element "LoadsData".
            DataSet ds = new DataSet((table.DataSet == null ? table.TableName + "Data" : table.DataSet.DataSetName));
            // A copy is added because a table that already belongs to a DataSet cannot be added to
            // another one.
            ds.Tables.Add(table.Copy());
            ds.WriteXml(sw);
            return sw.ToString();
        }

        public static string Delimited(DataTable table, char delimiter,
                                       Dictionary<string, StringBuilder> headers)
        {
            StringBuilder sb = new StringBuilder();

            // Header line
            sb.Append(' ');
            foreach (DataColumn col in table.Columns)
                sb.Append(headers[col.ColumnName].ToString() + delimiter.ToString());
            sb.Remove(sb.Length - 1, 1);
            sb.Append(Environment.NewLine);

            // Data rows
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn col in table.Columns)
                    sb.Append(row[col].ToString() + delimiter.ToString());
                sb.Remove(sb.Length - 1, 1);
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        } // Delimited()

        public static string Html(DataTable table,
                                   Dictionary<string, StringBuilder> headers)
        {
            // Header and data rows both go through Html.TableRow, so header cells are td elements,
            // and any text starting with "@" passes through unescaped.
            Html html = new Html();
            List<string> line = new List<string>();

            html.Title = table.TableName;
            html.BeginTable();

            // Header line
            foreach (DataColumn col in table.Columns)
                line.Add(headers[col.ColumnName].ToString());
            html.TableRow(line.ToArray());

            // Data rows
            foreach (DataRow row in table.Rows)
            {
                line.Clear();
                foreach (DataColumn col in table.Columns)
                    line.Add(row[col].ToString());
                html.TableRow(line.ToArray());
            }

            // End
            html.EndTable();

            return html.ToString();

        } // Html()

        /// <summary>
        /// Replace single-letter phase definition at the end of the header tags
        /// </summary>
        public static void ConvertHeaders(Dictionary<string, StringBuilder> convertedHeaders, string phases)
        {
            // Only the last three characters of each header are checked. Any uppercase A, B or C
            // there is replaced by phases[0], [1] or [2], whether or not it is a phase suffix:
            // with phases "XYZ", "VoltAB" becomes "VoltXY" and "DATA" becomes "DXTX".
            foreach (KeyValuePair<string, StringBuilder> header in convertedHeaders)
            {
                // The length checks keep short headers in range: a one-character header "B"
                // becomes "Y" and skips the other two steps.
                if (header.Value.Length > 0)
                {
                    switch (header.Value[header.Value.Length - 1])
                    {
                        case 'A':
                            header.Value[header.Value.Length - 1] = phases[0];
                            break;
                        case 'B':
                            header.Value[header.Value.Length - 1] = phases[1];
                            break;
                        case 'C':
                            header.Value[header.Value.Length - 1] = phases[2];
                            break;
                    }
                }
                if (header.Value.Length > 1)
                {
                    switch (header.Value[header.Value.Length - 2])
                    {
                        case 'A':
                            header.Value[header.Value.Length - 2] = phases[0];
                            break;
                        case 'B':
                            header.Value[header.Value.Length - 2] = phases[1];
                            break;
                        case 'C':
                            header.Value[header.Value.Length - 2] = phases[2];
                            break;
                    }
                }

                if (header.Value.Length > 2)
                {
                    switch (header.Value[header.Value.Length - 3])
                    {
                        case 'A':
                            header.Value[header.Value.Length - 3] = phases[0];
                            break;
                        case 'B':
                            header.Value[header.Value.Length - 3] = phases[1];
                            break;
                        case 'C':
                            header.Value[header.Value.Length - 3] = phases[2];
                            break;
                    }
                }
            }

        } // ConvertHeaders()

    } // DataToText
} // namespace
