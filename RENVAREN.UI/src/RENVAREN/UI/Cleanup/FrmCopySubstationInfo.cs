/*
 * Loads a second system file and copies its sources and power transformers into the manager's
 * current system. btnOK_Click checks the path and loads the file into a temporary UserSystem,
 * passing its progress events to the manager's tracker. Depending on the check boxes, it then runs
 * CopySources and/or CopyPowerTrans and reports the counts. Both copy methods find target nodes
 * through GetNode, which matches on layer voltage and map position, or creates a node along with
 * its normal lines. GetConductorRef resolves each line's conductor by description. mTracker is
 * shared with the progress callback, so it is assigned before the load starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using RENVAREN.User;
using RENVAREN.Display;
using RENVAREN.Util;
using RENVAREN.BaseUI;

namespace RENVAREN.UI.Cleanup
{
	public class FrmCopySubstationInfo : Telerik.WinControls.UI.RadForm
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Supplies the target system, the map coordinate transform used for node matching, and the
		/// start and end of progress reporting.
		/// </summary>
		private Manager mManager;
		/// <summary>
		/// Set by StartProgress just before loading and read only by sourceSystem_LoadProgress.
		/// </summary>
		private ProgressTracker mTracker;

		public FrmCopySubstationInfo(Manager manager)
		{
			this.mManager = manager;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region General Code

		private void btnPath_Click(object sender, System.EventArgs e)
		{
			ofDialog.Filter = UserDirectoryConstants.AllDessFilesFilter;
			if (ofDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				txtPath.Text = ofDialog.FileName;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (!System.IO.File.Exists(txtPath.Text))
			{
				// An empty path gets its own message instead of the missing-file text.
				MessageBox.Show(this, (txtPath.Text.Equals("")) ? "No file specified." : "Specified file " + txtPath.Text + " does not exist.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//Create a temporary system.
			UserSystem sourceSystem = new UserSystem();

			//Load the specified system.
			this.Cursor = Cursors.WaitCursor;
			// The handler is attached and the tracker started before Load runs, so every progress
			// event finds a tracker. Both are undone afterwards so the temporary system stops
			// reporting.
			sourceSystem.Progress += new ProgressEventHandler(sourceSystem_LoadProgress);
			mTracker = mManager.StartProgress();
			ErrorCollection errors = sourceSystem.Load(txtPath.Text);
			this.Cursor = Cursors.Default;
			sourceSystem.Progress -= new ProgressEventHandler(sourceSystem_LoadProgress);
			mManager.EndProgress();
			// Only severities above Warning stop the copy. When it does stop, the message joins
			// every collected description, warnings included.
			if (errors.MaxSeverity > ErrorType.Warning)
			{
				string[] errTexts = new string[errors.Count];
				for (int i = 0; i < errors.Count; i++)
					errTexts[i] = errors[i].Description;
				MessageBox.Show(this, "Errors found loading specified system:\n\n" + String.Join(",\n", errTexts), "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//Copy the sources.
			int sourcesCopied = 0;
			int sourcesNotCopied = 0;
			// Any exception from CopySources is swallowed, so the counts keep whatever was reached
			// before it.
			if (chkSource.Checked)
				try { CopySources(sourceSystem, mManager.System, ref sourcesCopied, ref sourcesNotCopied); }
				catch { }

			//Copy the power transformers.
			int transCopied = 0;
			int transNotCopied = 0;
			// Only ArgumentException is caught here; any other exception leaves the click handler.
			if (chkPowerTrans.Checked)
				try { CopyPowerTrans(sourceSystem, mManager.System, ref transCopied, ref transNotCopied); }
				catch (ArgumentException) { }

			string sCaption = "";
			// For example, 2 sources copied, 1 source not copied and 0 transformers copied gives
			// the longer message with both pairs of counts.
			if (sourcesCopied > 0 || transCopied > 0)
			{
				if (sourcesNotCopied > 0 || transNotCopied > 0)
					sCaption = string.Format("Copied {0} sources and {1} power transformers. {2} sources and {3} power transformers weren't copied.", sourcesCopied, transCopied, sourcesNotCopied, transNotCopied);
				else
					sCaption = string.Format("Copied {0} sources and {1} power transformers.", sourcesCopied, transCopied);
			}
			else sCaption = "No sources or power transformers copied.";
			MessageBox.Show(sCaption, "Copy Substation Info results", MessageBoxButtons.OK);
		}

		private void sourceSystem_LoadProgress(object sender, ProgressEventArgs args)
		{
			mTracker.SetProgress(args.TaskDescription, args.Percentage);
		}

		/// <summary>
		/// Clones each subtype-1 element of the source system onto a matching or newly created node
		/// in the target system. Nodes that cannot be resolved are counted as not copied.
		/// </summary>
		private void CopySources(UserSystem from, UserSystem to, ref int sourcesCopied, ref int sourcesNotCopied)
		{
			DessNode n;
			Source fromSource, toSource;

			foreach (Source fromS in from.Elements.Values(1))
			{
				//Find the "to" node we need to add this source element to.  We should find a matching node if the pattern node
				//( "from" source's node) is at the same spot.  If not, we add a new pattern node (and any 
				//lines that we have to).
				n = GetNode(to, fromS.ParentNode as DessNode, true, 1);
				// Null means no layer has the same voltage, or the matching node refuses an
				// element of subtype 1.
				if (n == null)
				{
					++sourcesNotCopied;
					continue;
				}

				//Copy the data from the source, and set the cloned data's parent.
				toSource = fromS.Clone(from) as Source;
				// The clone is re-parented to the target node so it does not point into the
				// temporary system.
				toSource.ParentNode = n;

				//Add the source to the system.
				try
				{
					// The counter is raised before Add and lowered when Add throws, so a duplicate
					// ID changes neither count.
					++sourcesCopied;
					to.Elements.Add(toSource);
				}
				catch (ArgumentException)
				{ --sourcesCopied; /*Trying to add duplicate ID.*/ }
			}
		}

		/// <summary>
		/// Copies power transformers with their primary, secondary and optional tertiary nodes. It
		/// first clears any transformers or switches already on those target nodes.
		/// </summary>
		private void CopyPowerTrans(UserSystem from, UserSystem to, ref int transCopied, ref int transNotCopied)
		{
			DessNode n1, n2;
			DessNode n3 = null;
			PowerTransformer clonedTrans;

			foreach (PowerTransformer fromT in from.Elements.Values(3))
			{
				//Find the "to" nodes we need to add this power transformer to.  We should find a matching node for each if the pattern nodes
				//( "from" power transformers nodes) are at the same spot.  If not, we add new pattern nodes and any lines that we have to.
				n1 = GetNode(to, fromT.ParentNode as DessNode, true, 3);
				n2 = GetNode(to, fromT.SecondaryNode as DessNode, true, 3);
				// Reset on each pass so a two-winding transformer does not inherit the previous
				// tertiary node.
				n3 = null;
				if (fromT.TertiaryNode != null)
				{ n3 = GetNode(to, fromT.TertiaryNode as DessNode, true, 3); }

				//Check to make sure both nodes exist.
				if (n1 == null || n2 == null || (fromT.TertiaryNode != null && n3 == null))
				{
					++transNotCopied;
					continue;
				}

				//Remove any power transformers and switches on the target side that would interfere with adding the power transformer.
				int[] interfering = { (int)ElementType.PowerTransformer, (int)ElementType.Switch };
				Element e;
				while ((e = n1.ContainsElmt(interfering)) != null)
					to.Elements.Remove(e.SubType, e.ID);
				while ((e = n2.ContainsElmt(interfering)) != null)
					to.Elements.Remove(e.SubType, e.ID);
				if (n3 != null)
					while ((e = n3.ContainsElmt(interfering)) != null)
						to.Elements.Remove(e.SubType, e.ID);

				//Copy the data from the power transformer, and set the cloned data's parents.
				try
				{
					// Uses the same raise-then-lower counting as CopySources, so a duplicate ID is
					// neither copied nor counted as not copied.
					++transCopied;
					clonedTrans = fromT.Clone(from) as PowerTransformer;
					clonedTrans.ParentNode = n1;
					clonedTrans.SecondaryNode = n2;
					clonedTrans.TertiaryNode = n3;

					//Add the power transformer to the system.
					to.Elements.Add(clonedTrans);
				}
				catch (ArgumentException)
				{ --transCopied; /*Trying to add duplicate ID.*/ }
			}
		}

		/// <summary>
		/// Returns the target node at the pattern node's voltage and position, or creates one when
		/// canCreate is true. A newSubType of 0 skips the check on whether the node can take an
		/// element.
		/// </summary>
		private DessNode GetNode(UserSystem system, DessNode patternNode, bool canCreate, int newSubType)
		{
			//Get the layer reference to look in.
			DessLayer toLayer = null;
			// If several layers share the voltage, the last one listed wins.
			foreach (DessLayer layer in system.References.Values(1))
				if (layer.Voltage == patternNode.LayerRef.Voltage)
					toLayer = layer;
			if (toLayer == null) return null;

			//Try and get an existing node from a map node.
			MapPoint pNodeFound = toLayer.MapLayer.ObjectAtPoint(patternNode.MapPoint.Point, MapObjectType.Point) as MapPoint;
			// An existing point counts as the same node only when it lies less than 1 away in the
			// manager map's distance measure.
			if (pNodeFound != null && mManager.Map.CoordinateTransform.Distance(patternNode.MapPoint.Point, pNodeFound.Point) < 1)
			{
				DessNode toNode = pNodeFound.Tag as DessNode;
				// A node that refuses the element is still accepted for subtype 3 when it already
				// holds an element of subtype 4. For example, subtype 3 is refused only if
				// CanAddElement fails and ContainsElmt(4) is null.
				if (newSubType != 0 && (!toNode.CanAddElement(newSubType, false)) &&
					!(newSubType == 3 && toNode.ContainsElmt(4) != null))
					return null;
				// A matched node takes the pattern's name and description.
				toNode.Name = patternNode.Name;
				toNode.Description = patternNode.Description;
				return toNode;
			}

			//If we don't have permission to add a new node, return null.
			if (!canCreate) return null;

			//If we can't find one, create one.
			DessNode pNode = system.NewNode() as DessNode;
			pNode.Name = patternNode.Name;
            pNode.Description = patternNode.Description;
			pNode.LayerRef = toLayer;
			pNode.MapPoint = new MapPoint(patternNode.MapPoint.Point);
			system.Nodes.Add(pNode);

			//Add lines to the node.
            foreach (DessLine fromLine in patternNode.Lines)
            {
                // Only lines of type Normal are recreated.
                if (fromLine.Type != RENVAREN.LineType.Normal)
                { } //Skip other than normal lines.
                else
                {
                    DessLine lNew = system.NewLine() as DessLine;
                    // One end is the new node; the far end is looked up with canCreate false, so
                    // recursion never goes deeper than one level. Lines whose far end has no match
                    // are skipped.
                    Node otherNode1 = (fromLine.Node1 == patternNode) ? pNode : 
                        GetNode(system, fromLine.OtherNode(patternNode) as DessNode, false, 0);
                    Node otherNode2 = (fromLine.Node2 == patternNode) ? pNode :
                        GetNode(system, fromLine.OtherNode(patternNode) as DessNode, false, 0);
                    if (otherNode1 == null || otherNode2 == null)
                        continue;

                    //Setup the data.
                    lNew.Node1 = otherNode1;
                    lNew.Node2 = otherNode2;
                    lNew.MapLine = new MapLine(fromLine.MapLine.Points);
                    lNew.PhLine = fromLine.PhLine;
                    lNew.Name = fromLine.Name;
                    lNew.Length = fromLine.Length;
                    lNew.Type = fromLine.Type;
                    lNew.ConductorRef = GetConductorRef(system, fromLine.ConductorRef);

                    //Make sure first and last points are coincident (to parents) and match directions of other lines.
                    DPointCollection linePoints = fromLine.MapLine.Points;
                    int last = linePoints.Count - 1;
                    DPoint node1Pt = (lNew.Node1 as DessNode).MapPoint.Point;
                    DPoint node2Pt = (lNew.Node2 as DessNode).MapPoint.Point;
                    // Picks the orientation whose ends lie closer to the nodes. With node1 at
                    // (0,0), node2 at (10,0) and points running from (10,1) to (0,1), same is
                    // about 20.1 and flip is 2, so the points are reversed.
                    double distOneSame = DPoint.Distance(node1Pt, linePoints[0]) + DPoint.Distance(node2Pt, linePoints[last]);
                    double distOneFlip = DPoint.Distance(node1Pt, linePoints[last]) + DPoint.Distance(node2Pt, linePoints[0]);
                    if (distOneFlip < distOneSame)
                        linePoints = linePoints.ReverseClone();
                    else
                        linePoints = linePoints.Clone() as DPointCollection;
                    // The endpoints are snapped exactly onto the node points after the orientation
                    // is chosen.
                    linePoints[0] = node1Pt;
                    linePoints[last] = node2Pt;
                    lNew.MapLine = new MapLine(linePoints);

                    //Add the line.
                    system.Lines.Add(lNew);
                }
            }

			//Return the new node.
			return pNode;
		}

		/// <summary>
		/// Conductors are matched by description only, and the first match is used. Otherwise a
		/// clone of the pattern is added to the system's references. A line with no conductor
		/// gets none.
		/// </summary>
		private Conductor GetConductorRef(UserSystem system, Conductor pattern)
		{
			if (pattern == null) return null;
			// Reference category 3 is searched for conductors.
			foreach (Conductor cond in system.References.Values(3))
				if (cond.Description == pattern.Description)
					return cond;
			Conductor newCond = pattern.Clone(system) as Conductor;
			system.References.Add(newCond);
			return newCond;
		}
		#endregion

		#region Automatic generated code

		/// <summary>
		/// The dialog closes without changing the system.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		private Telerik.WinControls.UI.RadCheckBox chkPowerTrans;
		private Telerik.WinControls.UI.RadCheckBox chkSource;
		private Telerik.WinControls.UI.RadButton btnPath;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadTextBox txtPath;
		private OpenFileDialog ofDialog;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnOK;
		/// <summary>
		/// Disposes designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both copy check boxes start checked, and OK and Cancel carry their
		/// DialogResult values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopySubstationInfo));
			this.chkPowerTrans = new Telerik.WinControls.UI.RadCheckBox();
			this.chkSource = new Telerik.WinControls.UI.RadCheckBox();
			this.btnPath = new Telerik.WinControls.UI.RadButton();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.txtPath = new Telerik.WinControls.UI.RadTextBox();
			this.ofDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnOK = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)(this.chkPowerTrans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// chkPowerTrans
			// 
			this.chkPowerTrans.Location = new System.Drawing.Point(12, 180);
			this.chkPowerTrans.Name = "chkPowerTrans";
			this.chkPowerTrans.Size = new System.Drawing.Size(232, 18);
			this.chkPowerTrans.TabIndex = 13;
			this.chkPowerTrans.Text = "Copy Power Transformer (substation) Data";
			this.chkPowerTrans.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// chkSource
			// 
			this.chkSource.Location = new System.Drawing.Point(12, 151);
			this.chkSource.Name = "chkSource";
			this.chkSource.Size = new System.Drawing.Size(110, 18);
			this.chkSource.TabIndex = 12;
			this.chkSource.Text = "Copy Source Data";
			this.chkSource.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// btnPath
			// 
			this.btnPath.Location = new System.Drawing.Point(364, 111);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 22);
			this.btnPath.TabIndex = 11;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 83);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 18);
			this.label2.TabIndex = 9;
			this.label2.Text = "System to copy from:";
			// 
			// label1
			// 
			this.label1.AutoSize = false;
			this.label1.Location = new System.Drawing.Point(11, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(377, 75);
			this.label1.TabIndex = 8;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(12, 112);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(346, 20);
			this.txtPath.TabIndex = 10;
			this.txtPath.TabStop = false;
			// 
			// ofDialog
			// 
			this.ofDialog.DefaultExt = "dss.xml";
			this.ofDialog.Filter = "DESS 7 Files (*.dsx;*.dss.xml)|*.dsx;*.dss.xml|DESS 5.5 Files (*.dss)|*.dss|Backu" +
    "p Files (*.backup)|*.backup|All Files (*.*)|*.*";
			this.ofDialog.SupportMultiDottedExtensions = true;
			this.ofDialog.Title = "System to Copy From:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(315, 211);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(234, 211);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FrmCopySubstationInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 248);
			this.Controls.Add(this.chkPowerTrans);
			this.Controls.Add(this.chkSource);
			this.Controls.Add(this.btnPath);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCopySubstationInfo";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Source and Power Transformer Info";
			((System.ComponentModel.ISupportInitialize)(this.chkPowerTrans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
