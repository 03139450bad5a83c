/*
 * Reads an XML settings file that lists data files, opens each one through the OLE DB provider for
 * its declared type, and turns each load's rows into a load category and per-node load elements.
 * ImportLoadData drives the loop. For each load, CreateLoadAndCategory rebuilds the season-by-week
 * PeriodData grid in mSeasonList and feeds every row through the TableLayout built from the
 * settings. CreateCategory then builds curves and a weighted power-factor characteristic, and
 * CreateLoads splits the seasonal peaks across nodes. Instance fields carry the settings and the
 * grid between these steps, so they must run in this order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Xml;
using RENVAREN.Detailed;
using RENVAREN.User;
using RENVAREN.Util;
using Telerik.WinControls.UI;

using System.Collections.Generic;

namespace RENVAREN.UI.LoadImport
{
	// This class is capable of extracting load information from specially formated tables in data files
	public class ImportIntervalLoads
	{
		/// <summary>
		/// Picks a single 12-month season in PeriodData instead of the seasons listed in the
		/// settings. It is set on reaching a file with a transformer column and never reset, so
		/// later files in the same run also use the 12-month season.
		/// </summary>
		private bool _fullyear = false;
		private DetailedSystem mSystem;
		private TableLayout mLayout;
		private XmlElement mMainElmt;
		/// <summary>
		/// PV and QV are copied into each category's characteristic, and PF is handed to
		/// TableLayout when the layout is built.
		/// </summary>
		private float mPV, mQV, mPF;

		// A list of lists.  Each of the outer list entries contains a list of PeriodData entries corresponding to each season
		private ArrayList mSeasonList;

		public ImportIntervalLoads()
		{
		}

	    /// <summary>
	    /// A missing file, a connection that will not open, or a failed table query skips only that
	    /// unit after a message, while an unreadable settings file ends the whole import. The 0 to
	    /// 96 percent progress range is shared evenly among all loads.
	    /// </summary>
	    public void ImportLoadData(DetailedSystem system, string settingsPath, string dataPath, ProgressTracker progress)
		{
			mSystem = system;
			XmlDocument docLoads = new XmlDocument();

			try
			{
				docLoads.Load(settingsPath);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error opening file '" + settingsPath + "'. Error message: " + ex.Message, "Load Import Error");
				return;
			}

			mMainElmt = docLoads.DocumentElement;

			// Get dictionary of load information
			Hashtable nodeNameIDs = new Hashtable();
			// Keys are lower-cased, trimmed node names, so names from the settings match
			// regardless of case and surrounding spaces. Unnamed nodes are left out, and a
			// repeated name keeps the last node's ID.
			foreach (DessNode currNode in ((PowerSystem) system).Nodes.Values)
			{
				if (currNode.Name.Length > 0)
					nodeNameIDs[currNode.Name.ToLower().Trim()] = currNode.ID;
			}

			mPV = Extract.FloatValue(XmlFunc.GetChildElement(mMainElmt, "PV").InnerText);
			mQV = Extract.FloatValue(XmlFunc.GetChildElement(mMainElmt, "QV").InnerText);
			mPF = Extract.FloatValue(XmlFunc.GetChildElement(mMainElmt, "PF").InnerText);

			mLayout = new TableLayout(XmlFunc.GetChildElement(mMainElmt, "Table"), mPF);

			string connStr = "";
			string queryString = "";
			DataTable tab = null;
			
			// The list of each file that will be looked at
			List<XmlElement> files = XmlFunc.GetChildElements(mMainElmt, "File");
			string xlspath = "";
			// For each of the different data files
			for (int i = 0; i < files.Count; i++)
			{
				XmlElement currFile = files[i];
				LoadFileInfo fileInfo = new LoadFileInfo(system, nodeNameIDs, currFile);

				// Open the data file and get its connection string
				string path = dataPath + "\\" + fileInfo.FileName;
				if (!File.Exists(path))
				{
					MessageBox.Show("Could not find data file '" + path + "'. Skipping file.", "Load Import Error");
					continue;
				}

				// Set when a CSV-typed file has been renamed. Both the connection-failure path and
				// the end of this iteration move the file back to xlspath.
				bool changedFileType = false;
				switch (fileInfo.FileType)
				{
				case DBType.Access:
					connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";User Id=admin;Password=;";
					break;
				case DBType.CSV:
					// Data Source is the folder and the query names the file, so a CSV-typed file
					// with another extension, e.g. loads.txt, is renamed to loads.csv while it is
					// read.
					string filetype = Path.GetExtension(path).ToLower();
					if (filetype != ".csv")
					{
						changedFileType = true;
						xlspath = path;
						path = Path.GetDirectoryName(xlspath) + "\\" + Path.GetFileNameWithoutExtension(xlspath) + ".csv";
						File.Move(xlspath, path);
					}
					connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(path) + ";Extended Properties=\"text;HDR=Yes;FMT=Delimited\"";
					break;
				case DBType.Dbase4:
					connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(path) + ";Extended Properties=dBASE IV;User ID=Admin;Password=";
					break;
				case DBType.Excel:
					connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"";
					break;			
				}

				OleDbConnection conn;

				try
				{
					conn = OleDbConnections.Create(connStr);
					conn.Open();
				}
				catch
				{
					MessageBox.Show("Could not open data in file '" + path + "'. Skipping file.", "Load Import Error");
					if (changedFileType)
						File.Move(path, xlspath);
					continue;
				}

				// TableName is only set for Excel files whose File element has a TableName child.
				// Such a sheet holds rows for many transformers, told apart by the NodeNameColumn
				// value.
				if (fileInfo.TableName.Length > 0)
				{
					_fullyear = true;
					// Import from interval load reads
					List<string> transformers = new List<string>();
					transformers = GetTransformersInFile(conn, fileInfo.NodeNameColumn, fileInfo.TableName);
					string currTransformer = "";
					for (int j = 0; j < transformers.Count; j++)
					{
						currTransformer = transformers[j];
						queryString = "select * from [" + fileInfo.TableName + "$] Where " + fileInfo.NodeNameColumn + " = ?";
						OleDbDataAdapter query;
						try
						{
							query = new OleDbDataAdapter(queryString, conn);
							query.SelectCommand.Parameters.AddWithValue("?", currTransformer);
							tab = new DataTable();
							query.Fill(tab);
						}
						catch
						{
							MessageBox.Show("Could not open table '" + fileInfo.TableName + "'. Skipping input", "Load Import Error");
							continue;
						}

						// Compute the progress information
						float nloads = transformers.Count*files.Count;
						// Each load gets 96/nloads percent of the range. Example: 2 files with 3
						// transformers each give nloads 6, so file 1, transformer 2 runs from
						// (1*3+2)/6*96 = 80 to 96.
						float startprog = (i*transformers.Count + j)/nloads * 96;

						LoadInfo cInfo = new LoadInfo(((PowerSystem) system), nodeNameIDs, currTransformer);

						CreateLoadAndCategory(cInfo, tab, progress.SetSubTask("Read load " + cInfo.Name, startprog, startprog + 96 / nloads));
					}
				}
				// Import using the old format...
				else
				{

					for (int j = 0; j < fileInfo.Loads.Count; j++)
					{
						LoadInfo currLoad = fileInfo.Loads[j] as LoadInfo;

						// Old format: one query per Load element. Access and Excel read the table
						// named by the load, while CSV and dBase read the whole file regardless of
						// the load's table name.
						switch (fileInfo.FileType)
						{
							case DBType.Access:
								queryString = "select * from " + currLoad.TableName;
								break;
							case DBType.Excel:
								queryString = "select * from [" + currLoad.TableName + "$]";
								break;
							case DBType.CSV:
								queryString = "select * from [" + Path.GetFileName(path) + "]";
								break;
							case DBType.Dbase4:
								queryString = "select * from " + Path.GetFileNameWithoutExtension(path);
								break;
						}

						OleDbDataAdapter query;

						try
						{
							query = new OleDbDataAdapter(queryString, conn);
							tab = new DataTable();
							query.Fill(tab);
						}
						catch
						{
							MessageBox.Show("Could not open table '" + currLoad.TableName + "'. Skipping input", "Load Import Error");
							continue;
						}

						// Compute the progress information
						float nloads = fileInfo.Loads.Count*files.Count;
						float startprog = (i*fileInfo.Loads.Count + j)/nloads * 96;

						// Do the data import
						CreateLoadAndCategory(currLoad, tab, progress.SetSubTask("Read load " + currLoad.Name, startprog, startprog + 96 / nloads));
					}
				}

				// Closed before the renamed file is moved back below.
				conn.Close();

				if (changedFileType)
				{
					File.Move(path, xlspath);
				}
			}			
		}

		/// <summary>
		/// Gets a list of transformers in the file
		/// </summary>
		/// <param name="conn">Database connection</param>
		/// <param name="nodenamecol">Column name where the transformer name is kept</param>
		/// <param name="tablename">Name of the table to be imported</param>
		private List<string> GetTransformersInFile(OleDbConnection conn, string nodenamecol, string tablename)
		{
			// SELECT DISTINCT already drops repeats, and the values are then compared as text. The
			// list keeps first-seen order, and values that convert to the same string appear once.
			List<string> tlist = new List<string>();
			OleDbDataAdapter distinct = new OleDbDataAdapter("Select Distinct " + nodenamecol + " From [" + tablename + "$]", conn);
			DataTable tabdistinct = new DataTable();
			distinct.Fill(tabdistinct);
			string tid = "";
			foreach (DataRow d in tabdistinct.Rows)
			{
				tid = d[nodenamecol].ToString();
				if (!tlist.Contains(tid))
					tlist.Add(tid);
			}
			return tlist;
		}

		/// <summary>
		/// Rebuilds mSeasonList as one list per season, each holding one new PeriodData per matched
		/// Week element. With fullYear only the first 12-month season is used; otherwise every
		/// season whose description equals a Season element's text is added. No matching season
		/// leaves mSeasonList empty, and no matching week leaves each season list empty.
		/// </summary>
		private void PeriodData(bool fullYear)
		{
			// Find the correct reference objects
			XmlElement periodsElmt = XmlFunc.GetChildElement(mMainElmt, "Periods");
			ArrayList seasons = new ArrayList();

			if (fullYear)
			{
				// Get the 12 month season
				foreach (Season season in ((PowerSystem) mSystem).References.Values(ReferenceType.Season))
					if (season.NumMonths() == 12)
					{
						seasons.Add(season);
						break;
					}
			}
			else
			{
				foreach (XmlElement seasonElmt in XmlFunc.GetChildElements(periodsElmt, "Season"))
				{
					foreach (Season season in ((PowerSystem) mSystem).References.Values(ReferenceType.Season))
						if (((Reference) season).Description == seasonElmt.InnerText) seasons.Add(season);
				}
			}

			ArrayList weeks = new ArrayList();
			foreach (XmlElement weekElmt in XmlFunc.GetChildElements(periodsElmt, "Week"))
			{
				foreach (Week week in ((PowerSystem) mSystem).References.Values(ReferenceType.Week))
					if (((Reference) week).Description == weekElmt.InnerText) weeks.Add(week);
			}

			mSeasonList = new ArrayList();

			foreach (Season season in seasons)
			{
				ArrayList pdata = new ArrayList();
				mSeasonList.Add(pdata);

				// Create the period data
				foreach (Week week in weeks) pdata.Add(new PeriodData(week, season));
			}
		}

		/// <summary>
		/// Builds fresh period data, reads the table into it and checks IsValid on each PeriodData.
		/// If any period is invalid, the user may rebuild with one 12-month season and reread the
		/// rows. Answering No returns before any category or load is created, and the fallback
		/// result is not checked again.
		/// </summary>
		private void CreateLoadAndCategory(LoadInfo currLoad, DataTable tab, ProgressTracker progress)
		{
			PeriodData(_fullyear);
			ReadTableData(tab, progress);

			// Make sure there is enough data...
			bool datavalid = true;
			foreach (ArrayList list in mSeasonList)
			{
				foreach (PeriodData data in list)
					if (!data.IsValid) datavalid = false;
			}

			// Recompute the season information to be a year
			if (!datavalid)
			{
				if (MessageBox.Show("The " + currLoad.Name + " load does not contain data for a full year so seasonal curves and load data cannot be created. Do you want to create a single curve and load for the whole year? If you click 'No' then the load will not be imported", 
					"Load Import Error", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					PeriodData(true);
					ReadTableData(tab, progress);
				}
				else return;
			}

			LoadCategory cat = CreateCategory(currLoad);
			CreateLoads(currLoad, cat);

			progress.Done();
		}
		
		private void ReadTableData(DataTable tab, ProgressTracker progress)
		{
			for (int i = 0; i < tab.Rows.Count; i++)
			{
				// Progress updates every 100 rows as a percentage of this table, e.g. row 200 of
				// 800 reports 25.
				if (i % 100 == 0)
					progress.SetProgress("Reading row " + i.ToString(), i * 100f / tab.Rows.Count);

				DataRow row = tab.Rows[i];

				Reading reading = mLayout.GetReading(row);

				// If no reading was created...
				if (reading == null)
					continue;

				foreach (ArrayList list in mSeasonList)
				{
					foreach (PeriodData pdata in list)
						pdata.AddReading(reading);
				}
			}
		}

		/// <summary>
		/// Builds one curve per season and week plus one whole-year characteristic, then registers
		/// the category, replacing any existing category with the same description.
		/// </summary>
		private LoadCategory CreateCategory(LoadInfo currInfo)
		{
			LoadCategory cat = (LoadCategory) ((PowerSystem) mSystem).NewReference(ReferenceType.LoadCategory);
			cat.Description = currInfo.Name;

			// Create curves in category
			foreach (ArrayList list in mSeasonList)
			{
				// Compute a total peak
				float totpeak = 0;
				foreach (PeriodData pdata in list)
					if (pdata.PeakKW > totpeak)
						totpeak = pdata.PeakKW;

				foreach (PeriodData pdata in list)
				{
					CurveInfoSet curve = new CurveInfoSet();
					curve.HasReactiveCurve = true;

					for (int i = 0; i < 24; i++)
						curve.RealCurve[i] = pdata.RealCurve[i];

					if (curve.HasReactiveCurve)
					{
						for (int i = 0; i < 24; i++)
							curve.ReactiveCurve[i] = pdata.ReactiveCurve[i];
					}

					// Scaled against the season's highest weekly peak, e.g. peaks of 80 and 100 kW
					// give 0.8 and 1.0. If every peak in the season is 0 this is 0/0, which is NaN
					// in float arithmetic.
					curve.Scaling = pdata.PeakKW / totpeak;
					curve.Week = pdata.Week;
					curve.Season = pdata.Season;

					cat.Curves.Add(curve);
				}
			}

			// Create characteristics
			// Weighted according to number of weeks and months that the data is valid for
			float divisor = 0;
			foreach (ArrayList list in mSeasonList)
			{		
				foreach (PeriodData pdata in list)
				{
					// The weight is the share of the year times the share of the week that the
					// period covers, so divisor is a weighted sum of average power factors.
					// Example: one 12-month season with a 5-day week at 0.9 and a 2-day week at
					// 0.95 gives 0.9*5/7 + 0.95*2/7 ≈ 0.914.
					float myweight = (pdata.Season.NumMonths()/12f)*(pdata.Week.NumDays()/7f);
					divisor += pdata.AveragePowerFactor*myweight;
				}
			}

			CharacteristicsInfoSet cinfo = new CharacteristicsInfoSet();
			// There is no break, so the last 12-month season and the last 7-day week found are
			// used. If none exists, the field is not assigned here.
			foreach (Season season in ((PowerSystem) mSystem).References.Values(ReferenceType.Season))
				if (season.NumMonths() == 12) cinfo.Season = season;
			foreach (Week week in ((PowerSystem) mSystem).References.Values(ReferenceType.Week))
				if (week.NumDays() == 7) cinfo.Week = week;

			cinfo.PowerFactor = divisor;
			cinfo.PV = mPV;
			cinfo.QV = mQV;

			// Next, a case-insensitive description match copies the existing category's ID,
			// keeping the last match. A nonzero ID then removes that category before this one is
			// added under the same ID.
			cat.Characteristics.Add(cinfo);

			// This is to make sure we don't duplicate a load category name
			foreach (LoadCategory currCat in ((PowerSystem) mSystem).References.Values(ReferenceType.LoadCategory))
				if (currCat.Description.ToLower() == cat.Description.ToLower())
					cat.ID = currCat.ID;

			// If it was a duplicate remove the existing load category
			if (cat.ID != 0)
				((PowerSystem) mSystem).References.Remove(ReferenceType.LoadCategory, cat.ID);

			((PowerSystem) mSystem).References.Add(cat);

			return cat;
		}

		/// <summary>
		/// For each node of the load, removes its existing loads, attaches one new load in cat and
		/// adds one LoadSet per season. A failed add shows a message and stops the remaining nodes.
		/// </summary>
		private void CreateLoads(LoadInfo info, LoadCategory cat)
		{
			for (int i = 0; i < info.NodeIDs.Count; i++)
			{
				Node node = ((PowerSystem) mSystem).Nodes[(int) info.NodeIDs[i]];

				// Remove old load
				DetailedLoad currLoad;
				// Loops until ContainsElmt no longer yields a DetailedLoad, so every such load on
				// the node is removed.
				while ((currLoad = node.ContainsElmt(ElementType.Load) as DetailedLoad) != null)
					((PowerSystem) mSystem).Elements.Remove(ElementType.Load, currLoad.ID);
				
				// Create new load
				currLoad = ((PowerSystem) mSystem).NewElement(ElementType.Load) as DetailedLoad;
				currLoad.PhElement = node.AttachedPhasing();
				currLoad.ParentNode = node;
				currLoad.Category = cat;

				try
				{
					((PowerSystem) mSystem).Elements.Add(currLoad);
				}
				catch (ArgumentException)
				{
					MessageBox.Show("Cannot add a load to node '" + ((node as User.DessNode).Label) + 
						"' for load " + info.Name + ". Please make sure there are no other invalid element types on this node", "Load Import Error");
					return;
				}

				// Create loads in season
				foreach (ArrayList list in mSeasonList)
				{
					float peak = 0;
					foreach (PeriodData pdata in list)
						peak = Math.Max(peak, pdata.PeakKW);

					LoadSet loadSet = new LoadSet();
					// Needs at least one PeriodData in each season list, i.e. at least one matched
					// Week element, for list[0] to exist.
					loadSet.Season = (list[0] as PeriodData).Season;
					loadSet.LoadUnit = LoadUnit.PeakKW;

					// Example: a season peak of 120 kW, a fraction of 0.5 and three phases give 20
					// kW each on A, B and C, while a single-phase node gets all 60 kW on its one
					// phase.
					float currLoadFrac = peak * (float) info.LoadFractions[i] / currLoad.PhElement.NumPhases();

					if (currLoad.PhElement[0])
						loadSet.LoadingA = currLoadFrac;
					if (currLoad.PhElement[1])
						loadSet.LoadingB = currLoadFrac;
					if (currLoad.PhElement[2])
						loadSet.LoadingC = currLoadFrac;

                    loadSet.Scaling = 1.0f;

					currLoad.Loads.Add(loadSet);
				}
			}
		}
	}

	
	/// <summary>
	/// This class holds general info about the loads contained in a table
	/// </summary>
	class LoadInfo
	{
		// Description
		public string Name;

		// Table name
		public string TableName;

		// All the transformer names that this load is attached to (we start out by storing their ids)
		public ArrayList NodeIDs;

		// Fraction of load attached to a node (using the kVA of attached transformers) this
		// is scaled so all the fractions will add up to 1.
		public ArrayList LoadFractions;

		/// <summary>
		/// Resolves each Node element to an ID and gives each node a share proportional to its
		/// distribution transformer's kVA. Nodes with no transformer or 0 kVA get the average of
		/// the others, or 1000 when none has any, and the shares are then normalised. Example: 50
		/// kVA, no transformer and 150 kVA become 50, 100 and 150 out of 300, i.e. 1/6, 1/3 and
		/// 1/2.
		/// </summary>
		public LoadInfo(PowerSystem system, Hashtable nodeNameIDs, XmlElement loadElmt)
		{
			NodeIDs = new ArrayList();
			LoadFractions = new ArrayList();

			Name = XmlFunc.GetChildElement(loadElmt, "Name").InnerText;
			TableName = XmlFunc.GetChildElement(loadElmt, "Table").InnerText;

			foreach (XmlElement pathElmt in XmlFunc.GetChildElements(loadElmt, "Node"))
			{
				// Convert the node name to an id
				string nodename = pathElmt.InnerText.ToLower().Trim();

				if (nodeNameIDs.ContainsKey(nodename))
					NodeIDs.Add(nodeNameIDs[nodename]);
				else
					MessageBox.Show("Could not find node with name '" + nodename + "'. Skipping import.", "Load Import Error");
			}

			int ntot = 0;
			float alltot = 0;

			foreach (int id in NodeIDs)
			{
				Node node = system.Nodes[id];
				DistributionTransformer trans = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;

				// If no transformer we ignore for now...
				if (trans == null)
					LoadFractions.Add(0f);
				else
				{
					LoadFractions.Add(trans.TotalKVA);
					alltot += trans.TotalKVA;
					ntot++;
				}
			}

			float avg = alltot == 0 ? 1000 : alltot/ntot;
			for (int i = 0; i < LoadFractions.Count; i++)
				if ((float) LoadFractions[i] == 0)
				{
					LoadFractions[i] = avg;
					alltot += avg;
				}

			for (int i = 0; i < LoadFractions.Count; i++)
				LoadFractions[i] = (float) LoadFractions[i] / alltot;
		}

		/// <summary>
		/// Builds a load for one transformer name. The name is lower-cased but not trimmed before
		/// lookup, and TableName stays null. A found node always gets fraction 1, since its kVA or
		/// the 1000 fill value is divided by itself. An unknown name leaves NodeIDs empty, so
		/// CreateLoads attaches nothing.
		/// </summary>
		public LoadInfo(PowerSystem system, Hashtable nodeNameIDs, string txid)
		{
			NodeIDs = new ArrayList();
			LoadFractions = new ArrayList();
			
			Name = txid;
			string nodename = txid.ToLower();

			if (nodeNameIDs.ContainsKey(nodename))
				NodeIDs.Add(nodeNameIDs[nodename]);
			else
				MessageBox.Show("Could not find node with name '" + txid + "'. Skipping import.", "Load Import Error");

			int ntot = 0;
			float alltot = 0;

			foreach (int id in NodeIDs)
			{
				Node node = system.Nodes[id];
				DistributionTransformer trans = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;

				// If no transformer we ignore for now...
				if (trans == null)
					LoadFractions.Add(0f);
				else
				{
					LoadFractions.Add(trans.TotalKVA);
					alltot += trans.TotalKVA;
					ntot++;
				}
			}

			float avg = alltot == 0 ? 1000 : alltot / ntot;
			for (int i = 0; i < LoadFractions.Count; i++)
				if ((float)LoadFractions[i] == 0)
				{
					LoadFractions[i] = avg;
					alltot += avg;
				}

			for (int i = 0; i < LoadFractions.Count; i++)
				LoadFractions[i] = (float)LoadFractions[i] / alltot;
		}
	}

	/// <summary>
	/// Contains information about a particular data file
	/// </summary>
	class LoadFileInfo
	{
		public string FileName;
		public DBType FileType;
		public string TableName = "";
		public string NodeNameColumn = "";
		public ArrayList Loads;

		/// <summary>
		/// Reads the file's Name and Type, accepting only Excel, Access, CSV and Dbase4. Any other
		/// type throws, and ImportLoadData does not catch the exception. Load elements are read for
		/// every type, including the transformer-column Excel layout.
		/// </summary>
		public LoadFileInfo(PowerSystem system, Hashtable nodeNameIDs, XmlElement fileElmt)
		{
			FileName = XmlFunc.GetChildElement(fileElmt, "Name").InnerText;
			
			string typestr = XmlFunc.GetChildElement(fileElmt, "Type").InnerText;

			if (typestr == "Excel")
			{
				FileType = DBType.Excel;
				XmlElement tabname = XmlFunc.GetChildElement(fileElmt, "TableName");
				if(tabname != null)
				{
					TableName = tabname.InnerText;
					XmlElement nancol = XmlFunc.GetChildElement(fileElmt, "NodeNameColumn"); if (nancol != null) NodeNameColumn = nancol.InnerText;
				}
			}
			else if (typestr == "Access") FileType = DBType.Access;
			else if (typestr == "CSV") FileType = DBType.CSV;
			else if (typestr == "Dbase4") FileType = DBType.Dbase4;
			else throw new ArgumentOutOfRangeException("Invalid File Type");
			
			Loads = new ArrayList();
			foreach (XmlElement fileLoadElmt in XmlFunc.GetChildElements(fileElmt, "Load"))
				Loads.Add(new LoadInfo(system, nodeNameIDs, fileLoadElmt));
		}
	}

	/// <summary>
	/// Contains references for week and season for a particular period
	/// </summary>
	class Period
	{
		public Season Season;
		public Week Week;

		/// <summary>
		/// Finds the Week and the Season whose descriptions equal the element texts, keeping the
		/// last match, and throws when either is not found.
		/// </summary>
		public Period(XmlElement periodElmt, DetailedSystem sys)
		{
			string weekstr = XmlFunc.GetChildElement(periodElmt, "Week").InnerText;
			foreach (Week week in ((PowerSystem) sys).References.Values(ReferenceType.Week))
				if (week.Description == weekstr) Week = week;

			string seasonstr = XmlFunc.GetChildElement(periodElmt, "Season").InnerText;
			foreach (Season season in ((PowerSystem) sys).References.Values(ReferenceType.Season))
				if (season.Description == seasonstr) Season = season;

			if (Week == null) throw new ArgumentOutOfRangeException("Bad week: " + weekstr);
			if (Season == null) throw new ArgumentOutOfRangeException("Bad season: " + seasonstr);
		}
	}
}
