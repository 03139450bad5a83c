/*
 * Loads a network of junctions and edges from an OLE DB database, guided by an XML configuration
 * that names the tables and fields for each item type. The constructor reads the configuration.
 * Read then runs in a fixed order: it validates the configuration, checks every configured table
 * and column against the database, maps class ids to item names, and decodes point and polyline
 * shape blobs into JunctionObject and EdgeObject tables keyed by class id and object id. Last, it
 * decodes the paged junction topology tables to give each edge its two junctions. Each stage fills
 * Hashtables that later stages look up, so the order matters. Configuration gaps throw
 * ImportException, while database mismatches and missing connectivity are reported in message
 * boxes and a false return.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

using RENVAREN.Display;
using RENVAREN.Util;
namespace RENVAREN.UI.ESRI_Import
{
	/// <summary>
	/// Read may be called more than once: each call replaces the class, shape and connectivity
	/// tables, but the configuration loaded by the constructor is kept.
	/// </summary>
	public class Reader
	{
		private ProgressTracker mProgress;		

		// the datbase
		private OleDbConnection mDatabase;
		// If true, dumps the contents of the connectivity codes to the database
		private bool mDumpConnectivity;

		// hashtables that contains our data structures read from the database
		private Hashtable mDataTypes;
		/// <summary>
		/// Class id to item name, and the lowercased item name back to its id; both are filled from
		/// the items table.
		/// </summary>
		private Hashtable mClassIdToName;
		private Hashtable mClassNameToId;
		/// <summary>
		/// Keyed by class id; each value is a Hashtable from object id (UserID) to JunctionObject.
		/// </summary>
		private Hashtable mJunctions;		// of hashtables
		/// <summary>
		/// Same layout as mJunctions, holding EdgeObject values.
		/// </summary>
		private Hashtable mEdges;			// of hashtables

		// connectivity template
		private Hashtable mJuncEidToClass;
		/// <summary>
		/// Built from the Desc table: element id (EID) to the user class id and the user id of that
		/// element.
		/// </summary>
		private Hashtable mJuncEidToID;
		private Hashtable mEdgeEidToClass;
		private Hashtable mEdgeEidToID;

		private Configuration mConfig;

		public Reader(ProgressTracker progress, string esriconfig_path = "")
		{
			mProgress = progress;
			// load our configuration file

			string configLoc = esriconfig_path;
			// With no path given, the file is looked for next to this assembly, e.g.
			// "C:\App\bin\ESRIConfig.xml".
			if (String.IsNullOrEmpty(esriconfig_path))
			{
				// Search for our config file in our application path
				Assembly ass = Assembly.GetAssembly(typeof(Reader));
				configLoc = Path.GetDirectoryName(ass.Location);
				configLoc += "\\ESRIConfig.xml";
			}

			if (File.Exists(configLoc))
			{
				mConfig = new Configuration();
				mConfig.ReadConfigurationFile(configLoc);
				// mDataTypes maps an item type name such as "Node" or "Line" to an ArrayList of
				// DataConfig blocks, one per table.
				mDataTypes = mConfig.DataTypes;
			}
			else
			{
				throw new ImportException("ESRIConfig file not found!", ImportException.ExceptionTypeEnum.ConfigFileNotFound);
			}
		}

		public Hashtable ConfigurationTypes
		{
			get { return mDataTypes; }
		}

		public Configuration Configuration
		{
			get { return mConfig; }
		}
		public Hashtable ClassNameToId
		{
			get { return mClassNameToId; }
		}
		/// <summary>
		/// Junctions and Edges stay null until a Read call reaches the shape stage.
		/// </summary>
		public Hashtable Junctions
		{
			get { return mJunctions; }
		}
		public Hashtable Edges
		{
			get { return mEdges; }
		}
		public OleDbConnection Database
		{
			get { return mDatabase; }
		}


		/// <summary>
		/// Reads the database and loads the data structures mJunctions and mEdges
		/// </summary>
		/// <param name="database"></param>
		/// <returns></returns>
		public bool Read(OleDbConnection database, bool dumpConnectivity)
		{
            // The connection is kept so that the private GetTable overload and the connectivity
            // dump can use it.
            mDatabase = database;
            mDumpConnectivity = dumpConnectivity;

			// validate the configuration to see if it has all the required fields
			ValidateConfig();

			// check the database against our config file
			if (!CheckDatabase())
				return false;

			// load the classes
			mClassIdToName = new Hashtable();
			// Classes must be read before shapes, because ReadShapes looks up each table's class
			// id in mClassNameToId by the lowercased table name.
			mClassNameToId = new Hashtable();
			mProgress.SetProgress("Classes", 1);
			ReadClasses();

			// load shapes
			mJunctions = new Hashtable();
			mEdges = new Hashtable();
			// Shapes must be loaded before connectivity, because connectivity looks up junctions
			// and edges by class id and user id in mJunctions and mEdges.
			mProgress.SetProgress("Shapes", 10);
			ReadShapes();

			// load connectivity
			mJuncEidToClass = new Hashtable();
			mJuncEidToID = new Hashtable();
			mEdgeEidToClass = new Hashtable();
			mEdgeEidToID = new Hashtable();
			mProgress.SetProgress("Connectivity", 60);
			// Connectivity is read unless the UseConfiguration property is "false" in any letter
			// case, e.g. "False"; a missing property counts as "read it".
			string config = "";
			if (mConfig.Properties.ContainsKey("UseConfiguration"))
			{
				config = (mConfig.Properties["UseConfiguration"] as string).ToLower();
			}
			if (config != "false")
			{
				if (!ReadConnectivity())
				{
					// If the user chooses Yes, Read still returns true, and the edges keep no
					// Node1 or Node2.
					if (MessageBox.Show("There is no connectivity information in the database. Would you still like to import the data?", "Database Connectivity Missing", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return false;
				}
			}
			return true;
		}

		#region Check database
		/// <summary>
		/// Gathers every mismatch before reporting, so one message box lists all missing tables and
		/// fields; it returns false instead of throwing.
		/// </summary>
		private bool CheckDatabase()
		{
			DataTable table;
			ArrayList fieldsToCheck;

			ArrayList messages = new ArrayList();

			// Check the Items table
			foreach (string type in mDataTypes.Keys)
			{
				ArrayList dataBlocks = mDataTypes[type] as ArrayList;
				foreach (DataConfig data in dataBlocks)
				{
					// Get the table for the symbol
					table = GetTable(data.TableName);
					if (table == null)
					{
						messages.Add(String.Format("Could not find table '{0}' for a {1} item", data.TableName, type));
					}
					else
					{
						// Go through all the fields in the configuration and check the database to make sure the associated field exists
						fieldsToCheck = new ArrayList();
						foreach (string key in data.SymbolNames)
						{
							// Shape and object-id entries are used as literal column names; every
							// other symbol is expanded into the columns it reads.
							if (key != "ShapeField" && key != "ObjectIDField") // we don't want to treat shape field as we do a blob field, not a normal text field
								fieldsToCheck.AddRange(GetFields(data[key]));
							else
								fieldsToCheck.Add(data[key].Value(null));
						}

						foreach (string field in fieldsToCheck)
						{
                            // DataColumnCollection returns null for an unknown name, so a missing
                            // column is recorded here rather than thrown.
                            DataColumn idField = table.Columns[field];
                            if (idField == null)
                                messages.Add(String.Format("Field '{0}' does not exist in table {1} for a {2} item", field, table.TableName, type));
						}
					}
				}
			}

			if (messages.Count > 0)
			{
				// build an error message
				string message = "Configuration file does not match the specified database:" + Environment.NewLine + Environment.NewLine;

				foreach (string line in messages)
					message += line + Environment.NewLine;

				MessageBox.Show(message, "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Walks a symbol tree recursively: a field symbol gives its field name, a lookup gives the
		/// fields of its key, and a compound gives the fields of all its sub-symbols. Any other
		/// symbol kind adds nothing.
		/// </summary>
		private ArrayList GetFields(Symbol symbol)
		{
			ArrayList retVal = new ArrayList();

			if (symbol is FieldSymbol)
				retVal.Add((symbol as FieldSymbol).FieldName);
			else if (symbol is LookupSymbol)
				retVal.AddRange(GetFields((symbol as LookupSymbol).LookupKey));
			else if (symbol is CompoundSymbol)
			{
				foreach (Symbol subsymbol in (symbol as CompoundSymbol).SubSymbols)
					retVal.AddRange(GetFields(subsymbol));
			}
			return retVal;
		}
		#endregion Check database

		/// <summary>
		/// Every row of the items table needs both a Name and an ID; the first row lacking either
		/// stops the import with an ImportException.
		/// </summary>
		private void ReadClasses()
		{
			DataTable table = GetTable(mConfig.ItemsTableName);

			foreach (DataRow row in table.Rows)
			{
				// The id cell is turned into null when it holds DBNull, so one null check covers
				// both the test and the message below.
				object userId = (row[mConfig.IDColumnName] == DBNull.Value) ? null : row[mConfig.IDColumnName];
				if (row["Name"] != DBNull.Value && userId != null)
				{
					mClassIdToName[row[mConfig.IDColumnName]] = row["Name"];
					// Names are lowercased so that table names from the configuration match in any
					// case. A repeated name overwrites the earlier id.
					mClassNameToId[((string)row["Name"]).ToLower()] = row[mConfig.IDColumnName];
				}
				else
				{
					string message = "";

					if (userId != null)
						message = String.Format("Items table ({0}) has invalid data.  Check table for null / invalid data.  Row with ObjectID {1} caused an exception.",
							mConfig.ItemsTableName, userId);
					else
						message = String.Format("Items table ({0}) has invalid data.  Check table for null / invalid data.", mConfig.ItemsTableName);

					throw new ImportException(message, ImportException.ExceptionTypeEnum.DataException);
				}
				
			}
		}

		#region Shapes
		/// <summary>
		/// Node tables become junctions and Line tables become edges. A configured table that is
		/// missing from the database is skipped silently.
		/// </summary>
		private void ReadShapes()
		{
            int classid;
            DataTable table;
            EdgeObject edge;
            JunctionObject junction;
            string shapeField, objectIDField;
            Hashtable lines;
            Hashtable nodes;
			// load nodes
			foreach (DataConfig data in mDataTypes["Node"] as ArrayList)
			{
				table = GetTable(data.TableName);
				if (table == null)
					continue;
				
				// The table name must match a Name in the items table, ignoring case; otherwise
				// the lookup gives null and the unboxing to int throws.
				classid = (int)mClassNameToId[data.TableName.ToLower()];
				// make sure our table has the data necessary
				bool shapeFieldMissing = data["ShapeField"] == null;
				bool objFieldMissing = data["ObjectIDField"] == null;
				if (shapeFieldMissing || objFieldMissing)
				{
					string msg = String.Format("ESRI Config file is missing information.\nNode configuration for table {0} is missing the following required fields:\n",
						data.TableName);
					if (shapeFieldMissing)
						msg += "\tShapeField\n";
					if (objFieldMissing)
						msg += "\tObjectIDField\n";
					throw new ImportException(msg, ImportException.ExceptionTypeEnum.DataException);
				}

				shapeField = data["ShapeField"].Value(null);
				objectIDField = data["ObjectIDField"].Value(null);
				nodes = new Hashtable();
				// Each class id may appear only once in mJunctions, since Hashtable.Add throws on
				// a duplicate key. The same holds for object ids within a table.
				mJunctions.Add(classid, nodes);

				foreach (DataRow row in table.Rows)
				{
					object objID = (int)row[objectIDField];
					if (row[shapeField] == DBNull.Value)
					{
						string err = String.Format("Error reading shapes from database.\nTable {0} has null / invalid {1} data.", table.TableName, shapeField);
						if (objID != null)
							err += String.Format("\nRow with {0} {1} has invalid data.", objectIDField, objID);

						throw new ImportException(err, ImportException.ExceptionTypeEnum.DataException);
					}

					junction = new JunctionObject(classid, (int)row[objectIDField], DPoint.Empty);
					junction.Point = ReadShapePoint((byte[])row[shapeField]);
					// Junctions are keyed by their object id, which is the UserID that the
					// connectivity Desc table refers to.
					nodes.Add(junction.UserID, junction);
				}
			}

			foreach (DataConfig data in mDataTypes["Line"] as ArrayList)
			{
				table = GetTable(data.TableName);
				if (table == null)
					continue;

				classid = (int)mClassNameToId[data.TableName.ToLower()];
				//make sure air table has the data necessary
				bool shapeFieldMissing = data["ShapeField"] == null;
				bool objFieldMissing = data["ObjectIDField"] == null;
				// Lines also need IsMeterLayer and Voltage, because every edge gets a meter flag
				// and a layer.
				bool metFieldMissing = data["IsMeterLayer"] == null;
                bool voltFieldMissing = data["Voltage"] == null;
                if (shapeFieldMissing || objFieldMissing || metFieldMissing || voltFieldMissing)
				{
					string msg = String.Format("ESRI Config file is missing information.\nLine configuration for table {0} is missing the following required fields:\n",
						data.TableName);
					if (shapeFieldMissing)
						msg += "\tShapeField\n";
					if (objFieldMissing)
						msg += "\tObjectIDField\n";
					if (metFieldMissing)
						msg += "\tIsMeterLayer\n";
					if (voltFieldMissing)
						msg += "\tVoltage\n";
					throw new ImportException(msg, ImportException.ExceptionTypeEnum.DataException);
				}

				shapeField = data["ShapeField"].Value(null);
				objectIDField = data["ObjectIDField"].Value(null);
                lines = new Hashtable();
				mEdges.Add(classid, lines);

				foreach (DataRow row in table.Rows)
				{
					object objID = row[objectIDField];
					if (objID == null || row[shapeField] == DBNull.Value)
					{
						string err = String.Format("Error reading shapes from database.\nTable {0} has null / invalid {1} data.", table.TableName, shapeField);
						if (objID != null)
							err += String.Format("\nRow with {0} {1} has invalid data.", objectIDField, objID);

						throw new ImportException(err, ImportException.ExceptionTypeEnum.DataException);
					}

					edge = new EdgeObject(classid, (int)row[objectIDField], null);
					// The configured value is read once per row without row data, and
					// Boolean.Parse accepts only "true" or "false" in any case.
					edge.IsMeterLine = Boolean.Parse(data["IsMeterLayer"].Value(null));
					edge.Points = ReadShapeLine((byte[])row[shapeField]);
					// Voltage is the only symbol here that is evaluated against the row, so the
					// layer can differ from edge to edge.
					edge.Layer = data["Voltage"].Value(row);
					lines.Add(edge.UserID, edge);
				}
			}
		}
		
		/// <summary>
		/// The blob starts with a 4-byte shape type followed by two little-endian doubles, X and Y;
		/// the type is read but not checked.
		/// </summary>
		private DPoint ReadShapePoint(byte[] shape)
		{
            int num;
            double x, y;
            MemoryStream stream = new MemoryStream(shape);
            BinaryReader reader = new BinaryReader(stream);

            // read in the entire structure loading xmin, ymin
            num = reader.ReadInt32(); // type   (1 - Point, 8 - MultiPoint, 3 - Polyline, 5 - Polygon)
            // Coordinates are rounded to 6 decimals. A value beyond ±1e100 on either axis, such as
            // x = 1e300, turns the whole point into (0,0).
            x = Math.Round(reader.ReadDouble(), 6); // (x)
            y = Math.Round(reader.ReadDouble(), 6); // (y)

            // sometimes esri reads points in as very very small or big numbers.  
            // If so, then just make the resulting point 0,0
            if (x < -1e100 || x > 1e100 ||
                y < -1e100 || y > 1e100)
            {
                return new DPoint(0, 0);
            }
            else
                return new DPoint(x, y);
		}
		
		/// <summary>
		/// Reads a polyline blob: the shape type, a four-double bounding box, the part and point
		/// counts, one int per part start, then the X,Y pairs.
		/// </summary>
		private DPointCollection ReadShapeLine(byte[] shape)
		{
            int i, num, nParts, nPoints;
            DPointCollection points = new DPointCollection();

            // read in the entire structure loading xmin, ymin
            MemoryStream stream = new MemoryStream(shape);
            BinaryReader reader = new BinaryReader(stream);

            num = reader.ReadInt32(); // type   (1 - Point, 8 - MultiPoint, 3 - Polyline, 5 - Polygon)
            reader.ReadDouble(); // (xmin)
            reader.ReadDouble(); // (ymin)
            reader.ReadDouble(); // (xmax)
            reader.ReadDouble(); // (ymax)

            // Part boundaries are skipped, so all parts are joined into one point list; e.g.
            // nParts 2 and nPoints 5 skips two ints and returns 5 points.
            nParts = reader.ReadInt32();
            nPoints = reader.ReadInt32();

            for (i = 0; i < nParts; i++)
                reader.ReadInt32();
                
            for (i = 0; i < nPoints; i++)
            {
                points.Add(new DPoint(reader.ReadDouble(), reader.ReadDouble()));
            }
			return points;
		}
		#endregion Shapes

		#region Connectivity structure
		/// <summary>
		/// Returns false only when none of the N_1_Desc to N_9_Desc tables exists; the
		/// lowest-numbered one found is used, together with its JTopo and JTopo2 tables.
		/// </summary>
		private bool ReadConnectivity()
		{
			// get N_#_Desc
			int i;
			int layer = 0;

			for (i = 1; i < 10; i++)
			{
				if (GetTable("N_" + i.ToString() + "_Desc") != null)
				{
					layer = i;
					break;
				}
			}
			if (layer == 0)
				return false;


            DataTable table;
			int eid;
			// maxEID tracks junction EIDs only, because the JTopo stream holds one record per
			// junction EID.
			int maxEID = 0;

			// read N_#_Desc
			table = GetTable("N_" + layer.ToString() + "_Desc");

			// load mJunctionDesc and mEdgeDesc
			foreach (DataRow row in table.Rows)
			{
				eid = Convert.ToInt32(row["EID"]);
				// ElementType 1 marks a junction; any other value is treated as an edge. A
				// repeated EID makes Hashtable.Add throw.
				if ((Int16)row["ElementType"] == 1)
				{
					mJuncEidToClass.Add(eid, Convert.ToInt32(row["UserClassID"]));
					mJuncEidToID.Add(eid, Convert.ToInt32(row["UserID"]));
					if (eid > maxEID)
						maxEID = eid;
				}
				else
				{
					mEdgeEidToClass.Add(eid, Convert.ToInt32(row["UserClassID"]));
					mEdgeEidToID.Add(eid, Convert.ToInt32(row["UserID"]));
				}
			}

			// read N_#_JTopo into MemoryStream
			MemoryStream jtopo = new MemoryStream();
			table = GetTable("N_" + layer.ToString() + "_JTopo");
			DataView dv = new DataView(table);
			// Pages are joined in PageNumber order into one continuous stream, so a record can
			// span a page boundary and still be read in sequence.
			dv.Sort = "PageNumber ASC";
            byte[] pageBytes;
            foreach (DataRowView drv in dv)
			{
                pageBytes = (byte[])drv["PageBlob"];
                jtopo.Write(pageBytes, 0, pageBytes.Length);
			}

			// read N_#_JTopo2 into MemoryStream
			MemoryStream jtopo2 = new MemoryStream();
			table = GetTable("N_" + layer.ToString() + "_JTopo2");
			dv = new DataView(table);
			dv.Sort = "PageNumber ASC";
			foreach (DataRowView drv in dv)
			{
				pageBytes = (byte[])drv["PageBlob"];
				jtopo2.Write(pageBytes, 0, pageBytes.Length);
			}

			// read MemoryStreams with BinaryReader, load mTopoJunctions
			ArrayList topoJuncs = new ArrayList();
			// Both streams must be rewound after writing; JTopo is then read straight through,
			// while JTopo2 is read by seeking to blocks.
			jtopo.Seek(0, SeekOrigin.Begin);
			jtopo2.Seek(0, SeekOrigin.Begin);

			BinaryReader r1 = new BinaryReader(jtopo);
			BinaryReader r2 = new BinaryReader(jtopo2);
			// for some reason the element at index 0 makes the index
			// off by one so throw a null in index 0 to cancel it out
			topoJuncs.Add(null);
			// Each call consumes one 32-byte record from r1, so records are matched to EIDs purely
			// by position: EID 1 first, then EID 2, and so on. The null placeholder makes
			// topoJuncs[i] belong to EID i.
			for (i = 1; i <= maxEID; i++)
                topoJuncs.Add(ReadJunctionInfo(r1, r2));

			if (mDumpConnectivity)
			{
				// Writes Connectivity.txt in the database's folder and overwrites any earlier
				// copy.
				StreamWriter stream = new StreamWriter(Path.GetDirectoryName(mDatabase.DataSource) + "\\Connectivity.txt", false);
				i = 1;
				while (i <= maxEID)
				{
					if (!mJuncEidToID.ContainsKey(i))
					{
						stream.WriteLine("Junction EID:{0}", i);
					}
					else
					{
						stream.WriteLine("Junction EID:{0,-6} {1}:{2}", i, mClassIdToName[mJuncEidToClass[i]], mJuncEidToID[i]);
						// Each list is flat, with an edge EID followed by the EID of the junction
						// at that edge's other end, repeated for each connection.
						ArrayList eids = topoJuncs[i] as ArrayList;
						for (int k = 0; k < eids.Count; k += 2)
						{
							int eid1 = (int)eids[k];
							int eid2 = (int)eids[k + 1];

							object id1 = mEdgeEidToID[eid1];
							object id2 = mJuncEidToID[eid2];
							object lType1 = mEdgeEidToClass[eid1];
							object lType2 = mJuncEidToClass[eid2];
							// Hashtable lookups of an unknown EID give null, which is printed as
							// "Empty:0".
							string des1 = lType1 == null ? "Empty:0" : String.Format("{0}:{1}", mClassIdToName[lType1], id1);
							string des2 = lType2 == null ? "Empty:0" : String.Format("{0}:{1}", mClassIdToName[lType2], id2);

							stream.WriteLine("   Edge EID:{0,-6} {1,-25}  Junction EID:{2,-6} {3,-25}", eid1, des1, eid2, des2);
						}
					}

					i++;
				}
				stream.Close();
			}


			// fill in the component objects from mTopoJunctions
			i = 1;
			// Index 0 is the placeholder, so the walk starts at EID 1.
			while (i < topoJuncs.Count)
			{
				JunctionObject j = GetJunctionFromEid(i);
				ArrayList eids = topoJuncs[i] as ArrayList;

				// Junction EIDs with no loaded JunctionObject, such as those from tables missing
				// from the database, are passed over.
				if (j == null || eids.Count == 0)
				{
					i++;
					continue;
				}

				for (int k = 0; k < eids.Count; k += 2)
				{
					EdgeObject e = GetEdgeFromEid((int)eids[k]);
					JunctionObject j1 = GetJunctionFromEid((int)eids[k+1]);

					if (e == null)
						continue;

					// An edge listed under both of its junctions is assigned twice, so the
					// junction with the higher EID decides the final Node1/Node2 order. j1 may be
					// null when the far junction was not loaded.
					e.Node1 = j;
					e.Node2 = j1;
				}

				i++;
			}
			return true;
		}

		/// <summary>
		/// Reads four pairs of 32-bit values, each masked to its low 28 bits: an edge EID and a
		/// junction EID. A (0,0) pair is an empty slot and is skipped.
		/// </summary>
		private ArrayList ReadJunctionInfo(BinaryReader r1, BinaryReader r2)
		{
			int i, idx, next;
			ArrayList retVal = new ArrayList();

			for (i = 0; i < 4; i++)
			{
				idx = (int)r1.ReadUInt32() & 0xFFFFFFF;
				next = (int)r1.ReadUInt32() & 0xFFFFFFF;

				if (idx == 0 && next == 0)
					continue;

				// Only the fourth slot can link onward: an edge EID of 0 with a non-zero second
				// value means the list continues in JTopo2 at that block number.
				if (idx == 0 && next > 0 && i == 3)
				{
					ReadExtraJunctionInfo(r2, next, retVal);
				}
				else
				{
					retVal.Add(idx);
					retVal.Add(next);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Blocks in the JTopo2 stream are 32 bytes and numbered from 1, so block 3 starts at byte
		/// 64. It appends to the caller's list and recurses while the fourth slot links to a
		/// further block.
		/// </summary>
		private void ReadExtraJunctionInfo(BinaryReader extraReader, int block, ArrayList retVal)
		{
			int i, idx, next;
			// [0x8000][8 xEID][8 xEID]
			// [0x8000][8 xEID][8 next_0x8000_block]
			// [0x8000][8 num_extensions][8 prev_0x8000_block][extension_count * 8 byte eids]

			extraReader.BaseStream.Seek((block - 1) * 32, SeekOrigin.Begin);

			for (i = 0; i < 4; i++)
			{
				idx = (int)extraReader.ReadUInt32() & 0xFFFFFFF;
				next = (int)extraReader.ReadUInt32() & 0xFFFFFFF;
				if (idx == 0 && next > 0 && i == 3)
					ReadExtraJunctionInfo(extraReader, next, retVal);
				else
				{
					// Unlike the primary record, an empty pair here ends the block instead of
					// being skipped.
					if (idx == 0 && next == 0)
						break;

					retVal.Add(idx);
					retVal.Add(next);
				}
			}
		}

		/// <summary>
		/// Two-level lookup: the class id selects the per-table Hashtable, then the user id selects
		/// the object; either key missing gives null.
		/// </summary>
		private JunctionObject GetJunction(int classID, int userID)
		{
			if (!mJunctions.ContainsKey(classID))
				return null;

			Hashtable ht = mJunctions[classID] as Hashtable;
			if (!ht.ContainsKey(userID))
				return null;

			return ht[userID] as JunctionObject;
		}

		private JunctionObject GetJunctionFromEid(int eid)
		{
			if (!mJuncEidToClass.ContainsKey(eid))
				return null;

			// The two EID maps are filled together, so an EID found in the class map is also in
			// the id map.
			int id1 = (int)mJuncEidToClass[eid];
			int id2 = (int)mJuncEidToID[eid];

			return GetJunction(id1, id2);
		}

		private EdgeObject GetEdge(int classID, int userID)
		{
			if (!mEdges.ContainsKey(classID))
				return null;

			Hashtable ht = mEdges[classID] as Hashtable;
			if (!ht.ContainsKey(userID))
				return null;

			return ht[userID] as EdgeObject;
		}

		private EdgeObject GetEdgeFromEid(int eid)
		{
			if (!mEdgeEidToClass.ContainsKey(eid))
				return null;

			int id1 = (int)mEdgeEidToClass[eid];
			int id2 = (int)mEdgeEidToID[eid];

			return GetEdge(id1, id2);
		}
		#endregion Connectivity

		// returns a datatable from the current data loaded
		private DataTable GetTable(string name)
		{
			return GetTable(mDatabase, name);
		}

		// returns a datatable from the specified database given the table name
		public static DataTable GetTable(OleDbConnection database, string tableName)
		{
            DataSet set = new DataSet();
            // The name is wrapped in brackets, with any ']' doubled so it cannot end the quoting
            // early; e.g. "a]b" becomes "[a]]b]" and null becomes "[]".
            string quotedName = "[" + (tableName ?? "").Replace("]", "]]") + "]";
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from " + quotedName, database);
			try
			{
				// Any failure, such as a missing table, gives null; callers treat null as "table
				// not present".
				adapter.Fill(set, tableName);
			}
			catch (Exception)
			{
				return null;
			}
			return set.Tables[tableName];
		}
		#region Config File Validation
		/// <summary>
		/// Make sure the config file has all the fields it needs to in order to convert
		/// properly from ESRI into DESS
		/// </summary>
		private void ValidateConfig()
		{
			//make sure nodes have the things it needs
			if (mDataTypes.ContainsKey("Node"))
			{
				// Each type is checked only if the configuration defines it; the first DataConfig
				// with gaps throws, and later ones are not examined.
				foreach (DataConfig data in mDataTypes["Node"] as ArrayList)
				{
					ValidateConfigForType("Node", data,
						"ShapeField",
						"ObjectIDField",
						"Name",
						"Description",
						"CanDeleteOrphans");
				}
			}

			if (mDataTypes.ContainsKey("Line"))
			{
				foreach (DataConfig data in mDataTypes["Line"] as ArrayList)
				{
					ValidateConfigForType("Line", data,
						"ShapeField",
						"ObjectIDField",
						"Name",
						"ReferenceType",
						"Length",
						"Phasing",
						"Voltage",
						"Area",
						"Owner",
						"IsMeterLayer");
				}
			}

			if (mDataTypes.ContainsKey("Switch"))
			{
				foreach (DataConfig data in mDataTypes["Switch"] as ArrayList)
				{
					ValidateConfigForType("Switch", data,
						"ObjectIDField",
						"ReferenceType",
						"SwitchNumber",
						"OpenPhasing",
						"Phasing",
						"Area",
						"Owner",
						"Address");
				}
			}

			if (mDataTypes.ContainsKey("Transformer"))
			{
				foreach (DataConfig data in mDataTypes["Transformer"] as ArrayList)
				{
					ValidateConfigForType("Transformer", data,
						"ObjectIDField",
						"ReferenceType",
						"Phasing",
						"TransformerNumber",
						"Area",
						"Address",
						"Owner");
				}
			}

			if (mDataTypes.ContainsKey("Meter"))
			{
				foreach (DataConfig data in mDataTypes["Meter"] as ArrayList)
				{
					ValidateConfigForType("Meter", data,
						"ObjectIDField",
						"Phasing",
						"MeterNumber",
                        "Name",
						"Address",
						"Amps",
						"Voltage");
				}
			}
		}

		/// <summary>
		/// Lists every missing symbol and an empty TableName in a single ImportException, so the
		/// whole gap for one table is reported at once.
		/// </summary>
		private void ValidateConfigForType(string type, DataConfig data, params string[] fields)
		{
			List<string> missingFields = new List<string>();

			foreach (string field in fields)
			{
				if (data[field] == null)
				{
					missingFields.Add(field);
				}
			}

			if (missingFields.Count > 0 || String.IsNullOrEmpty(data.TableName))
			{
				string message = String.Format("ESRI Config file is missing required elements.\n{0} section for table '{1}' is missing the following fields:\n",
					type, data.TableName);

				foreach (string field in missingFields)
					message += String.Format("\t{0}\n", field);

				if (String.IsNullOrEmpty(data.TableName))
					message += "\tTableName\n";

				throw new ImportException(message, ImportException.ExceptionTypeEnum.DataException);
			}
		}
		#endregion Config File Validation
	}

	/// <summary>
	/// A string-to-int map over DictionaryBase. Add throws on a duplicate key, while the indexer
	/// setter overwrites.
	/// </summary>
	public class StringIntDictionary : DictionaryBase
	{
		public StringIntDictionary() : base() {}

		public int this[string key]
		{
			// The getter unboxes, so a missing key throws instead of returning 0.
			get { return (int)Dictionary[key]; }
			set { Dictionary[key] = value;}
		}

		public ICollection Keys
		{
			get { return Dictionary.Keys; }
		}

		public ICollection Values
		{
			get { return Dictionary.Values; }
		}

		public bool Contains(string key)
		{
			return (Dictionary.Contains(key));
		}

		public void Add(string key, int val)
		{
			Dictionary.Add(key, val);
		}

		public void Remove(string key)
		{
			Dictionary.Remove(key);
		}
	}
}
