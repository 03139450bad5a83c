using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace RENVAREN.Detailed
{
	/// <summary>A protective device (fuse, recloser, relay) on a node, with its settings.</summary>
	public class Protection : Element
	{
		private ProtectionRef mRef;
		private TCElementSettingCollection mSettings = new TCElementSettingCollection();

		protected internal Protection()
		{
		}

		public override int SubType { get { return (int)ElementType.Protection; } }

		public ProtectionRef ProtectionRef
		{
			get { return mRef; }
			set { mRef = value; OnPropertyChanged(); }
		}

		public TCElementSettingCollection Settings { get { return mSettings; } }

		/// <summary>
		/// The device's time-current curve in amps: each curve element at its setting (time dial,
		/// current tap times CT ratio), lower or upper edge; where elements overlap the fastest wins.
		/// </summary>
		public static PointFCollection Curve(TCElementSettingCollection settings, ProtectionRef protRef, bool upper)
		{
			List<PointFCollection> curves = new List<PointFCollection>();
			if (protRef == null)
				return new PointFCollection();
			foreach (TCElement el in protRef.CurveElements)
			{
				TCElementSetting s = settings == null ? null : settings.GetValue(el.Name);
				float dial = s == null ? 0 : s.TimeDial;
				float amps = s == null ? 1 : (s.CurrentTap > 0 ? s.CurrentTap : 1) * (s.CTRatio > 0 ? s.CTRatio : 1);
				PointFCollection pts = upper ? el.UpperPoints(dial) : el.LowerPoints(dial);
				if (pts.Count > 0)
					curves.Add(pts.Scale(amps, 1));
			}
			if (curves.Count == 1)
				return curves[0];
			SortedSet<float> xs = new SortedSet<float>();
			foreach (PointFCollection c in curves)
				foreach (PointF p in c)
					xs.Add(p.X);
			PointFCollection result = new PointFCollection();
			foreach (float x in xs)
			{
				float t = float.MaxValue;
				foreach (PointFCollection c in curves)
					t = Math.Min(t, CurveTime(c, x));
				if (t < float.MaxValue)
					result.Add(new PointF(x, t));
			}
			return result;
		}

		/// <summary>
		/// Time at the current on a (current, time) curve, interpolated on log-log scales;
		/// float.MaxValue below the curve's first current, the last time beyond its end.
		/// </summary>
		public static float CurveTime(PointFCollection points, float current)
		{
			if (points == null || points.Count == 0 || current < points[0].X)
				return float.MaxValue;
			for (int i = 1; i < points.Count; i++)
			{
				PointF a = points[i - 1], b = points[i];
				if (current <= b.X)
				{
					if (b.X <= a.X || a.X <= 0 || a.Y <= 0 || b.Y <= 0)
						return b.Y;
					double f = Math.Log10(current / a.X) / Math.Log10(b.X / a.X);
					return (float)Math.Pow(10, Math.Log10(a.Y) + f * (Math.Log10(b.Y) - Math.Log10(a.Y)));
				}
			}
			return points[points.Count - 1].Y;
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Protection p = base.Clone(destSystem) as Protection;
			if (p == null)
				return null;
			p.mRef = Rebind(destSystem, ReferenceType.ProtectionRef, mRef);
			foreach (TCElementSetting s in mSettings)
				p.mSettings.Add(s.Clone());
			return p;
		}
	}

	/// <summary>A device curve library entry: its kind and its curve elements.</summary>
	public class ProtectionRef : Reference
	{
		private ProtectionType mType;
		private TCElementCollection mElements = new TCElementCollection();

		protected internal ProtectionRef()
		{
		}

		public override int SubType { get { return ReferenceType.ProtectionRef; } }

		public ProtectionType Type { get { return mType; } set { mType = value; OnPropertyChanged(); } }

		public TCElementCollection CurveElements { get { return mElements; } }

		internal static TCElement FirstElement(ProtectionRef r)
		{
			return (r != null && r.mElements.Count > 0) ? r.mElements[0] : new TCElement();
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			ProtectionRef r = base.Clone(destSystem) as ProtectionRef;
			if (r == null)
				return null;
			r.mType = mType;
			foreach (TCElement el in mElements)
				r.mElements.Add((TCElement)el.Clone());
			return r;
		}
	}

	/// <summary>One curve of a TCElement: points, or an equation, at a time dial.</summary>
	public class TCCurve : ICloneable
	{
		private PointFCollection mPoints = new PointFCollection();
		private float mTimeDial;
		private string mEquation = "";
		private double mImpedance;
		private bool mDamage;

		public TCCurve()
		{
		}

		/// <summary>
		/// The (current, time) points: those stored (point dialogs fill them in place), or for an
		/// equation curve the equation in I (current) and TD (time dial) at TimeDial, evaluated at
		/// currents from 1.05 to 10000 on a log scale where it gives a positive time.
		/// </summary>
		public PointFCollection Points
		{
			get
			{
				if (string.IsNullOrEmpty(mEquation) || mEquation.Trim() == "")
					return mPoints;
				PointFCollection pts = new PointFCollection();
				for (int i = 0; i <= 80; i++)
				{
					double amps = 1.05 * Math.Pow(10000 / 1.05, i / 80.0);
					double t = new Expression(mEquation, amps, mTimeDial).Value();
					if (t > 0 && !double.IsInfinity(t))
						pts.Add(new PointF((float)amps, (float)t));
				}
				return pts;
			}
		}

		/// <summary>Reads an equation: + - * / ^, brackets, I, TD, sqrt exp ln log (base 10) abs.</summary>
		private class Expression
		{
			private string mText;
			private int mPos;
			private double mI, mTD;

			public Expression(string text, double i, double td)
			{
				mText = text.Replace(" ", "").ToUpperInvariant();
				mI = i;
				mTD = td;
			}

			public double Value()
			{
				double v = Sum();
				if (mPos < mText.Length)
					throw new FormatException("Unexpected '" + mText[mPos] + "' in the equation");
				return v;
			}

			private bool Take(char c)
			{
				if (mPos < mText.Length && mText[mPos] == c) { mPos++; return true; }
				return false;
			}

			private double Sum()
			{
				double v = Product();
				while (true)
					if (Take('+')) v += Product();
					else if (Take('-')) v -= Product();
					else return v;
			}

			private double Product()
			{
				double v = Power();
				while (true)
					if (Take('*')) v *= Power();
					else if (Take('/')) v /= Power();
					else return v;
			}

			private double Power()
			{
				if (Take('-')) return -Power();
				double v = Atom();
				return Take('^') ? Math.Pow(v, Power()) : v;
			}

			private double Atom()
			{
				int start = mPos;
				if (Take('('))
				{
					double v = Sum();
					if (!Take(')')) throw new FormatException("Missing ')' in the equation");
					return v;
				}
				while (mPos < mText.Length && (char.IsLetterOrDigit(mText[mPos]) || mText[mPos] == '.' || mText[mPos] == '_'))
					mPos++;
				string word = mText.Substring(start, mPos - start);
				double n;
				if (double.TryParse(word, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n)) return n;
				switch (word)
				{
					case "I": return mI;
					case "TD": return mTD;
					case "SQRT": return Math.Sqrt(Atom());
					case "EXP": return Math.Exp(Atom());
					case "LN": return Math.Log(Atom());
					case "LOG": return Math.Log10(Atom());
					case "ABS": return Math.Abs(Atom());
				}
				throw new FormatException("Unknown '" + word + "' in the equation");
			}
		}

		public float TimeDial { get { return mTimeDial; } set { mTimeDial = value; } }
		public string Equation { get { return mEquation; } set { mEquation = value; } }
		/// <summary>Impedance of a transformer damage curve's transformer.</summary>
		public double Impedance { get { return mImpedance; } set { mImpedance = value; } }
		/// <summary>The curve is a damage curve (of a conductor or transformer).</summary>
		public bool IsDamageCurve { get { return mDamage; } set { mDamage = value; } }

		public object Clone()
		{
			TCCurve c = (TCCurve)MemberwiseClone();
			c.mPoints = new PointFCollection(mPoints);
			return c;
		}
	}

	public class TCCurveCollection : CollectionBase, ICloneable
	{
		public TCCurve this[int index] { get { return (TCCurve)List[index]; } set { List[index] = value; } }
		public int Add(TCCurve curve) { return List.Add(curve); }

		public object Clone()
		{
			TCCurveCollection c = new TCCurveCollection();
			foreach (TCCurve curve in List)
				c.Add((TCCurve)curve.Clone());
			return c;
		}
	}

	public class TCElementCollection : CollectionBase, ICloneable
	{
		public TCElement this[int index] { get { return (TCElement)List[index]; } set { List[index] = value; } }
		public int Add(TCElement el) { return List.Add(el); }
		public void Remove(TCElement el) { List.Remove(el); }

		public object Clone()
		{
			TCElementCollection c = new TCElementCollection();
			foreach (TCElement el in List)
				c.Add((TCElement)el.Clone());
			return c;
		}
	}

	/// <summary>The setting of one curve element of a Protection, with free named conditions.</summary>
	public class TCElementSetting
	{
		private string mElementName = "";
		private float mCTRatio = 1, mCurrentTap = 1, mTimeDial;
		private int mRelayRating;
		private Dictionary<string, string> mConditions = new Dictionary<string, string>();

		public TCElementSetting()
		{
		}

		public TCElementSetting(string elementName)
		{
			mElementName = elementName;
		}

		public string ElementName { get { return mElementName; } set { mElementName = value; } }
		public float CTRatio { get { return mCTRatio; } set { mCTRatio = value; } }
		public float CurrentTap { get { return mCurrentTap; } set { mCurrentTap = value; } }
		public float TimeDial { get { return mTimeDial; } set { mTimeDial = value; } }
		public int RelayRating { get { return mRelayRating; } set { mRelayRating = value; } }

		/// <summary>The condition's value, or null when it is not set.</summary>
		public string GetCondition(string name)
		{
			string value;
			return mConditions.TryGetValue(name, out value) ? value : null;
		}

		public void SetCondition(string name, string value)
		{
			if (value == null)
				mConditions.Remove(name);
			else
				mConditions[name] = value;
		}

		/// <summary>The conditions as name=value pairs joined by ';', as the system file keeps them.</summary>
		public string Conditions
		{
			get
			{
				List<string> pairs = new List<string>();
				foreach (KeyValuePair<string, string> c in mConditions)
					pairs.Add(c.Key + "=" + c.Value);
				return string.Join(";", pairs.ToArray());
			}
			set
			{
				mConditions.Clear();
				foreach (string pair in (value ?? "").Split(';'))
					if (pair.IndexOf('=') > 0)
						mConditions[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
			}
		}

		internal TCElementSetting Clone()
		{
			TCElementSetting s = (TCElementSetting)MemberwiseClone();
			s.mConditions = new Dictionary<string, string>(mConditions);
			return s;
		}
	}

	public class TCElementSettingCollection : CollectionBase, ICloneable
	{
		public TCElementSetting this[int index] { get { return (TCElementSetting)List[index]; } set { List[index] = value; } }
		public int Add(TCElementSetting setting) { return List.Add(setting); }

		public object Clone()
		{
			TCElementSettingCollection c = new TCElementSettingCollection();
			foreach (TCElementSetting s in List)
				c.Add(s.Clone());
			return c;
		}

		/// <summary>The setting of the named curve element, or null.</summary>
		public TCElementSetting GetValue(string elementName)
		{
			foreach (TCElementSetting s in List)
				if (s.ElementName == elementName)
					return s;
			return null;
		}

		/// <summary>Settings whose condition has exactly this value.</summary>
		public TCElementSettingCollection Filter(string condition, string value)
		{
			TCElementSettingCollection c = new TCElementSettingCollection();
			foreach (TCElementSetting s in List)
				if (s.GetCondition(condition) == value)
					c.Add(s);
			return c;
		}

		/// <summary>Settings whose condition has this value or is not set.</summary>
		public TCElementSettingCollection InclusiveFilter(string condition, string value)
		{
			TCElementSettingCollection c = new TCElementSettingCollection();
			foreach (TCElementSetting s in List)
			{
				string v = s.GetCondition(condition);
				if (v == null || v == value)
					c.Add(s);
			}
			return c;
		}
	}
}
