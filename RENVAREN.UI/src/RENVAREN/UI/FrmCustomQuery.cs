/*
 * Selects nodes or lines on the map whose properties match criteria entered in the embedded match
 * control. Callers must open it with ShowDialog(Manager): that stores the manager and hands its
 * system to the match control, and the handlers depend on both. The Select button takes candidates
 * from the whole system, the active layer or the current selection. It keeps the ones the match
 * accepts and selects their map shapes, either replacing the map selection or adding to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.BaseUI;

namespace RENVAREN.UI
{
	public class FrmCustomQuery : Telerik.WinControls.UI.RadForm
	{
		private Telerik.WinControls.UI.RadGroupBox groupBox2;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadGroupBox grpItem;
		private Telerik.WinControls.UI.RadRadioButton rbNodes;
		private Telerik.WinControls.UI.RadRadioButton rbLines;
		private Telerik.WinControls.UI.RadRadioButton rbSelected;
		private Telerik.WinControls.UI.RadRadioButton rbLayer;
		private ObjectMatchControl objMatch;
		private Telerik.WinControls.UI.RadButton btnOK;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadRadioButton rbSystem;
		private Telerik.WinControls.UI.RadButton helpButton;
		private Telerik.WinControls.UI.RadCheckBox addSelectionCheck;
		/// <summary>
		/// Set only by ShowDialog(Manager) and null until then, so the OK and Help handlers fail if
		/// the form is shown another way.
		/// </summary>
		private Manager mManager;
	
		private System.ComponentModel.Container components = null;
        public FrmCustomQuery()
		{
			//
			// Required for Windows Form Designer support
			//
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

		public void ShowDialog(Manager manager)
		{
			mManager = manager;
			objMatch.PowerSystem = mManager.System;
			objMatch.Manager = mManager;
			ShowDialog(manager.MainForm);
		}	

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            RENVAREN.UI.ObjectMatch objectMatch1 = new RENVAREN.UI.ObjectMatch();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomQuery));
            this.grpItem = new Telerik.WinControls.UI.RadGroupBox();
            this.rbLines = new Telerik.WinControls.UI.RadRadioButton();
            this.rbNodes = new Telerik.WinControls.UI.RadRadioButton();
            this.groupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbSystem = new Telerik.WinControls.UI.RadRadioButton();
            this.rbLayer = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSelected = new Telerik.WinControls.UI.RadRadioButton();
            this.objMatch = new RENVAREN.UI.ObjectMatchControl();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.helpButton = new Telerik.WinControls.UI.RadButton();
            this.addSelectionCheck = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grpItem)).BeginInit();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSelectionCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grpItem
            // 
            this.grpItem.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpItem.Controls.Add(this.rbLines);
            this.grpItem.Controls.Add(this.rbNodes);
            this.grpItem.HeaderText = "Select";
            this.grpItem.Location = new System.Drawing.Point(16, 18);
            this.grpItem.Name = "grpItem";
            this.grpItem.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpItem.Size = new System.Drawing.Size(88, 111);
            this.grpItem.TabIndex = 0;
            this.grpItem.TabStop = false;
            this.grpItem.Text = "Select";
            // 
            // rbLines
            // 
            this.rbLines.Location = new System.Drawing.Point(8, 46);
            this.rbLines.Name = "rbLines";
            this.rbLines.Size = new System.Drawing.Size(45, 18);
            this.rbLines.TabIndex = 1;
            this.rbLines.Text = "Lines";
            this.rbLines.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbLines_CheckedChanged);
            // 
            // rbNodes
            // 
            this.rbNodes.Location = new System.Drawing.Point(8, 18);
            this.rbNodes.Name = "rbNodes";
            this.rbNodes.Size = new System.Drawing.Size(53, 18);
            this.rbNodes.TabIndex = 0;
            this.rbNodes.TabStop = true;
            this.rbNodes.Text = "Nodes";
            ((Telerik.WinControls.UI.RadToggleButtonElement)(this.rbNodes.GetChildAt(0).GetChildAt(0))).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbNodes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbNodes_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.rbSystem);
            this.groupBox2.Controls.Add(this.rbLayer);
            this.groupBox2.Controls.Add(this.rbSelected);
            this.groupBox2.HeaderText = "Select From";
            this.groupBox2.Location = new System.Drawing.Point(120, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(168, 111);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select From";
            // 
            // rbSystem
            // 
            this.rbSystem.Location = new System.Drawing.Point(8, 18);
            this.rbSystem.Name = "rbSystem";
            this.rbSystem.Size = new System.Drawing.Size(108, 18);
            this.rbSystem.TabIndex = 0;
            this.rbSystem.TabStop = true;
            this.rbSystem.Text = "Complete System";
            ((Telerik.WinControls.UI.RadToggleButtonElement)(this.rbSystem.GetChildAt(0).GetChildAt(0))).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbLayer
            // 
            this.rbLayer.Location = new System.Drawing.Point(8, 46);
            this.rbLayer.Name = "rbLayer";
            this.rbLayer.Size = new System.Drawing.Size(80, 18);
            this.rbLayer.TabIndex = 2;
            this.rbLayer.Text = "Active Layer";
            // 
            // rbSelected
            // 
            this.rbSelected.Location = new System.Drawing.Point(8, 74);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(142, 18);
            this.rbSelected.TabIndex = 1;
            this.rbSelected.Text = "Currently Selected Items";
            this.rbSelected.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbSelected_CheckedChanged);
            // 
            // objMatch
            // 
            this.objMatch.Location = new System.Drawing.Point(16, 196);
            this.objMatch.Manager = null;
            this.objMatch.Name = "objMatch";
            objectMatch1.ObjectType = "DESS.DessObject, DESS";
            objectMatch1.ObjectTypeVal = null;
            objectMatch1.PropertyName = "";
            this.objMatch.ObjectMatch = objectMatch1;
            this.objMatch.PowerSystem = null;
            this.objMatch.Size = new System.Drawing.Size(272, 212);
            this.objMatch.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 178);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Properties To Match:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(26, 415);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Select";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(117, 415);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(208, 415);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(80, 27);
            this.helpButton.TabIndex = 6;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // addSelectionCheck
            // 
            this.addSelectionCheck.Location = new System.Drawing.Point(19, 134);
            this.addSelectionCheck.Name = "addSelectionCheck";
            this.addSelectionCheck.Size = new System.Drawing.Size(176, 18);
            this.addSelectionCheck.TabIndex = 7;
            this.addSelectionCheck.Text = "Add to currently selected items";
            // 
            // FrmCustomQuery
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(303, 461);
            this.Controls.Add(this.addSelectionCheck);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.objMatch);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCustomQuery";
            this.RightToLeftLayout = true;
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Query";
            this.Load += new System.EventHandler(this.FrmCustomQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpItem)).EndInit();
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSelectionCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void FrmCustomQuery_Load(object sender, System.EventArgs e)
		{
			// A new match is built only when the current one targets a type other than the checked
			// radio button, so criteria already of the right type survive reloading.
			if (rbNodes.IsChecked && objMatch.ObjectMatch.ObjectTypeVal != typeof(RENVAREN.User.DessNode))
				objMatch.ObjectMatch = new ObjectMatch(typeof(RENVAREN.User.DessNode));
			else if (rbLines.IsChecked && objMatch.ObjectMatch.ObjectTypeVal != typeof(RENVAREN.User.DessLine))
				objMatch.ObjectMatch = new ObjectMatch(typeof(RENVAREN.User.DessLine));
		}

		private void rbNodes_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching the item kind discards any criteria entered so far, because a fresh match
			// replaces the old one.
			if (rbNodes.IsChecked)
				objMatch.ObjectMatch = new ObjectMatch(typeof(RENVAREN.User.DessNode));
		}

		private void rbLines_CheckedChanged(object sender, System.EventArgs e)
		{
            if (rbLines.IsChecked)
                objMatch.ObjectMatch = new ObjectMatch(typeof(RENVAREN.User.DessLine));
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			ArrayList objs = new ArrayList();
			System.Collections.ICollection items;

			Layer layer;
			bool nodes = rbNodes.IsChecked;
			// The dialog closes first, and the selection work below still runs after Close
			// returns.
			Close();
			if (rbSystem.IsChecked)
			{
				// The system case uses the dictionary values directly rather than copying them
				// into objs.
				if (nodes)
					items = mManager.System.Nodes.Values;
				else
					items = mManager.System.Lines.Values;
			}
			else if (rbLayer.IsChecked)
			{
				layer = mManager.System.ActiveLayer;
				if (nodes)
				{
					// Nodes are compared by their stored layer reference, while lines work out
					// their layer through DetermineLayer.
					foreach (DessNode node in mManager.System.Nodes.Values)
						if (node.LayerRef == layer)
							objs.Add(node);
				}
				else
				{
					foreach (DessLine line in mManager.System.Lines.Values)
						if (line.DetermineLayer() == layer)
							objs.Add(line);
				}
				items = objs;
			}
			else
			{
				// Only objects of the chosen kind are kept; for example, with Lines checked a
				// selected node is dropped.
				foreach (object obj in mManager.System.SelectedObjects)
					if ((nodes && obj is DessNode) || (!nodes && obj is DessLine))
						objs.Add(obj);
				items = objs;
			}
			
			RENVAREN.Display.MapObjectCollection selectCollection = new RENVAREN.Display.MapObjectCollection();
			// Every candidate is cast to DessObject here.
			foreach (DessObject item in items)
			{
				if (objMatch.ObjectMatch.Match(item))
				{
					if (item is RENVAREN.User.DessNode)
					{
						selectCollection.Add((item as DessNode).MapPoint);
					}
					else
					{
						// Lines with no map shape are skipped, while nodes are added without that
						// check.
						if ((item as DessLine).MapLine != null)
							selectCollection.Add((item as DessLine).MapLine);
					}
				}
			}
			// When unchecked, the matches replace the current map selection instead of adding to
			// it.
			if (!addSelectionCheck.Checked)
				mManager.Map.ClearSelection();
			mManager.Map.Select(selectCollection);
			
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			mManager.ShowHelp("Custom_Query_Dialog.htm");
		}

		private void rbSelected_CheckedChanged(object sender, System.EventArgs e)
		{
			// When searching within the current selection, the add option is turned off and
			// disabled, so the matches always replace that selection.
			addSelectionCheck.Enabled = !rbSelected.IsChecked;
			if (rbSelected.IsChecked)
				addSelectionCheck.IsChecked = false;
		}


	}
}
