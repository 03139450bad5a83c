using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using RENVAREN.Util;

namespace RENVAREN.User
   {
	/// <summary>
	/// Maps import terms to reference IDs for each reference subtype, and keeps the mapping in an
	/// XML file at LookupPath. A value of 0 means unmapped.
	/// </summary>
	public class Lookup
      {
		#region Private Data
		private Dictionary <string, int>[] mLookup;
		private UserSystem mSystem;
		private string mLookupPath;
		#endregion

		#region Constructor
		public Lookup(UserSystem system)
         {
			mLookupPath = "";
			mSystem = system;
			// Indexed by subtype from 1 to NumTypes; slot 0 is left empty.
			mLookup = new Dictionary<string, int>[mSystem.References.NumTypes + 1];			
			for(int i=0; i<mLookup.Length; i++)
				mLookup[i]= new Dictionary<string, int>();
         }
		#endregion

		#region Properties
		public string LookupPath
			{
			get { return mLookupPath; }
			// Setting the path reloads every subtype from the file, clearing current values first.
			set
				{
				mLookupPath = value;
				for(int i=1; i<= mSystem.References.NumTypes; i++)
					LoadLookup(mLookup[i], mSystem.Descriptor.GetDescriptor(i, false).Name, true);
				}
			}
		#endregion

		#region Public Methods
		public void SetImportTerms(int subType, ICollection terms)
			{
			mLookup[subType] = new Dictionary<string, int>();
			this.SetTerms(mLookup[subType], terms, mSystem.Descriptor.GetDescriptor(subType, false).Name);
			}

		public Dictionary<string, int> GetLookup(int subType)
			{return mLookup[subType];}

		public void ShowLookupDialog(Form parent)
			{
			FrmLookup dlg = new FrmLookup(this, mSystem);
			dlg.ShowDialog(parent);
			// Saved after the dialog closes, however it was closed.
			SaveLookup();
			}
		#endregion

		#region Private Methods
		private void SetTerms(Dictionary <string, int> hash, ICollection coll, string elmtName)
			{
			hash.Clear();
			if(coll == null)
				return;

			// Add each entry with default value = 0
			foreach(object obj in coll)
				hash.Add(obj.ToString(), 0);

			// Load any exisitng values stored in the Lookup file
			LoadLookup(hash, elmtName, false);
			}

		private void LoadLookup(Dictionary <string, int> hash, string elmtName, bool clearExisting)
			{
			if(hash == null)
				return;

			// Setting back to zero in the case of loading a file, since the current
			// settings are between operations, not between files
			if(clearExisting)
				{
				foreach(string key in new List<string>(hash.Keys))
					hash[key] = 0;
				}

			if(!System.IO.File.Exists(mLookupPath))
				return;

			try
				{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(mLookupPath);
				List<XmlElement> list = XmlFunc.GetChildElements(doc.DocumentElement, elmtName);

				string importName;
				string attValue;
				foreach(XmlElement elm in list)
					{
					importName = elm.GetAttribute("Name");
					attValue = elm.GetAttribute("Reference");
					// Only terms that are already in the table are filled in. Entries in the file
					// for other terms are ignored.
					if (hash.ContainsKey(importName))
						hash[importName] = Extract.IntegerValue(attValue);
					}
				}
			catch(Exception e)
				{
				// A file that cannot be read is reported and leaves values as they were before the
				// load.
				MessageBox.Show(e.Message, "Import Load Lookup Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}


		//Write the Lookup data
		private void SaveLookup()
			{
			XmlNodeList list;
			XmlDocument doc;
			string descriptorName;
			string importName;
			int value, subTypeID;

			Hashtable[] existingLookup = new Hashtable[mSystem.References.NumTypes + 1];			
			Hashtable typeHash = new Hashtable();	//Since the old lookup is stored in xml, descriptor names are used for speed
			for (int type = 1; type < existingLookup.Length; type++)
			   {
				existingLookup[type] = new Hashtable();
				typeHash.Add(mSystem.Descriptor.GetDescriptor(type, false).Name, type);
				}

			if(System.IO.File.Exists(mLookupPath))
				{
				try
					{
					doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(mLookupPath);
					list = doc.DocumentElement.ChildNodes;
					foreach(XmlElement xmlRef in list)
						{
						descriptorName = xmlRef.Name;
						// Element names are descriptor names; a name this system does not know
						// gives 0 and is dropped.
						subTypeID = typeHash.ContainsKey(descriptorName) ? (int)typeHash[descriptorName] : 0;
						importName = xmlRef.GetAttribute("Name");
						value = Extract.IntegerValue(xmlRef.GetAttribute("Reference"));
						if (subTypeID > 0)		//check in case the document has lookup refs that don't exist in the current system
							existingLookup[subTypeID][importName] = value;
						}
					}
				catch(Exception e)
					{
					MessageBox.Show(e.Message, "Import Save Lookup Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			doc = null;

			// Set new lookup values into existing values.
			// New lookup values will overwrite existing value that are the same.
			for(int type = 1; type< mLookup.Length;type++)
				{
				foreach(string key in mLookup[type].Keys)
					existingLookup[type][key] = mLookup[type][key];
				}

			// Now write the data to the XML document.
			// Writing directly as text since Lows can have a high count
			System.IO.StreamWriter stream = new System.IO.StreamWriter(mLookupPath, false);
			stream.WriteLine("<?xml version='1.0' ?>");
			stream.WriteLine("<Lookup>");
			for(int type = 1; type< mLookup.Length; type++)
				{
				descriptorName = mSystem.Descriptor.GetDescriptor(type, false).Name;
				foreach(DictionaryEntry de in existingLookup[type])
					if ((int)de.Value != 0)
						stream.WriteLine("  <{0} Name='{1}' Reference='{2}' />", descriptorName, System.Security.SecurityElement.Escape(de.Key.ToString()), de.Value.ToString());
				}
			stream.WriteLine("</Lookup>");
			stream.Close();
			}
		#endregion
		}
	}
