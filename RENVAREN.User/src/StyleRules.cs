using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text.RegularExpressions;

using RENVAREN.Display;

namespace RENVAREN.User
{
	/// <summary>
	/// The test of a style rule: an object of a type (DessNode, DessLine...) and, when PropertyName
	/// is set, whose property (a dotted path such as "LayerRef.Voltage") shows as Value. The type is
	/// kept by name in ObjectType so that it is stored with the system.
	/// </summary>
	public class ObjectMatch
	{
		private Type mType;

		public ObjectMatch() : this(typeof(DessNode))
		{
		}

		public ObjectMatch(Type type)
		{
			mType = type;
			PropertyName = "";
			Value = "";
		}

		public Type ObjectTypeVal { get { return mType; } set { mType = value; } }

		/// <summary>The name of the matched type; an unknown name leaves no type (the rule is invalid).</summary>
		public string ObjectType
		{
			get { return mType == null ? "" : mType.Name; }
			set { mType = FindType(value); }
		}

		public string PropertyName { get; set; }

		public string Value { get; set; }

		public bool Match(object obj)
		{
			if (obj == null || mType == null || !mType.IsInstanceOfType(obj))
				return false;
			if (string.IsNullOrEmpty(PropertyName))
				return true;
			object val = PropertyValue(obj, PropertyName);
			return string.Equals(val == null ? "" : val.ToString(), Value ?? "", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>True when the type is known and has the property path.</summary>
		public bool IsValid()
		{
			if (mType == null)
				return false;
			if (string.IsNullOrEmpty(PropertyName))
				return true;
			Type t = mType;
			foreach (string name in PropertyName.Split('.'))
			{
				PropertyInfo pi = t.GetProperty(name);
				if (pi == null)
					return false;
				t = pi.PropertyType;
			}
			return true;
		}

		public ObjectMatch Clone()
		{
			return (ObjectMatch)MemberwiseClone();
		}

		/// <summary>The value at a dotted property path of obj, or null when a step is missing.</summary>
		internal static object PropertyValue(object obj, string path)
		{
			foreach (string name in path.Split('.'))
			{
				if (obj == null)
					return null;
				PropertyInfo pi = obj.GetType().GetProperty(name);
				if (pi == null)
					return null;
				obj = pi.GetValue(obj, null);
			}
			return obj;
		}

		private static Type FindType(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!a.GetName().Name.StartsWith("RENVAREN"))
					continue;
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && (t.Name == name || t.FullName == name))
						return t;
			}
			return null;
		}
	}

	/// <summary>Node symbol style for the nodes its Match accepts.</summary>
	public class NodeStyleRule : ICloneable
	{
		public NodeStyleRule()
		{
			Match = new ObjectMatch(typeof(DessNode));
			Style = new PointStyle();
		}

		public ObjectMatch Match { get; set; }
		public PointStyle Style { get; set; }

		public bool IsValid() { return Match != null && Match.IsValid() && Style != null; }

		public object Clone()
		{
			NodeStyleRule r = (NodeStyleRule)MemberwiseClone();
			r.Match = Match == null ? null : Match.Clone();
			r.Style = Style == null ? null : (PointStyle)Style.Clone();
			return r;
		}
	}

	/// <summary>Line style for the lines its Match accepts.</summary>
	public class LineStyleRule : ICloneable
	{
		public LineStyleRule()
		{
			Match = new ObjectMatch(typeof(DessLine));
			Style = new LineStyle();
		}

		public ObjectMatch Match { get; set; }
		public LineStyle Style { get; set; }

		public bool IsValid() { return Match != null && Match.IsValid() && Style != null; }

		public object Clone()
		{
			LineStyleRule r = (LineStyleRule)MemberwiseClone();
			r.Match = Match == null ? null : Match.Clone();
			r.Style = Style == null ? null : (LineStyle)Style.Clone();
			return r;
		}
	}

	/// <summary>
	/// Label of the objects its Match accepts: Text with each {Property} (a dotted path) replaced
	/// by the object's value.
	/// </summary>
	public class LabelStyleRule : ICloneable
	{
		private static readonly Regex sField = new Regex(@"\{([A-Za-z_][A-Za-z0-9_.]*)\}");

		public LabelStyleRule()
		{
			Match = new ObjectMatch(typeof(DessNode));
			Style = new LabelStyle();
			Text = "{ID}";
		}

		public ObjectMatch Match { get; set; }
		public LabelStyle Style { get; set; }
		public string Text { get; set; }

		public string Evaluate(UserSystem system, DessObject obj)
		{
			return sField.Replace(Text ?? "", m =>
			{
				object val = ObjectMatch.PropertyValue(obj, m.Groups[1].Value);
				if (val is Phasing)
					return system.PhaseName((Phasing)val);
				return val == null ? "" : val.ToString();
			});
		}

		public bool IsValid() { return Match != null && Match.IsValid() && Style != null; }

		public object Clone()
		{
			LabelStyleRule r = (LabelStyleRule)MemberwiseClone();
			r.Match = Match == null ? null : Match.Clone();
			r.Style = Style == null ? null : (LabelStyle)Style.Clone();
			return r;
		}
	}

	/// <summary>Zoom visibility of the nodes its Match accepts.</summary>
	public class PointVisibilitySpec : ICloneable
	{
		public PointVisibilitySpec()
		{
			Match = new ObjectMatch(typeof(DessNode));
			PointVisibility = new PointVisibility();
		}

		public ObjectMatch Match { get; set; }
		public PointVisibility PointVisibility { get; set; }

		public bool IsValid() { return Match != null && Match.IsValid() && PointVisibility != null; }

		/// <summary>The nodes the type matches, as the Layers pane lists it: "Name = Pole 5", or "All nodes".</summary>
		public override string ToString()
		{
			return string.IsNullOrEmpty(Match.PropertyName) ? "All nodes" : Match.PropertyName + " = " + Match.Value;
		}

		public object Clone()
		{
			PointVisibilitySpec r = (PointVisibilitySpec)MemberwiseClone();
			r.Match = Match == null ? null : Match.Clone();
			if (PointVisibility != null)
			{
				r.PointVisibility = new PointVisibility();
				r.PointVisibility.Visibility = PointVisibility.Visibility;
				r.PointVisibility.MinimumZoom = PointVisibility.MinimumZoom;
				r.PointVisibility.MaximumZoom = PointVisibility.MaximumZoom;
			}
			return r;
		}
	}

	/// <summary>An ordered list of rules (first match wins); OnPropertyChanged fires on every change.</summary>
	public class RuleCollection<T> : Collection<T>
	{
		public event EventHandler OnPropertyChanged;

		protected void Changed()
		{
			if (OnPropertyChanged != null)
				OnPropertyChanged(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
		protected override void ClearItems() { base.ClearItems(); Changed(); }
	}

	public class NodeStyleRuleCollection : RuleCollection<NodeStyleRule> { }

	public class LineStyleRuleCollection : RuleCollection<LineStyleRule> { }

	public class LabelStyleRuleCollection : RuleCollection<LabelStyleRule> { }

	/// <summary>A node type's visibility edited in place (the Layers pane's On, Off and Zoom) is a change too.</summary>
	public class PointVisibilitySpecCollection : RuleCollection<PointVisibilitySpec>
	{
		private void Spec_Changed(object sender, EventArgs e) { Changed(); }

		protected override void InsertItem(int index, PointVisibilitySpec item) { item.PointVisibility.Changed += Spec_Changed; base.InsertItem(index, item); }
		protected override void RemoveItem(int index) { this[index].PointVisibility.Changed -= Spec_Changed; base.RemoveItem(index); }
		protected override void SetItem(int index, PointVisibilitySpec item) { this[index].PointVisibility.Changed -= Spec_Changed; item.PointVisibility.Changed += Spec_Changed; base.SetItem(index, item); }
		protected override void ClearItems() { foreach (PointVisibilitySpec spec in this) spec.PointVisibility.Changed -= Spec_Changed; base.ClearItems(); }
	}

	/// <summary>The system's feeder naming rules; none are defined yet.</summary>
	public class FeederRules
	{
	}
}
