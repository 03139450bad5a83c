using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using RENVAREN.BaseUI;

namespace RENVAREN.UI
{
	/// <summary>
	/// Tests a property value against one or more values (see MatchProperty.Comparison).
	/// </summary>
	public enum CompareType
	{
		ctEqual,
		ctNotEqual,
		ctGreaterThan,
		ctGreaterThanOrEqualTo,
		ctLessThan,
		ctLessThanOrEqualTo,
		ctContainsString,
		ctContainsStringNoCase,
		ctContainsStringNoCaseSwitch
	}

	/// <summary>
	/// One condition of an ObjectMatch: the named property of the object compared with the stored values.
	/// </summary>
	public class MatchProperty
	{
		private ArrayList mValues = new ArrayList();

		public string PropertyName { get; set; }
		public CompareType Comparison { get; set; }
		public ArrayList ComparisonValues { get { return mValues; } }
		public Dictionary<ConversionType, ConversionUnit> UnitPreferences { get; set; }

		/// <summary>
		/// True when the object's property passes the test; with several values (enum lists) any one may match.
		/// </summary>
		public bool Match(object obj)
		{
			System.Reflection.PropertyInfo info = (obj == null || PropertyName == null) ? null : obj.GetType().GetProperty(PropertyName);
			if (info == null) return false;
			object val = info.GetValue(obj, null);
			if (mValues.Count == 0) return false;
			foreach (object cv in mValues)
				if (Compare(val, cv as string)) return true;
			return false;
		}

		private bool Compare(object val, string cv)
		{
			if (cv == null) cv = "";
			string s = (val == null) ? "" : val.ToString();
			if (val is Enum)
			{
				int v = Convert.ToInt32(val);
				int c = Convert.ToInt32(Enum.Parse(val.GetType(), cv, true));
				return (Comparison == CompareType.ctNotEqual) ? v != c : v == c;
			}
			if (val is bool)
				return (Comparison == CompareType.ctNotEqual) ? (bool)val != bool.Parse(cv) : (bool)val == bool.Parse(cv);
			double d, dc;
			if (val != null && !(val is string) && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)
				&& double.TryParse(cv, NumberStyles.Float, CultureInfo.CurrentCulture, out dc))
			{
				switch (Comparison)
				{
					case CompareType.ctNotEqual: return d != dc;
					case CompareType.ctGreaterThan: return d > dc;
					case CompareType.ctGreaterThanOrEqualTo: return d >= dc;
					case CompareType.ctLessThan: return d < dc;
					case CompareType.ctLessThanOrEqualTo: return d <= dc;
					default: return d == dc;
				}
			}
			switch (Comparison)
			{
				case CompareType.ctNotEqual: return s != cv;
				case CompareType.ctContainsString: return s.Contains(cv);
				case CompareType.ctContainsStringNoCase: return s.ToUpper().Contains(cv.ToUpper());
				case CompareType.ctContainsStringNoCaseSwitch: return !s.ToUpper().Contains(cv.ToUpper());
				case CompareType.ctGreaterThan: return string.Compare(s, cv) > 0;
				case CompareType.ctGreaterThanOrEqualTo: return string.Compare(s, cv) >= 0;
				case CompareType.ctLessThan: return string.Compare(s, cv) < 0;
				case CompareType.ctLessThanOrEqualTo: return string.Compare(s, cv) <= 0;
				default: return s == cv;
			}
		}

		private static readonly string[] CompareText = { "=", "<>", ">", ">=", "<", "<=", "contains", "contains (any case)", "does not contain" };

		public override string ToString()
		{
			string[] vals = new string[mValues.Count];
			mValues.CopyTo(vals);
			return PropertyName + " " + CompareText[(int)Comparison] + " " + string.Join(" or ", vals);
		}
	}

	/// <summary>
	/// Query over an object of a type: all its MatchProperties hold, and each sub-match finds an object
	/// under its PropertyName (one item of a collection is enough).
	/// </summary>
	public class ObjectMatch
	{
		private Type mType;
		private List<MatchProperty> mProps = new List<MatchProperty>();
		private List<ObjectMatch> mMatches = new List<ObjectMatch>();

		public ObjectMatch() : this(typeof(RENVAREN.User.DessNode))
		{
		}

		public ObjectMatch(Type type)
		{
			mType = type;
		}

		public Type ObjectTypeVal { get { return mType; } set { mType = value; } }

		/// <summary>Assembly-qualified type name; a name that resolves to nothing leaves no type.</summary>
		public string ObjectType
		{
			get { return (mType == null) ? "" : mType.AssemblyQualifiedName; }
			set { mType = Type.GetType(value, false); }
		}

		/// <summary>The parent's property that leads to the objects of this sub-match.</summary>
		public string PropertyName { get; set; }

		public List<MatchProperty> MatchProperties { get { return mProps; } }
		public List<ObjectMatch> ObjectMatches { get { return mMatches; } }

		public bool Match(object obj)
		{
			if (obj == null) return false;
			if (mType != null && !mType.IsInstanceOfType(obj)) return false;
			foreach (MatchProperty mp in mProps)
				if (!mp.Match(obj)) return false;
			foreach (ObjectMatch om in mMatches)
			{
				System.Reflection.PropertyInfo info = (om.PropertyName == null) ? null : obj.GetType().GetProperty(om.PropertyName);
				object sub = (info == null) ? null : info.GetValue(obj, null);
				bool found = false;
				if (sub is IEnumerable && !(sub is string))
				{
					// keyed collections enumerate entries; match their values
					foreach (object item in sub as IEnumerable)
						if (om.Match(item is DictionaryEntry ? ((DictionaryEntry)item).Value : item)) { found = true; break; }
				}
				else
					found = om.Match(sub);
				if (!found) return false;
			}
			return true;
		}
	}
}
