using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace RENVAREN
{
	/// <summary>
	/// Property metadata of a system's object types, read by reflection: the types its factories
	/// make, the system itself (named "SystemData") and every model type reached through their
	/// properties. Edit dialogs, queries and the file reader and writer walk it.
	/// </summary>
	public class SystemDescriptor
	{
		private Dictionary<Type, ObjectDescriptor> mByType = new Dictionary<Type, ObjectDescriptor>();
		private Dictionary<string, ObjectDescriptor> mByName = new Dictionary<string, ObjectDescriptor>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<Type, EnumDescriptor> mEnums = new Dictionary<Type, EnumDescriptor>();
		private Dictionary<int, ObjectDescriptor> mElements = new Dictionary<int, ObjectDescriptor>();
		private Dictionary<int, ObjectDescriptor> mReferences = new Dictionary<int, ObjectDescriptor>();
		private Hashtable mParameters = new Hashtable();

		internal SystemDescriptor(PowerSystem system)
		{
			Register(system.GetType(), "SystemData");
			Made(system.NewNode());
			Made(system.NewLine());
			for (int t = 1; t <= system.Elements.NumTypes; t++)
			{
				DessObject obj = system.NewElement(t);
				if (obj != null)
					mElements[t] = Made(obj);
			}
			for (int t = 1; t <= system.References.NumTypes; t++)
			{
				DessObject obj = system.NewReference(t);
				if (obj != null)
					mReferences[t] = Made(obj);
			}
			// Every model type reachable through properties gets a name (e.g. "LoadSet").
			foreach (ObjectDescriptor d in new List<ObjectDescriptor>(mByType.Values))
				Walk(d, new HashSet<ObjectDescriptor>());
		}

		/// <summary>
		/// The descriptor of an object the system's factories make; the part-001 class it extends (Node for
		/// DessNode) resolves to it too, so a link typed by that class shares the linked object's descriptor.
		/// </summary>
		private ObjectDescriptor Made(DessObject obj)
		{
			ObjectDescriptor d = GetDescriptor(obj);
			Type t = obj.GetType();
			while (t.Assembly != typeof(DessObject).Assembly)
				t = t.BaseType;
			if (!mByType.ContainsKey(t))
				mByType[t] = d;
			return d;
		}

		private void Walk(ObjectDescriptor d, HashSet<ObjectDescriptor> seen)
		{
			if (d == null || !seen.Add(d))
				return;
			Walk(d.CollectionObjectType, seen);
			foreach (PropertyDescriptor p in d.GetProperties())
				Walk(p.ObjectDescriptor, seen);
		}

		/// <summary>Free named values kept with the system (e.g. phase names).</summary>
		public Hashtable Parameters { get { return mParameters; } }

		public ObjectDescriptor GetDescriptor(Type type)
		{
			if (type == null)
				return null;
			ObjectDescriptor d;
			return mByType.TryGetValue(type, out d) ? d : Register(type, null);
		}

		public ObjectDescriptor GetDescriptor(object obj)
		{
			return obj == null ? null : GetDescriptor(obj.GetType());
		}

		/// <summary>By file name ("Node", "Line", "Source", "SystemData"...), or null.</summary>
		public ObjectDescriptor GetDescriptor(string name)
		{
			ObjectDescriptor d;
			return name != null && mByName.TryGetValue(name, out d) ? d : null;
		}

		/// <summary>The element (isElement) or reference type of a sub-type code, or null.</summary>
		public ObjectDescriptor GetDescriptor(int subType, bool isElement)
		{
			ObjectDescriptor d;
			return (isElement ? mElements : mReferences).TryGetValue(subType, out d) ? d : null;
		}

		public EnumDescriptor GetEnumDescriptor(Type type)
		{
			if (type == null || !type.IsEnum)
				return null;
			EnumDescriptor d;
			if (!mEnums.TryGetValue(type, out d))
				mEnums[type] = d = new EnumDescriptor(type);
			return d;
		}

		/// <summary>An enum of the model by its name (e.g. "PhaseType").</summary>
		public EnumDescriptor GetEnumDescriptor(string name)
		{
			foreach (Type t in mEnums.Keys)
				if (t.Name == name)
					return mEnums[t];
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!a.GetName().Name.StartsWith("RENVAREN"))
					continue;
				foreach (Type t in SafeTypes(a))
					if (t.IsEnum && t.Name == name)
						return GetEnumDescriptor(t);
			}
			return null;
		}

		private static Type[] SafeTypes(Assembly a)
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return Array.FindAll(e.Types, t => t != null); }
		}

		private ObjectDescriptor Register(Type type, string name)
		{
			ObjectDescriptor d = new ObjectDescriptor(this, type, name);
			mByType[type] = d;
			if (!mByName.ContainsKey(d.Name))
				mByName[d.Name] = d;
			d.Build();
			return d;
		}

		/// <summary>Types whose properties are described: the model's own (RENVAREN assemblies).</summary>
		internal static bool IsModelType(Type type)
		{
			return type.Assembly.GetName().Name.StartsWith("RENVAREN") && !typeof(Delegate).IsAssignableFrom(type);
		}
	}

	/// <summary>Metadata of one object type.</summary>
	public class ObjectDescriptor
	{
		private SystemDescriptor mSystem;
		private Type mType;
		private string mName, mDisplayName;
		private int mSubType;
		private DescObjType mInternalType;
		private ObjectDescriptor mCollectionType;
		private List<PropertyDescriptor> mProperties = new List<PropertyDescriptor>();

		internal ObjectDescriptor(SystemDescriptor system, Type type, string name)
		{
			mSystem = system;
			mType = type;
			Type named = type;
			if (typeof(DessObject).IsAssignableFrom(type))
			{
				// Derived types of other parts go by the model class they extend (DessNode is "Node").
				while (named.Assembly != typeof(DessObject).Assembly && named.BaseType != null)
					named = named.BaseType;
				mInternalType = typeof(Node).IsAssignableFrom(type) ? DescObjType.Node
					: typeof(Line).IsAssignableFrom(type) ? DescObjType.Line
					: typeof(Element).IsAssignableFrom(type) ? DescObjType.Element
					: typeof(Reference).IsAssignableFrom(type) ? DescObjType.Reference : 0;
				mInternalType |= DescObjType.DessObject;
				if (!type.IsAbstract && (mInternalType & (DescObjType.Element | DescObjType.Reference)) != 0)
				{
					ConstructorInfo ci = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
					if (ci != null)
						mSubType = ((DessObject)ci.Invoke(null)).SubType;
				}
			}
			mName = name ?? named.Name;
			mDisplayName = PropertyDescriptor.Display(mName, type.GetCustomAttributes(typeof(DisplayNameAttribute), true));
		}

		internal void Build()
		{
			PropertyInfo indexer = null;
			if (typeof(IEnumerable).IsAssignableFrom(mType) && mType != typeof(string))
			{
				indexer = mType.GetProperty("Item", BindingFlags.Instance | BindingFlags.Public, null, null, new Type[] { typeof(int) }, null);
				if (indexer != null && indexer.PropertyType != typeof(object) && mType.GetMethod("Add", new Type[] { indexer.PropertyType }) != null)
					mCollectionType = mSystem.GetDescriptor(indexer.PropertyType);
				return;
			}
			if (!SystemDescriptor.IsModelType(mType))
				return;
			// From the root class down, each class's own in declaration order (dialogs load their
			// controls in this order, base data first).
			foreach (PropertyInfo pi in mType.GetProperties(BindingFlags.Instance | BindingFlags.Public).OrderBy(Depth))
				if (Described(pi))
					mProperties.Add(new PropertyDescriptor(this, pi, mSystem));
			// The ID comes first (files name an object before its data).
			int id = mProperties.FindIndex(p => p.Name == "ID");
			if (id > 0)
			{
				PropertyDescriptor p = mProperties[id];
				mProperties.RemoveAt(id);
				mProperties.Insert(0, p);
			}
		}

		/// <summary>How deep below object the class that first declares the property is.</summary>
		private static int Depth(PropertyInfo pi)
		{
			MethodInfo get = pi.GetGetMethod();
			int depth = 0;
			for (Type t = get == null ? pi.DeclaringType : get.GetBaseDefinition().DeclaringType; t != null; t = t.BaseType)
				depth++;
			return depth;
		}

		/// <summary>
		/// Public properties that are settable, or read-only collections and parts filled in place; not
		/// ComVisible(false) ones (their scalar twins are described), not indexers, not the
		/// system's own collections, links lists or bookkeeping.
		/// </summary>
		private bool Described(PropertyInfo pi)
		{
			if (pi.GetIndexParameters().Length > 0 || !pi.CanRead || pi.DeclaringType == typeof(DessObject) && pi.Name != "ID")
				return false;
			if (pi.DeclaringType == typeof(PowerSystem) || pi.DeclaringType == typeof(Detailed.DetailedSystem))
				return pi.Name == "SystemType";
			foreach (ComVisibleAttribute a in Attribute.GetCustomAttributes(pi, typeof(ComVisibleAttribute), true))
				if (!a.Value)
					return false;
			Type t = pi.PropertyType;
			// Controls (a system's map) are views, not data.
			if (typeof(DessObjectCollection).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t))
				return false;
			bool simple = t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal);
			if (!simple && !SystemDescriptor.IsModelType(t))
				return false;
			if (pi.GetSetMethod() != null)
				return true;
			// Read-only: collections, and the model's own parts (curves); not back links such
			// as a map object's layer.
			return !simple && !typeof(DessObject).IsAssignableFrom(t)
				&& (typeof(IEnumerable).IsAssignableFrom(t) || t.Assembly == typeof(DessObject).Assembly);
		}

		public Type Type { get { return mType; } }
		public string Name { get { return mName; } }
		public string DisplayName { get { return mDisplayName; } }
		public int SubType { get { return mSubType; } }
		public DescObjType InternalType { get { return mInternalType; } }

		/// <summary>For a collection type, the descriptor of its items.</summary>
		public ObjectDescriptor CollectionObjectType { get { return mCollectionType; } }

		public List<PropertyDescriptor> GetProperties()
		{
			return new List<PropertyDescriptor>(mProperties);
		}

		/// <summary>The properties of a [Category]; all of them when none has it.</summary>
		public List<PropertyDescriptor> GetProperties(string category)
		{
			List<PropertyDescriptor> found = mProperties.FindAll(p => p.Category == category);
			return found.Count > 0 ? found : GetProperties();
		}

		public PropertyDescriptor GetProperty(string name)
		{
			return mProperties.Find(p => p.Name == name);
		}

		public override string ToString()
		{
			return mDisplayName;
		}
	}

	/// <summary>Metadata of one property.</summary>
	public class PropertyDescriptor
	{
		private ObjectDescriptor mParent;
		private PropertyInfo mInfo;
		private SystemDescriptor mSystem;
		private ObjectDescriptor mObjectDescriptor;
		private bool mResolved;
		private DescPropType mInternalType;
		private string mDisplayName, mDescription, mCategory;

		internal PropertyDescriptor(ObjectDescriptor parent, PropertyInfo info, SystemDescriptor system)
		{
			mParent = parent;
			mInfo = info;
			mSystem = system;
			Type t = info.PropertyType;
			mInternalType = t == typeof(bool) ? DescPropType.Boolean
				: t.IsEnum ? DescPropType.Enum
				: t == typeof(string) ? DescPropType.String
				: t.IsPrimitive || t == typeof(decimal) ? DescPropType.Double : DescPropType.DessObject;
			mDisplayName = Display(info.Name, info.GetCustomAttributes(typeof(DisplayNameAttribute), true));
			foreach (DescriptionAttribute a in info.GetCustomAttributes(typeof(DescriptionAttribute), true))
				mDescription = a.Description;
			foreach (CategoryAttribute a in info.GetCustomAttributes(typeof(CategoryAttribute), true))
				mCategory = a.Category;
		}

		/// <summary>A [DisplayName], else the name split into words ("NomVoltage" gives "Nom Voltage").</summary>
		internal static string Display(string name, object[] attrs)
		{
			foreach (DisplayNameAttribute a in attrs)
				return a.DisplayName;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				char c = name[i];
				if (c == '_') { sb.Append(' '); continue; }
				if (i > 0 && char.IsUpper(c) && !char.IsUpper(name[i - 1]) && name[i - 1] != '_')
					sb.Append(' ');
				sb.Append(c);
			}
			return sb.ToString();
		}

		public string Name { get { return mInfo.Name; } }
		public string DisplayName { get { return mDisplayName; } }
		public string Description { get { return mDescription ?? mDisplayName; } }
		internal string Category { get { return mCategory; } }
		public Type Type { get { return mInfo.PropertyType; } }
		public PropertyInfo PropertyInfo { get { return mInfo; } }
		public DescPropType InternalType { get { return mInternalType; } }

		/// <summary>The object type that owns the property.</summary>
		public ObjectDescriptor Parent { get { return mParent; } }

		/// <summary>For an object-valued property, the descriptor of its type; else null.</summary>
		public ObjectDescriptor ObjectDescriptor
		{
			get
			{
				if (!mResolved)
				{
					mResolved = true;
					if (mInternalType == DescPropType.DessObject)
						mObjectDescriptor = mSystem.GetDescriptor(Type);
				}
				return mObjectDescriptor;
			}
		}

		public object GetValue(object obj)
		{
			return mInfo.GetValue(obj, null);
		}

		/// <summary>Sets the value; a read-only collection or daily curve is filled in place from it.</summary>
		public void SetValue(object obj, object value)
		{
			object target = mInfo.GetSetMethod() == null ? mInfo.GetValue(obj, null) : null;
			if (ReferenceEquals(target, value) && target != null)
				return;
			if (target is IList && value is IEnumerable)
			{
				((IList)target).Clear();
				foreach (object item in (IEnumerable)value)
					((IList)target).Add(item);
			}
			else if (target is Detailed.DailyCurve && value is Detailed.DailyCurve)
				for (int h = 0; h < 24; h++)
					((Detailed.DailyCurve)target)[h] = ((Detailed.DailyCurve)value)[h];
			else
				mInfo.SetValue(obj, value, null);
		}

		public override string ToString()
		{
			return mDisplayName;
		}
	}

	/// <summary>Display names of an enum's values.</summary>
	public class EnumDescriptor
	{
		private List<Enum> mValues = new List<Enum>();
		private List<string> mNames = new List<string>();

		internal EnumDescriptor(Type type)
		{
			// Aliases (several names of one value) show once, under their first name.
			foreach (string name in Enum.GetNames(type))
			{
				Enum value = (Enum)Enum.Parse(type, name);
				if (mValues.Contains(value))
					continue;
				mValues.Add(value);
				mNames.Add(PropertyDescriptor.Display(name, new object[0]));
			}
		}

		public List<Enum> Values { get { return mValues; } }

		public List<string> ValueNames { get { return mValues.ConvertAll(v => ValueDisplay(v)); } }

		/// <summary>The value's words; phases with the labels set by Element.SetPhaseLabels.</summary>
		public string ValueDisplay(Enum value)
		{
			if (value is PhaseType && (PhaseType)value != PhaseType.None)
				return Element.PhaseLabel((PhaseType)value);
			int i = mValues.IndexOf(value);
			return i >= 0 ? mNames[i] : value.ToString();
		}
	}

	/// <summary>A property of one object: the object and the property's descriptor.</summary>
	public class PropertyInstance
	{
		private object mParent;
		private PropertyDescriptor mDescriptor;

		public PropertyInstance(object parent, PropertyDescriptor descriptor)
		{
			mParent = parent;
			mDescriptor = descriptor;
		}

		public object Parent { get { return mParent; } }
		public PropertyDescriptor Descriptor { get { return mDescriptor; } }
	}
}
