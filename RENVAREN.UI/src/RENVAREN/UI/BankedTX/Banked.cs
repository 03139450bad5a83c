/*
 * Finds groups of three closely placed distribution transformers that act as one bank, and edits
 * the loads attached to them. GetBanks visits each distribution transformer and asks CloseTrans
 * for its two nearest transformers with the same TransRef. It keeps the trio only if a common
 * upstream node lies within the distance limit of all three members, each member has at most one
 * phase, and the three PhElement values are pairwise different. SpreadLoads builds on those banks
 * and, after the user confirms, moves load from the one loaded member to the two empty ones.
 * ClearEmptyLoads works on its own, deleting all-zero load sets on the selected nodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using RENVAREN;
using RENVAREN.User;
using RENVAREN.Display;
using RENVAREN.Detailed;
using RENVAREN.UI;

namespace RENVAREN.UI.BankedTX
{
	public class Banked
	{
		private Banked()
		{
		}

		public static ArrayList GetBanks(Manager manager)
		{
			//	Get all distribution transformers
			Hashtable ht = new Hashtable();
			ArrayList banks = new ArrayList();
			// The limit on the distance from each member to the common upstream node, measured
			// with CoordinateTransform.Distance; the neighbour search uses twice this value.
			double dist= 10;

			manager.System.SetRadialConnectivity();
			foreach (DistributionTransformer dt in manager.System.Elements.Values((int)RENVAREN.ElementType.DistributionTransformer))
			{
				// ht records transformers already placed in a bank, so each one joins at most one
				// bank; only its keys matter.
				if (ht.ContainsKey(dt)) continue;
				ArrayList rgtrans = CloseTrans(manager, dt, dist * 2, true);
				DistributionTransformer[] rgBank;
				// CloseTrans returns at most two transformers, so a transformer with fewer
				// qualifying neighbours is skipped.
				if (rgtrans.Count == 2)
				{
					rgBank = new DistributionTransformer[3];
					rgBank[0] = dt as DistributionTransformer;
					rgBank[1] = rgtrans[0] as DistributionTransformer;
					rgBank[2] = rgtrans[1] as DistributionTransformer;
				}
				else
					continue;

				if (ht.ContainsKey(rgBank[1]) || ht.ContainsKey(rgBank[2]))
					continue;
				// Takes the common upstream node of the first two members, then widens it to
				// include the third unless it is already the third's parent node.
				RENVAREN.User.DessNode n = manager.System.CommonUpNode(rgBank[0].ParentNode, rgBank[1].ParentNode, PhaseType.ABC) as RENVAREN.User.DessNode;
				if (n != null && n != rgBank[2].ParentNode)
					n = manager.System.CommonUpNode(n, rgBank[2].ParentNode, PhaseType.ABC) as RENVAREN.User.DessNode;
				if (n == null)
					continue;
				bool fContinue = true;
				for (int i=0; i<3; i++)
					if (manager.Map.CoordinateTransform.Distance(n.MapPoint.Point, (rgBank[i].ParentNode as RENVAREN.User.DessNode).MapPoint.Point) > dist)
						fContinue = false;
				if (!fContinue)		
					continue;
				// Keeps the trio only when every member has at most one phase and no two members
				// share the same PhElement.
				if (!(rgBank[0].PhElement.NumPhases() <=1 &&
					rgBank[1].PhElement.NumPhases() <= 1 && rgBank[2].PhElement.NumPhases() <= 1 &&
					rgBank[0].PhElement != rgBank[1].PhElement &&
					rgBank[0].PhElement != rgBank[2].PhElement &&
					rgBank[1].PhElement != rgBank[2].PhElement))
					continue;
				banks.Add(rgBank);
				ht[rgBank[0]] = null;
				ht[rgBank[1]] = null;
				ht[rgBank[2]] = null;
			}
			return banks;
		}

		/// <summary>
		/// Returns up to two transformers other than dt, the nearest ones by map distance, limited
		/// to the same TransRef when areSameType is set.
		/// </summary>
		private static ArrayList CloseTrans(Manager manager, DistributionTransformer dt, double maxDist, bool areSameType)
		{
			RENVAREN.Display.DPoint pt = (dt.ParentNode as RENVAREN.User.DessNode).MapPoint.Point;
			// These give the distance covered by one map unit along X and along Y. Dividing
			// maxDist by them turns the search size into map units: if one unit spans 0.5, a
			// maxDist of 20 becomes 40 units.
			double scaleX = manager.Map.CoordinateTransform.Distance(pt, new DPoint(pt.X + 1, pt.Y));
			double scaleY = manager.Map.CoordinateTransform.Distance(pt, new DPoint(pt.X, pt.Y + 1));
			DRectangle rect = new DRectangle(pt, pt);
			rect = DRectangle.EnlargeRectangle(rect, maxDist / scaleX, maxDist / scaleY);
			RENVAREN.Display.MapObjectCollection objs = manager.Map.ObjectsInRect(rect, true, null, MapObjectType.TYPE_MAP_POINT);
			ArrayList transes = new ArrayList(), alSeps = new ArrayList();
			foreach (RENVAREN.Display.MapObject obj in objs)
			{
				RENVAREN.User.DessNode node = obj.Tag as RENVAREN.User.DessNode;
				DistributionTransformer dst = node.ContainsElmt(RENVAREN.ElementType.DistributionTransformer) as DistributionTransformer;
				double dist = manager.Map.CoordinateTransform.Distance(pt, node.MapPoint.Point);
				if (dst == null) continue;
				if (areSameType)
				{
					if (dst.TransRef != dt.TransRef) continue;
				}
				// Candidates are only ranked by distance, never filtered by it, so a node in a
				// corner of the rectangle can be farther than maxDist.
				if (dst != dt)
				{
					transes.Add(dst);
					alSeps.Add(dist);
				}
			}
			// Repeatedly drops the farthest candidate. With separations 3, 8 and 5, the 8 is
			// removed and the two nearest remain.
			while (transes.Count > 2)
			{
				double max = double.MinValue;
				int smax = 0;
				for (int i1=0; i1<transes.Count; i1++)
				    if ((double)alSeps[i1] > max)
				    {
				        smax = i1;
				        max = (double)alSeps[i1];
				    }
				transes.RemoveAt(smax);
				alSeps.RemoveAt(smax);
			}
			return transes;
		}

		// Loads coming off banked transformers are sometimes mistakenly modeled with empty load sets (0.0, 0.0, 0.0) where the real
		// loads are on a different element - Clear and delete these load sets and elements
		public static void ClearEmptyLoads(Manager manager)
		{
			int nLoadElmts = 0;
			int nLoadSets = 0;
			// Keys are either load elements to delete, with a null value, or collections of empty
			// sets mapped to the load that owns them.
			Hashtable ht = new Hashtable();
			foreach (object obj in manager.System.SelectedObjects)
			{
				if (!(obj is Node)) continue;
				foreach (Element e in (obj as Node).Elements)
					if (e is Load)
					{
						bool fStay = false;
						LoadSetCollection empties = new LoadSetCollection();
						foreach (LoadSet loadSet in (e as DetailedLoad).Loads)
							if (loadSet.LoadingA == 0 && loadSet.LoadingB == 0 && loadSet.LoadingC == 0)
								empties.Add(loadSet);
							else
								fStay = true;
						// A load whose sets are all zero, or that has no sets at all, is deleted
						// whole; otherwise only its zero sets are removed.
						if (!fStay)
						{
							ht[e] = null;
							nLoadElmts++;
						}
						else if (empties.Count > 0)
						{
							ht[empties] = e;
							nLoadSets += empties.Count;
						}
					}

			}
			string strMessage = String.Format("Do you want to delete {0} empty load elements and {1} empty load set items?", nLoadElmts, nLoadSets);
			if (System.Windows.Forms.MessageBox.Show(manager.MainForm, strMessage, "Delete empty loads", 
				System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				return;

			foreach (object obj in ht.Keys)
			{
				// Dispatches on the key type recorded in the first pass.
				if (obj is Element)
					manager.System.Elements.Remove((int)RENVAREN.ElementType.Load, (obj as Element).ID);
				else
				{
					DetailedLoad load = ht[obj] as DetailedLoad;
					foreach (LoadSet loadset in obj as LoadSetCollection)
						load.Loads.Remove(loadset);
				}
			}
		}
		public static void SpreadLoads(Manager manager)
		{
			ArrayList banks = Banked.GetBanks(manager);
			ArrayList bankLoads = new ArrayList();
			// Find bank where there are loads from #1 and no loads from #2 and #3
			foreach (DistributionTransformer[] bank in banks)
			{
				ArrayList hasLoads = new ArrayList();
				ArrayList emptyTransformers = new ArrayList();
				for (int i=0; i<3; i++)
				{
					// Sums every phase of every load set on the node; a member counts as loaded
					// only if this sum is positive.
					float total = 0;
					foreach (Element e in bank[i].ParentNode.Elements)
						if (e is Load)
						{
							foreach (LoadSet loadSet in (e as DetailedLoad).Loads)
								total += loadSet.LoadingA + loadSet.LoadingB + loadSet.LoadingC;
						}
					if (total > 0)
						hasLoads.Add(bank[i].ParentNode);
					else
						emptyTransformers.Add(bank[i].ParentNode);
				}
				// Accepts only banks with exactly one loaded member and places that node first in
				// the array.
				if (hasLoads.Count == 1 && emptyTransformers.Count == 2)
					bankLoads.Add(new Node[] {hasLoads[0] as Node, emptyTransformers[0] as Node, emptyTransformers[1] as Node});
			}
			if (bankLoads.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(manager.MainForm, 
					"No banked transformers found where the load could be spread between transformers", 
					"Spread Banked Loads");
				return;
			}
			MapObjectCollection moc = new MapObjectCollection();
			foreach (Node[] banknodes in bankLoads)
				foreach (DessNode node in banknodes)
					moc.Add(node.MapPoint);
			manager.Map.Select(moc);
			if (System.Windows.Forms.MessageBox.Show(manager.MainForm,
				"Found " + bankLoads.Count.ToString () + " banks where the loads can be spread. Adjust loads",
				"Spread Banked Loads", 
				System.Windows.Forms.MessageBoxButtons.YesNo, 
				System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				return;
			foreach (Node[] bankNodes in bankLoads)
			{
				// ContainsElmt is queried again after each removal until no load is left on the
				// empty members.
				for (int i=1; i<3; i++)
					while (bankNodes[i].ContainsElmt(RENVAREN.ElementType.Load) as DetailedLoad != null)
						manager.System.Elements.Remove((int)RENVAREN.ElementType.Load, (bankNodes[i].ContainsElmt(RENVAREN.ElementType.Load) as DetailedLoad).ID);
				foreach (Element e in bankNodes[0].Elements)
					if (e is Load)
					{
						foreach (LoadSet loadSet in (e as DetailedLoad).Loads)
						{
							// Each set keeps a third of its value: A=30 becomes 10, and each of
							// the other two members then receives an equal share.
							loadSet.LoadingA = loadSet.LoadingA / 3;
							loadSet.LoadingB = loadSet.LoadingB / 3;
							loadSet.LoadingC = loadSet.LoadingC / 3;		
						}
					}
				// The copies are built from the sets after the division. Each copy spreads the
				// set's phase total evenly over the phases of the receiving member's transformer.
				for (int i=1; i<3; i++)
				{
					foreach (Element e in bankNodes[0].Elements)
						if (e is Load)
						{
							DetailedLoad load = manager.System.NewElement(RENVAREN.ElementType.Load) as DetailedLoad;
							load.ParentNode = bankNodes[i];
							load.PhElement = bankNodes[i].ContainsElmt(RENVAREN.ElementType.DistributionTransformer).PhElement;
							load.IsPhaseToPhase = (e as DetailedLoad).IsPhaseToPhase;
							load.Category = (e as DetailedLoad).Category;
							foreach (LoadSet loadSet in (e as DetailedLoad).Loads)
							{
								LoadSet newLs = new LoadSet();
								newLs.LoadUnit = loadSet.LoadUnit;
								newLs.Scaling = loadSet.Scaling;
								newLs.Season = loadSet.Season;
								float total = loadSet.LoadingA + loadSet.LoadingB + loadSet.LoadingC;
								// With a single-phase member, that phase gets the whole total: a
								// set with A=10, B=0 and C=0 yields 10 on the member's one phase.
								if (load.PhElement[0]) newLs.LoadingA = total / load.PhElement.NumPhases();
								if (load.PhElement[1]) newLs.LoadingB = total / load.PhElement.NumPhases();
								if (load.PhElement[2]) newLs.LoadingC = total / load.PhElement.NumPhases();
								load.Loads.Add(newLs);
							}
							manager.System.Elements.Add(load);
						}
				}
			}
		}
	}
}
