/*
 * Builds nodes, and optionally load elements, from the rows of a DataTable, with the column
 * mapping read from XYCreateConfig.xml next to the calling assembly. Each row gives a node at its
 * X/Y point, placed on the layer of the closest map line. When the config has a Load section, each
 * node also gets a load with phasing, a category looked up by description, and one load set per
 * configured column and season.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;

using RENVAREN.Util;
using RENVAREN.User;
using RENVAREN.Detailed;
using RENVAREN.Display;

namespace RENVAREN.UI
{
	public class CreateLoads
	{
		/// <summary>
		/// Only static members are used, so no instances are made.
		/// </summary>
		private CreateLoads() {}

		public static void Create(DataTable table,UserSystem system)
		{
			// At least one layer must exist, since each node takes the layer of the nearest line.
			if( system.References.Values(ReferenceType.Layer).Count == 0)
			{
				MessageBox.Show("You must have at least one layer in the system in order to create nodes");
				return;
			}

			Assembly thisAssembly = Assembly.GetCallingAssembly();
			// CodeBase is a file: URI, so it is turned into a path first.
			string filename = new Uri(thisAssembly.CodeBase).LocalPath;
			string configfile = Path.GetDirectoryName(filename) + "\\XYCreateConfig.xml";			
			XmlDocument doc = new XmlDocument();
			// With no resolver, external entities and DTDs referenced by the config are not
			// fetched.
			doc.XmlResolver = null;
			doc.Load(configfile);

			XmlElement root = doc.DocumentElement;
			// Node Info
			DataColumn X = GetColumn(table,root["X"].InnerText);
			DataColumn Y = GetColumn(table,root["Y"].InnerText);
			DataColumn name = GetColumn(table,root["Name"].InnerText);
			DataColumn desc = GetColumn(table,root["Description"].InnerText);

			// Load Info
			DataColumn category = null;
			DataColumn phasing = null;
			LoadUnit unit = LoadUnit.SeasonkWh;
			Hashtable categoryTable = null;
			Hashtable seasonTable;
			Hashtable loadSets=null;
			bool hasLoad = false;
			if(root["Load"] != null)
			{
				hasLoad = true;
				category = GetColumn(table,root["Load"]["Category"].InnerText);
				unit = (LoadUnit) Enum.Parse(typeof(LoadUnit),root["Load"]["Unit"].InnerText,true);
				phasing = GetColumn(table,root["Load"]["Phasing"].InnerText);

				categoryTable = new Hashtable();
				Hashtable descTable = new Hashtable();
				foreach(LoadCategory cat in system.References.Values(ReferenceType.LoadCategory))
					descTable[cat.Description.ToLower()] = cat;
				// CategoryLookup holds pairs separated by '|': a value from the category column,
				// then a load category description, matched case-insensitively. For example,
				// "res|Residential|com|Commercial" maps "res" and "com", and the first pair's
				// category also becomes the fallback under the empty key.
				string[] parts = root["Load"]["CategoryLookup"].InnerText.Split(new char[]{'|'});
				for(int i = 0; i < parts.Length; i+=2)
					categoryTable[parts[i].ToLower()] = descTable[parts[i+1].ToLower()];
				categoryTable[""] = descTable[parts[1].ToLower()];

				// Stops if the fallback description matched no category in the system.
				if(categoryTable[""] == null)
				{
					MessageBox.Show("No category items found. Cannot create loads. Aborting");
					return;
				}

				seasonTable = new Hashtable();
				loadSets = new Hashtable();
				foreach(Season season in system.References.Values(ReferenceType.Season))
					seasonTable[season.Description.ToLower()] = season;
				foreach(XmlElement loadSet in root["Load"].GetElementsByTagName("LoadSet"))
				{
					// Each LoadSet text is a column identifier and a season description joined by
					// '|'; the resolved column is the key and the matched season, or null, is the
					// value.
					string[] setParts = loadSet.InnerText.Split(new char[]{'|'});
					loadSets[GetColumn(table,setParts[0])] = seasonTable[setParts[1].ToLower()];
				}
			}


			// iterate the table
			foreach(DataRow row in table.Rows)
			{
				DessNode node = system.NewNode() as DessNode;
				// X and Y cells must hold doubles, or the cast throws.
				node.MapPoint = new MapPoint(new DPoint((double)row[X],(double)row[Y]));
				if(name != null)
					node.Name = row[name].ToString();
				if(desc != null)
					node.Description = row[desc].ToString();
				node.LayerRef = GetClosestLayer(node.MapPoint.Point,system.SystemMap);
				system.Nodes.Add(node);

				if(hasLoad)
				{
					// create the load element
					DetailedLoad load = system.NewElement(ElementType.Load) as DetailedLoad;
					load.ParentNode = node;
					// With a phasing column, the cell text is parsed case-insensitively as a
					// PhaseType; without one, the default phasing is used.
					load.PhElement = phasing==null?Phasing.Default:(PhaseType)Enum.Parse(typeof(PhaseType),row[phasing] as string,true);
					string cat = row[category].ToString().ToLower();
					// Unknown categories fall back to the default stored under the empty key.
					load.Category = categoryTable[cat] != null?categoryTable[cat] as LoadCategory:categoryTable[""] as LoadCategory;

					// create loadsets for the element
					foreach(DataColumn col in loadSets.Keys)
					{
						LoadSet set = new LoadSet();
						set.LoadUnit = unit;
						set.Season = loadSets[col] as Season;
						// The column value is split evenly across the element's phases, and only
						// phases present get a share; e.g. 300 on a two-phase load gives 150 to
						// each of those phases and 0 to the third.
						float value = Convert.ToSingle(row[col])/load.PhElement.NumPhases();
						set.LoadingA = load.PhElement[0]?value:0;
						set.LoadingB = load.PhElement[1]?value:0;
						set.LoadingC = load.PhElement[2]?value:0;
						load.Loads.Add(set);
					}
					
					system.Elements.Add(load);
				}
			}
		}

		private static DataColumn GetColumn(DataTable tab,string colID) 
		{
			// Positive numbers are column indexes. Otherwise, names longer than one character are
			// column names, "0" is the first column, and any other single character or empty text
			// gives null, which leaves optional columns such as name and description unused.
			int ind = Extract.IntegerValue(colID);
			if( ind > 0 ) return tab.Columns[ind];
			else if( colID.Length > 1 ) return tab.Columns[colID];
			else if( colID == "0" ) return tab.Columns[0];
			else return null;
		}

		private static Layer GetClosestLayer(DPoint pt,Map map) 
		{
			// The nearest map line decides the node's layer through its Line's DetermineLayer.
			MapObject mapObject = map.ClosestObjectToPoint(pt,null,MapObjectType.Line);
			return ( (mapObject as MapLine ).Tag as Line).DetermineLayer();
		}
	}
}
