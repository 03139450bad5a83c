/*
 * Keeps string settings in an XML file as nested Setting elements with Name attributes under an
 * Application root. A dot-separated path such as "Window.Width" walks one level per segment. Reads
 * never change the document, while SaveSetting creates any missing levels. All changes stay in
 * memory until Save writes the file, and Reload discards unsaved changes.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;

namespace RENVAREN.Util
{
	/// <summary>
	/// Utility class to get and save access constants
	/// </summary>
	public class XmlIni
	{
		private string mPath;
		private XmlDocument moDoc;

		public XmlIni()
		{
			string dir = UserDirectoryConstants.UserDirectoryBase;
			if (!Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			// The default file lives in the per-user application data folder, which is created if
			// absent.
			mPath = dir + @"\UserSettings.xml";
			Reload();
		}

		public XmlIni(string filePath)
		{
			// The check is case-sensitive, so "config" becomes "config.xml" and "a.XML" becomes
			// "a.XML.xml".
			if (Path.GetExtension(filePath) != ".xml")
				mPath = filePath + ".xml";
			else
				mPath = filePath;
			Reload();
		}

		public void Reload()
		{	
			moDoc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			moDoc.XmlResolver = null;
			// Read through a stream: XmlDocument.Load(string) takes the path as a URI, where the
			// backslash of the default path would not name the file File.Exists found.
			if( File.Exists(mPath) )
				using (FileStream fs = File.OpenRead(mPath)) moDoc.Load(fs);
			else
				moDoc.LoadXml("<?xml version='1.0'?><Application></Application>");
		}

		public void Save()
		{
			moDoc.Save(mPath);
		}

		public string this[string path]
		{
			get{ return GetSetting(path, null); }
			set{ SaveSetting(path, value); }
		}

		public bool Exists(string path)
		{
			return FindPath(path, false) != null;
		}

		public string GetSetting(string path, string cDefault)
		{
			XmlElement oElmt = FindPath( path, false );
			if( oElmt == null )
				return cDefault;
			else
				return oElmt.InnerText;
		}

		public Hashtable GetSettings(string path)
		{
			Hashtable hash = new Hashtable();
			XmlElement oElmt = FindPath(path, false);
			if( oElmt == null )
				return hash;

			// Keys are the children's Name attributes; Hashtable.Add throws on a duplicate name,
			// and keys here are case-sensitive even though path lookup is not.
			foreach( XmlElement elmt in ChildSettings( oElmt ) )
				hash.Add( elmt.GetAttribute( "Name" ), elmt.InnerText );
			return hash;
		}

		public void SaveSetting(string path, string cValue)
		{
			XmlElement oElmt = FindPath(path, true);
			// Setting InnerText replaces all child nodes, so saving a value at a path that has
			// nested settings removes them.
			oElmt.InnerText = cValue;
		}

		public void DeleteSetting(string path)
		{
			XmlElement oElmt = FindPath( path, false );
			if( oElmt != null )
				oElmt.ParentNode.RemoveChild( oElmt );
		}

		private ArrayList ChildSettings(XmlElement elmt)
		{
			ArrayList list = new ArrayList();
			foreach (XmlNode node in elmt.ChildNodes)
				if (node.NodeType == XmlNodeType.Element && node.Name == "Setting")
					list.Add(node);
			return list;
		}

		private XmlElement NamedChildSetting(XmlElement oElmt, string cName)
		{
			XmlElement oChild; 
			foreach( XmlNode node in oElmt.ChildNodes )
				if( node.NodeType == XmlNodeType.Element )
				{
					oChild = (XmlElement)node;
					// Any element type with a matching Name qualifies, matched case-insensitively,
					// and the first such child wins.
					if(  oChild.HasAttribute("Name") && 
						String.Compare(oChild.GetAttribute("Name"), cName, true)==0 )
						return oChild;
				}
			return null;
		}

		private XmlElement FindPath(string cPath, bool bMake)
		{
			// Each segment becomes one level; a path with an empty segment, such as "A..B", looks
			// for a child whose Name is empty.
			Queue oQueue = new Queue(cPath.Split(new char[]{'.'}) );

			XmlElement oElmt = moDoc.DocumentElement;
			while(oQueue.Count>0)
			{
				string cElmt = (string)oQueue.Dequeue();
				
				XmlElement oChild = NamedChildSetting( oElmt, cElmt );
				if(  oChild == null )
				{
					if( bMake )
					{
						// New levels are always Setting elements, appended after existing
						// children.
						oChild = moDoc.CreateElement("Setting");
						oChild.SetAttribute("Name", cElmt);
						oElmt.AppendChild(oChild);
					}
					else
						return null;
				}
				oElmt = oChild;
			}
			return oElmt;
		}
	}
}
