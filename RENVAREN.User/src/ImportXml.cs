using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using System.Windows.Forms;

using RENVAREN.Display;

namespace RENVAREN.User

	{
	/// <summary>
	/// Reads a network model from an XML import file into a UserSystem. Objects get fresh system
	/// IDs, while mIDs maps each import ID to the object created for it so later references can be
	/// resolved. State is reset on every SystemFromXml call.
	/// </summary>
	public class ImportXml
		{
		private UserSystem mSystem;
		private ErrorCollection mErrors;
		/// <summary>
		/// Keyed by ObjectDescriptor; each value is a Hashtable from the import ID string to the
		/// DessObject that now stands for it.
		/// </summary>
		private Hashtable mIDs;                //Keeps track of each Object Type and the defined IDs in the import file.
		/// <summary>
		/// Keyed by reference descriptor; each value maps an import ID to an ArrayList of
		/// PropertyInstance entries that used a reference not defined in the file.
		/// </summary>
		private Hashtable mMissingRefs;

		/// <summary>
		/// Three characters, indexed 0..2 as phase A, B and C when phase text is parsed. Set by
		/// TestPhasing before any objects are read.
		/// </summary>
		private string mPhaseNames;               //phases in import file can be 'abc' or 'ABC'

		public ImportXml()
			{
			}

		public ErrorCollection Errors
			{
			get { return mErrors; }
			}

		// Map of import ID to DESS ID to be used for import file conversion (for 
		// changing import file phasing for instance)
		public void WriteIDMapFile(string file)
			{
			Hashtable hash;

			XmlTextWriter writer = new XmlTextWriter(file, null);
			writer.WriteStartDocument();
			writer.WriteStartElement("IDMapping");

			foreach(ObjectDescriptor type in mIDs.Keys)
				{
				hash = mIDs[type] as Hashtable;

				foreach(string importID in hash.Keys)
					{
					// Written raw, so the descriptor name and import ID are not escaped. Each
					// entry comes out as, for example, <Node><Old>17</Old><New>342</New></Node>.
					writer.WriteRaw(String.Format("<{0}><Old>{1}</Old><New>{2}</New></{0}>\n", type.Name, importID, (hash[importID] as DessObject).ID));
					}
				}
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
			}

		/// <summary>
		/// Returns the missing-reference table so the caller can fill in placeholder references.
		/// Throws ArgumentException from TestPhasing if line phasing uses more than three letters.
		/// </summary>
		public Hashtable SystemFromXml(string file, UserSystem system)
			{
			mIDs = new Hashtable();
			mMissingRefs = new Hashtable();
			mSystem = system;
			mErrors = new ErrorCollection();

			// Must run before the main read, because phase enums are decoded with mPhaseNames.
			TestPhasing(file);

			SystemDescriptor sysDesc = system.Descriptor;
			XmlTextReader reader = new XmlTextReader(file);
			reader.XmlResolver = null;

			ObjectDescriptor child;
			ObjectDescriptor sysDataDesc = system.Descriptor.GetDescriptor("SystemData");

			// Top-level loop. Only elements that name a descriptor are read; everything else is
			// stepped over one node at a time.
			reader.Read();
			while(!reader.EOF)
				{
				if(reader.NodeType == XmlNodeType.Element)
					{
					child = sysDesc.GetDescriptor(reader.Name);
					if(child != null)
						{
						bool empty = reader.IsEmptyElement;
						if ((child.InternalType & DescObjType.DessObject) > 0)
							{
							ReadObjectFromXml(reader, child);
							if (empty)
								continue;
							}

						else if (sysDataDesc != null && child.Name == "SystemData")
							{
							ReadObjectPropertiesFromXml(reader, system, sysDataDesc);
							if (empty)
								continue;
							}
						}
					}
				reader.Read();
				}

			// Rules are checked once after every object is added, so forward references between
			// objects have already been resolved.
			system.ValidateRules();
			reader.Close();
			return mMissingRefs;
			}

		/// <summary>
		/// Picks the letters used for phases A, B and C. If the file's letters match "abc" at least
		/// as well as the system's own phase names, "abc" wins ties. For example, found {a,b,c}
		/// gives 3 against 0 for a system named "rst", so "abc" is used.
		/// </summary>
		private void TestPhasing(string file)
			{
			// Look through file and determine set of phases used in line/phase values
			Hashtable lineValues = new Hashtable();		// unique phase set used in line phase values
			Hashtable phasesFound = new Hashtable();		// unique phase code/letters in sets
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Parse;
			settings.XmlResolver = null;
			XPathDocument xpathdoc1;
			using(XmlReader xmlReader = XmlReader.Create(file, settings))
				xpathdoc1 = new XPathDocument(xmlReader);
			XPathNavigator nav1 = xpathdoc1.CreateNavigator();
			XPathNodeIterator it1 = nav1.Select("/System/Line/PhLineValue");
			string lineText;
			while(it1.MoveNext())
				{
				lineText = it1.Current.InnerXml.ToLower().Trim();
				// A value of "none" means an unphased line and adds no letters.
				if(lineText != "none")
					lineValues[lineText] = null;
				}
			foreach(string text in lineValues.Keys)
				foreach(char c in text.ToLower().ToCharArray())
					phasesFound[c] = null;

			// More than three distinct letters cannot map onto phases A, B and C.
			if(phasesFound.Count > 3)
				throw new ArgumentException("Invalid line phasing in file '"+file+"'");

			// Set what phase set to use
			string phasethree = "abc";
			string phasesystem = (mSystem.PhaseA + mSystem.PhaseB + mSystem.PhaseC).ToLower();
			int matchesFound3 = 0;
			int matchesFound_System = 0;
			foreach (char c in phasesFound.Keys)
			{
				if (phasethree.IndexOf(c) > -1)
					matchesFound3++;
				if(phasesystem.IndexOf(c) > -1)
					matchesFound_System++;
			}
			if(matchesFound3 >= matchesFound_System)
				mPhaseNames = phasethree;
			else
				mPhaseNames = phasesystem;
			}

		// Either set an objectDescriptor or reference from the reader it is currently on.
		private object ReadObjectFromXml(XmlTextReader reader, ObjectDescriptor objDesc)
			{
			object obj;

			// This object is been added to another object, so create a dummy for now
			// We will then set its properties from the reader later.
			if((objDesc.InternalType & DescObjType.DessObject) != 0)
				{
				// Dummy objects are created first; import IDs are read into them and replaced when
				// they are added.
				if((objDesc.InternalType & DescObjType.Node) != 0)
					obj = mSystem.NewNode();
				else if((objDesc.InternalType & DescObjType.Line) != 0)
					obj = mSystem.NewLine();
				else if((objDesc.InternalType & DescObjType.Element) != 0)
					obj = mSystem.NewElement(objDesc.SubType);
				else
					obj = mSystem.NewReference(objDesc.SubType);

				bool success = ReadObjectPropertiesFromXml(reader, obj, objDesc);

				if (success)
					{
					// Captured before AddDessObject resets the ID to zero, so the import ID is
					// kept.
					int importID = (obj as DessObject).ID;

					// If its a reference check if thats its already in the database

					if(obj is Reference)
						{
						// Reference data that matches an existing reference in everything except
						// ID, name and description reuses that reference instead of adding a
						// duplicate.
						Reference dbRef = ExistingReference(obj as Reference);
						if(dbRef == null)
							AddDessObject(objDesc, obj as DessObject);						
						else
							obj = dbRef;
						}
					else
						AddDessObject(objDesc, obj as DessObject);

					// Recorded even when an existing reference is reused, so later uses of this
					// import ID resolve to it.
					AddImportID(objDesc, importID.ToString(), obj as DessObject);
					}
				}
			else
				{
				// Non-DessObject types need a public parameterless constructor; the imported
				// object is built with it.
				ConstructorInfo cons = objDesc.Type.GetConstructor(Type.EmptyTypes);
				obj = cons.Invoke(null);

				bool success = ReadObjectPropertiesFromXml(reader, obj, objDesc);
				if (!success)
					return null;
				}

			return obj;
			}

		// Will set all the object's properties based upon what is contained in the XML file.
		// Returns false if error encountered.
		private bool ReadObjectPropertiesFromXml(XmlTextReader reader, object obj, ObjectDescriptor objDesc)
			{
			// Reads the children of the current element until the reader climbs back to this
			// depth. A failed property stops early, leaving the reader inside the element.
			int depth = reader.Depth;
			object o = null;

			reader.Read();
			while(reader.Depth > depth)
				{
				if(reader.NodeType == XmlNodeType.Element)
					{
					PropertyDescriptor propDesc = objDesc.GetProperty(reader.Name);
					if(propDesc != null)
						{
						bool success = ReadPropertyFromXml(reader, obj, propDesc);
						if(!success)
							return false;
						}
						
					// Either not a property in the descriptor or not a math object type
					else if (objDesc.CollectionObjectType != null && objDesc.CollectionObjectType.Name == reader.Name) 
						{
						if (objDesc.CollectionObjectType.Type == typeof(string))
							{
							o = reader.ReadElementString();
							}
						else if(objDesc.CollectionObjectType.Type.IsValueType)
							{
							o = Convert.ChangeType(reader.ReadElementString(), objDesc.CollectionObjectType.Type);
							}
						else
							{
							ObjectDescriptor collDesc = objDesc.CollectionObjectType;
							o = ReadObjectFromXml(reader, collDesc);
							}

						if (o != null)
							{
							// Collection types are filled through their public Add method, one
							// item per matching child element.
							MethodInfo mi = objDesc.Type.GetMethod("Add");
							mi.Invoke(obj, new object[] { o });
							}
						}
					else
						{
						// Unknown child elements are skipped one node at a time; their inner nodes
						// are visited by the same loop and skipped in the same way.
						reader.Read();
						}
					}
				else
					{
					reader.Read();
					}
				}

			return true;
			}


		// Returns false if error encountered.
		private bool ReadPropertyFromXml(XmlTextReader reader, object obj, PropertyDescriptor propDesc)
			{
			string s;
			object o;

			switch(propDesc.InternalType)
				{
				case DescPropType.Boolean:
					s = reader.ReadElementString();
					o = Convert.ToBoolean(s);
					break;

				case DescPropType.Enum:
					s = reader.ReadElementString().Trim().ToLower();
					// A blank enum leaves the property at its current value and is not an error.
					if(s.Trim() == "")
						return true;

					if(propDesc.Type == typeof(PhaseType))		// Phase needs special treatment
						{
						PhaseType phase = 0;
						// Only the presence of each letter is tested, so for example "ca" gives
						// PhaseA | PhaseC, and order or case does not matter.
						if(s.IndexOf(mPhaseNames[0]) > -1)
							phase |= PhaseType.A;
						if(s.IndexOf(mPhaseNames[1]) > -1)
							phase |= PhaseType.B;
						if(s.IndexOf(mPhaseNames[2]) > -1)
							phase |= PhaseType.C;
						o = phase;
						}
					else
						o = Enum.Parse(propDesc.Type, s, true);

					break;

				case DescPropType.Double:
					s = reader.ReadElementString();
					// A blank number is read as zero.
					if(s.Trim() == "") s = "0";
					try
						{
						o = Convert.ChangeType(s, propDesc.Type);
						}
					catch
						{
						string objTypeDispName = obj is DessObject ? " ID=" + (obj as DessObject).ID.ToString() : "";
						string msg1 = string.Format("Error converting value '{0}' for {1} property to a number on {2} object{3}.",
							s, propDesc.DisplayName, propDesc.Parent.DisplayName, objTypeDispName);
						// A value that fails to convert is logged as warning 1305 and ends the
						// read of the owning object.
						mErrors.Add(new Error(1305, msg1, ErrorType.Warning, obj, propDesc, s));
						return false;
						}

					break;

				case DescPropType.String:
					s = reader.ReadElementString();
					o = s;
					break;

				case DescPropType.DessObject:
					// Read into an existing curve/spectra if such a property is read-only or is a struct (ie cannot set property)
					if (!propDesc.PropertyInfo.CanWrite || propDesc.ObjectDescriptor.Type.IsValueType)
						{
						// The existing instance is filled in place; a writable struct property is
						// then assigned the filled copy below. If it is null, o stays null and SetValue below receives null.
						o = propDesc.PropertyInfo.GetValue(obj, null);
						if (o != null)
							{
							bool filled = ReadObjectPropertiesFromXml(reader, o, propDesc.ObjectDescriptor);
							if (!filled || !propDesc.PropertyInfo.CanWrite)
								return filled;
							}
						}
					else
               {
               // Some object? DessObjects are serialized as just a number (their ID in the database) so we create a object based upon its ID
					   if((propDesc.ObjectDescriptor.InternalType & DescObjType.DessObject) != 0)
						   {
						   s = reader.ReadElementString();
						   // The element text is an import ID; it resolves to the object already
						   // created for that ID, or to a new one created here.
						   o = GetDessObject(propDesc.ObjectDescriptor, obj, propDesc, s);
						   }
					   // OR some other object, in this case create it the regular way
					   else
						   {
						   o = ReadObjectFromXml(reader, propDesc.ObjectDescriptor);
						   }
               }

					break;

				default:
					o = null;
					break;
				}

			try
				{
				// Range checks in setters raise PropertyRangeException, possibly wrapped by
				// reflection. That is why both e and its inner exception are checked.
				propDesc.PropertyInfo.SetValue(obj, o, null);			// may fail if property is readonly (as with collections)
				return true;
				}
			catch(Exception e)
				{				
				string objTypeDispName = obj is DessObject ? " ID=" + (obj as DessObject).ID.ToString() : "";
				string valueRangeText = "";
				if (e is PropertyRangeException)
					valueRangeText = "Value should be " + (e as PropertyRangeException).ValidValue;
				else if (e.InnerException is PropertyRangeException)
					valueRangeText = "Value should be " + (e.InnerException as PropertyRangeException).ValidValue;

				string msg1 = string.Format("Error setting value '{0}' for {1} property on {2} object{3}. {4}",
					o, propDesc.DisplayName, propDesc.Parent.DisplayName, objTypeDispName, valueRangeText);
				mErrors.Add(new Error(1305, msg1, ErrorType.Warning, obj, propDesc, o));
				return false;				
				}
			}


		// Will check to see if element already exists in database.
		private DessObject GetDessObject(ObjectDescriptor objDesc, object parent, PropertyDescriptor propDesc, string importID)
			{
			DessObject newObj = null;

			// See if a Node with this ID is already in Hashtable.  If not create new Node.
			if ((objDesc.InternalType & DescObjType.Node) != 0)
				{
				// A forward reference creates an empty object that is not yet registered. No ID
				// mapping is stored here for nodes, lines or elements.
				newObj = FromImportID(objDesc, importID);
				if (newObj == null)
					newObj = mSystem.NewNode();
				}
			// See if a Line with this ID is already in Hashtable.  If not create new Line.
			else if ((objDesc.InternalType & DescObjType.Line) != 0)
				{
				newObj = FromImportID(objDesc, importID);
				if (newObj == null)
					newObj = mSystem.NewLine();
				}
			// See if an Element with this ID is already in Hashtable.  If not create new Element.
			else if ((objDesc.InternalType & DescObjType.Element) != 0)
				{
				newObj = FromImportID(objDesc, importID);
				if (newObj == null)
					newObj = mSystem.NewElement((int)objDesc.SubType);
				}
			// See if a Reference with this ID is already in Hashtable.  If not create new Reference.
			else if ((objDesc.InternalType & DescObjType.Reference) != 0)
				{
				newObj = GetReference(objDesc, parent, propDesc, importID);
				}

			return newObj;
			}

		// Add DessObject to System and DB.
		private void AddDessObject(ObjectDescriptor objDesc, DessObject obj)
			{
			// Reset the ID to zero before adding to the System. This way the System will
			// create an item with the correct new ID, not the ID that may be defined from import file.
			obj.ID = 0;

			// Store the new database in the System for later use
			if ((object)obj is Node)
				{
				mSystem.Nodes.Add((Node)(object)obj);
				}
			else if ((object)obj is Line)
				{
				// note: Limitation: When lines are created (above), the order of the point list is unknown, so it is possible that the
				// first point isn't exactly the node's coordinates. This function will reverse the point list if it detects that start/end
				// points do not match node coordinates.
				SetLineEnds(obj as DessLine);
				mSystem.Lines.Add((Line)(object)obj);
				}
			else if ((object)obj is Element)
				{
				try
					{
					// An ArgumentException from Add is logged as warning 1307 and the element is
					// left out of the system.
					mSystem.Elements.Add((Element)(object)obj);
					}
				catch (ArgumentException)
					{
					string msg = string.Format("Cannot add {0} element to node {1}", objDesc.DisplayName, (obj as Element).ParentNode.ID);
					mErrors.Add(new Error(1307, msg, ErrorType.Warning, obj, (obj as Element).ParentNode));
					}
				}
			else if ((object)obj is Reference)
				{
				mSystem.References.Add((Reference)(object)obj);
				}
			}

		// Keeps track of imported IDs relative to objects created in the system
		private void AddImportID(ObjectDescriptor objType, string importID, DessObject dessObj)
			{
			if (!mIDs.ContainsKey(objType))
				mIDs.Add(objType, new Hashtable());
			Hashtable h = mIDs[objType] as Hashtable;

			h[importID] = dessObj;
			}

		// Returns null if there is no object of the current type defined with the IDFile
		private DessObject FromImportID(ObjectDescriptor objType, string importID)
			{
			// Look up DessObject of type <objType> from hashtable of IDs for types
			if (!mIDs.ContainsKey(objType))
				return null;

			// Look up object from hashtable of all objects defined in IDfile of this type
			Hashtable h = mIDs[objType] as Hashtable;
			if (!h.ContainsKey(importID))
				return null;

			return h[importID] as DessObject;
			}

		private Reference GetReference(ObjectDescriptor refObjDesc, object parent, PropertyDescriptor propDesc, string importID)
			{
			Reference newRef = FromImportID(refObjDesc, importID) as Reference;
			if (newRef == null)
				{
				newRef = mSystem.NewReference(refObjDesc.SubType);
				// Placeholder reference named after the import ID, added at once so the property
				// has something to point to.
				newRef.Description = "Import:" + importID;
				mSystem.References.Add(newRef);
				AddImportID(refObjDesc, importID, newRef);

				// Add to hashtable of undefined objects that should be filled in later with
				// defined reference info.
				if (!mMissingRefs.ContainsKey(refObjDesc))
					mMissingRefs.Add(refObjDesc, new Hashtable());
				(mMissingRefs[refObjDesc] as Hashtable).Add(importID, new ArrayList());
				} // if the reference wasn't found and no empty one was created

			// add the current context in which this reference was used

			if (mMissingRefs.ContainsKey(refObjDesc) && (mMissingRefs[refObjDesc] as Hashtable).ContainsKey(importID))
				((mMissingRefs[refObjDesc] as Hashtable)[importID] as ArrayList).Add(new PropertyInstance(parent, propDesc));

			return newRef;
			}

		/// <summary>
		/// Assumes both nodes have map points and the line has at least one point. A single-point
		/// line has both ends at index 0.
		/// </summary>
		private void SetLineEnds(DessLine line)
			{
			// Find required start & end points based upon connecting nodes

			DPoint end1 = (line.Node1 as DessNode).MapPoint.Point;
			DPoint end2 = (line.Node2 as DessNode).MapPoint.Point;

			DPointCollection lp = line.MapLine.Points;
			int lastIndex = lp.Count - 1;

			// Orientation1 is the distance between the line ends and the specified nodes in one direction
			// Orientation2 is the distance in the other 

			double orientation1 =
				(lp[0].X - end1.X) * (lp[0].X - end1.X) + (lp[0].Y - end1.Y) * (lp[0].Y - end1.Y) +
				(lp[lastIndex].X - end2.X) * (lp[lastIndex].X - end2.X) + (lp[lastIndex].Y - end2.Y) * (lp[lastIndex].Y - end2.Y);

			double orientation2 =
				(lp[0].X - end2.X) * (lp[0].X - end2.X) + (lp[0].Y - end2.Y) * (lp[0].Y - end2.Y) +
				(lp[lastIndex].X - end1.X) * (lp[lastIndex].X - end1.X) + (lp[lastIndex].Y - end1.Y) * (lp[lastIndex].Y - end1.Y);

			// Compares the sums of squared distances from the ends to the nodes in each
			// orientation, and reverses the points if they run from Node2 to Node1.
			if(orientation1 > orientation2)
				{
				line.MapLine.Points = lp.ReverseClone();
				lp = line.MapLine.Points;
				}

			// Set up required DESS points of the line to start/end at nodes
			lp[0] = end1;
			lp[lastIndex] = end2;
			}

		private Reference ExistingReference(Reference newRef)
			{
			ObjectDescriptor objDesc = mSystem.Descriptor.GetDescriptor(newRef);

			// Look for objects of the same sub type

			foreach (Reference dbRef in mSystem.References.Values(newRef.SubType))
				{
				if (EqualObjects(newRef, dbRef, objDesc))
					return dbRef;
				}

			return null;
			}

		// Returns true if obj1 == obj2 by comparing their DESSobject type properties.
		// Objects must be of the same type for this to return true.
		// Does not take into account the ID, name and description properties.
		private bool EqualObjects(object obj1, object obj2, ObjectDescriptor objDesc)
			{
			// Collections must have the same length and equal items in the same order. Their other
			// properties are compared after this.
			if (objDesc.CollectionObjectType != null) 
				{
				ArrayList coll1 = new ArrayList(obj1 as ICollection);
				ArrayList coll2 = new ArrayList(obj2 as ICollection);
				
				if (coll1.Count != coll2.Count)
					return false;

				for (int i=0; i < coll1.Count; i++)
					if (objDesc.CollectionObjectType.Type.IsValueType)
						{
						if (!coll1[i].Equals(coll2[i]))
							return false;
						}
					else
						{
						if (!EqualObjects(coll1[i], coll2[i], objDesc.CollectionObjectType))
							return false;
						}
				}

			foreach(PropertyDescriptor propDesc in objDesc.GetProperties())
				{
				// Identity and label fields are ignored, so references that differ only in ID,
				// name or description count as equal.
				if(propDesc.Name == "ID" || propDesc.Name == "Description" || propDesc.Name == "Name")
					continue;

				object val1 = propDesc.GetValue(obj1);
				object val2 = propDesc.GetValue(obj2);

				if (propDesc.ObjectDescriptor == null)
					{
					// Test Value Type properties
					if (!Equals(val1, val2))
						return false;
					}
				else
					{
					// Dess Object Type properties
					
					if (val1 == null && val2 == null)
						continue;

					// if one ref is null the other must be as well or there not equal
					if ((val1 == null || val2 == null) && val1 != val2)
						return false;

					if (!EqualObjects(val1, val2, propDesc.ObjectDescriptor))
						return false;
					}
				}

			return true;
			}
		}
	}
