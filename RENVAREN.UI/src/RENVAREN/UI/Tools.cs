using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Text;

using RENVAREN;
using RENVAREN.User;
using RENVAREN.Analysis;
using RENVAREN.Detailed;
using RENVAREN.Display;
using RENVAREN.Util;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using DevComponents.DotNetBar;

namespace RENVAREN.UI
{
	#region Tools
	/// <summary>
	/// Tools holds some static functions that apply to most parts of the Manager class.
	/// </summary>
	internal class Tools
	{
		#region Constructor
		/// <summary>
		/// Private constructor because this class has only static methods.
		/// </summary>
		private Tools() {}
		#endregion

		#region Line Functions
		/// <summary>
		/// Sets every line that has a map geometry to its measured map distance; lines with no
		/// MapLine keep their stored length. The user must confirm first.
		/// </summary>
		public static void ResetLineLengths(Manager manager) 
		{
			DialogResult result = MessageBox.Show(manager.MainForm, "Reset length of all lines in system to measured length?",
				"Reset Length", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result != DialogResult.Yes) return;

			foreach (DessLine line in manager.System.Lines.Values) 
				if (line.MapLine != null)
					line.Length = (float)manager.Map.CoordinateTransform.Distance(line.MapLine.Points, CoordinateUnit.Millers);

			// Undo history is cleared because the length changes are made outside the command
			// system and cannot be undone.
			manager.CommandManager.Clear();
		}
		#endregion

		#region Copy/Cut/Paste Functions
		/// <summary>
		/// Returns the elements of the last selected node, leaving out current transformers.
		/// Returns null when no node is selected, the node is empty, or only current transformers
		/// are present.
		/// </summary>
		public static DessObjectCollection CopyElements(Manager manager) 
		{
			//Validation
			DessObjectCollection validElements = new DessObjectCollection();
			DessObjectCollection selectedObjects = manager.System.SelectedObjects;

			Node node = null;
			// If several nodes are selected, the last one in selection order is used.
			foreach(DessObject obj in selectedObjects)
				if(obj is Node) node = obj as Node;

			if (node == null || node.Elements.Count == 0) 
			{
				MessageBox.Show(manager.MainForm, "You must select a node with elements in order to copy elements", "Copy Elements");
				return null;
			}

			foreach (Element elmt in node.Elements)
				if(elmt.SubType != SubObjectID.CURRENT_TRANSFORMER)
					validElements.Add(elmt);

			if (validElements.Count == 0) return null;

			return validElements;
		}

		/// <summary>
		/// Never returns null; an empty collection means nothing was cut.
		/// </summary>
		public static DessObjectCollection CutElements(Manager manager) 
		{
			DessObjectCollection elements = CopyElements(manager);
			if (elements == null) return new DessObjectCollection();

			ArrayList removeElements = new ArrayList();
			// Every element of the source node is removed, including current transformers,
			// although those are not in the returned copy.
			if(elements.Count > 0) 
			{
				// The list is copied first because removing from the system changes the node's
				// element list while it is being walked.
				foreach(Element elmt in (elements[0] as Element).ParentNode.Elements)
					removeElements.Add(elmt);
			}

			foreach(Element elmt in removeElements)
				manager.System.Elements.Remove(elmt.SubType, elmt.ID);

			manager.CommandManager.Clear();
			return elements;
		}

		/// <summary>
		/// Pastes a clone of each copied element onto every selected node. When more than one node
		/// is selected, the user must confirm first.
		/// </summary>
		public static void PasteElements(Manager manager, DessObjectCollection elmts) 
		{
			if(elmts == null || elmts.Count == 0) 
				MessageBox.Show(manager.MainForm, "You must copy or cut elements before pasting.");
			else 
			{
				ArrayList selectedNodes = new ArrayList();
				foreach (DessObject obj in manager.System.SelectedObjects) 
					if (obj is Node) selectedNodes.Add(obj);
					
				if(selectedNodes.Count == 0) 
				{
					MessageBox.Show(manager.MainForm, "Please select a node to paste elements to.");
					return;
				}
				else if(selectedNodes.Count > 1) 
				{
					DialogResult result = MessageBox.Show(manager.MainForm,
						String.Format("Paste {0} elements to {1} nodes?", elmts.Count, selectedNodes.Count),
						"Paste Elements", MessageBoxButtons.YesNo);

					if (result != DialogResult.Yes) return;
				}

				List<Exception> exceptionList = new List<Exception>();
				foreach(Node nd in selectedNodes)
				{
					foreach(Element elmt in elmts) 
					{
						Element clone = elmt.Clone(manager.System) as Element;
						// An ID of 0 lets the system assign a new ID when the clone is added, so
						// it does not collide with the source element.
						clone.ID = 0;
						clone.ParentNode = nd;

						try 
						{
							manager.System.Elements.Add(clone);
						} 
						catch(System.Exception e)
						{
                            // Argument and null errors are collected so the remaining elements are
                            // still pasted; any other exception stops the paste.
                            if(e is ArgumentException || e is NullReferenceException || e is ArgumentNullException || e is ArgumentOutOfRangeException)
                            {
                                exceptionList.Add(e);
                            }
                            else
                            {
                                throw;
                            }
						}
					}
				}

				if (exceptionList.Count > 0)
				{
					StringBuilder errorStr = new StringBuilder();
					foreach (Exception e in exceptionList)
					{
						// Only distinct messages are kept, so the same failure repeated across
						// many nodes is shown once.
						if (!errorStr.ToString().Contains(e.Message))
						{
							errorStr.Append(e.Message + "\n");
						}
					}
					errorStr.Remove(errorStr.Length - 2, 0);
					MessageBox.Show(errorStr.ToString(), "Could not complete action", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Undo history is cleared because adds made here are not recorded as commands.
				manager.CommandManager.Clear();
			}
		}
		#endregion

		#region Loop Methods
		public static void FindLoopPoints(Manager manager) 
		{
			// Connectivity must be rebuilt before asking for loop nodes, or the list could be
			// stale.
			manager.System.SetRadialConnectivity();

			string message = "Loop End Nodes:\n\n";
			foreach (DessNode nd in manager.System.LoopNodes())
				message += nd.Label + "\n";

			MessageBox.Show(manager.MainForm, message, "Loop End Nodes");
		}
		#endregion

		#region Load Actions

		/// <summary>
		/// Groups loads in the system by load category. Creates new load objects to represent the
		/// combined load, then removes all the old (uncombined) load objects.
		/// </summary>
		public static void CombineLoads(Manager manager) 
		{
			Hashtable catsAtNode;
			DetailedLoad curLoad, combinedLoad;
			ArrayList catLoads, seasonLoads;
			
			int combinedCount=0, combinedLoadCount=0;
			MonthType allocMonth;

			//Loop over all nodes in the system
			foreach (DessNode nd in manager.System.Nodes.Values) {
				//Create a new hash table for each category
				catsAtNode = new Hashtable();

				//[1]: Group detailed loads in each category
				foreach (Element elmt in nd.Elements) if (elmt is DetailedLoad) {
					//Only count loads with a single load set that doesn't cover the whole year
					curLoad = elmt as DetailedLoad;
					// Only loads with exactly one load set covering fewer than 12 months can be
					// combined. Loads that already cover the whole year or have several sets are
					// left alone.
					if (curLoad.Loads.Count == 1 && curLoad.Loads[0].Season.NumMonths() < 12) {
							
						//Add load to the correct category
						if (!catsAtNode.ContainsKey(curLoad.Category)) 
							catsAtNode[curLoad.Category] = new ArrayList();

						(catsAtNode[curLoad.Category] as ArrayList).Add(curLoad);
					}
				}

				//[2]: Now go through the hash table, creating one new load per category
				foreach (LoadCategory cat in catsAtNode.Keys) {
					catLoads = catsAtNode[cat] as ArrayList;
					combinedLoad = manager.System.NewElement(ElementType.Load) as DetailedLoad;

					// The new load copies its node, phasing and phase-to-phase setting from the
					// first load in the category; other loads must match its phasing to join.
					combinedLoad.ParentNode = (catLoads[0] as Load).ParentNode;
					combinedLoad.Category = cat;

					combinedLoad.PhElement = (catLoads[0] as Load).PhElement;
					combinedLoad.IsPhaseToPhase = (catLoads[0] as Load).IsPhaseToPhase;

					//[3]: Go through loads in category; find all load sets for each season,
					//     and add to new load object, provided that two objects can be combined!
					allocMonth = 0; seasonLoads = new ArrayList();
					foreach (DetailedLoad ld in catLoads) {
						// A load joins only if its months do not overlap months already taken. For
						// example, if Jan–Mar has been taken, a Feb–Apr load is skipped and stays
						// as it is.
						if (ld.PhElement == combinedLoad.PhElement && 
							(ld.Loads[0].Season.Months & allocMonth) == 0) {

							seasonLoads.Add(ld);
							allocMonth |= ld.Loads[0].Season.Months;

							combinedLoad.Loads.Add(ld.Loads[0].Clone() as LoadSet);
						}
					}

					// When only one load qualifies, nothing is removed. The new load object is
					// never added to the system.
					if (seasonLoads.Count > 1) {
						//Remove our combined loads from the old loads
						foreach (Load ld in seasonLoads)
							manager.System.Elements.Remove(ElementType.Load, ld.ID);

						manager.System.Elements.Add(combinedLoad);
						combinedCount += seasonLoads.Count;
						combinedLoadCount++;
					}
				}
			}

			// Undo history is cleared because removals and additions here are not recorded as
			// commands.
			manager.CommandManager.Clear();  //So we don't have issues in the future

			MessageBox.Show(manager.MainForm, "Replaced " + combinedCount.ToString() + " loads with " + combinedLoadCount.ToString() + " combined loads.",
				"Combine Loads");
		}

		//Distribute the loading of a detailed load to all attached nodes on the secondary side (for capacity analysis)
		private static void SpreadLoad(UserSystem system ,ArrayList nodes, DetailedLoad load)
		{
			DetailedLoad newLoad;
			LoadSet newSet;
			DistributionTransformer transformer;
			float sum;

			//Set Loading to 1/numNodes of original loading
			foreach(LoadSet set in load.Loads)
			{
				// The original load's sets are divided in place, so its own node keeps 1/n of the
				// load. For example, 30 split over 3 nodes leaves 10 per phase.
				set.LoadingA /= nodes.Count;
				set.LoadingB /= nodes.Count;
				set.LoadingC /= nodes.Count;
			}

			//Add a load to each node that spreads out the load
			foreach(Node nd in nodes)
			{
				// The load's own node already holds its reduced share.
				if(nd == load.ParentNode) continue;

				// Each other node must hold a distribution transformer, because its phasing is
				// read below.
				transformer = nd.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;

				newLoad = system.NewElement(ElementType.Load) as DetailedLoad;
				newLoad.Category = load.Category;
				newLoad.IsPhaseToPhase = load.IsPhaseToPhase;
				newLoad.ParentNode = nd;
				newLoad.PhElement = transformer.PhElement;

				foreach(LoadSet set in load.Loads)
				{
					newSet = new LoadSet();
					newSet.Season = set.Season;
					newSet.Scaling = set.Scaling;
					
					newSet.LoadUnit = set.LoadUnit;
					// The per-node total is spread evenly over the transformer's phases. For
					// example, a sum of 12 on a two-phase transformer gives 6 on each present
					// phase and 0 on the missing one.
					sum = set.LoadingA + set.LoadingB + set.LoadingC;
					newSet.LoadingA = (newLoad.PhElement[0] ? sum / newLoad.PhElement.NumPhases() : 0);
					newSet.LoadingB = (newLoad.PhElement[1] ? sum / newLoad.PhElement.NumPhases() : 0);
					newSet.LoadingC = (newLoad.PhElement[2] ? sum / newLoad.PhElement.NumPhases() : 0);

					newLoad.Loads.Add(newSet);
				}
				
				system.Elements.Add(newLoad);
			}
		}
		#endregion
	}
	#endregion
}
