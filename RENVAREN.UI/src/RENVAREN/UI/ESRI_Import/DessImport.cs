/*
 * Builds a power-system model from GIS tables held by a Reader and matched up by a DataPrep.
 * ImportData stores the reader's junction and edge tables and the prep lookups in fields, then
 * runs the import steps in a fixed order. Nodes come first, and each junction records the ID of
 * the node made for it. Lines, switches, transformers and meters then find their nodes through
 * those IDs. SplitLines then cuts lines at the junctions listed in the prep, using the line IDs
 * that CreateLines stored on each edge. Problems that don't stop the import are added to Errors as
 * warnings, while a junction voltage with no matching layer throws an ImportException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Detailed;
using System.Data;

namespace RENVAREN.UI.ESRI_Import
{
    /// <summary>
    /// The Create methods and SplitLines read the fields that ImportData sets, so they only work
    /// after ImportData has filled them in.
    /// </summary>
    public class DessImport
    {
        #region Parameters

        /// <summary>
        /// Reporter passed in by the caller; ImportData updates it with the step name and a value
        /// before most steps.
        /// </summary>
        private ProgressTracker mProgress;
        private Manager mManager;
        private Reader mReader;
        /// <summary>
        /// Each inner table is keyed by the source row's object ID, which is how GetJunction finds
        /// it. Class ID 0 holds junctions that have no source row, and CreateNodes turns these into
        /// "Extra Node" nodes.
        /// </summary>
        private Hashtable mJunctions;   //"classID" (int) -> Hashtable(junction objects)
        /// <summary>
        /// Each EdgeObject's DessID is set to the ID of the line built from it, and SplitLines uses
        /// it to find that line again.
        /// </summary>
        private Hashtable mEdges;       //"classID" (int) -> Hashtable(edge objects)
        /// <summary>
        /// Maps source text values to reference IDs for conductors, switches and transformers;
        /// GetReference adds new entries when a term has no match.
        /// </summary>
        private Lookup mLookup;
        /// <summary>
        /// Keyed by junction voltage, giving the Layer a node is placed on; every node-creating
        /// path checks the key first and throws ImportException if it is missing.
        /// </summary>
        private Hashtable mLayerObjLookup;

        /// <summary>
        /// Non-critical errors encountered in the import process
        /// </summary>
        public ErrorCollection Errors { get; set; }

        #endregion Parameters

        public DessImport(ProgressTracker progress)
        {
            this.Errors = new ErrorCollection();

            mProgress = progress;            
        }

        /// <summary>
        /// The order of steps matters. Lines read Node1.DessID and Node2.DessID, which CreateNodes
        /// sets. Elements look up nodes by the junction DessID. SplitLines needs both node IDs and
        /// edge DessIDs.
        /// </summary>
        public void ImportData(Manager manager, Reader reader, DataPrep prep)
        {
            mManager = manager;
            mReader = reader;

            mJunctions = reader.Junctions;
            mEdges = reader.Edges;

            mLookup = prep.Lookup;
            mLayerObjLookup = prep.LayerObjLookup;

            mProgress.SetProgress("Nodes", 0);
            CreateNodes();
            mProgress.SetProgress("Lines", 30);
            CreateLines();
            mProgress.SetProgress("Switches", 80);
            CreateSwitches();
            mProgress.SetProgress("Transformers", 9);
            CreateTransformers();
            mProgress.SetProgress("Meters", 9);
            CreateMeters();            
            // Runs after all elements exist, so splitting only replaces lines and leaves the
            // switches, transformers and meters on their nodes.
            SplitLines(prep);
            CheckMeterLineNodeOrder();
        }

        #region Import Methods

        /// <summary>
        /// Creates one node per configured node row that has a junction, then one per unnamed
        /// junction. Redraw is held off while nodes are added, and the map view is then fitted to
        /// the named nodes.
        /// </summary>
        private void CreateNodes()
        {
            DataTable dataSource;
            DessNode newNode;
            JunctionObject nodeData;
            int classID;
            string dataKey;
            // Grows with each named junction's point; unnamed junctions are not added, so the view
            // only covers nodes that came from source rows.
            DRectangle area = DRectangle.Empty; ;

            // Turned off during bulk adding and turned back on at the end, after SetView.
            mManager.Map.SupressRedraw = true;

            //create nodes from both class types table and the unnamed nodes created by the
            //division of stuff by other stuff
            foreach (DataConfig nodeConfig in (ArrayList)mReader.ConfigurationTypes["Node"])
            {
                dataSource = Reader.GetTable(mReader.Database, nodeConfig.TableName);
                if (dataSource == null) continue;

                // The table name is lowercased to match the keys of ClassNameToId.
                classID = (int)mReader.ClassNameToId[dataSource.TableName.ToLower()];
                // Value(null) reads a setting that doesn't depend on a row: the name of the column
                // holding each row's object ID.
                dataKey = nodeConfig["ObjectIDField"].Value(null);

                foreach (DataRow dr in dataSource.Rows)
                {
                    try
                    {
                        // Rows whose object ID has no junction in the reader are skipped and
                        // produce no node.
                        nodeData = GetJunction(classID, (int)dr[dataKey]);
                        if (nodeData == null) continue;

                        newNode = ((PowerSystem)mManager.System).NewNode() as DessNode;

                        newNode.MapPoint = new MapPoint(nodeData.Point);
                        if (!mLayerObjLookup.ContainsKey(nodeData.Voltage)) throw new ImportException("Layer was not found for junction voltage! Check your source database.", ImportException.ExceptionTypeEnum.VoltageLayerNotFound);
                        newNode.LayerRef = mLayerObjLookup[nodeData.Voltage] as Layer;
                        newNode.Name = nodeConfig["Name"].Value(dr);
                        newNode.Description = nodeConfig["Description"].Value(dr);

                        ((PowerSystem)mManager.System).Nodes.Add(newNode);
                        // Storing the node ID on the junction is what lets CreateLines and the
                        // element methods attach to this node later.
                        nodeData.DessID = newNode.ID;

                        area = DRectangle.CombineEnvelopes(area,
                            new DRectangle(nodeData.Point, nodeData.Point));
                    }
                    catch (Exception)
                    {
                        throw;
                    }                    
                }                
            }

            // Junctions stored under class ID 0 are the ones with no source row; they get only a
            // layer, a point and a fixed description.
            Hashtable nodeTable = mJunctions[0] as Hashtable;

            //create unnamed nodes
            foreach (JunctionObject newJ in nodeTable.Values)
            {
                try
                {
                    if (!mLayerObjLookup.ContainsKey(newJ.Voltage)) throw new ImportException("Layer was not found for junction voltage! Check your source database.", ImportException.ExceptionTypeEnum.VoltageLayerNotFound);

                    newNode = ((PowerSystem)mManager.System).NewNode() as DessNode;
                    newNode.Description = "Extra Node";

                    newNode.MapPoint = new MapPoint(newJ.Point);

                    newNode.LayerRef = mLayerObjLookup[newJ.Voltage] as Layer;
                    ((PowerSystem)mManager.System).Nodes.Add(newNode);
                    newJ.DessID = newNode.ID;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            mManager.Map.SetView(area);
            mManager.Map.SupressRedraw = false;
        }

        /// <summary>
        /// Builds one line per configured line row that has an edge, taking both end nodes from the
        /// DessIDs of the edge's junctions.
        /// </summary>
        private void CreateLines()
        {
            DataTable dataSource;
            int classID;
            string dataKey;
            EdgeObject edge;
            DessLine newLine;                        

            foreach (DataConfig lineConfig in (ArrayList)mReader.ConfigurationTypes["Line"])
            {
                dataSource = Reader.GetTable(mReader.Database, lineConfig.TableName);
                if (dataSource == null) continue;

                classID = (int)mReader.ClassNameToId[dataSource.TableName.ToLower()];
                dataKey = lineConfig["ObjectIDField"].Value(null);                

                foreach (DataRow dr in dataSource.Rows)
                {
                    edge = GetEdge(classID, (int)dr[dataKey]);

                    // Rows without an edge in the reader are skipped.
                    if (edge == null) continue;

                    newLine = ((PowerSystem)mManager.System).NewLine() as DessLine;
                    newLine.MapLine = new MapLine(edge.Points);
                    newLine.Name = lineConfig["Name"].Value(dr);
                    newLine.Length = RENVAREN.Util.Extract.FloatValue(lineConfig["Length"].Value(dr));
                    newLine.Node1 = ((PowerSystem)mManager.System).Nodes[edge.Node1.DessID];
                    newLine.Node2 = ((PowerSystem)mManager.System).Nodes[edge.Node2.DessID];

                    //Check if any lines are self-referencing; if so, ignore that line
                    if (newLine.Node1.ID == newLine.Node2.ID)
                        continue;
                    else if (newLine.Node2.LayerRef.IsMeterLayer && !newLine.Node1.LayerRef.IsMeterLayer)
                    {
                        Node temp = newLine.Node1;
                        newLine.Node1 = newLine.Node2;
                        newLine.Node2 = temp;
                    }

                    newLine.PhLine = (Phasing)RENVAREN.Util.Extract.IntegerValue(lineConfig["Phasing"].Value(dr));
                    // Reference subtype 3 is used for conductors; a type text with no match gets
                    // an "Unknown" conductor from GetReference.
                    newLine.ConductorRef = GetReference(mLookup.ConductorMatch, 3,
                        lineConfig["ReferenceType"].Value(dr)) as Conductor;                    
                    newLine.Area = lineConfig["Area"].Value(dr);
                    newLine.Owner = lineConfig["Owner"].Value(dr);
                    
                    ((PowerSystem)mManager.System).Lines.Add(newLine);
                    // Lets SplitLines find this line through the edge.
                    edge.DessID = newLine.ID;                    
                }
            }
        }

        /// <summary>
        /// Puts a switch on each configured switch row's node, and adds a protection element beside
        /// it when the switch type maps to a reference.
        /// </summary>
        private void CreateSwitches()
        {
            DataTable dataSource;
            int classID, nodeID, refID;
            string dataKey;
            Switch newSwitch;
            Protection relay;
            Phasing phase;

            foreach(DataConfig switchConfig in (ArrayList)mReader.ConfigurationTypes["Switch"])
            {
                dataSource = Reader.GetTable(mReader.Database, switchConfig.TableName);
                if (dataSource == null) continue;
                classID = (int)mReader.ClassNameToId[dataSource.TableName.ToLower()];
                dataKey = switchConfig["ObjectIDField"].Value(null);

                foreach (DataRow dr in dataSource.Rows)
                {
                    // The element type 2 used here is also the one checked by CanAddElement below.
                    newSwitch = ((PowerSystem)mManager.System).NewElement(2) as Switch;
                    nodeID = GetJunction(classID, (int)dr[dataKey]).DessID;
                    newSwitch.ParentNode = ((PowerSystem)mManager.System).Nodes[nodeID];
                    ((newSwitch.ParentNode as DessNode)).Name = switchConfig["SwitchNumber"].Value(dr);
                    newSwitch.Area = switchConfig["Area"].Value(dr);
                    newSwitch.Owner = switchConfig["Owner"].Value(dr);

                    // A node that refuses the switch gets a warning holding the node and the
                    // switch, and the switch is not added.
                    if (!((PowerSystem)mManager.System).Nodes[nodeID].CanAddElement(2, false))
                    {
                        string switchName = (newSwitch.ParentNode as DessNode).Name;
                        string message = string.Format("Invalid element on this node -> Can't add switch {0} to node {1}", switchName, nodeID);
                        this.Errors.Add(new Error(0, message, ErrorType.Warning, new object[]{((PowerSystem)mManager.System).Nodes[nodeID], newSwitch}));
                        continue;
                    }

                    phase = (Phasing)RENVAREN.Util.Extract.IntegerValue(switchConfig["Phasing"].Value(dr));
                    newSwitch.PhElement = phase;
                    phase = (Phasing)RENVAREN.Util.Extract.IntegerValue(switchConfig["OpenPhasing"].Value(dr));
                    newSwitch.PhOpen = phase;

                    ((PowerSystem)mManager.System).Elements.Add(newSwitch);

                    // A lookup result above zero means the switch type maps to a protection
                    // reference. That reference, taken from subtype 8, goes to a new protection
                    // element on the same node.
                    refID = mLookup.SwitchMatch[(switchConfig["ReferenceType"].Value(dr))];
                    if (refID > 0)
                    {
                        relay = ((PowerSystem)mManager.System).NewElement(13) as Protection;
                        relay.ParentNode = newSwitch.ParentNode;
                        relay.ProtectionRef = ((PowerSystem)mManager.System).References[8, refID] as ProtectionRef;

                        ((PowerSystem)mManager.System).Elements.Add(relay);
                    }
                    
                }                
            }
        }
        
        /// <summary>
        /// Puts a distribution transformer on each configured transformer row's node. The reference
        /// comes from subtype 2, and the node is named after the transformer number.
        /// </summary>
        private void CreateTransformers()
        {
            DataTable dataSource;
            int classID, nodeID;
            string dataKey;
            DistributionTransformer newTrans;

            foreach (DataConfig transConfig in (ArrayList)mReader.ConfigurationTypes["Transformer"])
            {
                dataSource = Reader.GetTable(mReader.Database, transConfig.TableName);
                if (dataSource == null) continue;
                classID = (int)mReader.ClassNameToId[dataSource.TableName.ToLower()];
                dataKey = transConfig["ObjectIDField"].Value(null);

                foreach (DataRow dr in dataSource.Rows)
                {
                    newTrans = ((PowerSystem)mManager.System).NewElement(4) as DistributionTransformer;                    
                    nodeID = GetJunction(classID, (int)dr[dataKey]).DessID;
                    newTrans.ParentNode = ((PowerSystem)mManager.System).Nodes[nodeID];
                    newTrans.PhElement = (Phasing)RENVAREN.Util.Extract.IntegerValue(transConfig["Phasing"].Value(dr));
                    newTrans.TransRef = GetReference(mLookup.TransformerMatch, 
                        2, transConfig["ReferenceType"].Value(dr)) as TransformerRef;
                    (newTrans.ParentNode as DessNode).Name = transConfig["TransformerNumber"].Value(dr);

                    // Area, Address and Owner are optional settings, read only when the
                    // configuration defines them.
                    if (transConfig["Area"] != null)
                        newTrans.Area = transConfig["Area"].Value(dr);
                    if (transConfig["Address"] != null)
                        newTrans.Address = transConfig["Address"].Value(dr);
                    if (transConfig["Owner"] != null)
                        newTrans.Owner = transConfig["Owner"].Value(dr);

                    // As with switches, the node is renamed before this check, and a rejected
                    // transformer is logged with its node but not added.
                    if (!((PowerSystem)mManager.System).Nodes[nodeID].CanAddElement(4, false))
                    {
                        string transName = (newTrans.ParentNode as DessNode).Name;
                        string message = string.Format("Invalid element on this node -> Can't add transformer {0} to node {1}", transName, nodeID);
                        this.Errors.Add(new Error(1, message, ErrorType.Warning, new object[]{((PowerSystem)mManager.System).Nodes[nodeID], newTrans}));
                        continue;
                    }                                        

                    ((PowerSystem)mManager.System).Elements.Add(newTrans);
                }
            }
        }

        /// <summary>
        /// Puts a meter on each configured meter row's node; this step is skipped if no meter
        /// configuration exists.
        /// </summary>
        private void CreateMeters()
        {
            if (mReader.ConfigurationTypes["Meter"] == null)
                return;

            DataTable dataSource;
            int classID, nodeID;
            string dataKey;
            Meter newMeter;

            foreach(DataConfig meterConfig in (ArrayList)mReader.ConfigurationTypes["Meter"])
            {
                dataSource = Reader.GetTable(mReader.Database, meterConfig.TableName);
                if (dataSource == null) continue;
                classID = (int)mReader.ClassNameToId[dataSource.TableName.ToLower()];
                dataKey = meterConfig["ObjectIDField"].Value(null);

                foreach (DataRow dr in dataSource.Rows)
                {
                    newMeter = ((PowerSystem)mManager.System).NewElement(10) as Meter;
                    nodeID = GetJunction(classID, (int)dr[dataKey]).DessID;
                    newMeter.ParentNode = ((PowerSystem)mManager.System).Nodes[nodeID];
                    newMeter.PhElement = (Phasing)RENVAREN.Util.Extract.IntegerValue(meterConfig["Phasing"].Value(dr));                    
        
                    // Customer name and address are trimmed of surrounding whitespace; the numeric
                    // fields go through Extract.
                    newMeter.Customer = meterConfig["Name"].Value(dr).Trim();
                    newMeter.Address = meterConfig["Address"].Value(dr).Trim();
                    newMeter.Amps = RENVAREN.Util.Extract.FloatValue(meterConfig["Amps"].Value(dr));
                    newMeter.Voltage = RENVAREN.Util.Extract.FloatValue(meterConfig["Voltage"].Value(dr));
                    newMeter.MeterNumber = meterConfig["MeterNumber"].Value(dr);
                    (newMeter.ParentNode as DessNode).Name = newMeter.MeterNumber;

                    if (!((PowerSystem)mManager.System).Nodes[nodeID].CanAddElement(10, false))
                    {
                        string meterNum = (newMeter.ParentNode as DessNode).Name;
                        string message = string.Format("Invalid element on this node -> Can't add meter {0} to node {1}", meterNum, nodeID);
                        this.Errors.Add(new Error(1, message, ErrorType.Warning, new object[]{((PowerSystem)mManager.System).Nodes[nodeID], newMeter}));
                        continue;
                    }

                    ((PowerSystem)mManager.System).Elements.Add(newMeter);
                }
            }
        }

        /// <summary>
        /// Cuts lines at the junctions that DataPrep found lying along an edge. Several junctions
        /// can fall on one edge, so each edge keeps a list of the line IDs that currently make it
        /// up. Each junction splits the piece closest to its point, and the two new pieces replace
        /// that piece in the list.
        /// </summary>
        private void SplitLines(DataPrep prep)
        {
            ArrayList line_ids;
            Hashtable junctionLines = new Hashtable();
            ArrayList dessLines;

            // First pass: each edge named in the split table starts with only the line made from
            // it; the same edge is listed only once.
            foreach (EdgeObject e in prep.SplitLineJunctions.Values)
            {
                if (junctionLines.ContainsKey(e))
                    continue;

                line_ids = new ArrayList();
                line_ids.Add(e.DessID);

                junctionLines[e] = line_ids;
            }

            DessLine lineToSplit = null;
            DessNode node;
            double dist, minDist;

            RENVAREN.Display.Transform transform = mManager.Map.CoordinateTransform;
                      
            foreach (JunctionObject j in prep.SplitLineJunctions.Keys)
            {
                EdgeObject e = prep.SplitLineJunctions[j] as EdgeObject;
                node = ((PowerSystem)mManager.System).Nodes[j.DessID] as DessNode;

                //determine which line to split
                minDist = double.MaxValue;
                dessLines = junctionLines[e] as ArrayList;

                // Picks the piece of this edge whose geometry lies closest to the junction point.
                foreach (int line_id in dessLines)
                {
                    DessLine line = ((PowerSystem)mManager.System).Lines[line_id] as DessLine;
                    dist = line.MapLine.DistanceToPoint(j.Point);

                    if (dist < minDist)
                    {
                        minDist = dist;
                        lineToSplit = line;
                    }
                }
                
                //check if this line belongs on the node
                if (node.LayerRef != lineToSplit.DetermineLayer() )
                {
                    if (node.Lines.Count == 0)
                    {
                        //move the node
                        ((PowerSystem)mManager.System).Nodes.Remove(node.ID);
                        node.LayerRef = lineToSplit.DetermineLayer();
                        ((PowerSystem)mManager.System).Nodes.Add(node);
                    }
                    else
                    {
                        //node does not belong, but this node is utilized by other lines
                        continue;
                    }
                }

                //remove this line and add in the split lines.
                ((PowerSystem)mManager.System).Lines.Remove(lineToSplit.ID);
                // The original piece leaves both the system and the edge's list, so later
                // junctions can only pick the new pieces.
                dessLines.Remove(lineToSplit.ID);

                MapLine mapLine1, mapLine2;
                lineToSplit.MapLine.SplitLine(j.Point, out mapLine1, out mapLine2);
                // Both halves end exactly at the junction point, so they meet at the node even if
                // the split point differs slightly.
                mapLine1.Points[mapLine1.Points.Count - 1] = j.Point;
                mapLine2.Points[0] = j.Point;

                DessLine newLine1 = ((PowerSystem)mManager.System).NewLine() as DessLine;
                DessLine newLine2 = ((PowerSystem)mManager.System).NewLine() as DessLine;              

                // Chooses which original end each piece gets. When PointOrder is false, the first
                // geometric half takes the original Node2 and the second half takes Node1.
                if (lineToSplit.PointOrder)
                {
                    newLine1.Node1 = lineToSplit.Node1;
                    newLine2.Node2 = lineToSplit.Node2;
                }
                else
                {
                    newLine1.Node1 = lineToSplit.Node2;
                    newLine2.Node2 = lineToSplit.Node1;
                }                

                newLine1.Node2 = node;
                newLine1.Name = lineToSplit.Name;
                newLine1.MapLine = mapLine1;
                // Length is shared out by the ratio of map distances. For example, an original
                // Length of 2.0 with a map distance of 0.5 miles, and this piece at 0.2 miles,
                // gives 0.2 / 0.5 × 2.0 = 0.8.
                newLine1.Length = (float)((double)transform.Distance((mapLine1.Points), CoordinateUnit.Miles) / 
                    transform.Distance(lineToSplit.MapLine.Points, CoordinateUnit.Miles) * lineToSplit.Length);
                newLine1.ConductorRef = lineToSplit.ConductorRef;
                newLine1.PhLine = lineToSplit.PhLine;
                newLine1.Type = lineToSplit.Type;                
                ((PowerSystem)mManager.System).Lines.Add(newLine1);
                // Adding the new IDs to the edge's list lets a later junction on the same edge
                // split one of these pieces.
                dessLines.Add(newLine1.ID);

                newLine2.Node1 = node;
                newLine2.Name = lineToSplit.Name;
                newLine2.MapLine = mapLine2;
                newLine2.Length = (float)((double)transform.Distance((mapLine2.Points), CoordinateUnit.Miles) /
                    transform.Distance(lineToSplit.MapLine.Points, CoordinateUnit.Miles) * lineToSplit.Length);
                newLine2.ConductorRef = lineToSplit.ConductorRef;
                newLine2.PhLine = lineToSplit.PhLine;
                newLine2.Type = lineToSplit.Type;                
                ((PowerSystem)mManager.System).Lines.Add(newLine2);
                dessLines.Add(newLine2.ID);                
            }
        }

        private void CheckMeterLineNodeOrder()
        {
        }

        #endregion Import Methods

        #region Helper Methods

        /// <summary>
        /// Two-step lookup that returns null when either the class ID or the object ID is missing,
        /// so callers can skip rows with no junction.
        /// </summary>
        private JunctionObject GetJunction(int classID, int userID)
        {
            if (!mJunctions.ContainsKey(classID))
                return null;

            Hashtable typeTable = mJunctions[classID] as Hashtable;

            if (!typeTable.ContainsKey(userID))
                return null;

            return typeTable[userID] as JunctionObject;
        }


        /// <summary>
        /// Same two-step lookup as GetJunction, over the edge tables.
        /// </summary>
        private EdgeObject GetEdge(int classID, int userID)
        {
            if (!mEdges.ContainsKey(classID))
                return null;

            Hashtable typeTable = mEdges[classID] as Hashtable;

            if(!typeTable.ContainsKey(userID))
                return null;

            return typeTable[userID] as EdgeObject;
        }

        /// <summary>
        /// Finds the DESS reference object that matches the text value in the source database.
        /// The match is obtained from the lookup collection.  If there is no match, a new dessref
        /// is created and added to the list
        /// </summary>
        /// <param name="gisTerm">The text from the source database to be looked-up in the DESS references</param>
        /// <returns>The dess system reference referred to by the matching lookup value</returns>
        private Reference GetReference(StringIntDictionary refLookup, int subType, string gisTerm)
        {
            // A lookup result of zero or less counts as no match.
            int id = refLookup[gisTerm];
            if (id > 0)
                return ((PowerSystem)mManager.System).References[subType, id];

            // if there was no match, create an 'unknown' refrence
            Reference unknown = ((PowerSystem)mManager.System).NewReference(subType);
            
            unknown.Description = "Unknown: " + gisTerm;
            ((PowerSystem)mManager.System).References.Add(unknown);
            // Storing the new ID in the lookup means later rows with the same term reuse this
            // reference. For example, the first "XYZ" creates "Unknown: XYZ", and the second "XYZ"
            // returns that same reference.
            refLookup[gisTerm] = unknown.ID;
            return unknown;
        }

        #endregion Helper Methods
    }
}
