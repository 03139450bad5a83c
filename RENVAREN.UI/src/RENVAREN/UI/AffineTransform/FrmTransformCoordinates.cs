/*
 * Collects pairs of map locations (where a point is now and where it should go) in a list, then on
 * OK builds an affine mapping from them and moves coordinates to match. The constructor chosen
 * sets the target. With a Manager, the system map's mouse-down and mouse-up fill the Current and
 * New boxes, and OK rewrites node and line map points. With a FrmTranslateMap, the viewer's drag
 * events fill the boxes, and OK rewrites the overlay items and lines. Add, Set and Delete keep
 * list rows whose Tag holds the parsed pair. Closing restores map redraw and detaches the mouse
 * handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.User;
using Telerik.WinControls.UI;

namespace RENVAREN.UI.AffineTransform
{
	/// <summary>
	/// GUI for entering coordinate transformation locations from current map location to target coordinates.
	/// Used when converting systems between coordinate systems or when manually refining system coordinates.
	/// </summary>
	public class FrmTransformCoordinates : Telerik.WinControls.UI.RadForm
	{
		/// <summary>
		/// One source location and its destination; stored as each list row's Tag and read back by
		/// okButton_Click.
		/// </summary>
		private struct TransPt
		{
			public DPoint Old;
			public DPoint New;

			public TransPt(DPoint oldLoc, DPoint newLoc)
			{
				this.Old = oldLoc;
				this.New = newLoc;
			}
		}

		#region Variables
		/// <summary>
		/// Last coordinate reported by CoordinatePointed during a viewer drag; (0,0) means none has
		/// arrived since the last left release, so it also serves as a "first move" flag.
		/// </summary>
		private System.Drawing.PointF startPoint = new PointF(0, 0);

		/// <summary>
		/// At most one of mManager and trnsMap is set, depending on the constructor; okButton_Click
		/// uses whichever is non-null.
		/// </summary>
		private Manager mManager;
		private RENVAREN.UI.AffineTransform.TranslateMap.FrmTranslateMap trnsMap;

		private System.Windows.Forms.ColumnHeader newYCol;
		private System.Windows.Forms.ColumnHeader currYCol;
		private Telerik.WinControls.UI.RadLabel label8;
		private System.Windows.Forms.ColumnHeader newXCol;
		private System.Windows.Forms.ColumnHeader currXCol;
		private Telerik.WinControls.UI.RadLabel label7;
		private Telerik.WinControls.UI.RadButton cancelButton;
		private Telerik.WinControls.UI.RadButton okButton;
		private Telerik.WinControls.UI.RadButton deleteButton;
		private Telerik.WinControls.UI.RadButton addButton;
		private Telerik.WinControls.UI.RadButton setButton;
		private System.Windows.Forms.ListView coordList;
		private Telerik.WinControls.UI.RadLabel label6;
		private Telerik.WinControls.UI.RadLabel label5;
		private Telerik.WinControls.UI.RadLabel label4;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadTextBox textNewY;
		private Telerik.WinControls.UI.RadGroupBox groupPt;
		private Telerik.WinControls.UI.RadTextBox textNewX;
		private Telerik.WinControls.UI.RadTextBox textCurrentY;
		private Telerik.WinControls.UI.RadTextBox textCurrentX;

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves both targets null, so no mouse tracking is attached and OK computes a transform
		/// that is applied to nothing.
		/// </summary>
		public FrmTransformCoordinates()
		{
			InitializeComponent();
			OnOpened();
		}

		/// <summary>
		/// Constructor for Transform from System Map
		/// </summary>
		/// <param name="manager">System Manager</param>
		public FrmTransformCoordinates(Manager manager)
		{
			this.mManager = manager;

			mManager.Map.MouseDown += new MouseEventHandler(Map_MouseDown);
			mManager.Map.MouseUp += new MouseEventHandler(Map_MouseUp);

			InitializeComponent();
			OnOpened();
			// The list starts empty, so this disables Set, Delete and OK.
			UpdateUI();
		}

		/// <summary>
		/// Constructor for Translation Map
		/// </summary>
		/// <param name="frmMap">Translation Map to update</param>
		public FrmTransformCoordinates(RENVAREN.UI.AffineTransform.TranslateMap.FrmTranslateMap frmMap)
		{
			this.trnsMap = frmMap;

			trnsMap.Viewer.MouseDown += new MouseEventHandler(Viewer_MouseDown);
			trnsMap.Viewer.MouseUp += new MouseEventHandler(Viewer_MouseUp);

			InitializeComponent();
			OnOpened();

			// With the control box and Cancel hidden, this mode has no close control on the form,
			// and OK here re-renders without closing.
			this.ControlBox = false;
			this.cancelButton.Visible = false;
			UpdateUI();
		}

		#endregion

		#region Overridden functions

		/// <summary>
		/// Consolidated function for opened activity
		/// </summary>
		private void OnOpened()
		{
			// Redraw of the system map stays suppressed while the form is open; FormClosing turns
			// it back on and forces one redraw.
			if (mManager != null && mManager.Map != null)
                mManager.Map.SupressRedraw = true;
			this.FormClosing += new FormClosingEventHandler(FrmTransformCoordinates_FormClosing);
		}

		private void FrmTransformCoordinates_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (mManager != null && mManager.Map != null)
			{
				mManager.Map.SupressRedraw = false;
				mManager.Map.Redraw();
			}
			// Forwards to the routine that detaches the mouse and coordinate handlers.
			FrmTransformCoordinates_Closing(sender, e);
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
			base.Dispose(disposing);
		}
		#endregion

		#region Support GUI functions

		/// <summary>
		/// Sets or returns the current point values
		/// </summary>
		private TransPt CurrentPoint
		{
			get
			{
				// Each read parses all four boxes with Extract.FloatValue into a new struct, so
				// changing the returned value does not touch the text boxes.
				return new TransPt(new DPoint(RENVAREN.Util.Extract.FloatValue(this.textCurrentX.Text), RENVAREN.Util.Extract.FloatValue(this.textCurrentY.Text)),
					new DPoint(RENVAREN.Util.Extract.FloatValue(this.textNewX.Text), RENVAREN.Util.Extract.FloatValue(this.textNewY.Text)));
			}
			set
			{
				this.textCurrentX.Text = value.Old.X.ToString();
				this.textCurrentY.Text = value.Old.Y.ToString();
				this.textNewX.Text = value.New.X.ToString();
				this.textNewY.Text = value.New.Y.ToString();
			}
		}

		/// <summary>
		/// Updates UI functions, like enabling/disabling buttons based on control state and list
		/// content
		/// </summary>
		private void UpdateUI()
		{
			// Set and Delete act on a selected row; OK needs at least two pairs, the fewest the
			// two-point AffineTransform constructor takes.
			setButton.Enabled = coordList.SelectedItems.Count > 0;
			deleteButton.Enabled = coordList.SelectedItems.Count > 0;
			okButton.Enabled = coordList.Items.Count >= 2;
		}
		#endregion

		#region GUI events

		/// <summary>
		/// Adds the current point set to the list of transformation points
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			TransPt trans = CurrentPoint;

			// Cell order matches the columns Current X, Current Y, New X, New Y; the Tag keeps the
			// parsed values so OK never re-reads the text.
			ListViewItem li = new ListViewItem(new string[] { trans.Old.X.ToString(), trans.Old.Y.ToString(), trans.New.X.ToString(), trans.New.Y.ToString() });
			li.Tag = trans;
			coordList.Items.Add(li);
			UpdateUI();
		}

		/// <summary>
		/// Sets the current point set to the list of transformation points
		/// </summary>
		private void setButton_Click(object sender, EventArgs e)
		{
			if (coordList.SelectedItems.Count == 0) return;

			TransPt trans = CurrentPoint;

			ListViewItem li = new ListViewItem(new string[] { trans.Old.X.ToString(), trans.Old.Y.ToString(), trans.New.X.ToString(), trans.New.Y.ToString() });
			li.Tag = trans;
			// Replaces the first selected row with a new item built from the boxes.
			coordList.Items[coordList.SelectedIndices[0]] = li;
		}

		/// <summary>
		/// Deletes the current point set from the list of transformation points
		/// </summary>
		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (coordList.SelectedItems.Count == 0) return;

			// Removes only the first selected row, even when several are selected.
			coordList.Items.RemoveAt(coordList.SelectedIndices[0]);
			UpdateUI();
		}

		/// <summary>
		/// Updates the "Current Point" value to the selected value
		/// </summary>
		void Map_MouseDown(object sender, MouseEventArgs e)
		{
			// Converts the pressed pixel to map coordinates for Current; the release in
			// Map_MouseUp fills New, so one drag from old to new position yields a pair.
			DPoint mouse = mManager.Map.CoordinateTransform.ToMap(new Point(e.X, e.Y));
			this.textCurrentX.Text = mouse.X.ToString();
			this.textCurrentY.Text = mouse.Y.ToString();
		}

		/// <summary>
		/// Updates the "New Point" value to the selected value
		/// </summary>
		void Map_MouseUp(object sender, MouseEventArgs e)
		{
			DPoint mouse = mManager.Map.CoordinateTransform.ToMap(new Point(e.X, e.Y));
			this.textNewX.Text = mouse.X.ToString();
			this.textNewY.Text = mouse.Y.ToString();
		}

		/// <summary>
		/// Updates the "New Point" value to the selected value
		/// </summary>
		void Viewer_MouseUp(object sender, MouseEventArgs e)
		{
			// Detaches the coordinate handlers attached on the press, so pointer movement between
			// drags no longer changes the boxes.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				trnsMap.Viewer.CoordinateClicked -= new RENVAREN.UI.AffineTransform.TranslateMap.OpenStreetMapViewer.CoordinateHandler(Viewer_CoordinateClicked);
				trnsMap.Viewer.CoordinatePointed -= new RENVAREN.UI.AffineTransform.TranslateMap.OpenStreetMapViewer.CoordinateHandler(Viewer_CoordinatePointed);

				// No pointed coordinate arrived during the press, so Current is copied from New,
				// giving a pair that does not move the point; startPoint is then reset for the
				// next drag.
				if (startPoint == new PointF(0, 0))
				{
					this.textCurrentY.Text = this.textNewY.Text;
					this.textCurrentX.Text = this.textNewX.Text;
				}
				startPoint = new System.Drawing.PointF(0, 0);
			}
		}
		void Viewer_CoordinatePointed(System.Drawing.PointF coord)
		{
			// Only the first pointed coordinate of a drag becomes Current; later ones just update
			// startPoint. A coordinate exactly at (0,0) cannot be told apart from the reset state.
			if (startPoint == new PointF(0, 0))
			{
				this.textCurrentX.Text = coord.X.ToString();
				this.textCurrentY.Text = coord.Y.ToString();
			}
            startPoint = coord;
		}
		void Viewer_CoordinateClicked(System.Drawing.PointF coord)
		{
			// The clicked coordinate becomes the destination of the pair.
			this.textNewX.Text = coord.X.ToString();
			this.textNewY.Text = coord.Y.ToString();
		}

		/// <summary>
		/// Starts tracking map coordinates whenever the left mouse button is pressed
		/// </summary>
		void Viewer_MouseDown(object sender, MouseEventArgs e)
		{
			// Coordinate events are listened to only while the left button is held; Viewer_MouseUp
			// removes them again.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				trnsMap.Viewer.CoordinateClicked += new RENVAREN.UI.AffineTransform.TranslateMap.OpenStreetMapViewer.CoordinateHandler(Viewer_CoordinateClicked);
				trnsMap.Viewer.CoordinatePointed += new RENVAREN.UI.AffineTransform.TranslateMap.OpenStreetMapViewer.CoordinateHandler(Viewer_CoordinatePointed);
			}
		}

		/// <summary>
		/// Performs the transformation operation on all coordinates
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			// src and dest are parallel: index k in both comes from the same list row.
			DPointCollection src = new DPointCollection();
			DPointCollection dest = new DPointCollection();
			foreach (ListViewItem li in coordList.Items)
			{
				src.Add(((TransPt)li.Tag).Old);
				dest.Add(((TransPt)li.Tag).New);
			}

			AffineTransform transform = null;
			Hashtable triTrans = null;
			// Two pairs use the two-point constructor and three pairs the three-point one. With
			// more, the source points are triangulated and each triangle gets its own affine
			// transform from its three vertices, giving a piecewise mapping. Vertices holds
			// indices that address src and dest alike.
			if (src.Count == 2)
				transform = new AffineTransform(src[0], dest[0], src[1], dest[1]);
			else if (src.Count == 3)
				transform = new AffineTransform(src[0], dest[0], src[1], dest[1], src[2], dest[2]);
			else
			{
				ArrayList tris = DelauneyTriangulation.FindTriangles(src);

				triTrans = new Hashtable();
				foreach (Triangle t in tris)
					triTrans[t] = new AffineTransform(src[t.Vertices[0]], dest[t.Vertices[0]], src[t.Vertices[1]], dest[t.Vertices[1]], src[t.Vertices[2]], dest[t.Vertices[2]]);
			}
			if (mManager != null)
			{
				// Node map points and every point of each line's map polyline are replaced in
				// place; lines without a MapLine are skipped but still counted for progress.
				PowerSystem system = (PowerSystem)mManager.System;
				ProgressTracker tracker = mManager.StartProgress();
				int i = 0;
				foreach (DessNode node in system.Nodes.Values)
				{
					node.MapPoint.Point = TransformPoint(transform, triTrans, node.MapPoint.Point);
					i++;
					if (i % 100 == 0)
						tracker.SetProgress("Updating node locations", (float)(i) / system.Nodes.Count * 25.0f);
				}
				i = 0;
				foreach (DessLine line in system.Lines.Values)
				{
					if (line.MapLine != null)
					{
						for (int l = 0; l < line.MapLine.Points.Count; l++)
							line.MapLine.Points[l] = TransformPoint(transform, triTrans, line.MapLine.Points[l]);
					}
					i++;
					if (i % 100 == 0)
						tracker.SetProgress("Updating line locations", 25.0f + (float)(i) / system.Lines.Count * 73.0f);
				}

				mManager.EndProgress();
				// Only the system-map mode closes the form after applying.
				this.Close();
			}
			else if (trnsMap != null)
			{
				foreach (RENVAREN.UI.AffineTransform.TranslateMap.OverlayItem item in trnsMap.Viewer.OverlayItems)
				{
					// Overlay coordinates are PointF, so each is widened to DPoint for the
					// transform and narrowed back to float afterwards.
					DPoint pt = new DPoint(item.Coord.X, item.Coord.Y);
					RENVAREN.Display.DPoint tPt = TransformPoint(transform, triTrans, pt);
					item.Coord = new System.Drawing.PointF((float)tPt.X, (float)tPt.Y);
				}
				foreach (RENVAREN.Display.OverlayLine lin in trnsMap.Viewer.OverlayLines)
				{
					for (int i = 0; i < lin.PointList.Count; i++)
					{
						DPoint pt = new DPoint(lin.PointList[i].X, lin.PointList[i].Y);
						RENVAREN.Display.DPoint tPt = TransformPoint(transform, triTrans, pt);
						lin.PointList[i] = new System.Drawing.PointF((float)tPt.X, (float)tPt.Y);
					}
				}
				// Redraws the viewer so the moved overlays show; the form stays open for further
				// pairs.
				trnsMap.Viewer.RenderMap();
			}
		}

		/// <summary>
		/// Transforms a point using a simple affine transform or a triangulated map of translations
		/// </summary>
		/// <param name="transform">Simple affine transformation</param>
		/// <param name="triTrans">Triangulated translation list</param>
		/// <param name="pt">Point to translate</param>
		/// <returns>Translated Point</returns>
		private RENVAREN.Display.DPoint TransformPoint(AffineTransform transform, Hashtable triTrans, DPoint pt)
		{
			// A single transform is used when present; otherwise the triangle table must be
			// filled.
			if(transform != null)
				return transform.Transform(pt);
			else
			{
				Triangle tri = null;
				double dist;
				double minDist = double.MaxValue;
                // Returns the transform of the first triangle containing the point. A point inside
                // none, such as one beyond the outer edge of all source points, uses the triangle
                // whose centroid is nearest, so its transform is extended outward.
                foreach (Triangle t in triTrans.Keys)
                {
                    if (t.PointInside(pt))
                        return (triTrans[t] as AffineTransform).Transform(pt);
                    dist = DPoint.Distance(pt, t.Centroid());
                    if (dist < minDist)
                    {
                        minDist = dist;
                        tri = t;
                    }
                }
                return (triTrans[tri] as AffineTransform).Transform(pt);
            }
		}

		/// <summary>
		/// Closes without saving changes.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Closes without applying; the collected pairs are discarded with the form.
			this.Close();
		}
		/// <summary>
		/// Ensures that events are removed from objects.
		/// </summary>
		private void FrmTransformCoordinates_Closing(object sender, CancelEventArgs e)
		{
			// Removal with new delegate instances works because delegates compare equal when
			// target and method match.
			if (mManager != null)
			{
				mManager.Map.MouseDown -= new MouseEventHandler(Map_MouseDown);
				mManager.Map.MouseUp -= new MouseEventHandler(Map_MouseUp);
			}
			if (trnsMap != null)
			{
				trnsMap.Viewer.MouseDown -= new MouseEventHandler(Viewer_MouseDown);
				trnsMap.Viewer.MouseUp -= new MouseEventHandler(Viewer_MouseUp);
				trnsMap.Viewer.CoordinatePointed -= new RENVAREN.UI.AffineTransform.TranslateMap.OpenStreetMapViewer.CoordinateHandler(Viewer_CoordinatePointed);
			}
		}

		/// <summary>
		/// Updates the UI when a new item is selected on the list.
		/// </summary>
		private void coordList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection changes enable or disable Set and Delete.
			UpdateUI();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTransformCoordinates));
			this.newYCol = new System.Windows.Forms.ColumnHeader();
			this.currYCol = new System.Windows.Forms.ColumnHeader();
			this.label8 = new Telerik.WinControls.UI.RadLabel();
			this.newXCol = new System.Windows.Forms.ColumnHeader();
			this.currXCol = new System.Windows.Forms.ColumnHeader();
			this.label7 = new Telerik.WinControls.UI.RadLabel();
			this.cancelButton = new Telerik.WinControls.UI.RadButton();
			this.okButton = new Telerik.WinControls.UI.RadButton();
			this.deleteButton = new Telerik.WinControls.UI.RadButton();
			this.addButton = new Telerik.WinControls.UI.RadButton();
			this.setButton = new Telerik.WinControls.UI.RadButton();
			this.coordList = new System.Windows.Forms.ListView();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.label5 = new Telerik.WinControls.UI.RadLabel();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.textNewY = new Telerik.WinControls.UI.RadTextBox();
			this.groupPt = new Telerik.WinControls.UI.RadGroupBox();
			this.textNewX = new Telerik.WinControls.UI.RadTextBox();
			this.textCurrentY = new Telerik.WinControls.UI.RadTextBox();
			this.textCurrentX = new Telerik.WinControls.UI.RadTextBox();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textNewY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupPt)).BeginInit();
			this.groupPt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textNewX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textCurrentY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textCurrentX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// newYCol
			// 
			this.newYCol.Text = "New Y";
			this.newYCol.Width = 100;
			// 
			// currYCol
			// 
			this.currYCol.Text = "Current Y";
			this.currYCol.Width = 100;
			// 
			// label8
			// 
			this.label8.AutoSize = false;
			this.label8.Location = new System.Drawing.Point(8, 235);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(399, 54);
			this.label8.TabIndex = 11;
			this.label8.Text = "You can use the mouse on the map to indicate changes. Click on the Current locati" +
    "on and release the mouse on the New location. This will fill in the coordinates " +
    "below.";
			// 
			// newXCol
			// 
			this.newXCol.Text = "New X";
			this.newXCol.Width = 100;
			// 
			// currXCol
			// 
			this.currXCol.Text = "Current X";
			this.currXCol.Width = 100;
			// 
			// label7
			// 
			this.label7.AutoSize = false;
			this.label7.Location = new System.Drawing.Point(8, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(421, 50);
			this.label7.TabIndex = 9;
			this.label7.Text = resources.GetString("label7.Text");
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(337, 409);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 17;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(242, 409);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 16;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(337, 360);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(75, 23);
			this.deleteButton.TabIndex = 15;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(337, 295);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 13;
			this.addButton.Text = "Add New";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// setButton
			// 
			this.setButton.Location = new System.Drawing.Point(337, 327);
			this.setButton.Name = "setButton";
			this.setButton.Size = new System.Drawing.Size(75, 23);
			this.setButton.TabIndex = 14;
			this.setButton.Text = "Set";
			this.setButton.Click += new System.EventHandler(this.setButton_Click);
			// 
			// coordList
			// 
			this.coordList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.currXCol,
            this.currYCol,
            this.newXCol,
            this.newYCol});
			this.coordList.FullRowSelect = true;
			this.coordList.GridLines = true;
			this.coordList.HideSelection = false;
			this.coordList.Location = new System.Drawing.Point(8, 68);
			this.coordList.Name = "coordList";
			this.coordList.Size = new System.Drawing.Size(404, 160);
			this.coordList.TabIndex = 10;
			this.coordList.UseCompatibleStateImageBehavior = false;
			this.coordList.View = System.Windows.Forms.View.Details;
			this.coordList.SelectedIndexChanged += new System.EventHandler(this.coordList_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(171, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 18);
			this.label6.TabIndex = 5;
			this.label6.Text = "New Coordinate:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(105, 18);
			this.label5.TabIndex = 0;
			this.label5.Text = "Current Coordinate:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(171, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(15, 18);
			this.label4.TabIndex = 8;
			this.label4.Text = "Y:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 18);
			this.label3.TabIndex = 3;
			this.label3.Text = "Y:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(171, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(15, 18);
			this.label2.TabIndex = 6;
			this.label2.Text = "X:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(15, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "X:";
			// 
			// textNewY
			// 
			this.textNewY.Location = new System.Drawing.Point(195, 71);
			this.textNewY.Name = "textNewY";
			this.textNewY.Size = new System.Drawing.Size(92, 20);
			this.textNewY.TabIndex = 9;
			this.textNewY.TabStop = false;
			// 
			// groupPt
			// 
			this.groupPt.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.groupPt.Controls.Add(this.label6);
			this.groupPt.Controls.Add(this.label5);
			this.groupPt.Controls.Add(this.label4);
			this.groupPt.Controls.Add(this.label3);
			this.groupPt.Controls.Add(this.label2);
			this.groupPt.Controls.Add(this.label1);
			this.groupPt.Controls.Add(this.textNewY);
			this.groupPt.Controls.Add(this.textNewX);
			this.groupPt.Controls.Add(this.textCurrentY);
			this.groupPt.Controls.Add(this.textCurrentX);
			this.groupPt.HeaderText = "Selected Point";
			this.groupPt.Location = new System.Drawing.Point(8, 286);
			this.groupPt.Name = "groupPt";
			this.groupPt.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.groupPt.Size = new System.Drawing.Size(301, 105);
			this.groupPt.TabIndex = 12;
			this.groupPt.TabStop = false;
			this.groupPt.Text = "Selected Point";
			// 
			// textNewX
			// 
			this.textNewX.Location = new System.Drawing.Point(195, 43);
			this.textNewX.Name = "textNewX";
			this.textNewX.Size = new System.Drawing.Size(92, 20);
			this.textNewX.TabIndex = 7;
			this.textNewX.TabStop = false;
			// 
			// textCurrentY
			// 
			this.textCurrentY.Location = new System.Drawing.Point(34, 71);
			this.textCurrentY.Name = "textCurrentY";
			this.textCurrentY.Size = new System.Drawing.Size(92, 20);
			this.textCurrentY.TabIndex = 4;
			this.textCurrentY.TabStop = false;
			// 
			// textCurrentX
			// 
			this.textCurrentX.Location = new System.Drawing.Point(34, 43);
			this.textCurrentX.Name = "textCurrentX";
			this.textCurrentX.Size = new System.Drawing.Size(92, 20);
			this.textCurrentX.TabIndex = 2;
			this.textCurrentX.TabStop = false;
			// 
			// FrmTransformCoordinates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(437, 449);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.setButton);
			this.Controls.Add(this.coordList);
			this.Controls.Add(this.groupPt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmTransformCoordinates";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DESS System Coordinate Transformation";
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.setButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textNewY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupPt)).EndInit();
			this.groupPt.ResumeLayout(false);
			this.groupPt.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textNewX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textCurrentY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textCurrentX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
