/*
 * Saves and loads a whole system as XML, to a file or to a gzipped byte array. Writing walks the
 * system in a fixed order: references by reference order, nodes, lines without an owner, then
 * elements by type. Within each group objects are sorted by ID, and mWritePath guards against
 * writing nested objects in a loop. Reading parses every top-level element into a new object and
 * records links as PendingLink IDs. Links are set only after all objects exist, and the objects
 * are then added in the same order as written. Change events stay suppressed during the read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace RENVAREN.Detailed
{
	/// <summary>
	/// File storage of a system as plain XML (the same for .dss.xml, .dsx and .backup), driven by
	/// the system's descriptor: root "System"; "SystemData" with the system's own properties; then
	/// one element per object named by its descriptor (references, nodes, lines, elements), each
	/// property a child element. Numbers use the invariant culture, enums their names, PhaseType
	/// phase letters, a link to another system object its ID, a nested object or collection its
	/// own child elements. ToCompressedByteArray stores the same XML gzipped.
	/// </summary>
	public partial class DetailedSystem
	{
		/// <summary>
		/// Codes given to each Error this file adds: file not readable, property not readable or
		/// settable (also a missing link), unknown item, and object not added.
		/// </summary>
		private const int ErrFileRead = 1311, ErrProperty = 1305, ErrUnknown = 1306, ErrAdd = 1307;

		/// <summary>
		/// FileMode.Create overwrites an existing file. The returned errors are warnings from
		/// reading properties; stream failures are thrown.
		/// </summary>
		public virtual ErrorCollection Save(string path)
		{
			ErrorCollection errors = new ErrorCollection();
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
				WriteXml(fs, errors);
			return errors;
		}

		/// <summary>
		/// leaveOpen is true so the MemoryStream outlives the GZipStream. The GZipStream is
		/// disposed before ToArray so the compressed data is complete.
		/// </summary>
		public byte[] ToCompressedByteArray(ErrorCollection errors)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
					WriteXml(gz, errors);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Open failures are thrown; problems inside the XML come back as errors.
		/// </summary>
		public virtual ErrorCollection Load(string path)
		{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				return ReadXml(fs, path);
		}

		/// <summary>Reads XML, or gzipped XML (magic 1F 8B); streamName is used in messages.</summary>
		public virtual ErrorCollection Load(byte[] data, string streamName)
		{
			// Needs at least two bytes to test the gzip magic; anything else is read as plain XML.
			Stream s = new MemoryStream(data);
			if (data.Length > 1 && data[0] == 0x1F && data[1] == 0x8B)
				s = new GZipStream(s, CompressionMode.Decompress);
			// Disposing the GZipStream also disposes the MemoryStream under it.
			using (s)
				return ReadXml(s, streamName);
		}

		/// <summary>
		/// The reference sub-type order shared by writing and by AddObjects.
		/// </summary>
		private int[] ReferenceOrder()
		{
			return ReferenceOrder(References.NumTypes);
		}

		#region Writing

		/// <summary>The nested objects being written, outermost first.</summary>
		private List<object> mWritePath = new List<object>();

		/// <summary>
		/// The writer is flushed but not disposed, so the caller's stream stays open until its own
		/// using block ends.
		/// </summary>
		private void WriteXml(Stream stream, ErrorCollection errors)
		{
			// Cleared first so a path left over from an earlier write that threw cannot stop
			// objects from being written.
			mWritePath.Clear();
			// UTF-8 without a byte-order mark.
			XmlTextWriter w = new XmlTextWriter(stream, new UTF8Encoding(false));
			w.Formatting = Formatting.Indented;
			w.WriteStartDocument();
			w.WriteStartElement("System");
			w.WriteStartElement("SystemData");
			// The open system's file and unsaved state are not data: Import Data reads SystemData
			// into the open system, which would take them.
			WriteProperties(w, this, Descriptor.GetDescriptor("SystemData"), errors, 0, "FileName", "IsDirty");
			w.WriteEndElement();
			// References marked IsSystemRef are not written.
			foreach (int t in ReferenceOrder())
				foreach (Reference r in Sorted(References.Values(t)))
					if (!r.IsSystemRef)
						WriteObject(w, r, errors);
			foreach (Node n in Sorted(Nodes.Values))
				WriteObject(w, n, errors);
			// Only lines with no Owner are written at top level.
			foreach (Line l in Sorted(Lines.Values))
				if (l.Owner == null)
					WriteObject(w, l, errors);
			// Element types run from 1 to NumTypes inclusive.
			for (int t = 1; t <= Elements.NumTypes; t++)
				foreach (Element e in Sorted(Elements.Values(t)))
					WriteObject(w, e, errors);
			w.WriteEndElement();
			w.WriteEndDocument();
			w.Flush();
		}

		/// <summary>
		/// Copies into a list sorted by DessObjectIDComparer, so file order does not depend on the
		/// order of the system's collections.
		/// </summary>
		private static ArrayList Sorted(ICollection items)
		{
			ArrayList list = new ArrayList(items);
			list.Sort(new DessObjectIDComparer());
			return list;
		}

		/// <summary>
		/// The element name is the descriptor name, which ReadXml turns back into a descriptor to
		/// create the object.
		/// </summary>
		private void WriteObject(XmlWriter w, DessObject obj, ErrorCollection errors)
		{
			ObjectDescriptor d = Descriptor.GetDescriptor(obj);
			w.WriteStartElement(d.Name);
			WriteProperties(w, obj, d, errors, 0);
			// A load set directly (not detailed or no load sets, which SetLoading leaves alone) keeps
			// its Loading and PvQv: Re Im per phase.
			DetailedLoad dl = obj as DetailedLoad;
			// ReadXml reads Loading and PvQv back for every DetailedLoad and leaves the values
			// alone when these elements are absent.
			if (dl != null && (!dl.IsDetailed || dl.Loads.Count == 0))
			{
				w.WriteElementString("Loading", SetText(dl.Loading));
				w.WriteElementString("PvQv", SetText(dl.PvQv));
			}
			w.WriteEndElement();
		}

		/// <summary>
		/// Stops below nesting depth 8. Names in skip are left out. A property whose getter throws
		/// becomes a warning and is skipped. A null value writes no element, so reading keeps the
		/// new object's default.
		/// </summary>
		private void WriteProperties(XmlWriter w, object obj, ObjectDescriptor d, ErrorCollection errors, int depth, params string[] skip)
		{
			if (d == null || depth > 8)
				return;
			foreach (PropertyDescriptor p in d.GetProperties())
			{
				if (Array.IndexOf(skip, p.Name) >= 0)
					continue;
				object value;
				try { value = p.GetValue(obj); }
				catch (Exception e)
				{
					errors.Add(new Error(ErrProperty, string.Format("Cannot read {0} of {1}: {2}", p.Name, d.DisplayName, Inner(e).Message), ErrorType.Warning, obj));
					continue;
				}
				if (value == null)
					continue;
				w.WriteStartElement(p.Name);
				WriteValue(w, value, p.InternalType, p.ObjectDescriptor, errors, depth);
				w.WriteEndElement();
			}
			// Collection items are written after the properties, each in an element named by the
			// item descriptor. A system object item is written as its ID, a point as "x,y", and
			// anything else as nested properties.
			if (d.CollectionObjectType != null)
				foreach (object item in (IEnumerable)obj)
				{
					w.WriteStartElement(d.CollectionObjectType.Name);
					if (item is DessObject)
						w.WriteString(((DessObject)item).ID.ToString(CultureInfo.InvariantCulture));
					else if (item is System.Drawing.PointF)
						w.WriteString(PointText((System.Drawing.PointF)item));
					else if (item != null && IsPointStruct(item.GetType()))
						w.WriteString(PointText(item));
					else
						WriteProperties(w, item, Descriptor.GetDescriptor(item), errors, depth + 1);
					w.WriteEndElement();
				}
		}

		/// <summary>
		/// Doubles use Convert.ToString with the invariant culture. A PhaseType becomes letters,
		/// for example A and C as "ac".
		/// </summary>
		private void WriteValue(XmlWriter w, object value, DescPropType type, ObjectDescriptor d, ErrorCollection errors, int depth)
		{
			switch (type)
			{
				case DescPropType.Boolean:
					w.WriteString((bool)value ? "true" : "false");
					break;
				case DescPropType.Enum:
					w.WriteString(value is PhaseType ? PhaseLetters((PhaseType)value) : value.ToString());
					break;
				case DescPropType.Double:
					w.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
					break;
				case DescPropType.String:
					w.WriteString((string)value);
					break;
				default:
					// Order matters: a system object is written as its ID, so a link is never
					// expanded into its properties. Geometry is tested before the general nested
					// case.
					if (value is DessObject)
						w.WriteString(((DessObject)value).ID.ToString(CultureInfo.InvariantCulture));
					else if (value is DailyCurve)
						w.WriteString(CurveText((DailyCurve)value));
					else if (IsPointStruct(value.GetType()))
						w.WriteString(PointText(value));
					else if (GeometryProperty(value.GetType()) != null)
						WriteGeometry(w, value, d, errors, depth);
					else if (!mWritePath.Exists(o => ReferenceEquals(o, value)))
					{
						// An object met again on its own path (a back link) is not written twice.
						mWritePath.Add(value);
						// Pushed before and popped after the nested write, so only the objects
						// enclosing the current one count as already on the path.
						WriteProperties(w, value, d, errors, depth + 1);
						mWritePath.RemoveAt(mWritePath.Count - 1);
					}
					break;
			}
		}

		/// <summary>
		/// One letter for each set Phasing position 0, 1 and 2; ParsePhases reads the letters back.
		/// </summary>
		private static string PhaseLetters(PhaseType ph)
		{
			Phasing p = ph;
			return (p[0] ? "a" : "") + (p[1] ? "b" : "") + (p[2] ? "c" : "");
		}

		/// <summary>A map point value: a struct with double fields X and Y.</summary>
		private static bool IsPointStruct(Type t)
		{
			// Both X and Y must be double fields of a value type; PointF has float X and Y, so it
			// is handled by its own branches.
			System.Reflection.FieldInfo x = t.GetField("X"), y = t.GetField("Y");
			return t.IsValueType && x != null && y != null && x.FieldType == typeof(double) && y.FieldType == typeof(double);
		}

		private static string PointText(object point)
		{
			Type t = point.GetType();
			// "R" formatting writes each double so it parses back to the same value.
			return ((double)t.GetField("X").GetValue(point)).ToString("R", CultureInfo.InvariantCulture) + ","
				+ ((double)t.GetField("Y").GetValue(point)).ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Text with no comma makes xy[1] throw; the callers' try blocks in ReadProperties turn
		/// that into a warning. The boxed struct is set field by field and returned boxed.
		/// </summary>
		private static object ParsePoint(Type t, string text)
		{
			string[] xy = text.Split(',');
			object point = Activator.CreateInstance(t);
			t.GetField("X").SetValue(point, double.Parse(xy[0], CultureInfo.InvariantCulture));
			t.GetField("Y").SetValue(point, double.Parse(xy[1], CultureInfo.InvariantCulture));
			return point;
		}

		/// <summary>
		/// The geometry of a map object: a settable Point (a map point) or Points (a collection of
		/// points, a map line); null for other types.
		/// </summary>
		private static System.Reflection.PropertyInfo GeometryProperty(Type t)
		{
			// Point is tried before Points; either must have a setter.
			System.Reflection.PropertyInfo p = t.GetProperty("Point");
			if (p != null && p.CanWrite && IsPointStruct(p.PropertyType))
				return p;
			p = t.GetProperty("Points");
			if (p != null && p.CanWrite && PointItemType(p.PropertyType) != null)
				return p;
			return null;
		}

		/// <summary>
		/// Returns the parameter type of the first public one-argument Add that takes a point
		/// struct.
		/// </summary>
		private static Type PointItemType(Type collection)
		{
			foreach (System.Reflection.MethodInfo m in collection.GetMethods())
				if (m.Name == "Add" && m.GetParameters().Length == 1 && IsPointStruct(m.GetParameters()[0].ParameterType))
					return m.GetParameters()[0].ParameterType;
			return null;
		}

		/// <summary>
		/// A map object inside an element of its type's name, its properties as any object's, the
		/// geometry by its text property: &lt;MapPoint&gt;&lt;coordinate&gt;x,y&lt;/coordinate&gt;... or
		/// &lt;MapLine&gt;&lt;coordinates&gt;x,y x,y ...&lt;/coordinates&gt;..., as FrmTranslateMap finds
		/// them and ImportXml reads them (not Point or Points, which it cannot read from text).
		/// </summary>
		private void WriteGeometry(XmlWriter w, object value, ObjectDescriptor d, ErrorCollection errors, int depth)
		{
			// The wrapping element is named by the runtime type; the geometry property itself is
			// skipped and the rest of the properties are written.
			w.WriteStartElement(value.GetType().Name);
			mWritePath.Add(value);
			WriteProperties(w, value, Descriptor.GetDescriptor(value), errors, depth + 1, GeometryProperty(value.GetType()).Name);
			mWritePath.RemoveAt(mWritePath.Count - 1);
			w.WriteEndElement();
		}

		/// <summary>Reads a map object written by WriteGeometry.</summary>
		private object ReadGeometry(XmlElement ce, Type type, List<PendingLink> links, ErrorCollection errors)
		{
			// Only the first child element is read, and the object is created as the property's
			// declared type, whatever that element's name.
			XmlElement inner = ce.FirstChild as XmlElement;
			if (inner == null)
				return null;
			object value = Activator.CreateInstance(type, true);
			ReadProperties(inner, value, Descriptor.GetDescriptor(type), links, errors);
			return value;
		}

		private static string PointText(System.Drawing.PointF p)
		{
			return p.X.ToString("R", CultureInfo.InvariantCulture) + "," + p.Y.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Six numbers, real then imaginary per phase, for example "1 0.5 2 0 0 0".
		/// </summary>
		private static string SetText(ComplexSet set)
		{
			string[] v = new string[6];
			for (int i = 0; i < 3; i++)
			{
				v[2 * i] = set[i].Re.ToString("R", CultureInfo.InvariantCulture);
				v[2 * i + 1] = set[i].Im.ToString("R", CultureInfo.InvariantCulture);
			}
			return string.Join(" ", v);
		}

		/// <summary>
		/// A missing element leaves the set unchanged. Only complete pairs are read: with five
		/// numbers, phases 0 and 1 are set and phase 2 keeps its value.
		/// </summary>
		private static ComplexSet ParseSet(XmlElement e, ComplexSet set)
		{
			string[] v = e == null ? new string[0] : e.InnerText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < 3 && 2 * i + 1 < v.Length; i++)
				set[i] = new Complex(double.Parse(v[2 * i], CultureInfo.InvariantCulture), double.Parse(v[2 * i + 1], CultureInfo.InvariantCulture));
			return set;
		}

		/// <summary>
		/// 24 hourly values, separated by spaces.
		/// </summary>
		private static string CurveText(DailyCurve curve)
		{
			string[] v = new string[24];
			for (int h = 0; h < 24; h++)
				v[h] = curve[h].ToString("R", CultureInfo.InvariantCulture);
			return string.Join(" ", v);
		}

		#endregion

		#region Reading

		/// <summary>A link read from the file: the target's ID, set once every object exists.</summary>
		private class PendingLink
		{
			/// <summary>
			/// Target is the object whose Property gets the linked object once it exists.
			/// </summary>
			public object Target;
			public PropertyDescriptor Property;
			public int ID;
		}

		private ErrorCollection ReadXml(Stream stream, string name)
		{
			ErrorCollection errors = new ErrorCollection();
			XmlDocument doc = new XmlDocument();
			// With no resolver, a DTD or external entity named in the document is not fetched.
			doc.XmlResolver = null;
			try
			{
				// Only XmlException is reported; other read failures from the stream are thrown.
				doc.Load(stream);
			}
			catch (XmlException e)
			{
				errors.Add(new Error(ErrFileRead, string.Format("Cannot read {0}: {1}", name, e.Message), ErrorType.FatalError, name));
				return errors;
			}
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "System")
			{
				errors.Add(new Error(ErrFileRead, string.Format("{0} is not a system file", name), ErrorType.FatalError, name));
				return errors;
			}

			// The earlier suppression state is saved and restored in finally, so a nested or
			// failing read leaves it as it was.
			Util.ProgressTracker progress = StartProgress();
			bool suppress = SuppressChangeEvents;
			SuppressChangeEvents = true;
			try
			{
				List<PendingLink> links = new List<PendingLink>();
				List<DessObject> objects = new List<DessObject>();
				XmlNodeList children = doc.DocumentElement.ChildNodes;
				int count = 0;
				foreach (XmlNode child in children)
				{
					XmlElement elem = child as XmlElement;
					if (elem == null)
						continue;
					// Reports progress every 500 elements, up to 80 percent. For example, element
					// 1000 of 2000 child nodes reports 40. Non-element nodes count in
					// children.Count.
					if (++count % 500 == 0)
						progress.SetProgress("Reading " + name, 80f * count / children.Count);
					// SystemData goes straight into this system; its links join the same pending
					// list.
					if (elem.Name == "SystemData")
					{
						ReadProperties(elem, this, Descriptor.GetDescriptor("SystemData"), links, errors);
						continue;
					}
					ObjectDescriptor d = Descriptor.GetDescriptor(elem.Name);
					// Unknown element names and descriptors that Create cannot build become hints,
					// and the element is left out.
					DessObject obj = d == null ? null : Create(d);
					if (obj == null)
					{
						errors.Add(new Error(ErrUnknown, string.Format("Unknown item {0} in {1} is left out", elem.Name, name), ErrorType.WarningOrHint, name));
						continue;
					}
					ReadProperties(elem, obj, d, links, errors);
					if (obj is DetailedLoad)
					{
						((DetailedLoad)obj).Loading = ParseSet(elem["Loading"], ((DetailedLoad)obj).Loading);
						((DetailedLoad)obj).PvQv = ParseSet(elem["PvQv"], ((DetailedLoad)obj).PvQv);
					}
					objects.Add(obj);
				}
				// Links are set before any object is added to the system, so every ID resolves
				// against the objects read from this file.
				ResolveLinks(objects, links, errors);
				AddObjects(objects, errors);
			}
			finally
			{
				SuppressChangeEvents = suppress;
				EndProgress();
			}
			return errors;
		}

		/// <summary>
		/// Flags are tested in the order node, line, element, reference, and the first match
		/// decides.
		/// </summary>
		private DessObject Create(ObjectDescriptor d)
		{
			DescObjType t = d.InternalType;
			if ((t & DescObjType.Node) != 0) return NewNode();
			if ((t & DescObjType.Line) != 0) return NewLine();
			if ((t & DescObjType.Element) != 0) return NewElement(d.SubType);
			if ((t & DescObjType.Reference) != 0) return NewReference(d.SubType);
			return null;
		}

		/// <summary>
		/// Children are matched to properties by name, or to the collection's item name. Any other
		/// child is ignored. A failure in one child becomes a warning and the rest are still read.
		/// </summary>
		private void ReadProperties(XmlElement elem, object obj, ObjectDescriptor d, List<PendingLink> links, ErrorCollection errors)
		{
			if (d == null)
				return;
			foreach (XmlNode child in elem.ChildNodes)
			{
				XmlElement ce = child as XmlElement;
				if (ce == null)
					continue;
				PropertyDescriptor p = d.GetProperty(ce.Name);
				if (p != null)
				{
					try { ReadProperty(ce, obj, p, links, errors); }
					catch (Exception e)
					{
						// A PropertyRangeException adds its valid range to the message.
						string range = Inner(e) is PropertyRangeException ? " Value should be " + ((PropertyRangeException)Inner(e)).ValidValue : "";
						errors.Add(new Error(ErrProperty, string.Format("Error setting value '{0}' for {1} on {2}.{3}", ce.InnerText, p.DisplayName, d.DisplayName, range),
							ErrorType.Warning, obj, p, ce.InnerText));
					}
				}
				else if (d.CollectionObjectType != null && ce.Name == d.CollectionObjectType.Name)
				{
					try { ReadItem(ce, obj, d, links, errors); }
					catch (Exception e)
					{
						errors.Add(new Error(ErrProperty, string.Format("Cannot read {0} of {1}: {2}", ce.Name, d.DisplayName, Inner(e).Message),
							ErrorType.Warning, obj));
					}
				}
			}
		}

		/// <summary>Reads one item of a collection and adds it through the collection's Add.</summary>
		private void ReadItem(XmlElement ce, object collection, ObjectDescriptor d, List<PendingLink> links, ErrorCollection errors)
		{
			// Items that are system objects are not read back here and are skipped.
			ObjectDescriptor itemDesc = d.CollectionObjectType;
			object item;
			if (itemDesc.Type == typeof(System.Drawing.PointF))
			{
				string[] xy = ce.InnerText.Split(',');
				item = new System.Drawing.PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
			}
			else if (typeof(DessObject).IsAssignableFrom(itemDesc.Type))
				return;
			else if (IsPointStruct(itemDesc.Type))
				item = ParsePoint(itemDesc.Type, ce.InnerText.Trim());
			else
			{
				item = Activator.CreateInstance(itemDesc.Type, true);
				ReadProperties(ce, item, itemDesc, links, errors);
			}
			// Add is looked up for exactly the item type. If none exists, the call throws and
			// ReadProperties records a warning.
			d.Type.GetMethod("Add", new Type[] { itemDesc.Type }).Invoke(collection, new object[] { item });
		}

		private void ReadProperty(XmlElement ce, object obj, PropertyDescriptor p, List<PendingLink> links, ErrorCollection errors)
		{
			// Text is trimmed for numbers, enums and links, but strings keep their spaces.
			string s = ce.InnerText;
			switch (p.InternalType)
			{
				case DescPropType.Boolean:
					// Lower-cased first, so "True" reads as true.
					p.SetValue(obj, XmlConvert.ToBoolean(s.Trim().ToLowerInvariant()));
					return;
				case DescPropType.Enum:
					if (s.Trim() == "")
						return;
					// Enum names match without regard to case; an empty enum element keeps the
					// current value.
					p.SetValue(obj, p.Type == typeof(PhaseType) ? ParsePhases(s) : Enum.Parse(p.Type, s.Trim(), true));
					return;
				case DescPropType.Double:
					// An empty number reads as 0; ChangeType converts to the property's own
					// numeric type.
					p.SetValue(obj, Convert.ChangeType(s.Trim() == "" ? "0" : s.Trim(), p.Type, CultureInfo.InvariantCulture));
					return;
				case DescPropType.String:
					p.SetValue(obj, s);
					return;
			}
			if (typeof(DessObject).IsAssignableFrom(p.Type))
			{
				// ID 0 means no link, so nothing is queued and the property keeps its default.
				int id = int.Parse(s.Trim(), CultureInfo.InvariantCulture);
				if (id != 0)
					links.Add(new PendingLink { Target = obj, Property = p, ID = id });
				return;
			}
			// A DailyCurve is filled in place, up to 24 values; hours beyond the text keep their
			// values.
			object value = p.GetValue(obj);
			if (p.Type == typeof(DailyCurve))
			{
				string[] v = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				for (int h = 0; h < 24 && h < v.Length; h++)
					((DailyCurve)value)[h] = float.Parse(v[h], CultureInfo.InvariantCulture);
				return;
			}
			if (IsPointStruct(p.Type))
			{
				if (s.Trim() != "")
					p.SetValue(obj, ParsePoint(p.Type, s.Trim()));
				return;
			}
			if (GeometryProperty(p.Type) != null && p.PropertyInfo.GetSetMethod() != null)
			{
				object geometry = ReadGeometry(ce, p.Type, links, errors);
				if (geometry != null)
					p.SetValue(obj, geometry);
				return;
			}
			// A read-only property with an existing value is filled in place; otherwise a new
			// instance is read and set. A value type is always set back, because GetValue returns
			// a boxed copy.
			bool inPlace = value != null && (!p.PropertyInfo.CanWrite || p.PropertyInfo.GetSetMethod() == null);
			if (!inPlace)
				value = Activator.CreateInstance(p.Type, true);
			ReadProperties(ce, value, p.ObjectDescriptor, links, errors);
			if (!inPlace || p.Type.IsValueType)
				p.SetValue(obj, value);
		}

		/// <summary>
		/// Letters may come in any order and case, and other characters are ignored: "CA" gives A
		/// and C, and "" gives None.
		/// </summary>
		private static PhaseType ParsePhases(string s)
		{
			s = s.ToLowerInvariant();
			PhaseType ph = PhaseType.None;
			if (s.IndexOf('a') >= 0) ph |= PhaseType.A;
			if (s.IndexOf('b') >= 0) ph |= PhaseType.B;
			if (s.IndexOf('c') >= 0) ph |= PhaseType.C;
			return ph;
		}

		/// <summary>Sets every link to the object of the property's kind with the stored ID.</summary>
		private void ResolveLinks(List<DessObject> objects, List<PendingLink> links, ErrorCollection errors)
		{
			// Keyed by kind and ID so a node and a line with the same ID do not collide; with
			// duplicate keys the last object wins.
			Dictionary<string, DessObject> byKey = new Dictionary<string, DessObject>();
			foreach (DessObject obj in objects)
				byKey[Key(obj.GetType(), obj.ID)] = obj;
			foreach (PendingLink link in links)
			{
				DessObject target;
				// The type check keeps a link from being set to an object of another class that
				// shares the key; the setter runs through TryAdd, so its exceptions become
				// warnings.
				if (byKey.TryGetValue(Key(link.Property.Type, link.ID), out target) && link.Property.Type.IsInstanceOfType(target))
					TryAdd(target, () => link.Property.SetValue(link.Target, target), errors);
				else
					errors.Add(new Error(ErrProperty, string.Format("{0} {1} is missing", link.Property.DisplayName, link.ID), ErrorType.Warning, link.Target));
			}
		}

		/// <summary>Identity of a system object by kind: nodes, lines, elements and references by sub-type.</summary>
		private static string Key(Type type, int id)
		{
			// For example, node 7 gives "N:7", and an element of sub-type 3 with ID 7 gives
			// "E3:7".
			string kind = typeof(Node).IsAssignableFrom(type) ? "N"
				: typeof(Line).IsAssignableFrom(type) ? "L"
				: typeof(Element).IsAssignableFrom(type) ? "E" + SubTypeOf(type)
				: "R" + SubTypeOf(type);
			return kind + ":" + id;
		}

		/// <summary>
		/// Shared by all systems, so it is locked around every lookup.
		/// </summary>
		private static Dictionary<Type, int> sSubTypes = new Dictionary<Type, int>();

		/// <summary>The sub-type code of a model type; a derived type has its base's code.</summary>
		private static int SubTypeOf(Type type)
		{
			lock (sSubTypes)
			{
				int code;
				if (!sSubTypes.TryGetValue(type, out code))
				{
					// Builds a throwaway instance through any parameterless constructor just to
					// read SubType; an abstract type, or one with no such constructor, gets 0.
					System.Reflection.ConstructorInfo ci = type.IsAbstract ? null : type.GetConstructor(
						System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
					sSubTypes[type] = code = ci == null ? 0 : ((DessObject)ci.Invoke(null)).SubType;
				}
				return code;
			}
		}

		/// <summary>
		/// Adds in the order WriteXml writes: references by reference order, then nodes, lines and
		/// elements.
		/// </summary>
		private void AddObjects(List<DessObject> objects, ErrorCollection errors)
		{
			foreach (int t in ReferenceOrder())
				foreach (DessObject obj in objects)
					if (obj is Reference && obj.SubType == t)
						TryAdd(obj, () => References.Add((Reference)obj), errors);
			foreach (DessObject obj in objects)
				if (obj is Node)
					TryAdd(obj, () => Nodes.Add((Node)obj), errors);
			foreach (DessObject obj in objects)
				if (obj is Line)
					TryAdd(obj, () => Lines.Add((Line)obj), errors);
			foreach (DessObject obj in objects)
				if (obj is Element)
					TryAdd(obj, () => Elements.Add((Element)obj), errors);
		}

		/// <summary>
		/// A failing add becomes a warning naming the object, and the remaining objects are still
		/// added.
		/// </summary>
		private static void TryAdd(DessObject obj, Action add, ErrorCollection errors)
		{
			try { add(); }
			catch (Exception e)
			{
				errors.Add(new Error(ErrAdd, string.Format("Cannot add {0}: {1}", obj, Inner(e).Message), ErrorType.Warning, obj));
			}
		}

		private static Exception Inner(Exception e)
		{
			// Unwraps exceptions thrown through reflection, so messages show the setter's or Add's
			// own exception.
			return e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
		}

		#endregion
	}
}
