/*
 * Presents load flow results in the user interface by reading rows from the result DataSet in
 * mResults.Data, drawing on its Node, Line, Transformer and Regulator tables. Report, theme and
 * label names are exposed as string lists, and GetReport, GetTheme and TextLabel switch on those
 * same strings, so a name added to one list needs a case in the matching method. Tooltips and
 * labels look rows up by object ID, or by primary node for transformers, and format per-phase
 * values for A, B and C. Unknown themes, labels and tooltip IDs fall back to UserResults, while an
 * unknown report name yields null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.User;
using RENVAREN.Display;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Serves as the base of UserMotorStartingResults and UserOptimizationResults, which prepend
	/// their own themes or reports to the lists built here and defer to these methods for every
	/// name they do not handle.
	/// </summary>
	public class UserLoadFlowResults:UserResults 
	{
		//-------------------------------------------------
		// Constructor
		//-------------------------------------------------

		public UserLoadFlowResults(Results baseResults,UserSystem system):base(baseResults,system)
		{}

		//-------------------------------------------------
		// Display functions
		//-------------------------------------------------

		public override string Name
		{
			get {return "Load Flow";}
		}

		/// <summary>
		/// The order here is the order shown to the user; each string must match a case in
		/// GetReport, which returns null for names it does not know.
		/// </summary>
		public override string[] ReportNames()
		{
			return new string[] {"Load Flow Summary","Node Data","Line Data","Power Transformer Data",
								 "Distribution Transformer Loading","Node Voltage Unbalance",
								 "Line Current Unbalance"};
		}

		//-------------------------------------------------
		// Tooltip functions
		//-------------------------------------------------

		public override string GetTooltipInfo(bool isNode,int id)
		{
			// The same filter string selects from either the Node or the Line table, since both
			// are keyed by an ID column; the id is quoted inside the filter.
			string info = string.Format("ID = '{0}'",id);
			string msg = "";

			// With no results or no result DataSet loaded, the tooltip is empty rather than
			// falling back to the base text.
			if (mResults == null) return "";
			if (mResults.Data == null) return "";
			
			if (isNode)
			{
				DataRow[] rows = mResults.Data.Tables["Node"].Select(info);
				// A missing or duplicated ID row gives the generic base tooltip instead of load
				// flow values.
				if (rows.Length != 1) return base.GetTooltipInfo(isNode,id);
				DataRow row = rows[0];
				RenvarenNode node = ((PowerSystem)mSystem).Nodes[id] as RenvarenNode;
				float kV;
				// Distribution layer nodes show line-to-neutral voltages as both percent and
				// volts; other layers show line-to-line percent only, and both branches then print
				// line-to-line volts.
				if(node.LayerRef.Type==LayerType.Distribution)
				{
					// NomVolt divided by 100 and by the square root of three gives one percent of
					// the nominal phase-neutral voltage, so each phase voltage divided by it reads
					// as a percent; for NomVolt 12470, kV is about 72.0 and a VoltA of 7200 shows
					// as 100.0 %.
					kV = (int)row["NomVolt"] /100f/1.73205f;
					msg += string.Format("LN Voltage: {0:f1} %   {1:f1} %   {2:f1} %\n",
						     (float)row["VoltA"]/kV,(float)row["VoltB"]/kV,(float)row["VoltC"]/kV);
					msg += string.Format("LN Voltage: {0:n0} V   {1:n0} V   {2:n0} V\n",
								row["VoltA"],row["VoltB"],row["VoltC"]);
				}
				else
				{
					// Here one percent of nominal is taken line-to-line without the root-three
					// factor, so a VoltAB of 12470 on a NomVolt of 12470 shows as 100.0 %.
					kV = (int)row["NomVolt"]/100f;
					msg += string.Format("LL Voltage: {0:f1} %   {1:f1} %   {2:f1} %\n",
						(float)row["VoltAB"]/kV,(float)row["VoltBC"]/kV,(float)row["VoltAC"]/kV);
				}
				msg += string.Format("LL Voltage: {0:n0} V   {1:n0} V   {2:n0} V\n\n",
						row["VoltAB"],row["VoltBC"],row["VoltAC"]);
				
				msg += string.Format("Real  Load: {0:F1} kW    {1:F1} kW    {2:F1} kW\n",row["PA"],row["PB"],row["PC"]);
				msg += string.Format("React Load: {0:F1} kVAr  {1:F1} kVAr  {2:F1} kVAr\n",row["QA"],row["QB"],row["QC"]);
				// Distribution transformer losses and secondary voltages come from the same Node
				// row, and are printed only when the node holds a distribution transformer
				// element.
				if(node.ContainsElmt((int)Element.Type.DstrXfmr)!=null)
				{
					msg += string.Format("Distribution Transformer Series Losses: {0:F2} kW   {1:F2} kVAr\n",
						row["TransRealSeriesLoss"],row["TransReactSeriesLoss"]);
					msg += string.Format("Distribution Transformer Shunt Losses:  {0:F2} kW\n",
						row["TransShuntLoss"]);
					msg += string.Format("Secondary Voltage: {0:n0} V   {1:n0} V   {2:n0} V\n\n",
						row["SecVoltA"],row["SecVoltB"],row["SecVoltC"]);
				}
				if(node.ContainsElmt((int)Element.Type.Xfmr)!=null)
				{
					// Power transformer results live in a separate table keyed by primary node, so
					// the row variables are reused for that lookup; anything other than exactly
					// one match adds nothing.
					rows = mResults.Data.Tables["Transformer"].Select(string.Format("PrimNode = '{0}'",id));
					if(rows.Length==1)
					{
						row = (DataRow)rows[0];
						msg += string.Format(
							"\nPower Transformer Real Load:  {0:F1} kW    {1:F1} kW    {2:F1} kW\n",
							row["PA"],row["PB"],row["PC"]);
						msg += string.Format(
							"Power Transformer React Load: {0:F1} kVAr  {1:F1} kVAr  {2:F1} kVAr\n",
							row["QA"],row["QB"],row["QC"]);
						msg += string.Format(
							"Power Tranformer Loading:     {0:F1} %     {1:F1} %     {2:F1} %\n",
							row["LoadingA"],row["LoadingB"],row["LoadingC"]);
						msg += string.Format(
							"\nPower Transformer Real  Losses: {0:F1} kW    {1:F1} kW    {2:F1} kW\n",
							row["LossPA"],row["LossPB"],row["LossPC"]);
						msg += string.Format(
							"Power Transformer React Losses: {0:F1} kVAr  {1:F1} kVAr  {2:F1} kVAr\n",
							row["LossQA"],row["LossQB"],row["LossQC"]);
						// TapPos is multiplied by 100 for display, so a stored 0.025 shows as 2.5
						// %.
						msg += string.Format(
							"Power Transformer Tap Position:   {0:F1} %\n",(float)row["TapPos"]*100f);
					}
				}
				if(node.ContainsElmt((int)Element.Type.Reg)!=null)
				{
					// Regulator rows are keyed by a Node column rather than PrimNode.
					rows = mResults.Data.Tables["Regulator"].Select(string.Format("Node = '{0}'",id));
					if(rows.Length==1)
					{
						row = (DataRow)rows[0];
						msg += string.Format(
							"\nRegulator Tap Position: {0:F1} %\n",(float)row["TapPos"]*100f);
					}
				}

			}
			else
			{
				// Lines are looked up in the Line table by the same ID filter; a missing or
				// duplicated row again falls back to the base tooltip.
				DataRow[] rows = mResults.Data.Tables["Line"].Select(info);
				if (rows.Length != 1) return base.GetTooltipInfo(isNode,id);
				DataRow row = rows[0];

				msg += string.Format("Real  Power: {0:F1} kW    {1:F1} kW    {2:F1} kW\n",
										 row["FlowPA"],row["FlowPB"],row["FlowPC"]);
				msg += string.Format("React Power: {0:F1} kVAr  {1:F1} kVAr  {2:F1} kVAr\n",
										 row["FlowQA"],row["FlowQB"],row["FlowQC"]);
				msg += string.Format("Loading: {0:F1} %   {1:F1} %   {2:F1} %\n",
										 row["LoadingA"],row["LoadingB"],row["LoadingC"]);
				msg += string.Format("Current: {0:n1} A   {1:n1} A   {2:n1} A   ({3:n1}A)\n\n",
										 row["CurrA"],row["CurrB"],row["CurrC"],row["NeutCurr"]);

				msg += string.Format("Real  Losses: {0:F1} kW    {1:F1} kW    {2:F1} kW\n",
										 row["LossPA"],row["LossPB"],row["LossPC"]);
				msg += string.Format("React Losses: {0:F1} kVAr  {1:F1} kVAr  {2:F1} kVAr\n",
										 row["LossQA"],row["LossQB"],row["LossQC"]);
			}
			return msg;
		}

		//-------------------------------------------------
		// Theme functions
		//-------------------------------------------------

		public override string[] ThemeNames()
		{
			// Each name needs a matching case in GetTheme; subclasses insert their own theme ahead
			// of these.
			return new string[] {"Node Voltages","Line Loading","Voltage Unbalance",
									"Current Unbalance","Hide Nodes","Line Losses"};
		}

		public override Theme GetTheme(string name)
		{
			switch(name)
			{
                case "Node Voltages": return new LoadFlowVoltageTheme(this);
                case "Line Loading": return new LoadFlowLoadingTheme(this);
                case "Voltage Unbalance": return new LoadFlowVoltUnbalanceTheme(this);
                case "Current Unbalance": return new LoadFlowCurrUnbalanceTheme(this);
                case "Hide Nodes": return new HideNodesTheme(this);
                case "Line Losses": return new LoadFlowLineLossesTheme(this);
                default: break;
			}
            // Names not listed above are passed on to UserResults.
            return base.GetTheme(name);
		}

		public override string InitialTheme()
		{
			// Names the first entry of ThemeNames, which GetTheme builds as a
			// LoadFlowVoltageTheme.
			return "Node Voltages";
		}

		//-------------------------------------------------
		// Label functions
		//-------------------------------------------------

		public override List<string> LabelNames(bool isNode)
		{
			// Starts from the base labels and appends load flow ones; each added string is matched
			// by a case in TextLabel, whose themeName argument receives these label names.
			List<string> list = base.LabelNames(isNode);
			if (isNode)
			{
				list.Add("Node Load");
				list.Add("Max Phase-Neutral Voltage (%)");
				list.Add("Max Phase-Neutral Voltage");
				list.Add("All Phase-Neutral Voltage");
				list.Add("Min Phase-Neutral Voltage");
				list.Add("Max Phase-Phase Voltage");
				list.Add("All Phase-Phase Voltage");
				list.Add("Min Phase-Phase Voltage");

				// These node labels read the Transformer table by PrimNode, so they yield text
				// only on nodes that are a power transformer's primary side.
				list.Add("Power Transformer Power");
				list.Add("Power Transformer Current");
				list.Add("Power Transformer Loading");
				list.Add("Power Transformer Tap Position");
			}
			else
			{
				list.Add("Max Current");
				list.Add("All Currents");
				list.Add("Neutral Current");
				list.Add("Max Loss Per Km");
				list.Add("All Loss Per Km");
				list.Add("Max Real Power");
				list.Add("All Real Power");
				list.Add("Max kVA");
				list.Add("All kVA");

			}
			return list;
		}

		/// <summary>
		/// Each case looks up the object's row and returns formatted per-phase text; a case that
		/// finds no row, or no nonzero phase, breaks out and the method returns null, while unknown
		/// label names go to the base class.
		/// </summary>
		public override string TextLabel(string themeName,RenvarenObject renvarenObject)
		{
			DataRow row;

			switch (themeName)
			{
				case "Node Load":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					string lora ="---\n";
					string lorb ="---\n";
					string lorc ="---";
					// A phase shows '---' unless its P plus Q is nonzero; the parts end in
					// newlines so the label stacks phase A over B over C.
					if ((float)row["PA"]+(float)row["QA"] != 0) 
						lora = string.Format("{0:0.##} kW / {1:0.##} kVAr\n",row["PA"],row["QA"]);
					if ((float)row["PB"]+(float)row["QB"] != 0) 
						lorb = string.Format("{0:0.##} kW / {1:0.##} kVAr\n",row["PB"],row["QB"]);
					if ((float)row["PC"]+(float)row["QC"] != 0) 
						lorc = string.Format("{0:0.##} kW / {1:0.##} kVAr",row["PC"],row["QC"]);
					// If all three phases are still '---', the label is suppressed and null is
					// returned.
					if (lora!="---\n"||lorb!="---\n"||lorc!="---") return lora+lorb+lorc;
					break;

				case "Max Phase-Neutral Voltage (%)":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					float voltmax1 = (float)row["VoltA"];
					if ((float)row["VoltB"] > voltmax1)voltmax1 = (float)row["VoltB"];
					if ((float)row["VoltC"] > voltmax1)voltmax1 = (float)row["VoltC"];
					// The largest phase voltage is divided by NomVolt and scaled by root three and
					// 100; with NomVolt 12470 and a maximum of 7200, this gives about 100.00%.
					if (voltmax1!=0) return string.Format("{0:0.00}%",(voltmax1)/(int)row["NomVolt"]*1.732f*100);
					break;

				case "Max Phase-Neutral Voltage":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					float voltmax = (float)row["VoltA"];
					if ((float)row["VoltB"] > voltmax)voltmax = (float)row["VoltB"];
					if ((float)row["VoltC"] > voltmax)voltmax = (float)row["VoltC"];
					if (voltmax!=0) return string.Format("{0:0.#} V",voltmax);
					break;
				
				case "All Phase-Neutral Voltage":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					string lor2a ="---\n";
					string lor2b ="---\n";
					string lor2c ="---";
					// The V and the newline sit inside the custom format string, so they are
					// emitted as literal text after the number.
					if ((float)row["VoltA"]!=0) lor2a = string.Format("{0:0.# V\n}",(float)row["VoltA"]);
					if ((float)row["VoltB"]!=0) lor2b = string.Format("{0:0.# V\n}",(float)row["VoltB"]);
					if ((float)row["VoltC"]!=0) lor2c = string.Format("{0:0.# V}",(float)row["VoltC"]);
					if (lor2a!="---\n"||lor2b!="---\n"||lor2c!="---") return lor2a+lor2b+lor2c;
					break;

				case "Min Phase-Neutral Voltage":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					// Zero phases are skipped so that an unused phase cannot be the minimum; for
					// VoltA 0, VoltB 7100 and VoltC 7050 the result is 7050 V, and all-zero phases
					// give null.
					float voltmin = 0;
					if ((float)row["VoltA"]!=0) voltmin = (float)row["VoltA"];
					if (((float)row["VoltB"] < voltmin || voltmin==0) && (float)row["VoltB"]!=0)voltmin = (float)row["VoltB"];
					if (((float)row["VoltC"] < voltmin || voltmin==0) && (float)row["VoltC"]!=0)voltmin = (float)row["VoltC"];
					if (voltmin!=0) return string.Format("{0:0.#} V",voltmin);
					break;

				case "Max Phase-Phase Voltage":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					float voltmaxp = (float)row["VoltAB"];
					if ((float)row["VoltBC"] > voltmaxp)voltmaxp = (float)row["VoltBC"];
					if ((float)row["VoltAC"] > voltmaxp)voltmaxp = (float)row["VoltAC"];
					if (voltmaxp!=0) return string.Format("{0:0.#} V",voltmaxp);
					break;
				
				case "All Phase-Phase Voltage":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					string lor3a ="---\n";
					string lor3b ="---\n";
					string lor3c ="---";
					if ((float)row["VoltAB"]!=0) lor3a = string.Format("{0:0.# V\n}",(float)row["VoltAB"]);
					if ((float)row["VoltBC"]!=0) lor3b = string.Format("{0:0.# V\n}",(float)row["VoltBC"]);
					if ((float)row["VoltAC"]!=0) lor3c = string.Format("{0:0.# V}",(float)row["VoltAC"]);
					if (lor3a!="---\n"||lor3b!="---\n"||lor3c!="---") return lor3a+lor3b+lor3c;
					break;

				case "Min Phase-Phase Voltage":
					row = GetRow("Node","ID",renvarenObject.ID);
					if (row == null) break;
					float voltminp = 0;
					// Unlike the phase-neutral minimum, phase-phase values below 0.1 V are treated
					// as absent.
					if ((float)row["VoltAB"]>=.1) voltminp = (float)row["VoltAB"];
					if (((float)row["VoltBC"] < voltminp || voltminp==0) && (float)row["VoltBC"]>=.1)voltminp = (float)row["VoltBC"];
					if (((float)row["VoltAC"] < voltminp || voltminp==0) && (float)row["VoltAC"]>=.1)voltminp = (float)row["VoltAC"];
					if (voltminp!=0) return string.Format("{0:0.#} V",voltminp);
					break;

				case "Power Transformer Power":
					row = GetRow("Transformer","PrimNode",renvarenObject.ID);
					if (row == null) break;
					// There is no empty-phase check here: all three phases are printed whenever a
					// transformer row exists.
					string lor4a = string.Format("{0:0.##} kW / {1:0.##} kVAr\n",row["PA"],row["QA"]);
					string lor4b = string.Format("{0:0.##} kW / {1:0.##} kVAr\n",row["PB"],row["QB"]);
					string lor4c = string.Format("{0:0.##} kW / {1:0.##} kVAr",row["PC"],row["QC"]);
					return lor4a+lor4b+lor4c;
				
				case "Power Transformer Current":
					row = GetRow("Transformer","PrimNode",renvarenObject.ID);
					if (row == null) break;
					string lor5a = string.Format("{0:0.## A}\n",row["CurrA"]);
					string lor5b = string.Format("{0:0.## A}\n",row["CurrB"]);
					string lor5c = string.Format("{0:0.## A}",row["CurrC"]);
					return lor5a+lor5b+lor5c;

				case "Power Transformer Loading":
					row = GetRow("Transformer","PrimNode",renvarenObject.ID);
					if (row == null) break;
					string lor6a = string.Format("{0:0.##} %\n",row["LoadingA"]);
					string lor6b = string.Format("{0:0.##} %\n",row["LoadingB"]);
					string lor6c = string.Format("{0:0.##} %",row["LoadingC"]);
					return lor6a+lor6b+lor6c;

				case "Power Transformer Tap Position":
					row = GetRow("Transformer","PrimNode",renvarenObject.ID);
					if (row == null) break;
					string lor7 = string.Format("{0:0.##} %",(float)row["TapPos"]*100);
					// A nonzero TertNode adds the tertiary winding's tap position on a second
					// line, also scaled by 100.
					if ((int)row["TertNode"]!=0)
					{
						lor7 += string.Format("\n{0:0.##} %",(float)row["TertTapPos"]*100);
					}
					return lor7;

				case "Max Current":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					float curr = (float) row["CurrA"];
                    // Phases are compared by magnitude, but the chosen value keeps its sign; CurrA
                    // -5 and CurrB 3 give -5 A.
                    if (Math.Abs(curr) < Math.Abs((float) row["CurrB"]))curr = (float) row["CurrB"];
                    if (Math.Abs(curr) < Math.Abs((float) row["CurrC"])) curr = (float) row["CurrC"];
					return string.Format("{0:0.##}  A",curr);

				case "All Currents":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					string curra = "---\n";
					string currb = "---\n";
					string currc = "---";
					// Phases missing from the line's PhLine show '---'; this case returns even
					// when all three are missing.
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.A)))curra = string.Format("{0:0.##} A\n",(float) row["CurrA"]);
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.B)))currb = string.Format("{0:0.##} A\n",(float) row["CurrB"]);
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.C)))currc = string.Format("{0:0.##} A",(float) row["CurrC"]);
					return curra+currb+currc;

				case "Neutral Current":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					return string.Format("{0:0.##}",(float) row["NeutCurr"]) + " A";
				
				case "Max Loss Per Km":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
                    // Real losses are compared as signed values, unlike currents and flows.
                    float loss = (float)row["LossPA"];
                    if (loss < (float)row["LossPB"]) loss = (float)row["LossPB"];
                    if (loss < (float)row["LossPC"]) loss = (float)row["LossPC"];
                    // The factor 1000 turns loss per unit of Length into kW/km, so 2 kW on a
                    // Length of 500 prints 4 kW/km.
                    return string.Format("{0:0.##} kW/km", 1000 * loss / ((Line)renvarenObject).Length);

				case "All Loss Per Km":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					string lossa = "---\n";
					string lossb = "---\n";
					string lossc = "---";
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.A)))lossa = string.Format("{0:0.##} kW/km\n",1000*(float) row["LossPA"]/((Line)renvarenObject).Length);
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.B)))lossb = string.Format("{0:0.##} kW/km\n",1000*(float) row["LossPB"]/((Line)renvarenObject).Length);
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.C)))lossc = string.Format("{0:0.##} kW/km",1000*(float) row["LossPC"]/((Line)renvarenObject).Length);
					if (lossa!="---\n"||lossb!="---\n"||lossc!="---")  return lossa+lossb+lossc;
					break;

				case "Max Real Power":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					float fmax = (float) row["FlowPA"];
                    // As with current, the largest magnitude wins and its sign is kept, so reverse
                    // flow shows as a negative kW.
                    if (Math.Abs(fmax) < Math.Abs((float) row["FlowPB"]))fmax = (float) row["FlowPB"];
                    if (Math.Abs(fmax) < Math.Abs((float) row["FlowPC"])) fmax = (float) row["FlowPC"];
					return string.Format("{0:0.##} kW",fmax);

				case "All Real Power":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					string powera = "---\n";
					string powerb = "---\n";
					string powerc = "---";
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.A)))powera = string.Format("{0:0.##} kW\n",row["FlowPA"]);
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.B)))powerb = string.Format("{0:0.##} kW\n",row["FlowPB"]);
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.C)))powerc = string.Format("{0:0.##} kW",row["FlowPC"]);
					if (powera!="---\n"||powerb!="---\n"||powerc!="---") return powera+powerb+powerc;
					break;

				case "Max kVA":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					// Apparent power per phase is the square root of P squared plus Q squared; 30
					// kW and 40 kVAr give 50 kVA, and the largest of the three phases is shown.
					float kVAmax = (float)Math.Sqrt((float) row["FlowPA"]*(float) row["FlowPA"]+(float) row["FlowQA"]*(float) row["FlowQA"]) ;
					if (kVAmax < (float) Math.Sqrt((float) row["FlowPB"]*(float) row["FlowPB"]+(float) row["FlowQB"]*(float) row["FlowQB"]) )kVAmax =(float) Math.Sqrt((float) row["FlowPB"]*(float) row["FlowPB"]+(float) row["FlowQB"]*(float) row["FlowQB"]) ;
					if (kVAmax < (float) Math.Sqrt((float) row["FlowPC"]*(float) row["FlowPC"]+(float) row["FlowQC"]*(float) row["FlowQC"]) )kVAmax =(float) Math.Sqrt((float) row["FlowPC"]*(float) row["FlowPC"]+(float) row["FlowQC"]*(float) row["FlowQC"]) ;
					return string.Format("{0:0.##}",kVAmax) + " kVA";

				case "All kVA":
					row = GetRow("Line","ID",renvarenObject.ID);
					if (row == null) break;
					string kVAa = "---\n";
					string kVAb = "---\n";
					string kVAc = "---";
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.A)))kVAa = string.Format("{0:0.##} kVA\n",(float)Math.Sqrt((float) row["FlowPA"]*(float) row["FlowPA"]+(float) row["FlowQA"]*(float) row["FlowQA"]) );
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.B)))kVAb = string.Format("{0:0.##} kVA\n",(float)Math.Sqrt((float) row["FlowPB"]*(float) row["FlowPB"]+(float) row["FlowQB"]*(float) row["FlowQB"]) );
					if ((((Line)renvarenObject).PhLine.Contains(PhaseType.C)))kVAc = string.Format("{0:0.##} kVA",(float)Math.Sqrt((float) row["FlowPC"]*(float) row["FlowPC"]+(float) row["FlowQC"]*(float) row["FlowQC"]) );
					if (kVAa!="---\n"||kVAb!="---\n"||kVAc!="---") return kVAa+kVAb+kVAc;
					break;

				default: return base.TextLabel(themeName,renvarenObject);
			}
			// Reached only by cases that break, meaning no row was found or every phase was blank.
			return null;
		}

		//-------------------------------------------------
		// Report Functions
		//-------------------------------------------------

		public override BaseReport GetReport(string name)
		{
			switch(name)
			{
                // Each report gets the system and the whole result DataSet; the names mirror
                // ReportNames.
                case "Load Flow Summary": return new ReportLoadFlowSummary(mSystem, mResults.Data);
				case "Node Data": return new ReportLoadFlowNodes(mSystem,mResults.Data);
				case "Line Data": return new ReportLoadFlowLines(mSystem,mResults.Data);
				case "Power Transformer Data": return new ReportLoadFlowTransformer(mSystem,mResults.Data);
				case "Distribution Transformer Loading": return new ReportLoadFlowTransformerLoading(mSystem,mResults.Data);
				case "Node Voltage Unbalance": return new ReportLoadFlowVoltUnbalance(mSystem,mResults.Data);
				case "Line Current Unbalance": return new ReportLoadFlowCurrUnbalance(mSystem,mResults.Data);
				default: break;
			}
			// Unknown report names give null rather than deferring to the base class.
			return null;
		}
	}
}
