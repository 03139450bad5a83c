/*
 * Extends the load flow display with optimization output: an Optimization Summary report and an
 * Optimization Changes theme are inserted at the head of the inherited lists, and that theme is
 * shown first. Line tooltips also flag lines that appear in the LineFlowChange table; everything
 * else is handled by UserLoadFlowResults.
 */
using System.Collections;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	public class UserOptimizationResults:UserLoadFlowResults
	{
		//-------------------------------------------------
		// Constructor
		//-------------------------------------------------

		public UserOptimizationResults(Results baseResults,UserSystem system):base(baseResults,system)
		{}

		//-------------------------------------------------
		// Display functions
		//-------------------------------------------------

		public override string Name
		{
			get {return "Optimization";}
		}

		public override string[] ReportNames()
		{
			ArrayList list = new ArrayList(base.ReportNames());
			// Index 0 puts the summary report first; GetReport handles it and passes other names
			// to the base.
			list.Insert(0,"Optimization Summary");
			return (string[])list.ToArray(typeof(string));
		}

		//-------------------------------------------------
		// Tooltip functions
		//-------------------------------------------------

		public override string GetTooltipInfo(bool isNode,int id)
		{
			// Only line tooltips change; node tooltips are the load flow ones.
			if (isNode) return base.GetTooltipInfo(isNode,id);

			System.Data.DataRow[] rows;
			
			string msg = base.GetTooltipInfo(isNode,id);

			// Check for line flow changes

			string info = string.Format("LineID = '{0}'",id);

			// LineFlowChange is matched on its LineID column; any number of matching rows adds the
			// note once.
			rows = mResults.Data.Tables["LineFlowChange"].Select(info);
			if (rows.Length != 0) msg += "\nFlow Direction Changed";

			return msg;
		}

		//-------------------------------------------------
		// Theme functions
		//-------------------------------------------------

		public override string[] ThemeNames()
		{
			ArrayList list = new ArrayList(base.ThemeNames());
			// Placed first to match InitialTheme.
			list.Insert(0,"Optimization Changes");
			return (string[])list.ToArray(typeof(string));
		}

		public override Theme GetTheme(string name)
		{
			switch (name)
			{
				case "Optimization Changes": 
					return new OptimizationTheme(this);
				default: break;
			}
			return base.GetTheme(name);
		}

		public override string InitialTheme()
		{
			return "Optimization Changes";
		}

		//-------------------------------------------------
		// Report Functions
		//-------------------------------------------------

		public override BaseReport GetReport(string name)
		{
			switch(name)
			{
                case "Optimization Summary": return new ReportOptimizationSummary(mSystem, mResults.Data);
				default: break;
			}
			return base.GetReport(name);
		}
	}
}
