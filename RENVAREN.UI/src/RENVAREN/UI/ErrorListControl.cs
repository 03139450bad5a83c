/*
 * Shows a list of errors with their severity, description and affected items, and lets a double
 * click take the user to what an error refers to. Setting ErrorCollection rebuilds every row and
 * tags each row with its Error. The affected-items text is built from the error's Data, grouping
 * nodes, lines and references by ID. A double click reads the Error back from the row's tag. It
 * then selects and frames that error's nodes and lines on the map, opens its first reference for
 * editing and shows details for any exception it holds. Both paths read the system or map through
 * Manager, so Manager must be set first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using RENVAREN.Display;

namespace RENVAREN.UI
{
	public class ErrorListControl : System.Windows.Forms.UserControl
    {
		private RENVAREN.ErrorCollection mErrorColl;
		private RENVAREN.UI.Manager mManager;
        private System.Windows.Forms.ListView lvErrors;
        private System.Windows.Forms.ColumnHeader chSeverity;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.ColumnHeader chAffected;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ErrorListControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

		}

		public ErrorCollection ErrorCollection
		{
			get { return mErrorColl; }
			set {
				// A null value is ignored, and the rows from the previous collection stay on
				// screen.
				if (value == null)
					return;

				mErrorColl = value;
				// Rows are rebuilt from scratch so the list matches the new collection exactly.
				lvErrors.Items.Clear();

				System.Collections.Hashtable Nodes;
				System.Collections.Hashtable Lines;
				System.Collections.Hashtable Refs;
				string AffectedItems;
				foreach (Error error in value)
				{
					AffectedItems = "";
					// Fresh tables are made for each error; keying them by ID makes them sets, so
					// an item named twice in one error's Data is listed once.
					Nodes = new Hashtable();
					Lines = new Hashtable();
					Refs = new Hashtable();
					foreach(Object obj in error.Data)
					{
						if (obj is User.DessNode) Nodes[((DessObject)(obj as User.DessNode)).ID] = obj;
						if (obj is User.DessLine) Lines[((DessObject)(obj as User.DessLine)).ID] = obj;
						// An element counts as its parent node, so a node and one of its elements
						// give a single node entry.
						if (obj is Element) Nodes[((DessObject)(obj as Element).ParentNode).ID] = obj;						
						if (obj is Reference) Refs[obj] = obj;	
					}
					if (Nodes.Count > 0)
					{
						AffectedItems += (Nodes.Count > 1) ? " Nodes:" : " Node:";
						foreach(int id in Nodes.Keys)
							AffectedItems += id.ToString() + ",";
						AffectedItems = AffectedItems.Substring(0, AffectedItems.Length - 1);						
					}
					if (Lines.Count > 0)
					{
						AffectedItems += (Lines.Count > 1) ? " Lines:" : " Line:";
						foreach(int id in Lines.Keys)
							AffectedItems += id.ToString() + ",";
						AffectedItems = AffectedItems.Substring(0, AffectedItems.Length - 1);
					}
					if (Refs.Count > 0)
					{
						AffectedItems += " ";
						foreach(Reference r in Refs.Keys)
							AffectedItems += mManager.System.Descriptor.GetDescriptor(((DessObject)r).SubType, false).Name + ": " + ((DessObject)r).ID + ", ";
						// Removes the trailing comma and space.
						AffectedItems = AffectedItems.Substring(0, AffectedItems.Length - 2);
					}

					ListViewItem item = new ListViewItem(new String[] {error.Severity.ToString(), error.Description, AffectedItems});
					// The tag carries the Error back to the double click handler.
					item.Tag = error;
					lvErrors.Items.Add(item);
				} 
			}
		}

		public RENVAREN.UI.Manager Manager
		{
			get { return mManager; }
			set { mManager = value; }
		}
        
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
            this.lvErrors = new System.Windows.Forms.ListView();
            this.chSeverity = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.chAffected = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvErrors
            // 
            this.lvErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSeverity,
            this.chDescription,
            this.chAffected});
            this.lvErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErrors.FullRowSelect = true;
            this.lvErrors.GridLines = true;
            this.lvErrors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvErrors.HideSelection = false;
            this.lvErrors.Location = new System.Drawing.Point(0, 0);
            this.lvErrors.Name = "lvErrors";
            this.lvErrors.Size = new System.Drawing.Size(512, 176);
            this.lvErrors.TabIndex = 0;
            this.lvErrors.UseCompatibleStateImageBehavior = false;
            this.lvErrors.View = System.Windows.Forms.View.Details;
            this.lvErrors.DoubleClick += new System.EventHandler(this.lvErrors_DoubleClick);
            this.lvErrors.Resize += new System.EventHandler(this.lvErrors_Resize);
            // 
            // chSeverity
            // 
            this.chSeverity.Text = "Severity";
            this.chSeverity.Width = 70;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 292;
            // 
            // chAffected
            // 
            this.chAffected.Text = "Items Affected";
            this.chAffected.Width = 138;
            // 
            // ErrorListControl
            // 
            this.Controls.Add(this.lvErrors);
            this.Name = "ErrorListControl";
            this.Size = new System.Drawing.Size(512, 176);
            this.ResumeLayout(false);

        }
        #endregion

		private void lvErrors_Resize(object sender, System.EventArgs e)
		{
			// Splits the list width, less 3 pixels, 15/60/25 among the columns; a 503 pixel list
			// gives widths of 75, 300 and 125.
			chSeverity.Width = (int)((lvErrors.Width - 3) * 0.15f);
			chDescription.Width = (int)((lvErrors.Width - 3) * 0.6f);
			chAffected.Width = (int)((lvErrors.Width - 3) * 0.25f);

		}

		private void lvErrors_DoubleClick(object sender, System.EventArgs e)
		{
			MapObjectCollection ItemsToSelect = new MapObjectCollection();
			Hashtable layers = new Hashtable();
			DRectangle extent = DRectangle.Empty;
			if (lvErrors.SelectedItems.Count == 0)
				return;

			ListViewItem item = lvErrors.SelectedItems[0];			

			// Each node, line or element is looked up again in the current system by ID and is
			// skipped if it is gone, or, for a line, if it has no map line.
			foreach(Object obj in (item.Tag as Error).Data)
			{
				if (obj is Node)
				{
					User.DessNode node = mManager.System.Nodes[((DessObject)(obj as User.DessNode)).ID] as User.DessNode;
					if (node == null)
						continue;
					ItemsToSelect.Add(node.MapPoint);
					// The layers table acts as a set of the layers that the selected items lie on.
					layers[((User.DessNode)node).LayerRef] = true;
				}
				else if (obj is Line)
				{
					User.DessLine line = mManager.System.Lines[((DessObject)(obj as Line)).ID] as User.DessLine;
					if (line == null || line.MapLine == null)
						continue;
					ItemsToSelect.Add(line.MapLine);
					layers[((User.DessLine)line).DetermineLayer()] = true;
				}
				else if (obj is Element)
				{
					User.DessNode node = mManager.System.Nodes[((DessObject)(obj as Element).ParentNode).ID] as User.DessNode;
					if (node == null)
						continue;
					ItemsToSelect.Add(node.MapPoint);
					layers[((User.DessNode)node).LayerRef] = true;
				}				
			}
			
			if (ItemsToSelect.Count > 0)
			{
				foreach(MapObject obj in ItemsToSelect)
					extent = DRectangle.CombineEnvelopes(extent, obj.Envelope);

				// The active layer only changes when every selected item lies on one layer.
				if (layers.Count == 1)
				{
					foreach(User.DessLayer layer in layers.Keys)
						mManager.System.ActiveLayer = layer;
				}

				mManager.Map.ClearSelection();
				mManager.Map.Select(ItemsToSelect);
				// A single item or an empty extent is centred on; several items get a view fitted
				// to their combined extent.
				if (ItemsToSelect.Count == 1 || extent.IsEmpty)
					mManager.Map.Center = extent.Center;
				else
					mManager.Map.SetView(extent);

			}

			foreach(Object obj in (item.Tag as Error).Data)
			{
				if (obj is Reference)
				{
					// Only the first reference in the error is opened for editing.
					mManager.EditObject(obj, true);
					break;
				}
			}

			foreach(Object obj in (item.Tag as Error).Data)
			{
				// Every exception in the error is shown in its own message box.
				if (obj is System.Exception)
				{
					string info = UnhandledExceptionHandler.ErrorInfo(obj as Exception);

					MessageBox.Show(this, info, "Exception information");
				}
			}

		}
	}
}
