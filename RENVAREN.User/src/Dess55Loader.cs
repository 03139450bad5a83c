/*
 * Imports a DESS system database and its reference database into a UserSystem. Both are read
 * through OleDb with the Jet provider, and the map files named by each layer are also read.
 * LoadSystem opens the system file and reads SystemInfo, which gives the reference file path, the
 * MVA base and the load period. It then opens the reference file and runs one loader per table in
 * a fixed order, because later loaders look up what earlier ones added to mSystem: layers and map
 * objects, reference libraries, nodes, lines, then each kind of element. Most per-row failures go
 * into the shared mErrors collection as warnings and the row is skipped. Only a failure to open
 * either database is reported as fatal.
 */
using System;
using System.IO;
using System.Collections;

using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Data;
using System.Data.OleDb;

using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.Detailed;

namespace RENVAREN.User
{
	/// <summary>
	/// The main class for loading Dess 5.5's system file format
	/// </summary>
	/// <remarks>
	/// This class will import most of the data from the Dess 5.5 format, including:
	/// <list type="bullets">
	/// <item>Children found on the layer and reference tables</item>
	/// <item>IsPhaseToPhase property of Loads</item>
	/// </list>
	/// <para>
	/// This class will not import:
	/// <list type="bullets">
	/// <item>The UsageTable (commenting on usage cannot be imported into this software version)</item>
	/// <item>Load Characteristic curve data on the CategoryTable</item>
	/// <item>Load unit peak factors on the CategoryTable</item>
	/// <item>The Correction Factor on the ConductorTable</item>
	/// </list>
	/// </para>
	/// </remarks>
	[ComVisible(true)]
	public class Dess55Loader
	{
		/// <summary>
		/// Target system that every loader adds references, nodes and elements to; it is set on
		/// each LoadSystem call.
		/// </summary>
		UserSystem			mSystem;
		ErrorCollection		mErrors;
		string				mSystemPath;
		/// <summary>
		/// Read from the cCatFile key in SystemInfo; replaced by the user's choice if that file
		/// does not exist.
		/// </summary>
		string				mReferencePath;
		/// <summary>
		/// XML settings file beside the executable that can map week and season descriptions to
		/// explicit day or month masks.
		/// </summary>
		string				mSettingsPath;

		/// <summary>
		/// Read from SystemInfo and used only to rescale SeasonkWh load readings in LoadLoads.
		/// </summary>
		int					mLoadPeriod;
		/// <summary>
		/// Read from SystemInfo; source impedances are multiplied by 100 and divided by this value.
		/// </summary>
		int					mMVABase;

		OleDbConnection		mSystemConn;
		OleDbConnection		mReferenceConn;

		/// <summary>
		/// ID of the week reference covering all seven days, or of one created when none exists;
		/// category characteristics and component sets point at it.
		/// </summary>
		int					mFullWeekID;
		int					mFullYearID;

		/// <summary>
		/// Keyed by layer ID plus "N" or "L" for map objects by map ID, and by that key plus "id"
		/// for DAT record positions by database ID; for layer 4 the keys are "4N", "4Nid", "4L" and
		/// "4Lid".
		/// </summary>
		Hashtable			mMapObjects;

		/// <summary>
		/// The settings path depends only on the executable location, so it is fixed once per
		/// instance.
		/// </summary>
		public Dess55Loader()
		{
			mSettingsPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Dess55UpgradeSettings.xml";
		}

		/// <summary>
		/// Runs the whole import and returns the collected errors; a fatal entry means nothing past
		/// that point was loaded. Cancelling the reference file dialog, or choosing a file that
		/// still does not exist, returns early with no error recorded and only SystemInfo applied.
		/// </summary>
		public ErrorCollection LoadSystem(UserSystem system, string sourcePath)
		{
			// Reset so that a second LoadSystem call on the same instance does not keep the
			// full-week and full-year IDs from the previous file.
			mFullWeekID = 0;
			mFullYearID = 0;

			mMapObjects = new Hashtable();

			//Load the system file
			mSystem = system;
			mErrors = new ErrorCollection();
			mSystemPath = sourcePath;

			try
			{
				// The path is concatenated into the connection string as given. Any exception
				// while opening is turned into a fatal error.
				mSystemConn = OleDbConnections.Create(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+mSystemPath+";");
			}
			catch
			{
				mErrors.Add(new Error((int)MessageID.IO_OpenSystemFailure, "Could not open DESS system file:'"+mSystemPath+"'", 
					ErrorType.FatalError, mSystemPath));

				return mErrors;
			}

			// Must run before the reference file is opened, since it supplies mReferencePath, as
			// well as the MVA base and load period used much later.
			LoadSystemInfo();

			//Load the reference file
			if(!File.Exists(mReferencePath))
			{
				//This clause is for when zip files are migrated from desktop to server,
				//the absolute path to the file can't be known until it is online and therefore
				//I need to prompt the user for the location and save it again for the next time.
				OpenFileDialog dlg = new OpenFileDialog();
				// Starts the dialog at the stored path so the user sees the expected file name.
				dlg.FileName = mReferencePath;
				dlg.Title = "Select System Reference Data File";
				dlg.Filter = "DESS Reference Data (*.dsr)|*.dsr|All Files (*.*)|*.*";
				// Anything but OK stops the import without adding an error.
				if(dlg.ShowDialog() != DialogResult.OK) return mErrors;
				mReferencePath = dlg.FileName;

				// A typed-in name that does not exist also ends the import silently.
				if(!File.Exists(mReferencePath)) return mErrors;
			}

			try
			{
				mReferenceConn = OleDbConnections.Create(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+mReferencePath+";");
			}
			catch
			{
				mErrors.Add(new Error((int)MessageID.IO_OpenReferenceFailure, "Could not open DESS reference data file:'"+mReferencePath+"'", 
					ErrorType.FatalError, mReferencePath));

				return mErrors;
			}

			// Layers and their map objects must be loaded before nodes and lines, which find their
			// layer and map geometry through them.
			LoadLayerInfo();

			// Day and month types must precede categories, which use mFullWeekID and mFullYearID,
			// and components must precede categories, which look components up by ID.
			LoadTransRefInfo();
			LoadConductorInfo();
			LoadDayTypeInfo();
			LoadMonthTypeInfo();
			LoadComponentInfo();
			LoadCategoryInfo();

			// Nodes load first among network items because lines and every element look up their
			// node(s) in mSystem.Nodes by ID.
			LoadNodes();
			LoadLines();
			LoadSwitches();
			LoadSources();
			LoadPowerTrans();
			LoadMotorGen();
			LoadDistTrans();
			LoadRegulators();
			LoadReactors();
			LoadCapacitors();
			// Loads come last since each one needs its category and season references already
			// present.
			LoadLoads();

			return mErrors;
		}

		/// <summary>
		/// Fills a new DataSet with every row of the named table and returns that DataTable; the
		/// name is placed into the SQL text unquoted.
		/// </summary>
		DataTable GetTable(OleDbConnection conn, string tableName)
		{
			DataSet ds = new DataSet();
			DataTable dt;

			OleDbDataAdapter ada = new OleDbDataAdapter("select * from "+tableName, conn);
			ada.Fill(ds, tableName);

			dt = ds.Tables[tableName];

			return dt;
		}

		/// <summary>
		/// Reads four key/value rows from SystemInfo, with each value stored as a string. A missing
		/// key leaves the Select result empty, and rows[0] then throws out of LoadSystem, since
		/// nothing here catches it.
		/// </summary>
		void LoadSystemInfo()
		{
			DataTable table = GetTable(mSystemConn, "SystemInfo");

			DataRow[] rows = table.Select("cKey = 'cCatFile'");
			mReferencePath = (string)rows[0]["cValue"];

			rows = table.Select("cKey = 'iMVABase'");
			mMVABase = Convert.ToInt32((string)rows[0]["cValue"]);

			rows = table.Select("cKey = 'iLoadPeriod'");
			mLoadPeriod = Convert.ToInt32((string)rows[0]["cValue"]);

			rows = table.Select("cKey = 'iProjectionType'");
			int projection = Convert.ToInt32((string)rows[0]["cValue"]);
			// Projection codes map to coordinate units: 1 to 21 give SPC_NAD27, 22 gives
			// SPC_NAD27m, 23 gives SPC_NAD83m and 25 gives UTM. Any other value, 24 included,
			// gives Unknown.
			if(projection >= 1 && projection <= 21) mSystem.CoordinateUnit = CoordinateUnit.SPC_NAD27;
			else if(projection == 22) mSystem.CoordinateUnit = CoordinateUnit.SPC_NAD27m;
			else if(projection == 23) mSystem.CoordinateUnit = CoordinateUnit.SPC_NAD83m;
			else if(projection == 25) mSystem.CoordinateUnit = CoordinateUnit.UTM;
			else mSystem.CoordinateUnit = CoordinateUnit.Unknown;
		}

		/// <summary>
		/// Creates one DessLayer per Layers row and reads its node and line map files into
		/// mMapObjects. A row that raises PropertyRangeException is skipped before its maps are
		/// read, so nodes on that layer later find no map tables.
		/// </summary>
		void LoadLayerInfo()
		{
			string path;
			DessLayer layer;

			DataTable table = GetTable(mSystemConn, "Layers");
			foreach(DataRow row in table.Rows)
			{
				// Type 2 rows are skipped entirely, so nodes referencing such a layer get no
				// LayerRef from the reference lookup.
				if((int)row[(int)LayerItem.Type] == 2) //A type of "Other" was stored under DESS 5.5
				{
					//Not supported, ignore layer

					continue;
				}

				layer = (DessLayer)mSystem.NewReference((int)ReferenceType.Layer);

				try
				{
					layer.ID = (int)row[(int)LayerItem.ID];
					layer.Voltage = (int)row[(int)LayerItem.Voltage];
					// The stored voltage is divided by 1000 for the label, so 12470 becomes "12.47
					// V".
					layer.Description = ((float)(layer.Voltage/1000f)).ToString()+" V";
					// Column 14 equal to 3 gives a Ground layer and any other value gives Neutral;
					// LoadLoads later reads this to set IsPhaseToPhase.
					layer.Type = ((int)row[14] == 3 ? LayerType.Ground : LayerType.Neutral);
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in layer data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, layer));
					continue;
				}

				// Map paths are resolved against the system file location before reading, since
				// stored absolute paths may no longer exist.
				path = CheckMapPath((string)row[(int)LayerItem.NodeMap], mSystemPath);
				ReadMapObjects(path, "N", layer);

				path = CheckMapPath((string)row[(int)LayerItem.LineMap], mSystemPath);
				ReadMapObjects(path, "L", layer);

				try
				{
					mSystem.References.Add(layer);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add layer item", ErrorType.WarningOrHint, layer));
				}
			}
		}

		/// <summary>
		/// Returns the stored path if that file exists; otherwise it keeps only the file name and
		/// places it in the system file's directory. For example, a stored "C:\old\net.tab" with
		/// the system file in "D:\new" becomes "D:\new\net.tab".
		/// </summary>
		string CheckMapPath(string mapPath, string systemPath)
		{
			if(File.Exists(mapPath)) 
				return mapPath;
			else
				return Path.GetDirectoryName(systemPath)+"\\"+Path.GetFileName(mapPath);
		}

		/// <summary>
		/// Builds the two lookup tables a node or line needs to find its geometry. Map objects are
		/// keyed by map ID, and DAT record positions are keyed by database ID. Hashtable.Add throws
		/// on a duplicate map-object ID or on a second call with the same layer and type, and
		/// nothing catches it.
		/// </summary>
		void ReadMapObjects(string tabPath, string type, DessLayer layer)
		{
			Hashtable unsortedTable = new Hashtable();
			Hashtable sortedTable;

			MapLayer mapLayer = new MapLayer();
			MapReader.Read(tabPath, mapLayer, new ProgressTracker());
			MapObjectCollection objects = mapLayer.MapObjects();
			foreach(MapObject obj in objects) unsortedTable.Add(obj.ID, obj);

			// Stored before the DAT file is opened, so a missing DAT file throws after the map
			// half is already registered.
			mMapObjects.Add(""+layer.ID+type, unsortedTable);

			//Open the DAT file to get the unsorted database index
			//This only matters if the tab part of the map is sorted
			//in a different order than the DAT part.
			sortedTable = new Hashtable();
			// The DAT file shares the tab file's directory and base name, with the extension
			// replaced by ".DAT".
			string datPath = Path.GetDirectoryName(tabPath)+"\\"+Path.GetFileNameWithoutExtension(tabPath)+".DAT";
			FileStream stream = new FileStream(datPath, FileMode.Open);
			BinaryReader reader = new BinaryReader(stream);
			// The file is read as a 65-byte header followed by fixed 33-byte records; a 164-byte
			// file gives (164-65)/33 = 3 records, and a partial trailing record is dropped.
			int n = (int)(((int)stream.Length-65)/33);
			int i;
			string id;
			for(i=0; i<n; i++)
			{
				stream.Position = 65+i*33;
				// A record whose first character is '*' is skipped but still occupies its slot, so
				// later records keep their positions.
				if(reader.ReadChar() == '*') continue;
				// The ID is the next 20 characters. Int32.Parse accepts surrounding padding spaces
				// but throws on any other non-digit, and that exception leaves LoadSystem.
				id = new String(reader.ReadChars(20));
				// Stores the 1-based record position, which LoadNodes and LoadLines use as the
				// map-object key; record i = 0 maps to 1.
				sortedTable[Int32.Parse(id)] = i+1;

			}

			mMapObjects.Add(""+layer.ID+type+"id", sortedTable);
		}

		/// <summary>
		/// Creates a transformer reference per Transformer row in the reference file. Only
		/// PropertyRangeException is caught per row, so a null column that fails a cast ends the
		/// whole import.
		/// </summary>
		void LoadTransRefInfo()
		{
			UserTransformerRef trans;

			DataTable table = GetTable(mReferenceConn, "Transformer");
			foreach(DataRow row in table.Rows)
			{
				trans = mSystem.NewReference((int)ReferenceType.Transformer) as UserTransformerRef;

				try
				{
					trans.ID = (int)row[(int)TransformerRefItem.ID];
					trans.Description = (string)row[(int)TransformerRefItem.Description];
					// Packaging codes 1, 2, 3 and 5 map to Pad, Pole, Vault and Submersible; 4 and
					// any other code give Unknown.
					switch((int)row[(int)TransformerRefItem.PackagingType])
					{
						case 1 : trans.Mounting = TransformerMounting.Pad;
							break;
						case 2 : trans.Mounting = TransformerMounting.Pole;
							break;
						case 3 : trans.Mounting = TransformerMounting.Vault;
							break;
						case 5 : trans.Mounting = TransformerMounting.Submersible;
							break;
						default : trans.Mounting = TransformerMounting.Unknown;
							break;
					}
					trans.Winding = (WindingType)row[(int)TransformerRefItem.Winding];
					trans.Size = (float)row[(int)TransformerRefItem.Size];
					// Any winding other than Single has its size tripled, so a stored 50 becomes
					// 150.
					if(trans.Winding != WindingType.Single) trans.Size *= 3f;
					trans.TotalImp = new Complex((float)row[(int)TransformerRefItem.TotalR], (float)row[(int)TransformerRefItem.TotalX]);
					trans.HighTertiaryImp = new Complex((float)row[(int)TransformerRefItem.HighTertiaryR], (float)row[(int)TransformerRefItem.HighTertiaryX]);
					trans.LowTertiaryImp = new Complex((float)row[(int)TransformerRefItem.LowTertiaryR], (float)row[(int)TransformerRefItem.LowTertiaryX]);
					trans.HVNeutralGrounded = (bool)row[(int)TransformerRefItem.GroundedHVNeutral];
					trans.HVNeutralImp = new Complex((float)row[(int)TransformerRefItem.HVNeutralR], (float)row[(int)TransformerRefItem.HVNeutralX]);
					trans.LVNeutralGrounded = (bool)row[(int)TransformerRefItem.GroundedLVNeutral];
					trans.LVNeutralImp = new Complex((float)row[(int)TransformerRefItem.LVNeutralR], (float)row[(int)TransformerRefItem.LVNeutralX]);
					trans.HasHVTap = (int)row[(int)TransformerRefItem.HighVoltageTaps] == 1;
					trans.LowVoltage = (int)row[(int)TransformerRefItem.LowVoltage];
					trans.HighVoltage = (int)row[(int)TransformerRefItem.HighVoltage];
					// The real part is the no-load loss and the imaginary part is three times it,
					// so 0.2 gives (0.2, 0.6). LoadPowerTrans uses the same rule.
					trans.Losses = new Complex((float)row[(int)TransformerRefItem.NoLoadLoss], (float)row[(int)TransformerRefItem.NoLoadLoss]*3);
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in transformer reference: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, trans));
					continue;
				}

				try
				{
					mSystem.References.Add(trans);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add transformer reference item", ErrorType.WarningOrHint, trans));
				}
			}
		}

		/// <summary>
		/// Creates a conductor library entry per Conductor row, with overhead or underground set
		/// from the type code, where 1 means overhead.
		/// </summary>
		void LoadConductorInfo()
		{
			UserConductor cond;

			DataTable table = GetTable(mReferenceConn, "Conductor");
			foreach(DataRow row in table.Rows)
			{
				cond = mSystem.NewReference((int)ReferenceType.Conductor) as UserConductor;

				try
				{
					cond.ID = (int)row[(int)ConductorItem.ID];
					cond.Description = (string)row[(int)ConductorItem.Description];
					cond.IsOverhead = (int)row[(int)ConductorItem.ConductorType] == 1;
					// The stored material code is shifted up by one before it is cast, so stored 0
					// becomes enum value 1.
					cond.Material = (ConductorMaterial)((int)row[(int)ConductorItem.Material]+1);
					// The stored area is divided by the fixed factor 1.9735544 to get
					// CrossSection.
					cond.CrossSection = (float)((float)row[(int)ConductorItem.Area]/1.9735544f);
					cond.NominalVoltage = (int)row[(int)ConductorItem.NominalVoltage];
					cond.PositiveImp = new Complex((float)row[(int)ConductorItem.PositiveR], (float)row[(int)ConductorItem.PositiveX]);
					cond.ZeroImp = new Complex((float)row[(int)ConductorItem.ZeroR], (float)row[(int)ConductorItem.ZeroX]);
					cond.ChargingCap = (float)row[(int)ConductorItem.ChargingC];
					cond.HotRating = (float)row[(int)ConductorItem.HotRating];
					cond.HotEmergencyRating = (float)row[(int)ConductorItem.HotEmergencyRating];
					cond.ColdRating = (float)row[(int)ConductorItem.ColdRating];
					cond.ColdEmergencyRating = (float)row[(int)ConductorItem.ColdEmergencyRating];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in conductor data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, cond));
					continue;
				}

				try
				{
					mSystem.References.Add(cond);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add conductor library item", ErrorType.WarningOrHint, cond));
				}
			}
		}

		/// <summary>
		/// Creates a Week reference per DayType row and decides its days in three steps: the
		/// settings file, then the built-in names in coreTypes, then GetEmptyDays. It also records
		/// which week covers all seven days.
		/// </summary>
		void LoadDayTypeInfo()
		{
			Week week;

			//This method allows week type descriptions to designate particular
			//days of the week
			DataTable table = GetTable(mReferenceConn, "DayType");
			// The settings file is looked up by the key "Week." plus the row description, and the
			// result defaults to "0" when the key is absent.
			XmlIni settings = new XmlIni(mSettingsPath);

			string[] coreNames = new string[3]{"Week", "Weekday", "Weekend"};
			// Bit masks over DayType with Monday in the low bit: 127 is all seven days, 31 covers
			// the first five days and 96 covers the last two. These masks assume the enum's bit
			// order.
			int[] coreValues = new int[3]{127, 31, 96};
			Hashtable coreTypes = new Hashtable();
			for(int i=0; i<coreNames.Length; i++) coreTypes[coreNames[i]] = coreValues[i];

			foreach(DataRow row in table.Rows)
			{
				week = (Week)mSystem.NewReference((int)ReferenceType.Week);

				try
				{
					week.ID = (int)row[(int)DayTypeItem.ID];
					week.Description = (string)row[(int)DayTypeItem.Description];
					// A missing or zero setting gives no days, which sends the row to the
					// fallbacks below.
					week.Days = (DayType)Convert.ToInt32(settings.GetSetting("Week."+(string)row[(int)DayTypeItem.Description], "0"));
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in day type data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, week));
					continue;
				}

				// Fallbacks apply only when the settings file gave no days; the built-in names are
				// matched exactly against the description.
				if(week.NumDays() == 0)
				{
					if(coreTypes.ContainsKey(row[(int)DayTypeItem.Description]))
						week.Days = (DayType)(int)coreTypes[row[(int)DayTypeItem.Description]];
					else
					{
						// The float in column 3 is read as the fraction of the week, and 0.02 is
						// added before truncating. For example, 0.714 becomes (0.734*7) = 5.14,
						// which truncates to 5, whereas 0.714*7 alone is 4.998 and would truncate
						// to 4.
						week.Days = GetEmptyDays((int)(((float)row[3]+0.02)*7));
					}
				}

				try
				{
					mSystem.References.Add(week);
					// If several weeks cover all seven days, the last one added wins.
					if(week.NumDays() == 7) mFullWeekID = week.ID;
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add week type library item", ErrorType.WarningOrHint, week));
				}
			}

			// Ensures categories always have a full-week reference to point at; the created week
			// has no description.
			if(mFullWeekID == 0)
			{
				week = (Week)mSystem.NewReference((int)ReferenceType.Week);
				week.Days = (DayType)127;
				mSystem.References.Add(week);
				mFullWeekID = week.ID;
			}
		}

		/// <summary>
		/// Picks numDays days for a week whose days are not otherwise known, favouring days least
		/// used by weeks already in the system. Ties are broken in order from Sunday to Saturday.
		/// For example, with one existing Monday-to-Friday week and numDays 2, Sunday and Saturday
		/// have count 0 and are chosen. A value of 0 or less returns no days.
		/// </summary>
		DayType GetEmptyDays(int numDays)
		{
			DayType days = (DayType)0;
			DayType[] vals = new DayType[]{DayType.Sunday, DayType.Monday, DayType.Tuesday, DayType.Wednesday, 
				DayType.Thursday, DayType.Friday, DayType.Saturday};
			int[] counts = new int[7];

			// The week being loaded has not been added yet, and its Days are zero anyway, so only
			// earlier weeks shape the counts.
			foreach(Week week in mSystem.References.Values((int)ReferenceType.Week))
				for(int i=0; i<7; i++)
					if((vals[i] & week.Days) != 0) counts[i]++;

			int min;
			int n = numDays;
			// Each pass finds the lowest count and takes days holding it, raising their count.
			// Each pick lowers n, so the loop ends even if numDays exceeds seven; repeated days
			// just OR into the same bit.
			while(n > 0)
			{
				min = Int32.MaxValue;
				for(int i=0; i<7; i++) if(counts[i] < min) min = counts[i];

				for(int i=0; i<7; i++)
				{
					if(counts[i] == min)
					{
						days = days | vals[i];
						n--;
						counts[i]++;
						if(n == 0) break;
					}
				}
			}

			return days;
		}

		/// <summary>
		/// Mirrors LoadDayTypeInfo for seasons: months come from the settings file, then the
		/// built-in names, then GetEmptyMonths. It also copies the two temperatures and records the
		/// season covering all twelve months.
		/// </summary>
		void LoadMonthTypeInfo()
		{
			Season season;

			//This method allows season type descriptions to designate particular
			//months of the year
			DataTable table = GetTable(mReferenceConn, "MonthType");

			XmlIni settings = new XmlIni(mSettingsPath);

			string[] coreNames = new string[5]{"Year", "Spring", "Summer", "Fall", "Winter"};
			// Month masks are paired by position with coreNames; 4095 is also used below for the
			// default full-year season.
			int[] coreValues = new int[5]{4095, 28, 224, 1792, 2051};
			Hashtable coreTypes = new Hashtable();
			for(int i=0; i<coreNames.Length; i++) coreTypes[coreNames[i]] = coreValues[i];

			foreach(DataRow row in table.Rows)
			{
				season = (Season)mSystem.NewReference((int)ReferenceType.Season);

				try
				{
					season.ID = (int)row[(int)MonthTypeItem.ID];
					season.Description = (string)row[(int)MonthTypeItem.Description];
					// The settings key is "Season." plus the description, with "0" as the default.
					season.Months = (MonthType)Convert.ToInt32(settings.GetSetting("Season."+(string)row[(int)MonthTypeItem.Description], "0"));
					season.DayTemperature = (float)row[(int)MonthTypeItem.ATemperature];
					season.NightTemperature = (float)row[(int)MonthTypeItem.BTemperature];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in month type data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, season));
					continue;
				}

				if(season.NumMonths() == 0)
				{
					if(coreTypes.ContainsKey(row[(int)MonthTypeItem.Description]))
						season.Months = (MonthType)(int)coreTypes[row[(int)MonthTypeItem.Description]];
					else
					{
						// Column 3 is treated as the fraction of the year and truncated without
						// the nudge the week code adds, so 0.25 gives 3 months and 0.2499 gives 2.
						season.Months = GetEmptyMonths((int)((float)row[3]*12));
					}
				}

				try
				{
					mSystem.References.Add(season);
					// If several seasons cover all twelve months, the last one added sets
					// mFullYearID.
					if(season.NumMonths() == 12) mFullYearID = season.ID;
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add season type library item", ErrorType.WarningOrHint, season));
				}
			}

			// Guarantees a full-year season exists for category characteristics, created with 4095
			// and no description.
			if(mFullYearID == 0)
			{
				season = (Season)mSystem.NewReference((int)ReferenceType.Season);
				season.Months = (MonthType)4095;
				mSystem.References.Add(season);
				mFullYearID = season.ID;
			}
		}

		/// <summary>
		/// Same least-used selection as GetEmptyDays over twelve months, with ties broken from
		/// January onward; for example, with only a Jan–Mar season present, a request for 2 returns
		/// April and May.
		/// </summary>
		MonthType GetEmptyMonths(int numMonths)
		{
			MonthType months = (MonthType)0;
			MonthType[] vals = new MonthType[]{MonthType.January, MonthType.February, MonthType.March, MonthType.April, 
				MonthType.May, MonthType.June, MonthType.July, MonthType.August,
				MonthType.September, MonthType.October, MonthType.November, MonthType.December};
			int[] counts = new int[12];

			foreach(Season season in mSystem.References.Values((int)ReferenceType.Season))
				for(int i=0; i<12; i++)
					if((vals[i] & season.Months) != 0) counts[i]++;

			int min;
			int n = numMonths;
			while(n > 0)
			{
				min = Int32.MaxValue;
				for(int i=0; i<12; i++) if(counts[i] < min) min = counts[i];

				for(int i=0; i<12; i++)
				{
					if(counts[i] == min)
					{
						months = months | vals[i];
						n--;
						counts[i]++;
						if(n == 0) break;
					}
				}
			}

			return months;
		}

		/// <summary>
		/// Creates a load component per Component row, including its 24 curve values from a binary
		/// column.
		/// </summary>
		void LoadComponentInfo()
		{
			LoadComponent comp;

			DataTable table = GetTable(mReferenceConn, "Component");
			foreach(DataRow row in table.Rows)
			{
				comp = (LoadComponent)mSystem.NewReference((int)ReferenceType.Component);

				try
				{
					comp.ID = (int)row[(int)LoadComponentItem.ID];
					comp.Description = (string)row[(int)LoadComponentItem.Description];
					comp.PV = (float)row[(int)LoadComponentItem.PLF];
					comp.QV = (float)row[(int)LoadComponentItem.QLF];
					comp.PowerFactor = (float)row[(int)LoadComponentItem.Pf];
					comp.MotorFactor = (float)row[(int)LoadComponentItem.MotorFactor];
					float ext = (float)row[(int)LoadComponentItem.Extinction];
					// Negative extinction values are clamped to 0 before they become the
					// reenergization factor.
					comp.ReenergizationFactor = ext < 0 ? 0 : ext;

					// Only the first 24 floats are copied. A blob shorter than 96 bytes makes the
					// array too short, and the resulting IndexOutOfRangeException is not caught
					// here.
					float[] curve = FloatArrayFromBLOB((byte[])row[(int)LoadComponentItem.Constituents]);
					for(int i=0; i<24; i++) comp.Curve[i] = curve[i];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in load component: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, comp));
					continue;
				}

				try
				{
					mSystem.References.Add(comp);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add load component library item", ErrorType.WarningOrHint, comp));
				}
			}
		}

		/// <summary>
		/// Builds each load category from one row. It adds one characteristics set tied to the full
		/// year and full week, an optional component set, and up to five curve sets. It depends on
		/// LoadDayTypeInfo, LoadMonthTypeInfo and LoadComponentInfo having run.
		/// </summary>
		void LoadCategoryInfo()
		{
			LoadCategory cat;

			DataTable table = GetTable(mReferenceConn, "Category");
			foreach(DataRow row in table.Rows)
			{
				cat = (LoadCategory)mSystem.NewReference((int)ReferenceType.Category);

				try
				{
					cat.ID = (int)row[(int)CategoryItem.ID];
					cat.Description = (string)row[(int)CategoryItem.Description];

					CharacteristicsInfoSet cis = new CharacteristicsInfoSet();
					// References are looked up by the full-year and full-week IDs fixed earlier,
					// so these IDs must exist in mSystem.References.
					cis.Season = (Season)mSystem.References[(int)ReferenceType.Season, mFullYearID];
					cis.Week = (Week)mSystem.References[(int)ReferenceType.Week, mFullWeekID];
					cis.PV = (float)row[(int)CategoryItem.PLF];
					cis.QV = (float)row[(int)CategoryItem.QLF];
					cis.PowerFactor = (float)row[(int)CategoryItem.PowerFactor];
					bool givenPf;
					// A stored power factor of 0 is replaced with 0.9 and also marks the category
					// as having reactive curves, which the curve loop reads below.
					if(cis.PowerFactor == 0) 
					{
						cis.PowerFactor = 0.9f;
						givenPf = true;
					}
					else givenPf = false;
					// The motor factor is fixed at 0.5 for every imported category; the row's
					// value is not read.
					cis.MotorFactor = 0.5f;
					cis.ReenergizationFactor = (float)row[(int)CategoryItem.Reenergization];
					cis.DayFactor = (float)row[(int)CategoryItem.DayFactor];
					cis.NightFactor = (float)row[(int)CategoryItem.NightFactor];

					cat.Characteristics.Add(cis);

					//Create a default Component set
					ComponentInfoSet set;
					// The component IDs and their scalings are parallel arrays: entry i of each
					// describes the same component.
					int[] matchedSets = IntArrayFromBLOB((byte[])row[(int)CategoryItem.MatchingSets]);
					float[] componentScaling = FloatArrayFromBLOB((byte[])row[(int)CategoryItem.ComponentScaling]);
					// A zero first ID means no component set is created at all.
					if(matchedSets[0] != 0)
					{
						set = new ComponentInfoSet();
						set.Season = cis.Season;
						set.Week = cis.Week;
						for(int i=0; i<10; i++)
						{
							// At most ten components are read, stopping at the first zero ID.
							if(matchedSets[i] == 0) break;
							ScaledComponent sc = new ScaledComponent();
							sc.Component = (LoadComponent)mSystem.References[(int)ReferenceType.Component, matchedSets[i]];
							sc.Scaling = componentScaling[i];
							set.ComponentInfo.Add(sc);
						}

						cat.ComponentSets.Add(set);
					}

					//Create Curve sets
					int[] curveSets = IntArrayFromBLOB((byte[])row[(int)CategoryItem.CurveSets]);
					float[] curveScaling = FloatArrayFromBLOB((byte[])row[(int)CategoryItem.CurveScaling]);
					float[] curveData = FloatArrayFromBLOB((byte[])row[(int)CategoryItem.CurveData]);
					// At most five curve sets, stopping at the first zero week ID. Each set's week
					// comes from that ID, while its season is always the full year.
					for(int i=0; i<5; i++)
					{
						if(curveSets[i] == 0) break;

						CurveInfoSet crv = new CurveInfoSet();
						crv.Season = cis.Season;
						crv.Week = (Week)mSystem.References[(int)ReferenceType.Week, curveSets[i]];
						crv.HasReactiveCurve = givenPf;
						// Real curves are laid out 24 values per set, so set 1, hour 3 reads index
						// 27.
						for(int j=0; j<24; j++) crv.RealCurve[j] = curveData[i*24+j];
						if(crv.HasReactiveCurve)
						{
							// Reactive curves follow all five real curves at offset 120 (5*24), so
							// set 1, hour 3 reads index 147.
							for(int j=0; j<24; j++) crv.ReactiveCurve[j] = curveData[i*24+j+120];
						}
						crv.Scaling = curveScaling[i];

						cat.Curves.Add(crv);
					}
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in load category: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, cat));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					// A NullReferenceException anywhere in the row, for example from a missing
					// reference, is logged and the row skipped.
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in load category item, "+e.TargetSite.Name, ErrorType.WarningOrHint, cat));
					continue;
				}

				try
				{
					mSystem.References.Add(cat);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add load category library item", ErrorType.WarningOrHint, cat));
				}
			}
		}

		/// <summary>
		/// Creates one DessNode per Nodes row and places a map point from its layer's node map. A
		/// node with no DAT record is reported as orphan data and not added.
		/// </summary>
		void LoadNodes()
		{
			int templateNum;
			DessNode node;
			
			DataTable table = GetTable(mSystemConn, "Nodes");
			foreach(DataRow row in table.Rows)
			{
				node = (DessNode)mSystem.NewNode();

				try
				{
					node.ID = (int)row[(int)NodeItem.ID];
					// The layer must have been loaded by LoadLayerInfo; otherwise the LayerRef
					// used below is missing.
					node.LayerRef = (Layer)mSystem.References[(int)ReferenceType.Layer, (int)row[(int)NodeItem.Layer]];
					// Name and description are copied only when the column holds a string, so
					// database nulls leave the defaults.
					if(row[(int)NodeItem.Name] is string) node.Name = (string)row[(int)NodeItem.Name];
					if(row[(int)NodeItem.Description] is string) node.Description = (string)row[(int)NodeItem.Description];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in node data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, node));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in node data, "+e.TargetSite.Name, ErrorType.WarningOrHint, node));
					continue;
				}

				// The two map tables come from ReadMapObjects for this layer: node ID to DAT
				// position, then DAT position to map object.
				Hashtable h = (Hashtable)mMapObjects[""+node.LayerRef.ID+"N"];
				Hashtable r = (Hashtable)mMapObjects[""+node.LayerRef.ID+"Nid"];
				// An ID absent from the DAT index has no geometry, so it is reported as orphan
				// data and skipped.
				if(!r.ContainsKey(node.ID))
				{
					mErrors.Add(new Error((int)MessageID.IO_OrphanData, 
						"Orphan data item found", ErrorType.WarningOrHint, true, node.ID));
					continue;
				}
				else
					templateNum = (int)r[node.ID];

				// The object at that position is read as map text, and its point becomes the
				// node's location; the same MapPoint is added to the layer's map.
				MapText mapText = (MapText)h[templateNum];
				node.MapPoint = new MapPoint(mapText.Point, null);
				((DessLayer)node.LayerRef).MapLayer.Add(node.MapPoint);

				try
				{
					mSystem.Nodes.Add(node);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add node", ErrorType.WarningOrHint, node));
				}
			}
		}

		/// <summary>
		/// Creates one DessLine per Lines row between two existing nodes, with geometry from the
		/// line map of Node1's layer. The line's ends are then forced onto the two node positions.
		/// </summary>
		void LoadLines()
		{
			int templateNum;
			DessLine dLine;

			DataTable table = GetTable(mSystemConn, "Lines");
			foreach(DataRow row in table.Rows)
			{
				dLine = (DessLine)mSystem.NewLine();

				try
				{
					dLine.ID = (int)row[(int)LineItem.ID];
					// Both nodes must already be in mSystem.Nodes, which is why LoadNodes runs
					// first.
					dLine.Node1 = mSystem.Nodes[(int)row[(int)LineItem.Bus1]];
					dLine.Node2 = mSystem.Nodes[(int)row[(int)LineItem.Bus2]];
					// The stored value is cast to PhaseType first and then to Phasing.
					dLine.PhLine = (Phasing)((PhaseType)row[(int)LineItem.ElementPhase]);
					dLine.Type = LineType.Normal;
					dLine.Length = (float)row[(int)LineItem.Length];
					dLine.ConductorRef = (Conductor)mSystem.References[(int)ReferenceType.Conductor, (int)row[(int)LineItem.Conductor]];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in line data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, dLine));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in line data, "+e.TargetSite.Name, ErrorType.WarningOrHint, dLine));
					continue;
				}

				// Uses the layer of Node1 only; the line's map entry is expected in that layer's
				// line map.
				Hashtable h = (Hashtable)mMapObjects[""+dLine.Node1.LayerRef.ID+"L"];
				Hashtable r = (Hashtable)mMapObjects[""+dLine.Node1.LayerRef.ID+"Lid"];
				if(!r.ContainsKey(dLine.ID))
				{
					mErrors.Add(new Error((int)MessageID.IO_OrphanData, 
						"Orphan data item found", ErrorType.WarningOrHint, false, dLine.ID));
					continue;
				}
				else
					templateNum = (int)r[dLine.ID];

				DPointCollection points = ((MapLine)h[templateNum]).Points;
				int lastPointIndex = points.Count-1;

				//These lines are stored from node1 to node2.  The node1 and node2 maintain their positions,
				//but the actual line segment may not have the same orientation, if the line ends are draw
				//the right way around.  I am not sure that this is actually needed because the MapInfo
				//programs simply set to node locations to the endpoints of the line, but to keep things simple
				//I have chosen to do this.  It could be changed later.
				DPoint p1 = ((DessNode)dLine.Node1).MapPoint.Point;
				DPoint p2 = ((DessNode)dLine.Node2).MapPoint.Point;

				// dist1 measures the fit with the line as drawn and dist2 with it reversed. For
				// example, if the first point sits on Node2 and the last on Node1, dist2 is near
				// zero and the points are reversed.
				double dist1 = 
					DPoint.Distance(p1, points[0]) + DPoint.Distance(p2, points[lastPointIndex]);
				double dist2 = 
					DPoint.Distance(p1, points[lastPointIndex]) + DPoint.Distance(p2, points[0]);

				// ReverseClone is used so that when reversal happens, the endpoint writes below go
				// to the reversed copy.
				if(dist2 < dist1) points = points.ReverseClone();

				// Endpoints are overwritten with the node points, so even a poorly drawn line ends
				// exactly on its nodes.
				points[0] = p1;
				points[lastPointIndex] = p2;
				dLine.MapLine = new MapLine(points, null);
				((DessLayer)dLine.Node1.LayerRef).MapLayer.Add(dLine.MapLine);

				try
				{
					mSystem.Lines.Add(dLine);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add line", ErrorType.WarningOrHint, dLine));
				}
			}
		}

		/// <summary>
		/// Creates one switch per Switches row, taking its phasing from the parent node rather than
		/// from the row.
		/// </summary>
		void LoadSwitches()
		{
			Switch want;

			DataTable table = GetTable(mSystemConn, "Switches");
			foreach(DataRow row in table.Rows)
			{
				want = (Switch)mSystem.NewElement((int)ElementType.Switch);

				try
				{
					want.ID = (int)row[(int)SwitchItem.ID];
					want.ParentNode = mSystem.Nodes[(int)row[(int)SwitchItem.ParentNode]];
					// LoadLines runs before this, so any node data from the lines is already in
					// place when AttachedPhasing is read.
					want.PhElement = want.ParentNode.AttachedPhasing();
					// An IsOpen code of 2 opens all three phases; any other code leaves every
					// phase closed.
					want.PhOpen = ((int)row[(int)SwitchItem.IsOpen] == 2 ? (Phasing)PhaseType.ABC : (Phasing)0);
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in switch data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, want));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in switch data item, "+e.TargetSite.Name, ErrorType.WarningOrHint, want));
					continue;
				}

				try
				{
					mSystem.Elements.Add(want);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add switch", ErrorType.WarningOrHint, want));
				}
			}
		}

		/// <summary>
		/// Creates a three-phase source per Sources row and converts its three sequence impedances
		/// with a fixed X/R ratio of 20.
		/// </summary>
		void LoadSources()
		{
			Source source;

			DataTable table = GetTable(mSystemConn, "Sources");
			float val;
			ComplexSet imp = new ComplexSet();
			foreach(DataRow row in table.Rows)
			{
				source = (Source)mSystem.NewElement((int)ElementType.Source);

				try
				{
					source.ID = (int)row[(int)SourceItem.ID];
					source.PhElement = (Phasing)PhaseType.ABC;
					source.ParentNode = mSystem.Nodes[(int)row[(int)SourceItem.ParentNode]];
					source.Voltage = (int)row[(int)SourceItem.Voltage];
					source.Angle = (float)row[(int)SourceItem.Angle];

					// Each impedance is scaled by 100/MVA base and used as the reactance, and the
					// resistance is a twentieth of it. For example, 0.5 with an MVA base of 100
					// gives (0.025, 0.5). Index 1 holds the positive, 2 the negative and 0 the
					// zero sequence.
					val = (float)row[(int)SourceItem.PositiveImpedance] *100/mMVABase;
					imp[1] = new Complex(val/20d, val);
					val = (float)row[(int)SourceItem.NegativeImpedance] *100/mMVABase;
					imp[2] = new Complex(val/20d, val);
					val = (float)row[(int)SourceItem.ZeroImpedance] *100/mMVABase;
					imp[0] = new Complex(val/20d, val);

					source.MaxImpedance = imp;
					source.MinImpedance = imp;
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in source data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, source));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in source data item, "+e.TargetSite.Name, ErrorType.WarningOrHint, source));
					continue;
				}

				try
				{
					mSystem.Elements.Add(source);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add source", ErrorType.WarningOrHint, source));
				}
			}
		}

		/// <summary>
		/// Creates a power transformer per StepDownTrans row. Its ratings and tap settings come
		/// from the row, and its impedances and tap limits come from the matching Transformer row
		/// in the reference file, found by catalog number.
		/// </summary>
		void LoadPowerTrans()
		{
			PowerTransformer power;
			int id;
			float val;

			DataTable tableA = GetTable(mSystemConn, "StepDownTrans");
			// The reference Transformer table is read again here as raw rows rather than through
			// the references built by LoadTransRefInfo.
			DataTable tableB = GetTable(mReferenceConn, "Transformer");
			DataRow rowB;
			foreach(DataRow row in tableA.Rows)
			{
				power = (PowerTransformer)mSystem.NewElement((int)ElementType.PowerTransformer);

				try
				{
					power.ID = (int)row[(int)StepDownItem.ID];
					power.ParentNode = mSystem.Nodes[(int)row[(int)StepDownItem.ParentNode]];
					power.PhElement = (Phasing)(int)row[(int)StepDownItem.ElementPhase];
					power.SecondaryNode = mSystem.Nodes[(int)row[(int)StepDownItem.SecondaryNode]];
					power.Size = (int)row[(int)StepDownItem.Size];
					val = (int)row[(int)StepDownItem.CooledSize];
					// A cooled size is kept only if it exceeds the base size; otherwise it is 0,
					// so 100 and 150 keep 150 while 100 and 80 give 0.
					power.CooledSize = val > power.Size ? val : 0;
					// These stored values are percentages and are divided by 100, so a setting of
					// 120 becomes 1.2 and a deadband of 2 becomes 0.02.
					power.RegulatorDeadband = (float)row[(int)StepDownItem.Deadband] / 100;
					power.RegulatorSetting = (float)row[(int)StepDownItem.Setting] / 100;
					power.TapPosition = (float)row[(int)StepDownItem.TapSetting] / 100;
					power.IsAutomatic = (bool)row[(int)StepDownItem.IsAutomatic];

					id = (int)row[(int)StepDownItem.CatalogNumber];
					// Takes the first row whose iCatNum matches. If none matches, indexing the
					// empty result throws IndexOutOfRangeException, which neither handler here
					// catches.
					rowB = tableB.Select("iCatNum = "+id.ToString())[0];
					power.Winding = (WindingType)rowB[(int)TransformerRefItem.Winding];
					power.PrimarySecondaryImp = new Complex((float)rowB[(int)TransformerRefItem.TotalR], (float)rowB[(int)TransformerRefItem.TotalX]);
					power.PrimaryTertiaryImp = new Complex((float)rowB[(int)TransformerRefItem.HighTertiaryR], (float)rowB[(int)TransformerRefItem.HighTertiaryX]);
					power.SecondaryTertiaryImp = new Complex((float)rowB[(int)TransformerRefItem.LowTertiaryR], (float)rowB[(int)TransformerRefItem.LowTertiaryX]);
					power.IsPrimaryNeutralGrounded = (bool)rowB[(int)TransformerRefItem.GroundedHVNeutral];
					power.PrimaryNeutralImp = new Complex((float)rowB[(int)TransformerRefItem.HVNeutralR], (float)rowB[(int)TransformerRefItem.HVNeutralX]);
					power.IsSecondaryNeutralGrounded = (bool)rowB[(int)TransformerRefItem.GroundedLVNeutral];
					power.SecondaryNeutralImp = new Complex((float)rowB[(int)TransformerRefItem.LVNeutralR], (float)rowB[(int)TransformerRefItem.LVNeutralX]);
					power.IsHVTap = (int)rowB[(int)TransformerRefItem.HighVoltageTaps] == 1;
					power.Losses = new Complex((float)rowB[(int)TransformerRefItem.NoLoadLoss], (float)rowB[(int)TransformerRefItem.NoLoadLoss]*3);
					// Tap limits are stored as percent offsets from 100, so a high tap of 10 gives
					// 1.10 and a low tap of -10 gives 0.90; the step of 0.625 becomes 0.00625.
					power.MaximumTap = ((float)rowB[(int)TransformerRefItem.HighTap]+100)/100;
					power.MinimumTap =  ((float)rowB[(int)TransformerRefItem.LowTap]+100)/100;
					power.TapStepSize = (float)rowB[(int)TransformerRefItem.TapStep]/100;
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in power transformer: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, power));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in power transformer item, "+e.TargetSite.Name, ErrorType.WarningOrHint, power));
					continue;
				}

				try
				{
					mSystem.Elements.Add(power);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add power transformer", ErrorType.WarningOrHint, power));
				}
			}
		}

		/// <summary>
		/// Creates a three-phase motor or generator per MotorGen row in two stages. Basic
		/// properties are set, and the element is added to the system. Then its power, regulator
		/// setting and impedances are set. A PropertyRangeException in the second stage records an
		/// error but leaves the added element in the system with those values unset.
		/// </summary>
		void LoadMotorGen()
		{
			MotorGenerator motGen;

			DataTable table = GetTable(mSystemConn, "MotorGen");
			float r, x, v, sz;
			foreach(DataRow row in table.Rows)
			{
				motGen = (MotorGenerator)mSystem.NewElement((int)ElementType.MotorGenerator);

				try
				{
					motGen.ID = (int)row[(int)MotorGenItem.ID];
					motGen.ParentNode = mSystem.Nodes[(int)row[(int)MotorGenItem.ParentNode]];
					motGen.PhElement = (Phasing)PhaseType.ABC;
					motGen.IsSynchronous = ((int)row[(int)MotorGenItem.Sync] == 1);
					motGen.IsMotor = ((int)row[(int)MotorGenItem.Motor] == 1);
					motGen.MinkVAr = (float)row[(int)MotorGenItem.MinQ];
					motGen.MaxkVAr = (float)row[(int)MotorGenItem.MaxQ];
					motGen.IsGrounded = (bool)row[(int)MotorGenItem.Ground];
					motGen.RatedSize = (float)row[(int)MotorGenItem.RatedkVA];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in motor/generator: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, motGen));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in motor/generator item, "+e.TargetSite.Name, ErrorType.WarningOrHint, motGen));
					continue;
				}

				// Unlike most loaders, a failure to add skips the rest of the row, so no power or
				// impedance values are set.
				try
				{
					mSystem.Elements.Add(motGen);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add motor/generator", ErrorType.WarningOrHint, motGen));
					continue;
				}

				// Synchronous machines take the reactive part straight from Xd. Others derive it
				// from column v as sqrt(1-v^2)/v times rated size, so v = 0.8 with 100 rated gives
				// 0.6/0.8*100 = 75.
				v = (float)row[(int)MotorGenItem.Power];
				r = motGen.IsSynchronous ? (float)row[(int)MotorGenItem.Xd] : (float)Math.Sqrt(1-v*v)/v * motGen.RatedSize;
				// Used as the X/R ratio for the three sequence impedances below: 50 for
				// synchronous machines and 10 otherwise.
				x = motGen.IsSynchronous ? 50 : 10;

				try
				{
					motGen.Power = new Complex((float)row[(int)MotorGenItem.RealPower], r);
					// Synchronous machines divide the stored setting by the parent node's nominal
					// voltage, so 12470 on a 12470 node gives 1. Other machines use 1.
					motGen.RegulatorSetting = motGen.IsSynchronous ? 
						(float)(int)row[(int)MotorGenItem.Setting]/(float)motGen.ParentNode.NomVoltage : 1;
					motGen.GroundImp = new Complex((float)row[(int)MotorGenItem.GroundR], (float)row[(int)MotorGenItem.GroundX]);

					v = (float)row[(int)MotorGenItem.SubTransData];
					// Zero or negative data is replaced by 0.00001 so the impedance is never zero.
					// With x = 10, a value of 0.2 gives (0.02, 0.2).
					if(v <= 0) v = 0.00001f;
					motGen.SubTransientImp = new Complex(v/x, v);

					v = (float)row[(int)MotorGenItem.NegativeData];
					if(v <= 0) v = 0.00001f;
					motGen.NegativeImp = new Complex(v/x, v);

					v = (float)row[(int)MotorGenItem.ZeroData];
					if(v <= 0) v = 0.00001f;
					motGen.ZeroImp = new Complex(v/x, v);
				}
				catch(PropertyRangeException e)
				{
					// This handler reports the element type, the row's first column and the
					// exception's bad and valid values instead of the message format used
					// elsewhere.
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, "Invalid property in motor/generator item", 
						ErrorType.WarningOrHint, motGen.GetType().ToString(), row[0], e.BadValue, e.ValidValue));
					continue;
				}
			}

		}

		/// <summary>
		/// Creates a distribution transformer per DistTrans row. Its winding is copied from the
		/// referenced transformer library entry, and its tap position is the average of the
		/// per-phase tap columns for the phases it uses.
		/// </summary>
		void LoadDistTrans()
		{
			DistributionTransformer dist;

			DataTable table = GetTable(mSystemConn, "DistTrans");
			foreach(DataRow row in table.Rows)
			{
				dist = (DistributionTransformer)mSystem.NewElement((int)ElementType.DistributionTransformer);

				try
				{
					dist.ID = (int)row[(int)DistTransItem.ID];
					dist.ParentNode = mSystem.Nodes[(int)row[(int)DistTransItem.ParentNode]];
					dist.PhElement = (Phasing)(int)row[(int)DistTransItem.ElementPhase];
					dist.TransRef = (TransformerRef)mSystem.References[(int)ReferenceType.Transformer, (int)row[(int)DistTransItem.CatalogNumber]];
					// The winding comes from the reference, so the reference must have been added
					// by LoadTransRefInfo for this catalog number.
					dist.Winding = dist.TransRef.Winding;

					float sum = 0;
					// Phase i's tap is in column i*2+3, which is column 3, 5 or 7, and only phases
					// present in PhElement contribute.
					for(int i=0; i<=2; i++)
					{
						if(dist.PhElement[i]) sum += (float)row[i*2+3];
					}

					// The sum is averaged over the used phases and converted from percent, so
					// phases A and C with 2.5 and 3.5 give 6/(100*2) = 0.03.
					dist.TapPosition = sum/(100*dist.PhElement.NumPhases());

				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in distribution transfomer: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, dist));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in distribution transformer item, "+e.TargetSite.Name, ErrorType.WarningOrHint, dist));
					continue;
				}

				try
				{
					mSystem.Elements.Add(dist);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add distribution transformer", ErrorType.WarningOrHint, dist));
				}
			}
		}

		/// <summary>
		/// Creates a regulator per Regulators row; every tap, setting and deadband value is stored
		/// as a percentage and divided by 100.
		/// </summary>
		void LoadRegulators()
		{
			Regulator reg;

			DataTable table = GetTable(mSystemConn, "Regulators");
			foreach(DataRow row in table.Rows)
			{
				reg = (Regulator)mSystem.NewElement((int)ElementType.Regulator);

				try
				{
					reg.ID = (int)row[(int)RegulatorItem.ID];
					reg.ParentNode = mSystem.Nodes[(int)row[(int)RegulatorItem.ParentNode]];
					reg.PhElement = (Phasing)(int)row[(int)RegulatorItem.ElementPhase];
					reg.Rating = (float)(int)row[(int)RegulatorItem.Rating];
					reg.PositiveImp = new Complex((float)row[(int)RegulatorItem.PositiveR], (float)row[(int)RegulatorItem.PositiveX]);
					reg.ZeroImp = new Complex((float)row[(int)RegulatorItem.ZeroR], (float)row[(int)RegulatorItem.ZeroX]);
					// For example, a stored step of 0.625 becomes 0.00625 and an upper limit of 10
					// becomes 0.1.
					reg.TapStep = (float)row[(int)RegulatorItem.StepSize] / 100;
					reg.MaxTap = (float)row[(int)RegulatorItem.UpperLimit] / 100;
					reg.MinTap = (float)row[(int)RegulatorItem.LowerLimit] / 100;
					reg.TapPosition = (float)row[(int)RegulatorItem.TapPosition] / 100;
					reg.IsAutomatic = (bool)row[(int)RegulatorItem.IsAutomatic];
					reg.RegulatorSetting = (float)row[(int)RegulatorItem.Setting] / 100;
					reg.RegulatorDeadband = (float)row[(int)RegulatorItem.Deadband] / 100;
					reg.IsLineDropCompensation = (bool)row[(int)RegulatorItem.HasLDC];
					reg.LineDropCompensation = new Complex((float)row[(int)RegulatorItem.LDCR], (float)row[(int)RegulatorItem.LDCX]);
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in regulator data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, reg));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in regulator data item, "+e.TargetSite.Name, ErrorType.WarningOrHint, reg));
					continue;
				}

				try
				{
					mSystem.Elements.Add(reg);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add regulator", ErrorType.WarningOrHint, reg));
				}
			}
		}

		/// <summary>
		/// Creates a reactor per Reactors row with its rating and a single positive-sequence
		/// impedance.
		/// </summary>
		void LoadReactors()
		{
			Reactor reactor;

			DataTable table = GetTable(mSystemConn, "Reactors");
			foreach(DataRow row in table.Rows)
			{
				reactor = (Reactor)mSystem.NewElement((int)ElementType.Reactor);

				try
				{
					reactor.ID = (int)row[(int)ReactorItem.ID];
					reactor.ParentNode = mSystem.Nodes[(int)row[(int)ReactorItem.ParentNode]];
					reactor.PhElement = (Phasing)(int)row[(int)ReactorItem.ElementPhase];
					reactor.Rating = (float)(int)row[(int)ReactorItem.Rating];
					reactor.PositiveImp = new Complex((float)row[(int)ReactorItem.R], (float)row[(int)ReactorItem.X]);
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in reactor data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, reactor));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in reactor data item, "+e.TargetSite.Name, ErrorType.WarningOrHint, reactor));
					continue;
				}

				try
				{
					mSystem.Elements.Add(reactor);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add reactor", ErrorType.WarningOrHint, reactor));
					continue;
				}
			}
		}

		/// <summary>
		/// Creates a capacitor per Capacitors row with per-phase sizes, control type and switching
		/// limits.
		/// </summary>
		void LoadCapacitors()
		{
			Capacitor cap;

			DataTable table = GetTable(mSystemConn, "Capacitors");
			foreach(DataRow row in table.Rows)
			{
				cap = (Capacitor)mSystem.NewElement((int)ElementType.Capacitor);

				try
				{
					cap.ID = (int)row[(int)CapItem.ID];
					cap.ParentNode = mSystem.Nodes[(int)row[(int)CapItem.ParentNode]];
					cap.PhElement = (Phasing)(int)row[(int)CapItem.ElementPhase];
					// The three group sizes are stored as integers and become the three entries of
					// a FloatSet.
					cap.Size = new FloatSet((float)(int)row[(int)CapItem.GroupA], 
						(float)(int)row[(int)CapItem.GroupB], (float)(int)row[(int)CapItem.GroupC]);
					// The stored control code is cast directly to the enum, so codes must match
					// its values.
					cap.ControlType = (CapacitorControlType)(int)row[(int)CapItem.ControlType];
					cap.OnLimit = (float)row[(int)CapItem.Limit1];
					cap.OffLimit = (float)row[(int)CapItem.Limit2];
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in capacitor data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, cap));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in capacitor data item, "+e.TargetSite.Name, ErrorType.WarningOrHint, cap));
					continue;
				}

				try
				{
					mSystem.Elements.Add(cap);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add capacitor", ErrorType.WarningOrHint, cap));
				}
			}
		}

		/// <summary>
		/// Creates a detailed load per Loads row with its category and one LoadSet for the row's
		/// season. SeasonkWh readings are then rescaled by the season length and the load period.
		/// </summary>
		void LoadLoads()
		{
			DetailedLoad load;

			DataTable table = GetTable(mSystemConn, "Loads");
			foreach(DataRow row in table.Rows)
			{
				load = (DetailedLoad)mSystem.NewElement((int)ElementType.Load);

				try
				{
					load.ID = (int)row[(int)LoadItem.ID];
					load.ParentNode = mSystem.Nodes[(int)row[(int)LoadItem.ParentNode]];
					load.PhElement = (Phasing)(int)row[(int)LoadItem.ElementPhase];
					// Loads on Ground layers are marked phase-to-phase; LoadLayerInfo set that
					// layer type from column 14.
					load.IsPhaseToPhase = load.ParentNode.LayerRef.Type == LayerType.Ground;
					load.Category = (LoadCategory)mSystem.References[(int)ReferenceType.Category, (int)row[(int)LoadItem.Category]];

					LoadSet ls = new LoadSet();
					ls.LoadingA = (int)row[(int)LoadItem.LoadA];
					ls.LoadingB = (int)row[(int)LoadItem.LoadB];
					ls.LoadingC = (int)row[(int)LoadItem.LoadC];
					ls.Season = (Season)mSystem.References[(int)ReferenceType.Season, (int)row[(int)LoadItem.Season]];
					// The unit is cast directly from the stored value, so stored codes must match
					// LoadUnit values.
					ls.LoadUnit = (LoadUnit)row[(int)LoadItem.Unit];
					ls.Scaling = (float)row[(int)LoadItem.Scaling];
					load.Loads.Add(ls);

					//Since the DESS application automatically scaled energy readings
					//by to the load period, I need to do that here.  Note that I did
					//not add an extra scaling property in the DESS 6.0 record format.
					if(ls.LoadUnit == LoadUnit.SeasonkWh) 
					{
						// The factor is the season's months times 30.4, divided by the load
						// period. A 3-month season with a period of 30 gives 91.2/30 = 3.04, so
						// 1000 becomes 3040 on each phase.
						float f = ls.Season.NumMonths()*30.4f/mLoadPeriod;
						ls.LoadingA *= f;
						ls.LoadingB *= f;
						ls.LoadingC *= f;
					}
				}
				catch(PropertyRangeException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, String.Format("Invalid property in load data: {0} at {1}", 
						e.Message, e.TargetSite.Name), ErrorType.WarningOrHint, load));
					continue;
				}
				catch(System.NullReferenceException e)
				{
					mErrors.Add(new Error((int)MessageID.IO_BadRefDataItem, 
						"Null reference in load data item, "+e.TargetSite.Name, ErrorType.WarningOrHint, load));
					continue;
				}

				try
				{
					mSystem.Elements.Add(load);
				}
				catch(System.Exception e)
				{
					mErrors.Add(new Error((int)MessageID.IO_DataImportFailure, 
						"Could not add load", ErrorType.WarningOrHint, load));
				}
			}
		}

		/// <summary>
		/// Reads a binary column as consecutive 4-byte floats in BinaryReader's little-endian
		/// order. Trailing bytes that do not fill a value are ignored, so 10 bytes give 2 values.
		/// </summary>
		float[] FloatArrayFromBLOB(byte[] blob)
		{
			MemoryStream istream = new MemoryStream(blob);
			BinaryReader reader = new BinaryReader(istream);
			float[] temp = new float[blob.Length/4];

			for(int i=0; i<temp.Length; i++)
				temp[i] = reader.ReadSingle();

			return temp;
		}

		/// <summary>
		/// Same as FloatArrayFromBLOB but reads 4-byte integers; a 40-byte blob yields 10 IDs.
		/// </summary>
		int[] IntArrayFromBLOB(byte[] blob)
		{
			MemoryStream istream = new MemoryStream(blob);
			BinaryReader reader = new BinaryReader(istream);
			int[] temp = new int[blob.Length/4];

			for(int i=0; i<temp.Length; i++)
				temp[i] = reader.ReadInt32();

			return temp;
		}
	}
}
