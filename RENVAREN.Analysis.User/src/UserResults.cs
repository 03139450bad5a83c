/*
 * Abstract base for user-side views of analysis results: it holds a Results object and a
 * UserSystem, and subclasses supply the names and builders for reports and themes. ShowReport asks
 * the subclass for a report and hands it the current Manager before showing it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using RENVAREN.User;
using RENVAREN.BaseUI;
using RENVAREN.Display;
using RENVAREN.Analysis;

namespace RENVAREN.Analysis.User
{
    public abstract class UserResults
    {
        protected Results mResults;
        protected UserSystem mSystem;
        private DialogManager mManager;

        public UserResults(Results baseResults, UserSystem system)
        {
            mResults = baseResults;
            mSystem = system;

            ucValue = new UnitConversionControl();
            ucValue.Visible = false;
            ucValue.Value = (float)0.0;
        }

        public Results BaseResults { get { return mResults; } }
        public UserSystem UserSystem { get { return mSystem; } }

        public DialogManager Manager { get { return mManager; } set { mManager = value; } }

        public abstract string Name { get; }

        public abstract string[] ReportNames();
        /// <summary>
        /// An unknown name that makes GetReport return null does nothing; otherwise the report gets
        /// whatever Manager holds at that moment, which may be null.
        /// </summary>
        public void ShowReport(string name)
        {
            BaseReport rep = this.GetReport(name);
            if (rep != null)
            {
                rep.Manager = this.Manager;
                rep.ShowReport();
            }
        }

        public abstract string[] ThemeNames();
        public virtual string GetTooltipInfo(bool isNode, int id)
        {
            return "";
        }

        /// <summary>
        /// Only "Node Labels" and "Line Labels" are handled here: true builds the node variant and
        /// false the line variant. Any other name returns null unless a subclass overrides this.
        /// </summary>
        public virtual Theme GetTheme(string name)
        {
            switch (name)
            {
                case "Node Labels":
                    return new TextLabelTheme(this, true);
                
                case "Line Labels":
                    return new TextLabelTheme(this, false);
                default:
                    return null;
            }
        }
        public virtual string InitialTheme() { return null; }

        public virtual List<string> LabelNames(bool isNode) 
        {
            // The list always begins with a "No Labels" entry, so subclasses can append to it.
            List<string> names = new List<string>();
            names.Add("No Labels");
            return names;
        }
        public virtual string TextLabel(string themeName, RenvarenObject renvarenObject) { return null; }

        public abstract BaseReport GetReport(string name);

        protected DataRow GetRow(string table, string indexField, object index)
        { 
            // The DataTableCollection indexer returns null for a missing table name, so that case
            // yields null.
            DataTable tab = mResults.Data.Tables[table];
            if (tab == null) return null;
            // Single quotes are doubled so the key stays one string literal in the Select filter,
            // e.g. O'Neil becomes 'O''Neil'.
            string key = Convert.ToString(index).Replace("'", "''");
            DataRow[] rows = tab.Select(String.Format("{0} = '{1}'", indexField, key));
            // Only the first match is returned; no match gives null.
            return rows.Length >= 1 ? rows[0] : null;
        }

        private UnitConversionControl ucValue;

    }
}
