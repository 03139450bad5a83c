/*
 * Adds a SCADA scaling view on top of the load flow results. The "SCADA Scaling" report and node
 * label are appended to the names the base class returns. The label text is built from a row of
 * the Scaling table, and the report is built from the whole results data set. Any other report or
 * label name is passed to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
    public class UserSCADALoadFlowResults : UserLoadFlowResults
    {
        #region Constructors
        public UserSCADALoadFlowResults(Results baseResults, UserSystem system)
            : base(baseResults, system)
        {
        }
        #endregion

        #region User Results Overrides
        public override string Name
        {
            get
            {
                return "SCADA Load Flow";
            }
        }

        public override string[] ReportNames()
        {
            // The base report names keep their order, and "SCADA Scaling" is appended after them;
            // the ArrayList is turned back into a string[] by ToArray(typeof(string)).
            ArrayList list = new ArrayList(base.ReportNames());
            list.Add("SCADA Scaling");
            return list.ToArray(typeof(string)) as string[];
        }

        public override List<string> LabelNames(bool isNode)
        {
            List<string> lrs = base.LabelNames(isNode);
            // Only nodes get the scaling label, so lines get the base list unchanged.
            if (isNode)
            {
                lrs.Add("SCADA Scaling");
            }
            return lrs;
        }

        /// <summary>
        /// Gets a text label to display next to a DESS object given its object type and ID.
        /// </summary>
        /// <param name="themeName">the name of the them that contains the label</param>
        /// <param name="dessObject">the DESS object</param>
        /// <returns>the string to display</returns>
        public override string TextLabel(string themeName, DessObject dessObject)
        {
            switch (themeName)
            {
                case "SCADA Scaling":
                    // Looks up the scaling row for this object's ID; GetRow returns null when
                    // there is none, which the check below handles.
                    DataRow row1 = GetRow("Scaling", "Node", dessObject.ID);
                    if (row1 != null)
                    {
                        // Builds one line per phase, A, B and C, each "P / Q" with up to two
                        // decimals; for example 1.234 and 0.5 give "1.23 / 0.5". The C line has no
                        // trailing newline, so the label ends without an empty line.
                        string pa = string.Format("{0:0.##} / {1:0.##}\n", row1["ScalingPA"], row1["ScalingQA"]);
                        string pb = string.Format("{0:0.##} / {1:0.##}\n", row1["ScalingPB"], row1["ScalingQB"]);
                        string pc = string.Format("{0:0.##} / {1:0.##}", row1["ScalingPC"], row1["ScalingQC"]);
                        return pa + pb + pc;
                    }
                    // A node with no scaling row drops out of the switch to the null return, so it
                    // gets no label rather than the base label.
                    break;
                default:
                    return base.TextLabel(themeName, dessObject);
            }
            return null;
        }

        public override BaseReport GetReport(string name)
        {
            switch (name)
            {
                case "SCADA Scaling":
                    // The report receives the system and the full results data set, not a single
                    // table.
                    return new ReportScadaScaling(mSystem, mResults.Data);
                default:
                    return base.GetReport(name);
            }
        }
        #endregion
    }
}
