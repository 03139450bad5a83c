/*
 * Lets the user replace the reference data used by the objects currently selected in the manager's
 * system, for one reference type at a time. Choosing a type scans the selection, counts how often
 * each reference is used, and caches those counts per type in mFoundItems. It then fills the list
 * view with the used references and any pending replacements, and fills lstRefItems with every
 * reference of that type. Picking a row and then a reference records the old-to-new pair in
 * mChanges under the current type. OK writes all recorded pairs back into the selected objects,
 * clears the undo stack and marks the system dirty; Cancel closes without writing anything.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	public class FrmRemapper : Telerik.WinControls.UI.RadForm
	{
		// Helper variables
		int					mCurrType;
		/// <summary>
		/// Maps a type int to a Hashtable of old Reference to new Reference; the constructor seeds
		/// all five types so that lookups by any listed type find a table.
		/// </summary>
		Hashtable			mChanges;
		/// <summary>
		/// Maps a type int to a Hashtable of Reference to use count, filled lazily the first time
		/// each type is chosen.
		/// </summary>
		Hashtable			mFoundItems;
		Manager				mManager;

		/// Controls
		private Telerik.WinControls.UI.RadPanel panel1;
		private Telerik.WinControls.UI.RadPanel panel2;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnOk;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadListControl lstType;
		private Telerik.WinControls.UI.RadListControl lstRefItems;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.ListView lvReplacement;
		private System.Windows.Forms.ColumnHeader chItems;
		private System.Windows.Forms.ColumnHeader chNew;
        private Telerik.WinControls.UI.RadButton helpButton;

		/// Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each lstType item carries the ReferenceType as an int Value, which
		/// lstType_SelectedIndexChanged casts back to select the tables and the scan.
		/// </summary>
		public FrmRemapper(Manager manager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mManager = manager;
			mCurrType = -1;

			mChanges = new Hashtable();
			mChanges.Add((int)ReferenceType.Transformer,		new Hashtable());
			mChanges.Add((int)ReferenceType.Conductor,		new Hashtable());
			mChanges.Add((int)ReferenceType.Season,			new Hashtable());
			mChanges.Add((int)ReferenceType.LoadCategory,		new Hashtable());
			mChanges.Add((int)ReferenceType.ProtectionRef,	new Hashtable());
			
			mFoundItems = new Hashtable();

			lstType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Transformer", (int)ReferenceType.Transformer) );
			lstType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Conductor", (int)ReferenceType.Conductor) );
			lstType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Load Season", (int)ReferenceType.Season) );
			lstType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Load Category", (int)ReferenceType.LoadCategory) );
			lstType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Protection", (int)ReferenceType.ProtectionRef) );

			lvReplacement.ListViewItemSorter = new ListViewItemComparer(0, true);
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRemapper));
            this.panel1 = new Telerik.WinControls.UI.RadPanel();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.helpButton = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new Telerik.WinControls.UI.RadPanel();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.lstType = new Telerik.WinControls.UI.RadListControl();
            this.lstRefItems = new Telerik.WinControls.UI.RadListControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.lvReplacement = new System.Windows.Forms.ListView();
            this.chItems = new System.Windows.Forms.ColumnHeader();
            this.chNew = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRefItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.helpButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(611, 55);
            this.panel1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(346, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(436, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(526, 14);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(80, 28);
            this.helpButton.TabIndex = 16;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(8, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(611, 55);
            this.panel2.TabIndex = 0;
            // 
            // label1
            //             
            this.label1.AutoSize = false;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(605, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select a type of reference to remap, then a reference item from the same type, th" +
                "e selection of which will be shown on the right.  Click on a reference item to" +
                "select it for remapping.";
            // 
            // lstType
            // 
            this.lstType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstType.Location = new System.Drawing.Point(8, 55);
            this.lstType.Name = "lstType";
            this.lstType.Size = new System.Drawing.Size(128, 352);
            this.lstType.TabIndex = 5;
            this.lstType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstType_SelectedIndexChanged);
            // 
            // lstRefItems
            // 
            this.lstRefItems.Dock = System.Windows.Forms.DockStyle.Right;
            this.lstRefItems.Location = new System.Drawing.Point(467, 55);
            this.lstRefItems.Name = "lstRefItems";
            this.lstRefItems.Size = new System.Drawing.Size(152, 352);
            this.lstRefItems.TabIndex = 6;
            this.lstRefItems.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstRefItems_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(136, 55);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 352);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(461, 55);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(6, 352);
            this.splitter2.TabIndex = 9;
            this.splitter2.TabStop = false;
            // 
            // lvReplacement
            // 
            this.lvReplacement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chItems,
            this.chNew});
            this.lvReplacement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReplacement.FullRowSelect = true;
            this.lvReplacement.GridLines = true;
            this.lvReplacement.HideSelection = false;
            this.lvReplacement.Location = new System.Drawing.Point(142, 55);
            this.lvReplacement.MultiSelect = false;
            this.lvReplacement.Name = "lvReplacement";
            this.lvReplacement.Size = new System.Drawing.Size(319, 352);
            this.lvReplacement.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvReplacement.TabIndex = 10;
            this.lvReplacement.UseCompatibleStateImageBehavior = false;
            this.lvReplacement.View = System.Windows.Forms.View.Details;
            this.lvReplacement.SelectedIndexChanged += new System.EventHandler(this.lvReplacement_SelectedIndexChanged);
            // 
            // chItems
            // 
            this.chItems.Text = "Items Being Used";
            this.chItems.Width = 161;
            // 
            // chNew
            // 
            this.chNew.Text = "Replacement Items";
            this.chNew.Width = 151;
            // 
            // FrmRemapper
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 462);
            this.Controls.Add(this.lvReplacement);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lstRefItems);
            this.Controls.Add(this.lstType);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRemapper";
            this.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);            
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Reference Data";
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRefItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion


		#region Event Handlers
		private void lstType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DessObjectCollection				objects;
			Hashtable							found = null;
			Hashtable							changes = null;

			mCurrType = (int)lstType.SelectedItem.Value;
			
			// See if we have already done the search, if so use the cache and not do it again
			found = mFoundItems[mCurrType] as Hashtable;

			// Only the first visit to a type scans the selection; later visits reuse the cached
			// counts, so the selection is read once per type while the dialog is open.
			if( found == null )
			{
				objects = mManager.System.SelectedObjects;
				found = new Hashtable();

				switch( mCurrType )
				{
					case (int)ReferenceType.Transformer:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.Transformer )
										AddToFound( found, (elem as DistributionTransformer).TransRef );
							}
						}
						break;

					// Conductors are read from Line objects only, not from elements under nodes.
					case (int)ReferenceType.Conductor:
						foreach( DessObject obj in objects )
						{
							// Only go down to the line level
							if( obj is Line )
								AddToFound( found, (obj as Line).ConductorRef );
						}
						break;

					// Each LoadSet counts separately, so a load with three sets on the same season
					// adds 3 to that season.
					case (int)ReferenceType.Season:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.DetailedLoad )
									{
										foreach( LoadSet ls in (elem as DetailedLoad).Loads )
											AddToFound( found, ls.Season );
									}
							}
						}
						break;

					case (int)ReferenceType.LoadCategory:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.DetailedLoad )
										AddToFound( found, (elem as DetailedLoad).Category );
							}
						}
						break;

					case (int)ReferenceType.ProtectionRef:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.Protection )
										AddToFound( found, (elem as Protection).ProtectionRef );
							}
						}
						break;
				}

				// Keep track for quick/future reference (no pun intended)
				mFoundItems[mCurrType] = found;
			}

			// Get the changes for the selected item
			changes = mChanges[mCurrType] as Hashtable;

			// Update the list view
			lvReplacement.Items.Clear();
			foreach( Reference r in found.Keys )
			{
				// The count of uses is shown in brackets; for example, a reference used by 4
				// elements appears as its text followed by " (4)".
				string				sOld = r.ToString() + " (" + found[r].ToString() + ")";
				// The replacement column stays empty until a mapping exists for this reference.
				string				sNew = changes.ContainsKey(r) ? (changes[r] as Reference).ToString() : "";

				ListViewItem		item = new ListViewItem( new string[] { sOld, sNew } );
				// The old Reference in Tag is the key that lstRefItems_SelectedIndexChanged and
				// lvReplacement_SelectedIndexChanged use in the changes table.
				item.Tag = r;
				lvReplacement.Items.Add(item);
			}

			// Refresh ref item list
			lstRefItems.Items.Clear();
			// The list holds every reference of the type, not only the used ones, sorted with
			// DessObjectIDComparer; each item's Value is the Reference object itself.
			ArrayList				refs = new ArrayList( (mManager.System as PowerSystem).References.Values(mCurrType) );
			refs.Sort( new DessObjectIDComparer() );

			foreach( Reference r in refs )
				lstRefItems.Items.Add( new Telerik.WinControls.UI.RadListDataItem(r.ToString(), r) );
		}
		/// <summary>
		/// Counts occurrences: the first add of a reference stores 1, a second add makes it 2, and
		/// so on.
		/// </summary>
		private void AddToFound(Hashtable table, Reference newItem)
		{
			if( table.ContainsKey(newItem) )
				table[newItem] = (int)table[newItem] + 1;
			else
				table[newItem] = 1;
		}
		/// <summary>
		/// A mapping is recorded only when a row in the list view is selected first; otherwise
		/// choosing a reference has no effect. The chosen Reference overwrites any earlier mapping
		/// for that row.
		/// </summary>
		private void lstRefItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( lvReplacement.SelectedItems.Count == 0 )
				return;
			
			// Update the list view with the change
			ListViewItem			item = lvReplacement.SelectedItems[0];

			// Update changes table
			(mChanges[mCurrType] as Hashtable)[item.Tag] = lstRefItems.SelectedItem.Value;

			// Update
			item.SubItems[1].Text = lstRefItems.SelectedItem.Value.ToString();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Each type with mappings walks the selection in the same way as the scan and replaces
		/// only the references that are keys in that type's table. References without a mapping are
		/// left as they are.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			Line					line;
			DistributionTransformer	transformer;
			DetailedLoad			load;
			Protection				prot;
			int						count = 0;
			DessObjectCollection	objects;
			Hashtable				changes;
			
			// Simple count of changes made
			foreach( Hashtable temp in mChanges.Values )
				count += temp.Count;

			// Need to update the selected objects to reflect the changes
			objects = mManager.System.SelectedObjects;

			foreach( int type in mChanges.Keys )
			{
				changes = mChanges[type] as Hashtable;
				if( changes.Count == 0 )
					continue;

				switch( type )
				{
					case (int)ReferenceType.Transformer:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.Transformer )
									{
										transformer = elem as DistributionTransformer;
										if( changes.ContainsKey(transformer.TransRef) )
											transformer.TransRef = changes[transformer.TransRef] as TransformerRef;
									}
							}
						}
						break;

					case (int)ReferenceType.Conductor:
						foreach( DessObject obj in objects )
						{
							// Only to the line level
							if( obj is Line )
							{
								line = obj as Line;
								// A line without a conductor is skipped before the table lookup.
								if( line.ConductorRef != null && changes.ContainsKey(line.ConductorRef) )
									line.ConductorRef = changes[line.ConductorRef] as Conductor;
							}
						}
						break;

					case (int)ReferenceType.Season:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.DetailedLoad )
									{
										foreach( LoadSet ls in (elem as DetailedLoad).Loads )
											if( changes.ContainsKey(ls.Season) )
												ls.Season = changes[ls.Season] as Season;
									}
							}
						}
						break;

					case (int)ReferenceType.LoadCategory:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.DetailedLoad )
									{
										load = elem as DetailedLoad;
										if( changes.ContainsKey(load.Category) )
											load.Category = changes[load.Category] as LoadCategory;
									}
							}
						}
						break;

					case (int)ReferenceType.ProtectionRef:
						foreach( DessObject obj in objects )
						{
							if( obj is Node )
							{
								foreach( Element elem in (obj as Node).Elements )
									if( elem.SubType == Element.ESubType.Protection )
									{
										prot = elem as Protection;
										if( changes.ContainsKey(prot.ProtectionRef) )
											prot.ProtectionRef = changes[prot.ProtectionRef] as ProtectionRef;
									}
							}
						}
						break;
				}

				// Affected the undo stack so we need to clear it
				mManager.CommandManager.Clear();
				mManager.System.IsDirty = true;
			}

			this.Close();
		}
		/// <summary>
		/// Keeps the two lists in step: selecting a row that already has a mapping highlights its
		/// replacement in lstRefItems.
		/// </summary>
		private void lvReplacement_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( lvReplacement.SelectedItems.Count == 0 )
				return;
			
			// Get the selected item
			ListViewItem			item = lvReplacement.SelectedItems[0];

			// Get changes table
			Hashtable changes = mChanges[mCurrType] as Hashtable;

			// No entry, do nothing
			if( !changes.ContainsKey(item.Tag) )
				return;

			// Select the same item in the reference item listing
			object				val = changes[item.Tag];
			// The match uses == on object, so it compares by identity, not by Equals.
			foreach( Telerik.WinControls.UI.RadListDataItem ldi in lstRefItems.Items )
				if( val == ldi.Value )
				{
					lstRefItems.SelectedItem = ldi;
					break;
				}
		}

		/// <summary>
		/// Opens the help topic for this dialog through the manager.
		/// </summary>
		private void helpButton_Click(object sender, EventArgs e)
		{
			mManager.ShowHelp("Change_References_Dialog.htm");
		}
		#endregion
	}
}
