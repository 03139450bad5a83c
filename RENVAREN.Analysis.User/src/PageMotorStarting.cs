/*
 * Wizard page where the user checks which motors start together for a motor-starting analysis.
 * OnPageLoad gathers pre-checked motor IDs from a pipe-separated setting and from the first motor
 * generator on each selected node, then lists every motor generator in the analysis system with
 * its node label, checking those whose ID was gathered. OnPageClose passes each checked motor's ID
 * to the MotorStartingAnalysis and saves the analysis' full starting-motor ID list back to the
 * setting.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Summary description for PageMotorStarting.
	/// </summary>
	public class PageMotorStarting : PageBaseAnalysisWizard
	{
        private Telerik.WinControls.UI.RadLabel label1;
		private System.Windows.Forms.ListView lvMotors;
		private System.Windows.Forms.ColumnHeader chNode;
		private System.Windows.Forms.ColumnHeader chMotor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PageMotorStarting()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.lvMotors = new System.Windows.Forms.ListView();
			this.chNode = new System.Windows.Forms.ColumnHeader();
			this.chMotor = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(312, 56);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select the motor(s) which will be starting (simultaneously) for the motor startin" +
    "g analysis. If you select nodes containing motors before running this analysis," +
    " they will appear on the list.";
			// 
			// lvMotors
			// 
			this.lvMotors.CheckBoxes = true;
			this.lvMotors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.chNode,
																					   this.chMotor});
			this.lvMotors.FullRowSelect = true;
			this.lvMotors.GridLines = true;
			this.lvMotors.Location = new System.Drawing.Point(6, 68);
			this.lvMotors.MultiSelect = false;
			this.lvMotors.Name = "lvMotors";
			this.lvMotors.Size = new System.Drawing.Size(316, 182);
			this.lvMotors.TabIndex = 1;
			this.lvMotors.UseCompatibleStateImageBehavior = false;
			this.lvMotors.View = System.Windows.Forms.View.Details;
			// 
			// chNode
			// 
			this.chNode.Text = "Node";
			this.chNode.Width = 147;
			// 
			// chMotor
			// 
			this.chMotor.Text = "Motor Description";
			this.chMotor.Width = 140;
			// 
			// PageMotorStarting
			// 
			this.Controls.Add(this.lvMotors);
			this.Controls.Add(this.label1);
			this.Name = "PageMotorStarting";
			this.ResumeLayout(false);

		}
		#endregion
		
		public override string PageName
		{
			get { return "Motor Starting Parameters"; }
		}

		public override void OnPageLoad()
		{
			// Used as a set: only keys matter, so an ID from both the setting and a selected node
			// counts once.
			Hashtable htIDs = new Hashtable();

			// get motor ids from ini files
			XmlIni ini = new XmlIni();
			string szMotors = ini.GetSetting("Analysis.MotorStarting.MotorIDs", "");
			string[] motors = szMotors.Split('|');
			foreach (string motorID in motors)
			{	
				// Empty pieces are skipped, so an empty setting splits to one empty string and
				// adds nothing; a non-numeric piece makes int.Parse throw.
				if (motorID.Length > 0)
				{
					htIDs[int.Parse(motorID)] = null;
				}
			}
			// get motor ids from selected nodes
			foreach (RenvarenObject dObj in mUserSystem.SelectedObjects)	
			{
				if (dObj is RENVAREN.User.DessNode)
				{	// a node may hold several motor generators; only the first one found is used
					Element e = ((dObj as RENVAREN.User.DessNode).ContainsElmt(ElementType.MotorGenerator));
					if (e!=null)
						htIDs[e.ID] = null;
				}
			}
			
			lvMotors.Items.Clear();
			foreach (MotorGenerator motor in mAnalysis.System.Elements.Values(ElementType.MotorGenerator) )
			{
				// The node label comes from the user system, looked up by the motor's parent node
				// ID.
				RENVAREN.User.DessNode n = 
					mUserSystem.Nodes[motor.ParentNode.ID] as RENVAREN.User.DessNode;
				ListViewItem li = new ListViewItem(new string[]{n.Label, motor.Description});
				// The motor is kept on the item so OnPageClose can read its ID.
				li.Tag = motor;
				if (htIDs.ContainsKey((motor as RenvarenObject).ID))
				{
					li.Checked = true;
				}
				lvMotors.Items.Add(li);
			}			
		}

		public override bool OnPageClose()
		{
			foreach (ListViewItem li in lvMotors.Items)
			{
				if (li.Checked)
				{
					(mAnalysis as MotorStartingAnalysis).AddStartMotorID(
						(li.Tag as MotorGenerator).ID);
				}
			}
			// save new ids to ini file
			string szTemp = "";
			// Reads the analysis' whole list, not just the items checked here.
			foreach (int motorID in (mAnalysis as MotorStartingAnalysis).StartingMotorIDs)
			{
				szTemp += motorID.ToString() + "|";
			}
			// Drops the trailing separator: IDs 12 and 7 give "12|7|", stored as "12|7"; no IDs
			// give "".
			szTemp = szTemp.Trim('|');
			XmlIni ini = new XmlIni();
			ini.SaveSetting("Analysis.MotorStarting.MotorIDs", szTemp);
			ini.Save();
			return true;
		}
	}
}
