using System;
using System.Collections;
using System.Data;
using RENVAREN.Display;
using RENVAREN.Util;

namespace RENVAREN.UI.ESRI_Import
{
	/// <summary>
	/// Summary description for JunctionObject.
	/// </summary>
	public class JunctionObject
	{
		public int ClassID;
		public int UserID;
		public DPoint Point;
		public int DessID;
		public int Voltage;
		public bool LineAttached;

		public JunctionObject(int classID, int userID, DPoint point)
		{
			ClassID = classID;
			UserID = userID;
			Point = point;
			DessID = 0;
			Voltage = 0;
			LineAttached = false;
		}
	}

	public class EdgeObject
	{
		public int ClassID;
		public int UserID;
		public DPointCollection Points;
		public string Layer;
		public int Voltage;
		public JunctionObject Node1;
		public JunctionObject Node2;
		public int DessID;
		public bool IsMeterLine;

		public EdgeObject(int classID, int userID, DPointCollection points)
		{
			ClassID = classID;
			UserID = userID;
			Points = points;
			Layer = "";
			Voltage = 0;
			Node1 = null;
			Node2 = null;
			DessID = 0;
		}
	}

	/// <summary>
	/// Prepares data after it has been read out of the ESRI database.
	/// </summary>
	public class DataPrep
	{
		private ProgressTracker mProgress;
		private Reader mReader;
		private Hashtable mEdges;
		private Hashtable mJunctions;
		private MapLayer mJuncLayer;
		private int mNewJuncID;			// Junction user id to assign for new junctions
		private Hashtable mSplitLineJuncs;
		private double mCloseDist;
		private Lookup mLookup;
		private string mLookupPath;
		private Hashtable mLayerObjLookup;
		private Manager mManager;

		/// <param name="progress">Tracks and displays progress to the user.</param>
		public DataPrep(ProgressTracker progress)
		{
			mProgress = progress;
		}

		public Lookup Lookup
		{
			get {return mLookup;}
		}

		public Hashtable LayerObjLookup
		{
			get {return mLayerObjLookup;}
		}

		public Hashtable SplitLineJunctions
		{
			get {return mSplitLineJuncs;}
		}

		/// <summary>
		/// Prepare the data for a temporary data import. This method assumes the data has been
		/// stored into the manager already and assigned DESS class ids and user ids.
		/// This method takes the bare data and cleans errors and discovers
		/// missing references. 
		/// </summary>
		public void PrepareData(Reader reader, Manager manager, string lookupPath)
		{
			mReader = reader;
			mEdges = reader.Edges;
			mJunctions = reader.Junctions;
			mManager = manager;
			mLookupPath = lookupPath;
			mJuncLayer = new MapLayer();
			mNewJuncID = 1;		// Start user ID count over again for new junctions
			mSplitLineJuncs = new Hashtable();
			// Half a unit is the snap distance unless the SnapDistance property overrides it.
			float snapDist = .5f;
			if (reader.Configuration.Properties.ContainsKey("SnapDistance"))
				snapDist = Extract.FloatValue(reader.Configuration.Properties["SnapDistance"] as string);
			// Find out what 1 useable vertical map unit equals (1 foot)
			mCloseDist = snapDist/(manager.Map.CoordinateTransform.Distance(new DPoint(0,0),
				new DPoint(0,1)));
			// Clean up the connectivity
			mProgress.SetProgress("Clean connectivity", 1);
			// Order matters: orphan deletion relies on LineAttached set here, and line splitting
			// and layer setting rely on every edge having both nodes.
			CleanConnectivity();
			mProgress.SetProgress("Delete orphans", 50);
			DeleteOrphanJunctions();

			if (reader.Configuration.EnableLineSplitting)
				FindSplitableLines();

			// Create fake lookup controls to find their default value
			mProgress.SetProgress("Reference Lookup", 60);
			LookupUI();
			mProgress.SetProgress("Set Layers", 70);
			SetLayers();
		}

		/// <summary>
		/// Makes sure every edge has points and both end junctions, and moves the
		/// edge end points onto its junctions. Edges that cannot be placed are removed.
		/// </summary>
		private void CleanConnectivity()
		{
			// Class id 0 holds junctions created during import; it replaces any table already
			// stored under 0.
			mJunctions[0] = new Hashtable();
			foreach (int classID in mEdges.Keys)
			{
				Hashtable lines = mEdges[classID] as Hashtable;
				ArrayList toRemove = new ArrayList();
				foreach (EdgeObject line in lines.Values)
				{
					if (line.Points.Count == 0)
						if (!HandleNoPoints(line))
						{
							toRemove.Add(line.UserID);
							continue;
						}
					// A single point is doubled so the edge has distinct first and last slots to
					// move onto its nodes.
					if (line.Points.Count == 1)
						line.Points.Add(line.Points[0]);

					DPoint firstPt = line.Points[0];
					DPoint lastPt = line.Points[line.Points.Count-1];
					if (line.Node1 == null || line.Node2 == null)
						CreateMissingEndNodes(line, firstPt, lastPt);
					MoveEdgeEndPoints(line, firstPt, lastPt);
					line.Node1.LineAttached = true;
					line.Node2.LineAttached = true;
				}	// Done cleaning this line
				// Removal waits until the loop ends because a Hashtable cannot change while
				// enumerated.
				foreach (int i in toRemove)
					lines.Remove(i);
			}	// Done cleaning all the lines of this type.
		}

		/// <summary>
		/// If possible, creates a line with the given end nodes and returns true.
		/// If the edge doesn't have any nodes, returns false.
		/// </summary>
		private bool HandleNoPoints(EdgeObject edge)
		{
			if (edge.Node1 != null && edge.Node2 != null)
			{
				edge.Points.Add(edge.Node1.Point);
				edge.Points.Add(edge.Node2.Point);
			}
			else if (edge.Node1 != null)
			{
				edge.Points.Add(edge.Node1.Point);
			}
			else if (edge.Node2 != null)
			{
				edge.Points.Add(edge.Node2.Point);
			}
			else
			{
				// No nodes, no way to know where to put the line.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Mends the line where the points closest to either end of the line
		/// are split into two separate junctions. Also attaches lines to junctions
		/// which aren't attached already.
		/// </summary>
		private void CreateMissingEndNodes(EdgeObject edge,
			DPoint firstPt, DPoint lastPt)
		{
			if (edge.Node1 == null && edge.Node2 == null)
			{
				edge.Node1 = JunctionAt(firstPt);
				edge.Node2 = JunctionAt(lastPt);
			}
			
			// With one node known, the missing node goes at whichever end lies farther from the
			// known node.
			if (edge.Node1 == null)
				edge.Node1 = JunctionAt(Distance(edge.Node2.Point, firstPt) 
					< Distance(edge.Node2.Point, lastPt) ? lastPt : firstPt);
			if (edge.Node2 == null)
				edge.Node2 = JunctionAt(Distance(edge.Node1.Point, firstPt) 
					< Distance(edge.Node1.Point, lastPt) ? lastPt : firstPt);
			
		}

		/// <summary>
		/// Finds the junction closest to the point. If no junction
		/// within "snapDistance" is found, creates a new junction.
		/// </summary>
		private JunctionObject JunctionAt(DPoint pt)
		{
			// The search layer is built once on first use; junctions added later are appended
			// directly.
			if (mJuncLayer.Count == 0)
			{
				// Populate the junction layer so we can search it for junctions
				foreach (Hashtable juncs in mJunctions.Values)
				{
					foreach (JunctionObject jo in juncs.Values)
					{
						MapPoint mp = new MapPoint(jo.Point, null);
						mp.Tag = jo;
						mJuncLayer.Add(mp);
					}
				}
			}
			// Find the closest junction
			MapPoint found = mJuncLayer.ObjectAtPoint(pt, MapObjectType.Point) as MapPoint;
			// A point is reused only when strictly closer than the snap distance; otherwise a new
			// junction is made.
			if (found != null && found.DistanceToPoint(pt) < mCloseDist)
				return found.Tag as JunctionObject;

			// Otherwise, make a new one using the next available user id number
			JunctionObject newJunc = new JunctionObject(0, ++mNewJuncID, pt);
			(mJunctions[0] as Hashtable).Add(newJunc.UserID, newJunc);
			MapPoint newMapPt = new MapPoint(newJunc.Point, null);
			newMapPt.Tag = newJunc;
			mJuncLayer.Add(newMapPt);
			return newJunc;
		}

		private void MoveEdgeEndPoints(EdgeObject edge, DPoint firstPt, DPoint lastPt)
		{
			// Chooses the orientation with the smaller combined end distance, so a reversed
			// polyline still gets each node at its nearer end.
			if (Distance(edge.Node1.Point, firstPt) + Distance(edge.Node2.Point, lastPt)
				< Distance(edge.Node1.Point, lastPt) + Distance(edge.Node2.Point, firstPt))
			{
				edge.Points[0] = edge.Node1.Point;
				edge.Points[edge.Points.Count-1] = edge.Node2.Point;
			}
			else
			{
				edge.Points[0] = edge.Node2.Point;
				edge.Points[edge.Points.Count-1] = edge.Node1.Point;
			}
		}

		private double Distance(DPoint pt1, DPoint pt2)
		{
			return Math.Sqrt( (pt1.X - pt2.X)*(pt1.X - pt2.X) 
				+ (pt1.Y - pt2.Y)*(pt1.Y - pt2.Y) );
		}

		/// <summary>
		/// Delete any junctions that don't have any lines attached to them if the config file
		/// says it's okay.
		/// </summary>
		private void DeleteOrphanJunctions()
		{
			ArrayList configs = mReader.ConfigurationTypes["Node"] as ArrayList;
			foreach (DataConfig config in configs)
			{
				// The symbol is a constant, evaluated with a null row; only the exact text "True"
				// enables deletion.
				if (config["CanDeleteOrphans"].Value(null) != "True")
					 continue;
				string tableName = config.TableName.ToLower();
				// Throws if the table name has no class id, and ConfigurationTypes must contain
				// "Node".
				int classID = (int)mReader.ClassNameToId[tableName];
				Hashtable juncsOfType = mJunctions[classID] as Hashtable;
				ArrayList idsToRemove = new ArrayList();
				foreach (JunctionObject junc in juncsOfType.Values)
					if (!junc.LineAttached)
						idsToRemove.Add(junc.UserID);
				foreach (int i in idsToRemove)
					juncsOfType.Remove(i);
			}
		}

		/// <summary>
		/// Finds lines and junctions that are very close together, but the junctions are not
		/// attached to either end of the line. These junctions are split lines, and should
		/// be addded to the mSplitLineJuncs hashtable which maps junctions to the lines on
		/// which they should be run.
		/// </summary>
		private void FindSplitableLines()
		{
			MapLine mapLine;
			MapLayer lineLayer = new MapLayer();
			foreach (Hashtable lines in mEdges.Values)
			{
				foreach (EdgeObject line in lines.Values)
				{
					mapLine = new MapLine(line.Points, null);
					mapLine.Tag = line;
					lineLayer.Add(mapLine);
				}
			}

			double distToLine;
			double dist1;
			double dist2;
			foreach (Hashtable juncs in mJunctions.Values)
			{
				foreach (JunctionObject junc in juncs.Values)
				{
					// The box is twice the snap distance in each direction so lines within snap
					// distance of the junction are included.
					DRectangle searchArea = new DRectangle(
						junc.Point.X - mCloseDist*2, 
						junc.Point.Y - mCloseDist*2,
						junc.Point.X + mCloseDist*2,
						junc.Point.Y + mCloseDist*2);
					MapObjectCollection nearby = lineLayer.InRectangle(searchArea, false);
					foreach (MapLine match in nearby)
					{
						DPointCollection pts = match.Points;
						distToLine = match.DistanceToPoint(junc.Point);
						dist1 = DPoint.Distance(junc.Point, pts[0]);
						dist2 = DPoint.Distance(junc.Point, pts[pts.Count-1]);
						// A junction near a line but not near either end counts as a split point;
						// only the first such line is recorded per junction.
						if (distToLine < mCloseDist && dist1 > mCloseDist && dist2 > mCloseDist)
						{
							mSplitLineJuncs[junc] = match.Tag;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up references to objects in the database. If the objects aren't
		/// in the database, then passes a list of the un-matched references to the
		/// main import form so the user can add them to the database manually.
		/// </summary>
		private void LookupUI()
		{
			mLayerObjLookup = new Hashtable();

			mLookup = new Lookup(mManager.System);
			mLookup.LookupPath = mLookupPath;

			Hashtable conductorTypes = GetLookupTypes("Line", "ReferenceType");
			Hashtable voltages = GetLookupTypes("Line", "Voltage");
			Hashtable switchTypes = GetLookupTypes("Switch", "ReferenceType");
			Hashtable transformerTypes = GetLookupTypes("Transformer", "ReferenceType");

			// Distinct values from all Line rows become the terms shown to the user for matching.
			mLookup.LayerTerms = voltages.Keys;
			// Always add the default layer to the list
			if (!mLookup.LayerMatch.Contains(""))
				mLookup.LayerMatch[""] = 1000;
			mLookup.ConductorTerms = conductorTypes.Keys;
			mLookup.SwitchTerms = switchTypes.Keys;
			mLookup.TransformerTerms = transformerTypes.Keys;

			mLookup.ShowLookupDialog(mManager.MainForm);
		}

		/// <summary>
		/// Looks up records in the database tables depicted by dataType, and creates a
		/// table of the combinations of terms of the type given in the dataItem parameter.
		/// </summary>
		private Hashtable GetLookupTypes(string dataType, string dataItem)
		{
			DataTable data;
			string val;
			Hashtable ret = new Hashtable();

			ArrayList tables = mReader.ConfigurationTypes[dataType] as ArrayList;
			if (tables == null)
				return ret;
			foreach (DataConfig config in tables)
			{
				data = Reader.GetTable(mReader.Database, config.TableName);
				if (data == null) continue;

				foreach (DataRow row in data.Rows)
				{
					val = config[dataItem].Value(row);
					// Keys only; values are left null because just the distinct set is needed.
					ret[val] = null;
				}
			}
			return ret;
		}


		/// <summary>
		/// Matches edges to layers by voltage. 
		/// 
		/// Breaks edges into smaller sections if there is a mistake in the data and
		/// their adjacent edges are at a different voltage.
		/// 
		/// </summary>
		private void SetLayers()
		{
			bool changes = true;
			
			// Set default layers based on voltage
			foreach (Hashtable lines in mEdges.Values)
			{
				foreach (EdgeObject line in lines.Values)
					if (mLookup.LayerMatch.Contains(line.Layer))
						line.Voltage = (int)mLookup.LayerMatch[line.Layer];
			}

			// Next, connect lines that have a voltage to their junctions.
			// Then detect problem voltages. Break lines with faulty voltage connections.
			JunctionObject newJunc;
			Hashtable meterLayers = new Hashtable();
			// Voltages spread through shared junctions until a full pass makes no change; a
			// mismatch gives the line its own new junction at the same point.
			while (changes)
			{
				changes = false;
				foreach (Hashtable lines in mEdges.Values)
				{
					foreach (EdgeObject line in lines.Values)
					{
						if (!line.IsMeterLine)
						{
							if (line.Voltage != 0 && line.Node1.Voltage == 0)
							{
								line.Node1.Voltage = line.Voltage;
								changes = true;
							}
							else if (line.Voltage == 0 && line.Node1.Voltage != 0)
							{
								line.Voltage = line.Node1.Voltage;
								changes = true;
							}
							else if (line.Voltage != line.Node1.Voltage)
							{
								// Mismatched voltage! Break the line somewhere!
								newJunc = new JunctionObject(0, ++mNewJuncID, line.Node1.Point);
								newJunc.Voltage = line.Voltage;
								(mJunctions[0] as Hashtable).Add(newJunc.UserID, newJunc);
								line.Node1 = newJunc;
								changes = true;
							}
							if (line.Voltage != 0 && line.Node2.Voltage == 0)
							{
								line.Node2.Voltage = line.Voltage;
								changes = true;
							}
							else if (line.Voltage == 0 && line.Node2.Voltage != 0)
							{
								line.Voltage = line.Node2.Voltage;
								changes = true;
							}
							else if (line.Voltage != line.Node2.Voltage)
							{
								// Mismatched voltage! Break the line somewhere!
								newJunc = new JunctionObject(0, ++mNewJuncID, line.Node2.Point);
								newJunc.Voltage = line.Voltage;
								(mJunctions[0] as Hashtable).Add(newJunc.UserID, newJunc);
								line.Node2 = newJunc;
								changes = true;
							}
						}
						else // It's a meter line!
						{
							// Meter lines only copy their voltage onto an unset end when exactly
							// one end has a voltage; they never split.
							if ((line.Node1.Voltage == 0 || line.Node2.Voltage == 0) &&
								(line.Node1.Voltage != 0 || line.Node2.Voltage != 0))
							{
								if (line.Node1.Voltage == 0)
									line.Node1.Voltage = line.Voltage;
								else
									line.Node2.Voltage = line.Voltage;
							}
							// Set the layer voltages to be metered
							if (!meterLayers.Contains(line.Voltage))
								meterLayers.Add(line.Voltage, 0);
						}
					}	// Done looking at each line in the current table

				}	// Done looking at line tables of different types
			}	// Repeat this until there are no mis-matches or changes

			// Default junctions might not have gotten their voltage from their attached lines.
			// So now we need to see if there are 0 voltage junctions and assign them a default
			// voltage layer
			foreach (Hashtable juncs in mJunctions.Values)
			{
				foreach (JunctionObject junc in juncs.Values)
				{
					if (junc.Voltage == 0)
					{
						// Maps voltage 0 to the default layer's value; one unset junction is
						// enough, so both loops stop.
						mLayerObjLookup[0] = mLookup.LayerMatch[""];
						break;
					}
				}
				if (mLayerObjLookup.ContainsKey(0))
					break;
			}

			// Now create the layers to correspond to the given voltages
			Layer l = null;
			foreach (int v in mLookup.LayerMatch.Values)
			{
				if (mLayerObjLookup.Contains(v))
				{
					// This layer already exists. Is the layer-obj lookup resolved yet?
					// This can happen if we have a bunch of leared objects tha correspond
					// to a voltage that is later matched to an actual layer.
					if (!(mLayerObjLookup[v] is Layer))
					{
						// The unresolved layer-voltage is already in ReferenceIDs, but needs
						// to be resolved now that we have Layers.
						Layer layer = mManager.System.NewReference((int)DESS_ObjectTypes.Layer) as Layer;
						// Voltage 0 is stored as 1000, the value given to the default layer in
						// LookupUI.
						layer.Voltage = (v == 0 ? 1000 : v);
						layer.Type = LayerType.Line;
						mManager.System.References.Add(layer);
						layer.IsMeterLayer = meterLayers.Contains(v);
						mLayerObjLookup[v] = layer;
					}
					continue;
				}

				l = null;
				// Is there a layer for this voltage already?
				foreach (Layer layer in mManager.System.References.Values((int)DESS_ObjectTypes.Layer))
				{
					// An existing layer is reused; a 0 entry matches a layer stored with voltage
					// 1000.
					if (layer.Voltage == v || (v == 0 && layer.Voltage == 1000))
					{
						l = layer;
						break;
					}
				}
				if (l == null)
				{
					// If not, create a layer 
					// In either case, add it to the hash table and map the selected "level"
					// to the selected voltage to be imported.
					l = mManager.System.NewReference((int)DESS_ObjectTypes.Layer) as Layer;
					l.Voltage = (v == 0 ? 1000 : v);
					l.Type = LayerType.Line;
					mManager.System.References.Add(l);
					l.IsMeterLayer = meterLayers.Contains(v);
				}
				mLayerObjLookup[v] = l;
			}
			// I believe it is possible at this point to have had the 0 voltage item
			// already that was assigned to the default layer, then another 0 produced which
			// should be mapped to that layer. So we have a hanging reference and need
			// to map it to the appropriate layer now.
			if (mLayerObjLookup.ContainsKey(0))
			{
				// If the value stored for 0 is itself a voltage key, it is replaced by that
				// voltage's layer.
				if (mLayerObjLookup.ContainsKey(mLayerObjLookup[0]))
				{
					// We have a hanging reference. It should probably be replaced with
					// the layer that 0 actually does map to.
					mLayerObjLookup[0] = mLayerObjLookup[mLayerObjLookup[0]];

				}
			}
		}
	}
}
