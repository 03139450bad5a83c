/*
 * Extends the load flow display with motor starting voltage drop, read from the VoltDropA,
 * VoltDropB and VoltDropC columns of the Node table. Line tooltips, reports and all other themes
 * and labels come unchanged from UserLoadFlowResults. Node tooltips append the drop after the load
 * flow text, and the voltage drop theme is put first and shown first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	public class UserMotorStartingResults:UserLoadFlowResults
	{
		//-------------------------------------------------
		// Constructor
		//-------------------------------------------------

		public UserMotorStartingResults(Results baseResults,UserSystem system):base(baseResults,system)
		{}

		//-------------------------------------------------
		// Display functions
		//-------------------------------------------------

		public override string Name
		{
			get {return "Motor Starting";}
		}

		//-------------------------------------------------
		// Tooltip functions
		//-------------------------------------------------

		public override string GetTooltipInfo(bool isNode,int id)
		{
			// Lines have no voltage drop data, so their tooltip is the load flow one as is.
			if (!isNode) return base.GetTooltipInfo(isNode, id);

			string msg = base.GetTooltipInfo(isNode,id);

			string info = string.Format("ID = '{0}'",id);

			System.Data.DataRow[] rows = mResults.Data.Tables["Node"].Select(info);
			// The drop line is added whenever at least one matching Node row exists, using the
			// first such row.
			if (rows.Length != 0) 
			    msg += string.Format("\nMotor Starting Voltage Drop: {0:f1} %   {1:f1} %   {2:f1} %\n",
				    (float)rows[0]["VoltDropA"],
				    (float)rows[0]["VoltDropB"],
				    (float)rows[0]["VoltDropC"]);
			return msg;
		}

		//-------------------------------------------------
		// Theme functions
		//-------------------------------------------------

		public override string[] ThemeNames()
		{
			ArrayList list = new ArrayList(base.ThemeNames());
			// Inserted at index 0 so it leads the list; InitialTheme returns this same name.
			list.Insert(0,"Motor Starting Voltage Drop");
			return (string[])list.ToArray(typeof(string));
		}

		public override Theme GetTheme(string name)
		{
			switch (name)
			{
				case "Motor Starting Voltage Drop": 
					return new MotorStartingVoltageDropTheme(this);
				default: break;
			}
			return base.GetTheme(name);
		}

		public override string InitialTheme()
		{
			return "Motor Starting Voltage Drop";
		}

		//-------------------------------------------------
		// Label functions
		//-------------------------------------------------

		public override List<string> LabelNames(bool isNode)
		{
			List<string> list = base.LabelNames(isNode);
			if (isNode)
			{
				// Both labels are node-only; they are handled in TextLabel here, and every other
				// label reaches the load flow version.
				list.Add("Max Voltage Drop");
				list.Add("All Voltage Drop");
			}
			return list;
		}

		public override string TextLabel(string themeName,RenvarenObject renvarenObject)
		{
			// The Node row is fetched before the switch, for every label, including those passed
			// to the base class.
			System.Data.DataRow row = GetRow("Node", "ID", renvarenObject.ID);

			switch (themeName)
			{
                case "Max Voltage Drop":
                    if (row != null)
                    {
                        row = GetRow("Node", "ID", renvarenObject.ID);
                        float maxac = (float)row["VoltDropA"];
                        // Takes the signed maximum of the three phase drops and prints it as a
                        // percent with up to two decimals.
                        if (maxac < (float)row["VoltDropB"])
                            maxac = (float)row["VoltDropB"];
                        if (maxac < (float)row["VoltDropC"])
                            maxac = (float)row["VoltDropC"];
                        return string.Format("{0:0.##}%", maxac);
                    }
                    return null;

				case "All Voltage Drop":
                    if (row != null)
                    {
                        string lor3a = "---\n";
                        string lor3b = "---\n";
                        string lor3c = "---";
                        // A phase shows its drop only if it appears in the node's attached
                        // phasing, otherwise '---'; unlike the load flow labels, all-blank text is
                        // still returned.
                        if ((((RENVAREN.Node)renvarenObject).AttachedPhasing().Contains(PhaseType.A)))
                            lor3a = string.Format("{0:0.##}%\n", row["VoltDropA"]);
                        if ((((RENVAREN.Node)renvarenObject).AttachedPhasing().Contains(PhaseType.B)))
                            lor3b = string.Format("{0:0.##}%\n", row["VoltDropB"]);
                        if ((((RENVAREN.Node)renvarenObject).AttachedPhasing().Contains(PhaseType.C)))
                            lor3c = string.Format("{0:0.##}%", (float)row["VoltDropC"]);
                        return lor3a + lor3b + lor3c;
                    }
                    return null;

				default: return base.TextLabel(themeName,renvarenObject);
			}
		}
	}
}
