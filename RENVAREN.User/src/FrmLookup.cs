/**
 * @file System/User/FrmLookup.cs
 * Contains the DESS.User.FrmLookup class.
 **/

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Analysis;

namespace RENVAREN.User {
	/// <summary>
	/// Form for Matching unrecognized items in an Import File
	/// </summary>
	public class FrmLookup : Telerik.WinControls.UI.RadForm {

		/// <summary>
		/// Lets the user match unrecognized import terms to existing references, one tab per
		/// reference type. The constructor builds every tab, each with a list view of terms and a
		/// list box of candidate references. It then fills them from the lookup and removes tabs
		/// whose lookup is empty. Picking a term selects its current match in the list box, and
		/// picking a list box entry assigns that reference to the term and recounts unmatched
		/// items. On closing, every remaining tab writes its terms back into the lookup, storing
		/// the reference ID, or 0 when unmatched.
		/// </summary>
		private Telerik.WinControls.UI.RadLabel	lblUnmatched;
		private Telerik.WinControls.UI.RadButton	Done;

		private UserSystem	mSystem;
		private Lookup		mLookupData;

		/// <summary>
		/// These arrays are indexed by type number from 1, and element 0 is never filled.
		/// </summary>
		private ListView[]	mListView;
		private Telerik.WinControls.UI.RadPageView	tcPages;
		private ListBox[]	mListBox;
		private Telerik.WinControls.UI.RadPageViewPage[]	mTabPage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Form for Matching unrecognized items in an Import File.
		/// </summary>
		/// <param name="lookups">The items to match</param>
		/// <param name="system">The underlying DESS system</param>
		public FrmLookup(Lookup lookups, UserSystem system) {
			mSystem = system;
			mLookupData = lookups;
			// The tabs must exist before LoadData, because LoadData fills them and removes the
			// empty ones.
			InitializeComponent();
			InitializeTabs();
			LoadData();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLookup));
			this.Done = new Telerik.WinControls.UI.RadButton();
			this.lblUnmatched = new Telerik.WinControls.UI.RadLabel();
			this.tcPages = new Telerik.WinControls.UI.RadPageView();
			((System.ComponentModel.ISupportInitialize)(this.lblUnmatched)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcPages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Done)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// Done
			// 
			this.Done.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Done.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Done.Location = new System.Drawing.Point(496, 412);
			this.Done.Name = "Done";
			this.Done.Size = new System.Drawing.Size(80, 28);
			this.Done.TabIndex = 2;
			this.Done.Text = "Done";
			this.Done.Click += new System.EventHandler(this.Done_Click);
			// 
			// lblUnmatched
			// 
			this.lblUnmatched.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblUnmatched.Location = new System.Drawing.Point(16, 18);
			this.lblUnmatched.Name = "lblUnmatched";
			this.lblUnmatched.Size = new System.Drawing.Size(97, 18);
			this.lblUnmatched.TabIndex = 0;
			this.lblUnmatched.Text = "Unmatched Items:";
			// 
			// tcPages
			// 
			this.tcPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tcPages.Location = new System.Drawing.Point(16, 40);
			this.tcPages.Name = "tcPages";
			this.tcPages.Size = new System.Drawing.Size(560, 357);
			this.tcPages.TabIndex = 1;
			// 
			// FrmLookup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CancelButton = this.Done;
			this.ClientSize = new System.Drawing.Size(592, 455);
			this.Controls.Add(this.Done);
			this.Controls.Add(this.tcPages);
			this.Controls.Add(this.lblUnmatched);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(420, 346);
			this.Name = "FrmLookup";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DESS Import Reference Data Lookup Matching";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLookup_Closing);
			((System.ComponentModel.ISupportInitialize)(this.lblUnmatched)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcPages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Done)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void InitializeTabs () {
			ObjectDescriptor d;
			int numtypes = mSystem.References.NumTypes;

			// The arrays are sized numtypes+1 so the loop counter i can index them directly.
			mListView = new ListView[numtypes+1];
			mListBox = new ListBox[numtypes+1];
			mTabPage = new Telerik.WinControls.UI.RadPageViewPage[numtypes+1];

			this.SuspendLayout();
			for (int i = 1; i <= numtypes; i++) {
				d = mSystem.Descriptor.GetDescriptor(i, false);

				mTabPage[i] = new Telerik.WinControls.UI.RadPageViewPage(d.DisplayName);
				mTabPage[i].Tag = d;
				tcPages.Pages.Add(mTabPage[i]);
				mTabPage[i].SuspendLayout();

				mListView[i] = new ListView();
				mListView[i].Location = new System.Drawing.Point(0, 0);
				// The list view takes 60% of the page view's width, so a width of 560 gives a list
				// view 336 wide.
				mListView[i].Size = new System.Drawing.Size((int)(tcPages.Width*0.6f), mTabPage[i].Height);
				mListView[i].Dock = System.Windows.Forms.DockStyle.Left;
				mListView[i].FullRowSelect = true;
				mListView[i].GridLines = true;
				mListView[i].View = System.Windows.Forms.View.Details;
				mListView[i].HideSelection = false;
				mListView[i].MultiSelect = false;
				mListView[i].Sorting = SortOrder.Ascending;
				mListView[i].Tag = d;
				mListView[i].TabIndex = 0;
				mListView[i].SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);

				ColumnHeader header = new ColumnHeader();
				header.Text = "Import Term";
				// Each of the two columns gets half the list view width minus 2, so 336 * 0.5 - 2
				// = 166.
				header.Width = (int)(mListView[i].Width*0.5f - 2f);
				mListView[i].Columns.Add(header);

				header = new ColumnHeader();
				header.Text = "Matching DESS Item";
				header.Width = (int)(mListView[i].Width*0.5f - 2f);
				mListView[i].Columns.Add(header);

				Splitter splitter = new Splitter();
				splitter.Location = new System.Drawing.Point(mListView[i].Right, 0);
				splitter.Size = new System.Drawing.Size(6, mTabPage[i].Height);
				splitter.TabIndex = 1;

				mListBox[i] = new ListBox();
				mListBox[i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				mListBox[i].Location = new System.Drawing.Point(splitter.Right, 0);
				mListBox[i].Size = new System.Drawing.Size(mTabPage[i].Width-splitter.Right, mTabPage[i].Height);
				mListBox[i].IntegralHeight = false;
				mListBox[i].Dock = System.Windows.Forms.DockStyle.Fill;
				mListBox[i].Tag = d;
				mListBox[i].TabIndex = 2;
				mListBox[i].SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
				
				// Controls dock in reverse order of their position in the collection. The list
				// view therefore docks left first, the splitter (left by default) sits next to it,
				// and the Fill list box takes the remaining space.
				mTabPage[i].Controls.AddRange(new Control[] { mListBox[i], splitter, mListView[i] });
				mTabPage[i].ResumeLayout(false);
			}
			this.ResumeLayout(false);
		}

		private void LoadData () {
			Dictionary<string, int> lookup;
			int referenceID;
			ListViewItem item;
			Reference reference;
			ArrayList alist;

			for (int i = 1; i <= mSystem.References.NumTypes; i++) {
				lookup = mLookupData.GetLookup(i);
				// Once a tab is removed, SetUnmatched and FrmLookup_Closing skip this type, since
				// both walk only the remaining pages.
				if (lookup.Count == 0) {
					tcPages.Pages.Remove(mTabPage[i]);
					continue;
				}

				foreach (string key in lookup.Keys) {
					referenceID = lookup[key];
					// An ID of 0 or less means there is no match, and the item's null Tag is what
					// marks it as unmatched.
					reference = referenceID > 0 ? mSystem.References[i, referenceID] : null;

					item = new ListViewItem(new string[] { key, reference == null ? "" : reference.ToString() });
					item.Tag = reference;
					mListView[i].Items.Add(item);
				}

				alist = new ArrayList();
				// References whose Description starts with "Import" are left out of the
				// candidates, and the rest are sorted with DessObjectIDComparer.
				foreach (Reference r in mSystem.References.Values(i))
					if (!r.Description.StartsWith("Import"))
						alist.Add(r);
				alist.Sort(new DessObjectIDComparer());
				foreach (Reference r in alist)
					mListBox[i].Items.Add(r);
			}
			SetUnmatched();
		}

		private void SetUnmatched() {
			int subtype;
			int unmatched = 0;

			foreach (Telerik.WinControls.UI.RadPageViewPage page in tcPages.Pages) {
				// The page Tag is the descriptor stored in InitializeTabs, and its SubType selects
				// this page's list view.
				subtype = (page.Tag as ObjectDescriptor).SubType;
				foreach (ListViewItem item in mListView[subtype].Items)
					if (item.Tag == null) 
						unmatched++;
			}
			// For example, three items with a null Tag across all pages give "3 items remaining to
			// be matched".
			lblUnmatched.Text = unmatched == 0  ? "All items matched" :
				unmatched + " items remaining to be matched";
		}

		/*
		 * Operational Methods
		 */

		private void ListView_SelectedIndexChanged(object sender, EventArgs e) {
			int index = ((sender as ListView).Tag as ObjectDescriptor).SubType;
			// This returns when the selection has just been cleared and no item is selected.
			if (mListView[index].SelectedItems.Count == 0) return;

			object o = mListView[index].SelectedItems[0].Tag;
			// When the term is unmatched, this sets null and clears the list box selection. A
			// change here can raise ListBox_SelectedIndexChanged, which writes the same reference
			// back to the item.
			mListBox[index].SelectedItem = o;
		}

		private void ListBox_SelectedIndexChanged(object sender, EventArgs e) {
			int index = ((sender as ListBox).Tag as ObjectDescriptor).SubType;
			// Both a selected term and a selected candidate are needed, so clearing the list box
			// selection never unmatches a term.
			if (mListView[index].SelectedItems.Count == 0 || mListBox[index].SelectedItem == null) return;

			Reference r = mListBox[index].SelectedItem as Reference;
			ListViewItem item = mListView[index].SelectedItems[0];
			item.SubItems[1].Text = r.ToString();
			item.Tag = r;
			SetUnmatched();
		}

		/// <summary>
		/// This runs on every close, including through Done (whose DialogResult is Cancel), so
		/// matches are written back however the form is closed.
		/// </summary>
		private void FrmLookup_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			int subtype;
			Dictionary<string, int> lookup;

			foreach (Telerik.WinControls.UI.RadPageViewPage page in tcPages.Pages) {
				subtype = (page.Tag as ObjectDescriptor).SubType;
				lookup = mLookupData.GetLookup(subtype);
				foreach (ListViewItem item in mListView[subtype].Items)
					lookup[item.Text] = item.Tag == null ? 0 : ((Reference) item.Tag).ID;
			}	
		}

		private void Done_Click(object sender, EventArgs e) {
			// Close raises Closing, so FrmLookup_Closing writes the matches back before the form
			// goes away.
			Close();
		}
	}
}
