/*
 * Wizard page that picks the node a load-loss or single-fault analysis works on. OnPageLoad
 * prefers a single selected node that is not on a meter layer. Failing that, it uses the node ID
 * last saved for the current analysis type, and it shows the chosen node's Label. OnPageClose
 * reads an ID from the text box, looks the node up and checks it. It then stores the ID on the
 * analysis and in the settings file. Failures are shown as validation errors and make OnPageClose
 * return false.
 */
using System;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Summary description for PageStartNode.
	/// </summary>
	public class PageStartNode : PageBaseAnalysisWizard
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadTextBox txtNode;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadButton btnNode;

		public PageStartNode()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Methods
		#region Public Methods
		public override string PageName 
		{
			get { return "Analysis Start Node"; }
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.txtNode = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.btnNode = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(296, 32);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Choose the start node.";
            // 
            // txtNode
            // 
            this.txtNode.Location = new System.Drawing.Point(65, 62);
            this.txtNode.Name = "txtNode";
            this.txtNode.Size = new System.Drawing.Size(185, 20);
            this.txtNode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Node:";
            // 
            // btnNode
            // 
            this.btnNode.Location = new System.Drawing.Point(264, 61);
            this.btnNode.Name = "btnNode";
            this.btnNode.Size = new System.Drawing.Size(24, 22);
            this.btnNode.TabIndex = 3;
            this.btnNode.Text = "...";
            // 
            // PageStartNode
            // 
            this.Controls.Add(this.btnNode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNode);
            this.Controls.Add(this.lblDescription);
            this.Name = "PageStartNode";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

		#region Internal Methods
		public override void OnPageLoad()
		{
						
			int id = 0;
			XmlIni ini = new XmlIni();
			RENVAREN.DessObjectCollection collection = mUserSystem.SelectedObjects;
			// The selection counts only when it is exactly one node that has a layer and that
			// layer is not a meter layer; otherwise id stays 0.
			if( collection.Count == 1 && collection[0].ObjectType == DessObjectType.Node )
				if( ((Node)collection[0]).LayerRef != null && !((Node)collection[0]).LayerRef.IsMeterLayer )
					id = collection[0].ID;
		
			if( mAnalysis is LoadLossAnalysis )
			{
				// The saved setting is used only when the selection gave no node. The stored text
				// must parse as an integer, or int.Parse throws.
				if( id == 0 ) id = int.Parse(ini.GetSetting("Analysis.LoadLoss.LossNode", "0"));
				this.lblDescription.Text = "Enter the node that you want to find incremental loss data for.";
			}

			if( mAnalysis is SingleFaultAnalysis )
			{
				if( id == 0 ) id = int.Parse(ini.GetSetting("Analysis.SingleFault.Node", "0"));
				this.lblDescription.Text = "Enter the node where the fault will be applied.";
			}

            Node node = mUserSystem.Nodes[id];
			// A node on a meter layer is treated like a missing node. In either case the text box
			// keeps whatever text it already had.
			if( node != null && node.LayerRef != null && node.LayerRef.IsMeterLayer )
				node = null;
			if(node != null)
				this.txtNode.Text = (node as RenvarenNode).Label;
			

		}

		public override bool OnPageClose()
		{
			XmlIni ini = new XmlIni();
			int id;

			try
			{
				id = Extract.IntegerValue(this.txtNode.Text);
                Node node = mUserSystem.Nodes[id];
				// A missing node is raised as an exception so it goes through the same catch block
				// and gets the generic message.
				if (node == null) 
                    throw new ArgumentNullException();
                
				if( mAnalysis is LoadLossAnalysis )
				{
					// For load loss, the chosen node must be able to take a load, according to
					// CanAddElement.
					if( !node.CanAddElement(ElementType.Load, false) )
					{
						ShowValidationError(this.txtNode, "You must select a node where a load exists or could be added");
						return false;
					}
					
					((LoadLossAnalysis)mAnalysis).LossNodeID = id;
					ini.SaveSetting("Analysis.LoadLoss.LossNode", id.ToString());
				}

				if( mAnalysis is SingleFaultAnalysis )
				{
					((SingleFaultAnalysis)mAnalysis).ResultNodeID = id;
					ini.SaveSetting("Analysis.SingleFault.Node", id.ToString());
				}
			}
			catch(Exception ex)
			{
				// Only an ArgumentOutOfRangeException shows its own message. Every other failure
				// shows the generic node ID text.
				ShowValidationError( this.txtNode, ex is ArgumentOutOfRangeException ? ex.Message : "Invalid value for node ID" );
				return false;
			}

			// Settings are written to disk only after every check has passed and the ID has been
			// stored on the analysis.
			ini.Save();

			return true;	

		}

		private void btnNode_Click(object sender, EventArgs e)
		{
		}
		#endregion
		#endregion
	}
}
