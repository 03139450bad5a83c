/*
 * Implements the main form's menu commands: saving and closing, deleting, editing and building
 * objects from the current selection, toggling switches, queries and traces that feed collections
 * into System.Select, running analyses, and opening tool, report, theme and help dialogs. Most
 * handlers start from mManager.System.SelectedObjects and cast the system to PowerSystem. Edits go
 * through mManager.CommandManager.Do rather than changing objects directly. Each handler that
 * calls DirectedTrace calls SetRadialConnectivity first, so direction is worked out on current
 * connectivity. Settings for feeder naming, the line loading threshold and window placement are
 * read from XmlIni each time they are needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.BaseUI;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RENVAREN.UI
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Shows the dialog when saveAs is set or the system has no file name yet; otherwise it
		/// writes straight back to the existing path. CanClose calls this and then reads IsDirty to
		/// decide whether the close may go ahead.
		/// </summary>
		public void FileSave(bool saveAs)
		{
			Cursor oldC;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Title = "Save System";
			sfd.Filter = "DESS 7 Files (*.dsx)|*.dsx|All Files (*.*)|*.*";
			sfd.DefaultExt = "dsx";

			// Taken before either branch so the same restore at the end also covers a cancelled
			// dialog.
			oldC = this.Cursor;

			if (saveAs || mManager.System.FileName.Length == 0)
			{
				// Pre-fills the dialog with the current name minus its extension; DefaultExt adds
				// .dsx back when the user keeps it.
				if (mManager.System.FileName.Length > 0)
					sfd.FileName = Path.GetFileNameWithoutExtension(mManager.System.FileName);

				if (sfd.ShowDialog(this) == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;

					mManager.SaveSystem(sfd.FileName);
					// After a Save As the flag is cleared, so the next FileSave(SystemMapOpen)
					// call from CanClose writes quietly to the chosen file.
					if (mManager.SystemMapOpen)
						mManager.SystemMapOpen = false;
				}
			}
			else
			{
				this.Cursor = Cursors.WaitCursor;
				mManager.SaveSystem(mManager.System.FileName);
			}
			this.Cursor = oldC;
		}

		private void FileSaveResult()
		{
			FrmSaveResult dlg = new FrmSaveResult(mManager);
			dlg.ShowDialog(this);
		}

		/// <summary>
		/// Returns true when the window may close. There is no prompt when there is no system, when
		/// it is not dirty, or when the manager is not editable.
		/// </summary>
		public bool CanClose()
		{
			if (!(mManager.System != null && mManager.System.IsDirty) || !mManager.Editable)
				return true;

			DialogResult res = MessageBox.Show(this, "System data has changed. Do you want to save the system before closing?", 
				"DESS", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			if (res == DialogResult.Yes)
			{
				// While SystemMapOpen is set the save is forced through the dialog; cancelling it
				// leaves the system dirty, so the close is refused.
				FileSave(mManager.SystemMapOpen);
				return !mManager.System.IsDirty;
			}
			else if (res == DialogResult.No)
				return true;		// close without saving
			else
				return false;		// Cancel the close request
		}

		/// <summary>
		/// Builds a count phrase for the confirmation. For example, 2 nodes and 1 line gives "2
		/// nodes and 1 line", and 0 nodes with 3 lines gives "3 lines". Every selected object that
		/// is not a Node is counted as a line.
		/// </summary>
		private void EditDelete()
		{
			int nodes = 0, lines = 0;
            DessObjectCollection selected = mManager.System.SelectedObjects;
			string display = "";

            foreach (DessObject obj in selected)
				if (obj is Node)
					nodes++;
				else
					lines++;

			if (nodes == 1)
				display = "1 node";
			else
				if (nodes > 1)
					display = nodes.ToString() + " nodes";

			if (nodes > 0 && lines > 0)
				display += " and ";

			if (lines == 1)
				display += "1 line";
			else
				if (lines > 1)
					display = display + lines.ToString() + " lines";


			// In read-only mode nothing is asked and nothing is deleted.
			if (!mManager.ReadOnly)
			{
							if (MessageBox.Show(this, "Do you want to delete the selected items? (" + display + ")", "Delete Nodes and Lines", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								// The whole selection goes into one command, so the deletion is a
								// single step in the command manager.
								mManager.CommandManager.Do(new DeleteNodesLinesCommand(selected, mManager));
							}

			}
		}

		/// <summary>
		/// Needs a non-empty selection and acts only on its first object. Nodes open in a FrmNode
		/// that is disposed afterwards; every other object type goes to EditObject.
		/// </summary>
		private void EditEdit()
		{
			DessObject obj = mManager.System.SelectedObjects[0];

			if (obj is DessNode)
			{
				using (FrmNode nodes = new FrmNode())
					nodes.ShowEditNode(mManager, obj as DessNode);
			}
            else
                mManager.EditObject(obj, true);
		}

		/// <summary>
		/// Turns one high-voltage node plus one or two lower-voltage nodes into a new
		/// PowerTransformer. The highest NomVoltage becomes the parent, and the remaining nodes
		/// become the secondary and tertiary.
		/// </summary>
		private void EditAddPowerTrans()
		{
			PowerTransformer pt;
			int maxVoltage = 0;
			DessNode highNode = null;
			DessNode lowNode = null;
			DessNode lowNode2 = null;

			if (!this.PowerTransformerNodesSelected())
				MessageBox.Show(this, "To create a power transformer you must first select the HV and LV nodes of the transformer (use the Select tool, hold down the Ctrl key to select multiple nodes). Also ensure that these nodes are on different layers.", "Create Power Transformer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
			{
				DessNode tmpNode;
                DessObjectCollection selected = mManager.System.SelectedObjects;

				// Find the high-side node first to save time
				foreach (DessNode dn in selected)
					if (dn.NomVoltage > maxVoltage)
					{
						maxVoltage = dn.NomVoltage;
						highNode = dn;
					}

				// Any other node that shares the top voltage aborts the command before anything is
				// created.
				foreach (DessNode dn in selected)
				{
					if (dn == highNode)
						continue;

					if (dn.NomVoltage == maxVoltage)
					{
						MessageBox.Show("You must select one node on the high voltage layer and one or two nodes on lower voltage layers to create a power transformer", "Create Power Transformer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					if (lowNode == null)
						lowNode = dn;
					else
						lowNode2 = dn;
				}

				// Make sure the lowNode is the lower voltage one - people get this wrong all the time.
				if (lowNode2 != null && lowNode2.NomVoltage > lowNode.NomVoltage)
				{
					tmpNode = lowNode;
					lowNode = lowNode2;
					lowNode2 = tmpNode;
				}

				// Check to see if we are allowed to add the power transformer
				if (!highNode.CanAddElement(3, false))
					MessageBox.Show(this, "Cannot create a power transformer between selected nodes. Please make sure these nodes do not contain any other elements before creating the power transformer.", "Add Power Transformer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else
				{
					// The NewElement(3) result is cast to PowerTransformer, and it uses the same
					// subtype value that CanAddElement(3, false) checked.
					pt = ((PowerSystem)mManager.System).NewElement(3) as PowerTransformer;
					pt.ParentNode = highNode;

					pt.SecondaryNode = lowNode;
					pt.TertiaryNode = lowNode2;

					// The new element is passed to EditNewObject so the user fills in its
					// properties.
					mManager.EditNewObject(pt, true);
				}
			}
		}

		/// <summary>
		/// Toggles the switch in every selected node. Selected objects that are not nodes are
		/// ignored.
		/// </summary>
		private void EditChangeSwitchStatus()
		{
			List<Switch> switches = new List<Switch>();
			Switch sw;
			PhaseType phOpenValue;
			ObjectDescriptor objDescriptor;
			PropertyDescriptor propDescriptor;

            // All switches are collected before any edit, so one node without a switch aborts the
            // command with no switch changed.
            foreach (DessObject obj in mManager.System.SelectedObjects)
				if (obj is Node)
				{
					sw = (obj as Node).ContainsElmt(2) as Switch;
					if (sw == null)
					{
						MessageBox.Show("All selected node(s) must contain switches to use this command", "Switch Change Error");
						return;
					}

					switches.Add(sw);
				}

			objDescriptor = ((PowerSystem)mManager.System).Descriptor.GetDescriptor(2, true);
			propDescriptor = objDescriptor.GetProperty("PhOpenValue");
			foreach (Switch s in switches)
			{
				// If no phase is open, all of the element's phases (PhElementValue) are opened;
				// otherwise PhOpenValue becomes None. A switch open on one phase only is therefore
				// closed completely.
				phOpenValue = s.PhOpenValue == PhaseType.None ? (PhaseType)s.PhElementValue : PhaseType.None;
				// Each switch gets its own EditObjectCommand holding both the old and new
				// PhOpenValue.
				mManager.CommandManager.Do(new EditObjectCommand(s, objDescriptor, propDescriptor, s.PhOpenValue, phOpenValue, map));
			}

            // Update line names so it reflect feeder status changes.
            UpdateLineNames();
		}

        /// <summary>
        /// Sets the names of line segments to the names of the feeders that supply them,
        /// so that they reflect the feeder status (open or closed).
        /// </summary>
        private void UpdateLineNames()
        {
            XmlIni ini = new XmlIni();

            // Does nothing unless the setting is exactly "True".
            bool update = ini.GetSetting("Plugin.FeederNames.AutoSet", "False") == "True";
            if (!update)
                return;

            string Prefix = ini.GetSetting("Plugin.FeederNames.Prefix", "Feeder:");
            // Only the exact value "Name" matches against node names; any other value matches
            // against Description.
            bool nameAttr = ini.GetSetting("Plugin.FeederNames.Attribute", "Name") == "Name";
            // The AllLayers setting is what gets passed to DirectedTrace as its
            // open-switch/all-layers flag.
            bool followOpenSW = ini.GetSetting("Plugin.FeederNames.AllLayers", "False") == "True";

            DessObjectCollection matches = new DessObjectCollection();
            foreach (DessNode node in ((PowerSystem)mManager.System).Nodes.Values)
                if ((nameAttr && node.Name.Trim().StartsWith(Prefix)) ||
                    (!nameAttr && node.Description.Trim().StartsWith(Prefix)))
                    matches.Add(node);

            // Returning here leaves existing line names untouched when no node carries the prefix.
            if (matches.Count == 0)
                return;

            Dictionary<DessNode, string> names = new Dictionary<DessNode, string>();

            // Clear out the line feeder names.
            foreach (DessLine l in ((PowerSystem)mManager.System).Lines.Values)
                l.Name = "";

            ((PowerSystem)mManager.System).SetRadialConnectivity();

            foreach (DessNode node in matches)
            {
                string name = (nameAttr) ? node.Name : node.Description;
                // Strips the prefix; with prefix "Feeder:" and name "Feeder: F12", the stored
                // feeder name is "F12".
                names[node] = name.Substring(Prefix.Length).Trim();

                // Trace down from each matching node.
                DessObjectCollection owned = new DessObjectCollection();
                ((PowerSystem)mManager.System).DirectedTrace(node, null, true, followOpenSW, Phasing.All, null, owned);

                // A line reached from several feeders collects every name joined by "/", such as
                // "F12/F7", in the order the matching nodes were found.
                foreach (DessLine l in owned)
                {
                    // Append our feeder name to the line's name.
                    if (l.Name.Length > 0)
                        l.Name += "/";

                    l.Name += names[node];
                }
            }
        }

		/// <summary>
		/// Returns true whenever the dialog is accepted, even if nothing changed. A command is
		/// issued only when the settings differ from the snapshot taken before the dialog opened.
		/// </summary>
		private bool EditSystemProperties()
		{
            var Ini = new XmlIni();

			FrmSystemProperties FSP = new FrmSystemProperties( mManager );
			RENVAREN.User.SystemSettings oldSettings = new RENVAREN.User.SystemSettings(mManager.System);
			
			if (FSP.ShowDialog(this) == DialogResult.OK)
			{
				RENVAREN.User.SystemSettings newSettings = FSP.NewSettings;
				
				if (!oldSettings.Equals(newSettings))
				{
					// The handler is removed first so it can never be attached twice; it is
					// attached again only when the map unit is LatLong.
					map.CoordinatePointed -= new Map.CoordinateHandler( map_TrackPosition );
                    if (newSettings.MapUnit == CoordinateUnit.LatLong)
                        map.CoordinatePointed += new Map.CoordinateHandler( map_TrackPosition );
                    mManager.CommandManager.Do( new SystemPropertiesCommand( mManager, oldSettings, newSettings ) );
				}
				return true;
			}
			else
			{
                // When the dialog is cancelled and the system has no active layer, the system is
                // closed without a save prompt.
                if (this.Manager.ActiveLayer == null)
			    {
                    this.Manager.CloseSystemNoPrompt();
			    }
                return false;
			}
		}

        /// <summary>
        /// The FrmCustomQuery is kept in a field and reused, so its state carries over between
        /// calls.
        /// </summary>
        private void QueryCustom()
        {
            if (mCustomQuery == null)
                mCustomQuery = new FrmCustomQuery();

            mCustomQuery.ShowDialog(mManager);
        }

		private void QueryProperty()
		{
			FrmCustomPropertyQuery fp = new FrmCustomPropertyQuery( mManager );
			fp.ShowDialog( this );
		}

		private void QuerySelectAll()
		{
			DessObjectCollection all = new DessObjectCollection();
			
			foreach (Node node in ((PowerSystem)mManager.System).Nodes.Values)
				all.Add(node);

			foreach (Line line in ((PowerSystem)mManager.System).Lines.Values)
				all.Add(line);
			
			mManager.System.Select(all, true);
		}

		private void QueryInvertSelect()
		{
			DessObjectCollection all = new DessObjectCollection();

			// Only nodes whose MapPoint is not selected are collected; lines with no MapLine are
			// skipped.
			foreach (DessNode node in ((PowerSystem)mManager.System).Nodes.Values)
				if (!node.MapPoint.Selected)
					all.Add(node);

			foreach (DessLine line in ((PowerSystem)mManager.System).Lines.Values)
				if (line.MapLine != null && !line.MapLine.Selected)
					all.Add(line);

			mManager.System.Select(all, false);
		}

		/// <summary>
		/// Traces from the first selected object, downstream when up is false. A selected line is
		/// added to the result, and the trace starts from its up or down node; a de-energised line
		/// uses Node1 in either direction.
		/// </summary>
		private void QueryTrace(bool up)
		{
			DessObjectCollection nodes = new DessObjectCollection();
			DessObjectCollection lines = new DessObjectCollection();
			
			Node n = null;

			DessObject startObj = mManager.System.SelectedObjects[0];

			((PowerSystem)mManager.System).SetRadialConnectivity();

			if (startObj is Node)
			{
				n = startObj as Node;
				nodes.Add(n);
			}
			else
			{
				Line l = startObj as Line;
				if (up)
					n = l.PhConnected == PhaseType.None ? l.Node1 : l.UpNode();
				else
					n = l.PhConnected == PhaseType.None ? l.Node1 : l.DownNode();

				nodes.Add(n);
				lines.Add(startObj as Line);
			}

			// The message is only informational; the trace below still runs from n.
			if (n.PhConnected == PhaseType.None)
				MessageBox.Show(this, "Selected node is not energized. You cannot trace from this node.", "Trace", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
			((PowerSystem)mManager.System).DirectedTrace(n, null, !up, false, Phasing.All, nodes, lines);

			mManager.System.Select(nodes, lines, false);
		}

		private void QueryNetworkTrace()
		{
			DessObjectCollection f1 = new DessObjectCollection();
			DessObjectCollection f2 = new DessObjectCollection();

			((PowerSystem)mManager.System).NetworkTrace(mManager.System.SelectedObjects, null, false, f1, f2);

			mManager.System.Select(f1, f2, false);
		}

		/// <summary>
		/// Lines already selected seed the result, so they stay in the output together with
		/// whatever the trace adds.
		/// </summary>
		private void QueryTraceCustom()
		{
			FrmSpecialTrace fst = new FrmSpecialTrace();
			
			DessObjectCollection nodes = new DessObjectCollection();
			DessObjectCollection lines = new DessObjectCollection();

			foreach (DessObject obj in mManager.System.SelectedObjects)
				if (obj is Line)
					lines.Add(obj);

			((PowerSystem)mManager.System).SetRadialConnectivity();

			if (fst.ShowDialog(mManager) != DialogResult.OK)
				return;

			((PowerSystem)mManager.System).DirectedTrace(fst.StartNode, fst.EndNodes, fst.IsDownTrace, fst.AllLayers, (Phasing)fst.PhaseType, nodes, lines);

			// Exclude open-point nodes that connect to lines outside the trace.
			if (fst.ExcludeOpenPoints)
			{
				// Used as a set of traced lines so each lookup in the node loop takes constant
				// time.
				Dictionary<DessLine, bool> hashedLines = new Dictionary<DessLine, bool>(lines.Count);
				foreach (DessLine line in lines)
					hashedLines[line] = false;

				DessObjectCollection outNodes = new DessObjectCollection();
				bool excluded;
				foreach (DessNode node in nodes)
				{
					excluded = false;
					// A node with any open phase is kept only if every one of its lines is in the
					// trace.
					if (node.PhOpen != PhaseType.None)
					{
						foreach (DessLine line in node.Lines)
							if (!hashedLines.ContainsKey(line))
								excluded = true;
					}

					if (!excluded)
						outNodes.Add(node);
				}
				nodes = outNodes;
			}


			// Both flags off selects lines only; IncludeJustNodes alone selects nodes only;
			// IncludeNodesAndLines selects both.
			if (fst.IncludeNodesAndLines || fst.IncludeJustNodes)
				mManager.System.Select(nodes, false);

			if (fst.IncludeNodesAndLines || !fst.IncludeJustNodes)
				mManager.System.Select(lines, true);
		}

		private void QueryFindNode()
		{
			FrmFindNode ffn = new FrmFindNode();

			DessObjectCollection nodes;
			
			nodes = ffn.FindNode( mManager.System, false );
			// An empty result returns before DialogResult is checked.
			if (nodes.Count == 0)
				return;

			if (ffn.DialogResult == DialogResult.OK)
			{
				SelectAndShow( nodes );
			}
		}

		/// <summary>
		/// Selects the items and brings them into view. Every line in the list must have a MapLine,
		/// because its envelope is read without a null check.
		/// </summary>
		public void SelectAndShow( DessObjectCollection list )
		{
			DRectangle bounds = DRectangle.Empty;

			foreach (DessObject node in list)
				bounds = DRectangle.CombineEnvelopes(bounds, node is DessNode ? (node as DessNode).MapPoint.Envelope : (node as DessLine).MapLine.Envelope);

			mManager.System.Select(list, false);

			// One node gives a zero-area envelope, so the map just recentres at its current zoom.
			// Items that already fit in the view are recentred as well; anything else is zoomed to
			// fit.
			if (bounds.Area == 0 || DRectangle.ContainedRectangle(map.GetRectangle(), bounds))
				map.Center = bounds.Center;
			else
				map.SetView(bounds);
		}

		private void QueryDisconnected()
		{
			((PowerSystem)mManager.System).SetRadialConnectivity();

			// The first argument chooses nodes (true) or lines (false).
			DessObjectCollection dn_nodes = ((PowerSystem)mManager.System).DisconnectedItems(true, true);
			DessObjectCollection dn_lines = ((PowerSystem)mManager.System).DisconnectedItems(false, true);
			mManager.System.Select(dn_nodes, false);
			mManager.System.Select(dn_lines, true);
			if (dn_nodes.Count == 0 && dn_lines.Count == 0)
				MessageBox.Show(mManager.MainForm, "No disconnected nodes or lines.", "Disconnected Items");
			else
				MessageBox.Show(mManager.MainForm, String.Format("Found {0} disconnected nodes and {1} lines", dn_nodes.Count, dn_lines.Count), "Disconnected Items", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			
		}

		private void QueryLoops()
		{
			FrmShowLoops fsl = new FrmShowLoops(mManager);
			// The form is shown only if it has not already been disposed during construction.
			if (!fsl.IsDisposed)
				fsl.ShowDialog(this);
		}

		private void QueryCheck()
		{
			ErrorCollection results = ((PowerSystem)mManager.System).Check();
			// The error list is refreshed even when empty, which clears any earlier results.
			ShowErrorList(results);
			if (results.Count == 0)
				MessageBox.Show(this, "No errors or warnings found", "Check System");
		}

		private void QueryStreet()
		{
			StreetSearch ss = new StreetSearch(mManager);
			if (!ss.IsDisposed)
				ss.Show(this);
		}

		private void ViewSaveMapToFile()
		{
			FrmSaveMap fsm = new FrmSaveMap(mManager);
			fsm.ShowDialog(this);
		}

		/// <summary>
		/// Collects protection devices and damage curves for everything upstream of one selected
		/// node: the trace runs with down false and all layers on. Each entry's label is prefixed
		/// with the label of its parent node.
		/// </summary>
		private void AnalysisProtection()
		{
			DessObjectCollection selected = mManager.System.SelectedObjects;
			if (selected.Count != 1 || !(selected[0] is Node))
			{
				MessageBox.Show(this, "You must select a single node in order to use the protection coordination feature. Coordination will be shown for all protection devices upstream from the selected node", "Protection Coordination");
				return;
			}
			FrmCoordination coordination = new FrmCoordination(this.Manager.DialogManager);
			DessObjectCollection nodes = new DessObjectCollection();
			DessObjectCollection lines = new DessObjectCollection();

			((PowerSystem)mManager.System).SetRadialConnectivity();
			((PowerSystem)mManager.System).DirectedTrace((Node)(selected[0] as DessNode), null, false, true, Phasing.All, nodes, lines);
			
			foreach (Node n in nodes)
			{
				foreach (Element el in n.Elements)
				{
					// Elements of subtype 13 are cast to Protection and listed as devices;
					// subtypes 4 and 3 contribute curves only.
					if (el.SubType == 13)
					{
						coordination.ProtectiveDevices.Add(
							new ProtectionCoordinationDevice(
								(el.ParentNode as DessNode).Label + " - " + (el as RENVAREN.Detailed.Protection).ProtectionRef.Description,
								el as RENVAREN.Detailed.Protection));
					}
					else if (el.SubType == 4)
					{
						DistributionTransformer dt = el as DistributionTransformer;
						// An ID of 0 is treated as having no fuse. Only the fuse's first curve
						// element is plotted.
						if (dt.TransRef != null && dt.TransRef.Fuse != null && dt.TransRef.Fuse.ID != 0)
						{
							coordination.Curves.Add(
								new ProtectionCoordinationPointCurve(
									(el.ParentNode as DessNode).Label + " - " + dt.TransRef.Fuse.Description,
									dt.TransRef.Fuse.CurveElements[0].Curves,
									dt.TransRef.Fuse));
						}
						
						if (dt.TransRef != null && dt.TransRef.DamageCurve != null && dt.TransRef.DamageCurve.ID != 0)
						{
							coordination.Curves.Add(
								new ProtectionCoordinationPointCurve(
									(el.ParentNode as DessNode).Label + " - " + dt.TransRef.DamageCurve.Description,
									dt.TransRef.GetTCElementForDamageCurve().Curves,
									dt.TransRef.DamageCurve));
						}
					}
					else if (el.SubType == 3)
					{
						PowerTransformer pt = el as PowerTransformer;
						if (pt.DamageCurve != null && pt.DamageCurve.ID != 0)
						{
							coordination.Curves.Add(
								new ProtectionCoordinationPointCurve(
									(el.ParentNode as DessNode).Label + " - " + pt.DamageCurve,
									pt.GetTCElementForDamageCurve().Curves,
									pt.DamageCurve));
						}
					}
				}
			}

			foreach (Line l in lines)
			{
				// Conductor damage curves are added only when the reference exists, has at least
				// one curve element and has a nonzero ID.
				if (l.ConductorRef != null && 
					l.ConductorRef.DamageCurve != null && 
					l.ConductorRef.DamageCurve.CurveElements.Count != 0 && 
					l.ConductorRef.DamageCurve.ID != 0)
				{
					coordination.Curves.Add(
						new ProtectionCoordinationPointCurve(
							l.ConductorRef.DamageCurve.Description,
							l.ConductorRef.GetTCElementDamageCurve().Curves,
							l.ConductorRef.DamageCurve));
				}
			}
			// Shown modeless, unlike most dialogs here.
			coordination.Show(this);
		}

		/// <summary>
		/// Runs the analysis class given by type. Warnings from the system check do not block the
		/// run, but errors do. Cancelling the wizard returns before any progress is started.
		/// </summary>
		private void AnalysisRun(Type type)
		{
            // Lets the handler know whether EndProgress is still owed when an exception occurs.
            bool progressStarted = false;
            try
            {
		        DessObjectCollection selectedObjects = mManager.System.SelectedObjects;
                UserResults results = null;

                ErrorCollection errors = ((PowerSystem)mManager.System).Check();
                ShowErrorList(errors);
                if (errors.MaxSeverity >= ErrorType.Error)
                {
                    MessageBox.Show(this, "Errors found while checking the system. See list.", "System Check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Creates the analysis instance using reflection so that specific analysis
                //  types are not hard coded.  Each analysis type has a constructor with one
                //  parameter: UserSystem.
                ConstructorInfo analysisConstructor = type.GetConstructor(new Type[] { typeof(UserSystem) });
                UserAnalysis userAnalysis = analysisConstructor.Invoke(new object[] { mManager.System }) as UserAnalysis;

                using (FrmAnalysisWizard wizard = new FrmAnalysisWizard())
                {
                    if (!wizard.ShowWizard(this, mManager.System, this.Manager.DialogManager, userAnalysis))
                        return;
                }

                ProgressTracker progress = mManager.StartProgress();
                progressStarted = true;
                progress.SetProgress("Initializing Analysis...", 0);

                // get the results.
                results = userAnalysis.Run(progress);

                if (results == null || results.BaseResults == null)
                {
                    MessageBox.Show(this, "Analysis failed. No results available.", "Analysis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (userAnalysis != null && 
                        userAnalysis.BaseAnalysis != null && 
                        userAnalysis.BaseAnalysis.Errors != null)
                        ShowErrorList(userAnalysis.BaseAnalysis.Errors);
                }
                else
                {
                    ErrorCollection lineLoadErrors = AddLineLoadErrors(results);

                    // Swallows the case where BaseAnalysis or its Errors is null, so the results
                    // still open.
                    try
                    {
                        if (lineLoadErrors.Count > 0)
                            userAnalysis.BaseAnalysis.Errors.AddRange(lineLoadErrors);
                    }
                    catch { }

                    // Results are opened before the user is asked about errors, so they are
                    // visible either way.
                    mManager.OpenResult(results);

                    if (userAnalysis.BaseAnalysis.Errors.Count > 0)
                    {
                        DialogResult answer = MessageBox.Show(this, "Results were generated but errors occurred during analysis. See the list?", "System Analysis", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (answer == DialogResult.Yes)
                            ShowErrorList(userAnalysis.BaseAnalysis.Errors);
                    }
                }
                // EndProgress is reached here on success or after a failed run. An exception
                // thrown after StartProgress ends it in the handler below.
                mManager.EndProgress();
            }
            catch (Exception ex)
            {
                if (progressStarted)
                    mManager.EndProgress();
                UnhandledExceptionHandler.RecoverableException(ex);
            }
		}

        /// <summary>
        /// Returns a Warning for each Line row whose loading on any phase reaches the EPLHighLoad
        /// setting (default 200). Any parse or lookup failure discards all warnings found so far
        /// and returns an empty collection, so this never throws.
        /// </summary>
        private ErrorCollection AddLineLoadErrors(UserResults results)
        {
            ErrorCollection ret = new ErrorCollection();

            try
            {
                XmlIni xmlIni = new XmlIni();
                int epl = Int32.Parse(xmlIni.GetSetting("Analysis.LoadFlow.EPLHighLoad", "200"));

                foreach (System.Data.DataTable i in results.BaseResults.Data.Tables)
                {
                    if (i.TableName.Equals("Line") && i.Rows.Count > 0)
                    {
                        System.Data.DataTable line = i;
                        // The view sorts the rows by ID, so warnings come out in ascending line
                        // ID.
                        System.Data.DataView dataView = new System.Data.DataView(line, "", "ID", System.Data.DataViewRowState.CurrentRows);

                        foreach (System.Data.DataRowView rowView in dataView)
                        {
                            // The value is rounded before comparison. With a threshold of 200,
                            // 199.996 rounds to 200.00 and is flagged, and 150/210/90 is flagged
                            // because of phase B.
                            double ampDemandA = Math.Round(Double.Parse(rowView["LoadingA"].ToString()), 2);
                            double ampDemandB = Math.Round(Double.Parse(rowView["LoadingB"].ToString()), 2);
                            double ampDemandC = Math.Round(Double.Parse(rowView["LoadingC"].ToString()), 2);

                            if (ampDemandA < epl && ampDemandB < epl && ampDemandC < epl)
                                continue;

                            DessLine item = (((PowerSystem)mManager.System).Lines[Int32.Parse(rowView["ID"].ToString())] as DessLine);

                            Error e = new Error(Int32.Parse(rowView["ID"].ToString()), "Line loading greater than 200 %", ErrorType.Warning, item);

                            ret.Add(e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ret = new ErrorCollection();
            }

            return ret;
        }

		private void ToolsImportReferences()
		{
			FrmImportReferences fir = new FrmImportReferences(mManager);
			fir.ShowDialog(this);
		}

		private void ToolsMeasurementData()
		{
			FrmEditMeasurements fem = new FrmEditMeasurements(mManager);
			fem.ShowDialog(this);
		}

		private void ToolsLoadScaling()
		{
			FrmScaleLoads fsl = new FrmScaleLoads(mManager);
			fsl.ShowDialog(this);
		}
		
		private void ToolsReferenceRemap()
		{
			FrmRemapper fr = new FrmRemapper(mManager);
			fr.ShowDialog(this);
		}

		private void ToolsMoveLayer()
		{
			FrmMoveLayer fml = new FrmMoveLayer(mManager);
			fml.ShowDialog(this);
		}

		private void ToolsChangePhasing()
		{
			FrmSwitchPhasing fsp = new FrmSwitchPhasing(mManager);
			fsp.ShowDialog(this);
		}

		private void ToolsImportLoad()
		{
			try
			{
				FrmSelectTable dlg = new FrmSelectTable();
				dlg.Text = "Select Load Import Data";
				dlg.ShowDialog(this);
				// A null Table means the user picked nothing, and the import is skipped.
				if (dlg.Table == null)
					return;

                FrmImportLoad fil = new FrmImportLoad(dlg.Table, dlg.DatabasePath, mManager);
				fil.ShowDialog(this);
			}
			catch (Exception ex)
			{
				UnhandledExceptionHandler.RecoverableException(ex);
			}
		}

		private void ToolsCreateLoad()
		{
			FrmCreateLoads fcl = new FrmCreateLoads(mManager);
			fcl.ShowDialog(this);
		}

		private void ToolsOptions()
		{
        	FrmOptions fo = new FrmOptions(Manager.DialogManager, Manager.ModuleManager.OptionsPages);
			fo.StartPosition = FormStartPosition.CenterScreen;
			fo.ShowDialog(this);
			// Options are reloaded whatever the dialog result, so changes already applied by
			// option pages take effect.
			mManager.LoadOptions();
		}

		private void ReportShow( string name )
		{
			// The dialog manager is assigned on every call, before ShowReport needs it.
			mManager.Results.Manager = mManager.DialogManager;
			mManager.Results.ShowReport( name );
		}

		/// <summary>
		/// NodeStyleRule opens the node rule editor and LineStyleRule the line one; any other type
		/// opens the label editor. Accepting any of them re-applies the default theme.
		/// </summary>
		private void ThemeDefaultStyle( Type themeRuleType )
		{
			if (themeRuleType == typeof(NodeStyleRule))
			{
				FrmStyleRules fsr = new FrmStyleRules( true );
				fsr.Manager = mManager;
				if (fsr.ShowDialog(this) == DialogResult.OK)
					ThemeShow("Default");
			}
			else if (themeRuleType == typeof(LineStyleRule))
			{
                FrmStyleRules fsr = new FrmStyleRules( false );
				fsr.Manager = mManager;
				if (fsr.ShowDialog(this) == DialogResult.OK)
					ThemeShow("Default");
			}
            else
            {
                FrmStyleRulesLabels fsr = new FrmStyleRulesLabels();
                fsr.Manager = mManager;
                if (fsr.ShowDialog(this) == DialogResult.OK)
                    ThemeShow("Default");
            }
		}

		public void ThemeShow(string name)
		{
			// "Default" clears the theme but leaves selectedTheme holding the last named theme.
			if (name == "Default")
				mManager.SetTheme(null);
			else
			{
				mManager.SetTheme(mManager.Results.GetTheme(name));
				mManager.selectedTheme = name;
			}
		}

		private void HelpAbout()
		{
			using (FrmSplash fSplash = new FrmSplash())
			{
				fSplash.ShowDialog(this);
			}
		}
        
		private void ReadIni()
		{
            // Skipped when hosted as a user control. Only a Maximized stored state is applied; a
            // Normal or Minimized value leaves the window state unchanged.
            if (!this._isUserControl)
            {
                XmlIni i = new XmlIni();
                FormWindowState initialState = (FormWindowState)Enum.Parse(typeof(FormWindowState), i.GetSetting("Form.State", "Normal"));

                if (initialState == FormWindowState.Maximized)
                    this.WindowState = initialState;

                // Each default is the current value, so a missing key leaves that bound unchanged.
                this.Left = Int32.Parse(i.GetSetting("Form.Left", Left.ToString()));
                this.Top = Int32.Parse(i.GetSetting("Form.Top", Top.ToString()));
                this.Width = Int32.Parse(i.GetSetting("Form.Width", Width.ToString()));
                this.Height = Int32.Parse(i.GetSetting("Form.Height", Height.ToString()));
            }
		}
	}
}
