/*
 * Loads an external system file, shows its reference items and style rules as a checkable tree,
 * and copies the checked items into the manager's current system. The source is either a standard
 * reference file found under the install directory or a file the user picks; both routes go
 * through LoadTree, which builds a new UserSystem and one top node per item type. btnOK_Click
 * gathers the checked items and adds the references they depend on. ImportItems then clones them
 * in tree order, recording each external item's replacement in an old-to-new map that
 * ChangeReferences uses to repoint dependencies.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
 
using RENVAREN.Util;
using RENVAREN.Detailed;
using RENVAREN.User;
using Telerik.WinControls.UI;

#endregion

namespace RENVAREN.UI
{
	/// <summary>
	/// Dialog for importing reference data items from an external system file.
	/// </summary>
	public class FrmImportReferences : RadForm
	{
		/// <summary>
		/// mExternal is the system loaded from the chosen file, or null when nothing valid is
		/// loaded; mCurrent is the import target, taken from the manager once at construction.
		/// </summary>
		private Manager							mManager;
		private UserSystem						mExternal;
		private UserSystem						mCurrent;
		/// <summary>
		/// Maps each tree key to its node: item types to top nodes and external items to child
		/// nodes. Rebuilt on every successful load.
		/// </summary>
		private Dictionary<object, TreeNode>    extItems;

		private RadButton btnCancel;
		private RadButton btnOK;
		private RadButton helpButton;
		private TreeView tvRefItems;
		private RadLabel label1;
		private RadLabel label2;
		private RadTextBox txtPath;
		private RadButton btnPath;
		private RadRadioButton radStandard;
		private RadRadioButton radUser;
		private RadDropDownList cmbStandardRef;
		private RadLabel label3;
		private OpenFileDialog ofDialog;
		private RadProgressBar pbLoad;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmImportReferences(Manager manager)
		{
			mManager   = manager;
			mExternal  = null;
			mCurrent   = manager.System;
			extItems   = new Dictionary<object, TreeNode>();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Run once with the designer's initial state (standard option on) so the enable flags
			// are set and the standard file list is filled before the dialog shows.
			radio_CheckedChanged(null, null);
            // The progress bar sits at the same position as the tree, so it stays hidden except
            // while LoadTree is loading.
            pbLoad.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportReferences));
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.helpButton = new Telerik.WinControls.UI.RadButton();
            this.tvRefItems = new System.Windows.Forms.TreeView();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtPath = new Telerik.WinControls.UI.RadTextBox();
            this.btnPath = new Telerik.WinControls.UI.RadButton();
            this.radStandard = new Telerik.WinControls.UI.RadRadioButton();
            this.radUser = new Telerik.WinControls.UI.RadRadioButton();
            this.cmbStandardRef = new Telerik.WinControls.UI.RadDropDownList();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.pbLoad = new Telerik.WinControls.UI.RadProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStandardRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(188, 476);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(102, 476);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Import Items";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(274, 476);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(80, 28);
            this.helpButton.TabIndex = 16;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // tvRefItems
            // 
            this.tvRefItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRefItems.CheckBoxes = true;
            this.tvRefItems.FullRowSelect = true;
            this.tvRefItems.Location = new System.Drawing.Point(15, 264);
            this.tvRefItems.Name = "tvRefItems";
            this.tvRefItems.Size = new System.Drawing.Size(339, 187);
            this.tvRefItems.TabIndex = 6;
            this.tvRefItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvRefItems_AfterCheck);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 65);
            this.label1.Name = "label1";
            // 
            // 
            // 
            this.label1.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.label1.Size = new System.Drawing.Size(259, 18);
            this.label1.TabIndex = 17;
            this.label1.Text = "1. Select a file to import reference data items from:";
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(15, 225);
            this.label2.Name = "label2";
            // 
            // 
            // 
            this.label2.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.label2.Size = new System.Drawing.Size(339, 33);
            this.label2.TabIndex = 18;
            this.label2.Text = "2. Check the items you would like to import into your current system:";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location = new System.Drawing.Point(19, 182);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(301, 20);
            this.txtPath.TabIndex = 19;
            this.txtPath.TabStop = false;
            // 
            // btnPath
            // 
            this.btnPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPath.Location = new System.Drawing.Point(326, 182);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(28, 23);
            this.btnPath.TabIndex = 20;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // radStandard
            // 
            this.radStandard.Location = new System.Drawing.Point(19, 84);
            this.radStandard.Name = "radStandard";
            // 
            // 
            // 
            this.radStandard.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.radStandard.Size = new System.Drawing.Size(191, 18);
            this.radStandard.TabIndex = 21;
            this.radStandard.TabStop = true;
            this.radStandard.Text = "DESS standard reference data files";
            this.radStandard.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radStandard.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radio_CheckedChanged);
            // 
            // radUser
            // 
            this.radUser.Location = new System.Drawing.Point(19, 156);
            this.radUser.Name = "radUser";
            // 
            // 
            // 
            this.radUser.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.radUser.Size = new System.Drawing.Size(144, 18);
            this.radUser.TabIndex = 22;
            this.radUser.Text = "User-selected system file";
            // 
            // cmbStandardRef
            // 
            this.cmbStandardRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStandardRef.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbStandardRef.Location = new System.Drawing.Point(19, 111);
            this.cmbStandardRef.Name = "cmbStandardRef";
            this.cmbStandardRef.Size = new System.Drawing.Size(301, 20);
            this.cmbStandardRef.TabIndex = 23;
            this.cmbStandardRef.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbStandardRef_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = false;
            this.label3.Location = new System.Drawing.Point(16, 14);
            this.label3.Name = "label3";
            // 
            // 
            // 
            this.label3.RootElement.StringAlignment = System.Drawing.StringAlignment.Center;
            this.label3.Size = new System.Drawing.Size(338, 45);
            this.label3.TabIndex = 24;
            this.label3.Text = "Import selected reference data items from an external file into the current DESS " +
    "system.";
            // 
            // ofDialog
            // 
            this.ofDialog.DefaultExt = "dss.xml";
            this.ofDialog.Filter = "DESS 7 Files (*.dsx;*.dss.xml)|*.dsx;*.dss.xml;*.xml|All Files (*.*)|*.*";
            this.ofDialog.SupportMultiDottedExtensions = true;
            this.ofDialog.Title = "Select a DESS system file to import items from";
            // 
            // pbLoad
            // 
            this.pbLoad.Location = new System.Drawing.Point(15, 264);
            this.pbLoad.Name = "pbLoad";
            this.pbLoad.Size = new System.Drawing.Size(339, 27);
            this.pbLoad.TabIndex = 25;
            // 
            // FrmImportReferences
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(369, 521);
            this.Controls.Add(this.pbLoad);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbStandardRef);
            this.Controls.Add(this.radUser);
            this.Controls.Add(this.radStandard);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tvRefItems);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 288);
            this.Name = "FrmImportReferences";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Reference Items";
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStandardRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns the distinct references an item needs, using dictionary keys as a set so a
		/// season shared by several sets appears once. Only subtype 7, read as a LoadCategory, has
		/// dependents; any other subtype or a non-Reference gives an empty collection.
		/// </summary>
		private ICollection<Reference> DependentReferences(object importItem)
		{
			Dictionary<Reference, object> dependents = new Dictionary<Reference, object>();
			
			if (!(importItem is Reference))
				return dependents.Keys;

			 int subType = (importItem as Reference).SubType;

			 switch (subType)
			 {
			     case 7 :
				     foreach(CurveInfoSet curveInfo in (importItem as LoadCategory).Curves)
				     {
					     dependents[curveInfo.Season] = null;
					     dependents[curveInfo.Week]   = null;
				     }

				     foreach(ComponentInfoSet compInfo in (importItem as LoadCategory).ComponentSets)
				     {
					     dependents[compInfo.Season] = null;
					     dependents[compInfo.Week]   = null;

					     foreach(ScaledComponent scaledComp in compInfo.ComponentInfo)
						     dependents[scaledComp.Component] = null;
				     }

				     foreach(CharacteristicsInfoSet charInfo in (importItem as LoadCategory).Characteristics)
				     {
					     dependents[charInfo.Season] = null;
					     dependents[charInfo.Week]   = null;
				     }

					 break;
			 }

			return dependents.Keys;
		}

		/// <summary>
		/// Unions the dependents of all given items, again with keys as a set and null values.
		/// </summary>
		private Dictionary<Reference, object> DependentReferences(ICollection<object> importItems)
		{
			Dictionary<Reference, object> dependents = new Dictionary<Reference, object>();

			foreach(object importItem in importItems)
				if (importItem is Reference)
					foreach(Reference reference in DependentReferences(importItem))
						dependents[reference] = null;

			return dependents;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
        {
			try
			{
			    // First pass: distinct tags of checked child nodes. Top nodes are skipped because
			    // their tags are Types, not items.
			    Dictionary<object, object> selectItems = new Dictionary<object, object>();

			    foreach(TreeNode topNode in tvRefItems.Nodes)
			    {
				    foreach(TreeNode subNode in topNode.Nodes)
					    if (subNode.Checked)
						    selectItems[subNode.Tag] = null;
			    }

			    Dictionary<Reference, object> dependents = DependentReferences(selectItems.Keys);
			    List<object> importItems = new List<object>();


			    foreach(TreeNode topNode in tvRefItems.Nodes)
			    {
				    // Second pass keeps tree order and takes a node if it is checked or if a
				    // checked item depends on it. So a checked LoadCategory also pulls in its
				    // seasons, weeks and components even when they are unchecked.
				    foreach(TreeNode subNode in topNode.Nodes)
					    if (subNode.Checked || (subNode.Tag is Reference && dependents.ContainsKey(subNode.Tag as Reference) ) )
						    importItems.Add(subNode.Tag);
			    }

			    ImportItems(importItems);

			    // Only after something was imported is the system marked dirty and the command
			    // manager cleared.
			    if (importItems.Count > 0)
			    {
				    mManager.System.IsDirty = true;
				    mManager.CommandManager.Clear();

				    // If any imported item is a style rule, themes are reapplied once: the node
				    // theme, then each other theme only if it differs from the node or line theme
				    // it is compared with. The break stops this from repeating for later rules.
				    foreach(object importItem in importItems)
					    if (importItem is NodeStyleRule || importItem is LineStyleRule || importItem is LabelStyleRule)
					    {
						    mManager.SetTheme(mManager.NodeTheme);
						    if (mManager.NodeTheme != mManager.LineTheme)
							    mManager.SetTheme(mManager.LineTheme);
						    if (mManager.NodeLabelTheme != mManager.NodeTheme)
							    mManager.SetTheme(mManager.NodeLabelTheme);
						    if (mManager.LineLabelTheme != mManager.LineTheme)
							    mManager.SetTheme(mManager.LineLabelTheme);
						    break;
					    }
			    }
			}
			catch (Exception err)
			{
				UnhandledExceptionHandler.RecoverableException(err);
			}

			// Reached after success and after a handled exception, so the dialog closes either
			// way.
			Close();
        }

		/// <summary>
		/// Processes items in list order. ChangeReferences indexes oldToNew directly, so each
		/// dependency of a LoadCategory must appear earlier in the list, or the lookup throws and
		/// the remaining items are not imported.
		/// </summary>
		private void ImportItems(List<object> refItems)
		{
			Dictionary<object, object> oldToNew = new Dictionary<object, object>();

			foreach(object refItem in refItems)
			{
				if (refItem is Reference)
				{
					Reference existRef = null;
					// An existing item matches on same subtype and equal Description; the first
					// match wins.
					foreach(Reference existingRef in mCurrent.References.Values((refItem as Reference).SubType))
						if (existingRef.Description == (refItem as Reference).Description)
						{
							existRef = existingRef;
							break;
						}

					if (existRef != null)
					{
						if (DialogResult.Yes == MessageBox.Show(this, "The item '" + (refItem as Reference).Description + "' already exists in the current system. Use the existing item instead of importing a new copy?", 
							"Existing Item Found", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							// Reusing the existing item maps the external one to it, so later
							// dependents point at the existing item and no copy is added.
							oldToNew[refItem] = existRef;
							continue;
						}
					}

					// Rewrites the external item's own sets to point at current-system objects
					// before cloning, so the clone carries the remapped links.
					ChangeReferences(refItem as Reference, oldToNew);
					Reference newRef = ((Reference) refItem).Clone((PowerSystem) mCurrent) as Reference;
					// ID is reset to 0 on the copy before it is added to the current system.
					newRef.ID = 0;
					mCurrent.References.Add(newRef);
					oldToNew[refItem] = newRef;
				}
				else if (refItem is NodeStyleRule)
					mCurrent.NodeStyleRules.Add((NodeStyleRule) ((NodeStyleRule) refItem).Clone());
				else if (refItem is LineStyleRule)
					mCurrent.LineStyleRules.Add((LineStyleRule) ((LineStyleRule) refItem).Clone());
				else if (refItem is LabelStyleRule)
					mCurrent.LabelStyleRules.Add((LabelStyleRule) ((LabelStyleRule) refItem).Clone());
				else if (refItem is PointVisibilitySpec)
					mCurrent.PointVisibilitySpecs.Add((PointVisibilitySpec) ((PointVisibilitySpec) refItem).Clone());

			}
		}

		/// <summary>
		/// Mirrors DependentReferences: each season, week and component of a subtype 7 LoadCategory
		/// is replaced by its oldToNew entry. The as-casts give null if the mapped object is of
		/// another type.
		/// </summary>
		private void ChangeReferences(Reference parentRefItem, Dictionary<object, object> oldToNew)
		{
			int subType = parentRefItem.SubType;

			switch(subType)
			{
				case 7 :
					foreach(CurveInfoSet curveInfo in (parentRefItem as LoadCategory).Curves)
					{
						curveInfo.Season = oldToNew[curveInfo.Season] as Season;
						curveInfo.Week   = oldToNew[curveInfo.Week] as Week;
					}

					foreach(ComponentInfoSet compInfo in (parentRefItem as LoadCategory).ComponentSets)
					{
						compInfo.Season = oldToNew[compInfo.Season] as Season;
						compInfo.Week   = oldToNew[compInfo.Week] as Week;

						foreach(ScaledComponent scaledComp in compInfo.ComponentInfo)
							scaledComp.Component = oldToNew[scaledComp.Component] as LoadComponent;
					}

					foreach(CharacteristicsInfoSet charInfo in (parentRefItem as LoadCategory).Characteristics)
					{
						charInfo.Season = oldToNew[charInfo.Season] as Season;
						charInfo.Week   = oldToNew[charInfo.Week] as Week;
					}

					break;
			}
		}

		private void LoadTree(string filename)
		{
		    tvRefItems.Nodes.Clear();

			// A fresh UserSystem per load, so a failed load never leaves earlier data in
			// mExternal.
			mExternal = new UserSystem();
			mExternal.Progress += new RENVAREN.Util.ProgressEventHandler(mExternal_Progress);

		    // Load runs on the UI thread; the bar replaces the tree and is updated through
		    // mExternal_Progress.
		    pbLoad.Visible = true;
		    tvRefItems.Visible = false;
			ErrorCollection errors = mExternal.Load(filename);
		    pbLoad.Visible = false;
            tvRefItems.Visible = true;
			// Removal with a new delegate instance works because delegates with the same target
			// and method compare equal.
			mExternal.Progress -= new RENVAREN.Util.ProgressEventHandler(mExternal_Progress);

		    // On a fatal error the tree stays empty from the clear above and mExternal is null.
		    if (errors.MaxSeverity >= ErrorType.FatalError)
			{
				mExternal = null;
				MessageBox.Show(this, "An error occurred trying to load the system from '" + filename + ". Please check the file is valid",
					"Open File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			extItems = new Dictionary<object, TreeNode>();

			// Reference subtypes are visited from 2 up to NumTypes inclusive, which fixes the
			// order of the groups and of later imports.
			for (int i=2; i<=mExternal.References.NumTypes; i++)
			{
				AddTreeItems(mExternal.Descriptor.GetDescriptor(i, false), mExternal.References.Values(i));
			}
	    
			AddTreeItems(mExternal.Descriptor.GetDescriptor(typeof(NodeStyleRule)), mExternal.NodeStyleRules);
			AddTreeItems(mExternal.Descriptor.GetDescriptor(typeof(LineStyleRule)), mExternal.LineStyleRules);
			AddTreeItems(mExternal.Descriptor.GetDescriptor(typeof(LabelStyleRule)), mExternal.LabelStyleRules);
			AddTreeItems(mExternal.Descriptor.GetDescriptor(typeof(PointVisibilitySpec)), mExternal.PointVisibilitySpecs);

            // A lone group is expanded so its items are visible at once.
            if (tvRefItems.Nodes.Count == 1)
                tvRefItems.Nodes[0].Expand();
		}

		private void AddTreeItems(ObjectDescriptor objDesc, ICollection coll)
		{
			// Empty collections get no group at all.
			if (coll.Count == 0)
				return;

			// Top node text is the display name and count, e.g. "Season (4)"; its tag is the item
			// Type.
			TreeNode topNode = new TreeNode(String.Format("{0} ({1})", objDesc.DisplayName, coll.Count));
			topNode.Tag = objDesc.Type;
			tvRefItems.Nodes.Add(topNode);
			extItems[objDesc.Type] = topNode;

			List<object> items = new List<object>();
			foreach(object obj in coll)
				items.Add(obj);

			// Only Reference collections are sorted by ID; other collections keep their stored
			// order.
			if (objDesc.Type.IsSubclassOf(typeof(Reference)))
				items.Sort(new Comparison<object>(TreeItemComparison));

		    foreach (object obj in items)
			{
				TreeNode subNode = new TreeNode(obj.ToString());
				subNode.Tag = obj;
				topNode.Nodes.Add(subNode);
				extItems[obj] = subNode;
			}
		}

		/// <summary>
		/// Orders references by ascending ID: IDs 5 and 12 give -7, so 5 comes first. Any pair
		/// whose first item is not a Reference counts as equal.
		/// </summary>
		private static int TreeItemComparison(object a, object b)
		{
			if (!(a is Reference))
				return 0;

			int aID = (a as Reference).ID;
			int bID = (b as Reference).ID;

			return aID-bID;
		}

		private void mExternal_Progress(object sender, RENVAREN.Util.ProgressEventArgs args)
		{
			// Percentage is truncated to int.
			pbLoad.Value1 = (int) args.Percentage;
		}

		private void btnPath_Click(object sender, System.EventArgs e)
		{
			// Cancelling the file dialog leaves the current path and tree unchanged.
			if (ofDialog.ShowDialog(this) != DialogResult.OK)
				return;

			txtPath.Text = ofDialog.FileName;
			LoadTree(ofDialog.FileName);
		}

		private void cmbStandardRef_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index is -1 after the item list is cleared, so that case is skipped.
			if (cmbStandardRef.SelectedIndex < 0)
				return;

			// Each list item holds the display name as text and the full file path as value.
			string filename = cmbStandardRef.SelectedItem.Value as string;
			LoadTree(filename);
		}

		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			txtPath.Enabled    = radUser.IsChecked;
			btnPath.Enabled    = radUser.IsChecked;
			cmbStandardRef.Enabled = radStandard.IsChecked;
			// Switching source clears the chosen path and, below, the tree and loaded system, so
			// no stale items can be imported.
			txtPath.Text = "";

			cmbStandardRef.Items.Clear();

			if (cmbStandardRef.Enabled)
			{
				string[] reffiles = new string[0];
				string   filename;
					
				try
				{
					string path = UserDirectoryConstants.InstallDirectory + "\\Reference Data";
					// A missing or unreadable directory leaves the list empty instead of failing.
					reffiles = Directory.GetFiles(path, "*.dss.xml", SearchOption.AllDirectories);
				}
				catch 
				{}

				foreach(string reffile in reffiles)
				{
					filename = Path.GetFileNameWithoutExtension(reffile);
					// The extension removal drops only ".xml", so four more characters are cut for
					// ".dss": "Grid.dss.xml" becomes "Grid.dss", then "Grid".
					filename = filename.Substring(0, filename.Length - 4);
					cmbStandardRef.Items.Add(new RadListDataItem(filename, reffile));
				}
			}

			mExternal = null;
			tvRefItems.Nodes.Clear();
		}

		private void tvRefItems_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Setting a child's Checked raises AfterCheck again for that child; child nodes have
			// no children, so this stops after one level. Checking a child never updates its
			// parent.
			foreach(TreeNode node in e.Node.Nodes)
				node.Checked = e.Node.Checked;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			mManager.ShowHelp("Import_References_Dialog.htm");
		}
	}
}
