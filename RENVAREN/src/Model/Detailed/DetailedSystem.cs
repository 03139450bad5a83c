using System;
using System.Collections;
using System.Collections.Generic;

namespace RENVAREN.Detailed
{
	/// <summary>
	/// The system with seasonal load data: detailed loads and protection, seasons, weeks, load
	/// categories and components; loading for an hour (SetLoading); file storage (Load/Save).
	/// </summary>
	public partial class DetailedSystem : PowerSystem
	{
		private Dictionary<int, string> mAreas = new Dictionary<int, string>();

		public DetailedSystem() : base()
		{
			AddNoneProtection();
		}

		public DetailedSystem(int numElmts, int numRefs) : base(numElmts, numRefs)
		{
			AddNoneProtection();
		}

		public DetailedSystem(SourceType sourceType, AggregationType aggregation) : base()
		{
			AddNoneProtection();
		}

		/// <summary>
		/// The "None" protection (ID 0, a system reference, not saved or copied): the damage curve
		/// and fuse lists of the transformer and conductor dialogs offer it for no curve.
		/// </summary>
		private void AddNoneProtection()
		{
			if (References.NumTypes < ReferenceType.ProtectionRef)
				return;
			ProtectionRef none = new ProtectionRef();
			none.Description = "None";
			none.IsSystemRef = true;
			References.Add(none);
		}

		/// <summary>Service area names by number.</summary>
		public Dictionary<int, string> Areas { get { return mAreas; } }

		public override Element NewElement(int elmtType)
		{
			switch (elmtType)
			{
				case (int)ElementType.Load: return new DetailedLoad();
				case (int)ElementType.Protection: return new Protection();
			}
			return base.NewElement(elmtType);
		}

		public override Reference NewReference(int refType)
		{
			switch (refType)
			{
				case ReferenceType.Season: return new Season();
				case ReferenceType.Week: return new Week();
				case ReferenceType.Component: return new LoadComponent();
				case ReferenceType.LoadCategory: return new LoadCategory();
				case ReferenceType.ProtectionRef: return new ProtectionRef();
			}
			return base.NewReference(refType);
		}

		/// <summary>The references in use, each with the objects that use it.</summary>
		public Dictionary<Reference, DessObjectCollection> ReferencesUsed()
		{
			Dictionary<Reference, DessObjectCollection> used = new Dictionary<Reference, DessObjectCollection>();
			for (int t = 1; t <= References.NumTypes; t++)
				foreach (Reference r in References.Values(t))
					used[r] = new DessObjectCollection();
			foreach (Node n in Nodes.Values)
				Use(used, n.LayerRef, n);
			foreach (Line l in Lines.Values)
				Use(used, l.ConductorRef, l);
			for (int t = 1; t <= Elements.NumTypes; t++)
				foreach (Element e in Elements.Values(t))
				{
					if (e is DistributionTransformer) Use(used, ((DistributionTransformer)e).TransRef, e);
					if (e is PowerTransformer) Use(used, ((PowerTransformer)e).DamageCurve, e);
					if (e is Protection) Use(used, ((Protection)e).ProtectionRef, e);
					if (e is DetailedLoad)
					{
						Use(used, ((DetailedLoad)e).Category, e);
						foreach (LoadSet s in ((DetailedLoad)e).Loads)
							Use(used, s.Season, e);
					}
				}
			foreach (Conductor c in References.Values(ReferenceType.Conductor))
				Use(used, c.DamageCurve, c);
			foreach (TransformerRef tr in References.Values(ReferenceType.Transformer))
			{
				Use(used, tr.Fuse, tr);
				Use(used, tr.DamageCurve, tr);
			}
			foreach (LoadCategory cat in References.Values(ReferenceType.LoadCategory))
			{
				foreach (CurveInfoSet s in cat.Curves) { Use(used, s.Season, cat); Use(used, s.Week, cat); }
				foreach (CharacteristicsInfoSet s in cat.Characteristics) { Use(used, s.Season, cat); Use(used, s.Week, cat); }
				foreach (ComponentInfoSet s in cat.ComponentSets)
				{
					Use(used, s.Season, cat);
					Use(used, s.Week, cat);
					foreach (ScaledComponent sc in s.ComponentInfo)
						Use(used, sc.Component, cat);
				}
			}
			// Only references in use are keys.
			foreach (Reference r in new List<Reference>(used.Keys))
				if (used[r].Count == 0)
					used.Remove(r);
			return used;
		}

		private static void Use(Dictionary<Reference, DessObjectCollection> used, Reference r, DessObject user)
		{
			DessObjectCollection users;
			if (r != null && used.TryGetValue(r, out users) && !users.Contains(user))
				users.Add(user);
		}

		#region Loading

		/// <summary>
		/// Sets Loading (kVA per phase) and PvQv (voltage exponents) of every detailed load for the
		/// hour of a day of the week and season, at a temperature, times scaling. Each load takes its
		/// load set for the season, and its category's curve (or components) and characteristics
		/// for the season and week; a set, curve or characteristic matches when its season shares
		/// a month and its week a day with the requested ones (a missing season or week matches all).
		/// </summary>
		public void SetLoading(int hour, int weekID, int seasonID, float temperature, float scaling)
		{
			Week week = References[ReferenceType.Week, weekID] as Week;
			Season season = References[ReferenceType.Season, seasonID] as Season;
			DayType days = week == null ? DayType.Foreach : week.Days;
			MonthType months = season == null ? MonthType.All : season.Months;

			foreach (Load load in Elements.Values(ElementType.Load))
			{
				DetailedLoad dl = load as DetailedLoad;
				// A load without load sets keeps the Loading set on it (analyses add such loads).
				if (dl == null || !dl.IsDetailed || dl.Loads.Count == 0)
					continue;
				LoadSet set = null;
				foreach (LoadSet s in dl.Loads)
					if (Matches(s.Season, null, months, days) && (set == null || s.Season.ID == seasonID))
						set = s;
				ComplexSet loading = ComplexSet.Zero, pvqv = ComplexSet.Zero;
				if (set != null)
				{
					HourShape shape = new HourShape(dl.Category, hour, months, days);
					float tempFactor = 1;
					if (shape.Characteristics != null && set.Season.ID != 0)
					{
						bool day = hour > 9 && hour < 22;
						float baseTemp = day ? set.Season.DayTemperature : set.Season.NightTemperature;
						float factor = day ? shape.Characteristics.DayFactor : shape.Characteristics.NightFactor;
						tempFactor = 1 + factor * (temperature - baseTemp) / 100;
					}
					double phaseVolts = dl.IsPhaseToPhase ? dl.ParentNode.NomVoltage : dl.ParentNode.NomVoltage / ComplexSet.SQRT3;
					float hours = Math.Max(1, set.Season.NumMonths()) * 730f;
					for (int i = 0; i < 3; i++)
					{
						if (!dl.PhElement[i])
							continue;
						double value = set.Loading[i] * set.Scaling * scaling * tempFactor;
						loading[i] = shape.Power(set.LoadUnit, value, phaseVolts, hours);
						pvqv[i] = new Complex(shape.PV, shape.QV);
					}
				}
				dl.Loading = loading;
				dl.PvQv = pvqv;
			}
		}

		internal static bool Matches(Season s, Week w, MonthType months, DayType days)
		{
			return (s == null || (s.Months & months) != 0) && (w == null || (w.Days & days) != 0);
		}

		/// <summary>A category's shape at one hour: per unit of peak, power factor, exponents.</summary>
		private class HourShape
		{
			public CharacteristicsInfoSet Characteristics;
			public float PV, QV, PowerFactor = 0.9f;
			private double mReal = 1, mReactive = double.NaN, mMean = 1;

			public HourShape(LoadCategory cat, int hour, MonthType months, DayType days)
			{
				if (cat == null)
					return;
				foreach (CharacteristicsInfoSet c in cat.Characteristics)
					if (Matches(c.Season, c.Week, months, days)) { Characteristics = c; break; }
				if (Characteristics != null)
				{
					PV = Characteristics.PV;
					QV = Characteristics.QV;
					PowerFactor = Characteristics.PowerFactor;
				}
				foreach (CurveInfoSet c in cat.Curves)
					if (Matches(c.Season, c.Week, months, days))
					{
						double max = c.RealCurve.Maximum;
						if (max <= 0)
							return;
						mReal = c.RealCurve[hour] / max;
						mMean = Mean(c.RealCurve) / max;
						if (c.HasReactiveCurve)
							mReactive = c.ReactiveCurve[hour] / max;
						return;
					}
				foreach (ComponentInfoSet c in cat.ComponentSets)
					if (Matches(c.Season, c.Week, months, days) && c.ComponentInfo.Count > 0)
					{
						// The components' scaled curves add up; Q follows each one's power factor and
						// the exponents are weighted by each one's real power at the hour.
						double[] p = new double[24];
						double q = 0, pv = 0, qv = 0;
						foreach (ScaledComponent sc in c.ComponentInfo)
						{
							if (sc.Component == null)
								continue;
							for (int h = 0; h < 24; h++)
								p[h] += sc.Component.Curve[h] * sc.Scaling;
							double ph = sc.Component.Curve[hour] * sc.Scaling;
							q += ph * Tan(sc.Component.PowerFactor);
							pv += ph * sc.Component.PV;
							qv += ph * sc.Component.QV;
						}
						double max = 0, sum = 0;
						for (int h = 0; h < 24; h++) { max = Math.Max(max, p[h]); sum += p[h]; }
						if (max <= 0)
							return;
						mReal = p[hour] / max;
						mReactive = q / max;
						mMean = sum / 24 / max;
						if (p[hour] > 0) { PV = (float)(pv / p[hour]); QV = (float)(qv / p[hour]); }
						return;
					}
			}

			private static double Mean(DailyCurve curve)
			{
				double sum = 0;
				for (int h = 0; h < 24; h++)
					sum += curve[h];
				return sum / 24;
			}

			private static double Tan(float pf)
			{
				return (pf <= 0 || pf >= 1) ? 0 : Math.Tan(Math.Acos(pf));
			}

			/// <summary>kW + jkVAr at this hour for a load set value in its unit.</summary>
			public Complex Power(LoadUnit unit, double value, double phaseVolts, float seasonHours)
			{
				double p;
				switch (unit)
				{
					case LoadUnit.PeakKVA:
						p = value * PowerFactor * mReal;
						break;
					case LoadUnit.PeakAmps:
						p = value * phaseVolts / 1000 * PowerFactor * mReal;
						break;
					case LoadUnit.SeasonkWh:
						p = mMean > 0 ? value / seasonHours * mReal / mMean : 0;
						break;
					default:
						p = value * mReal;
						break;
				}
				double q = double.IsNaN(mReactive) ? p * Tan(PowerFactor) : p / Math.Max(mReal, 1e-9) * mReactive;
				if (mReal <= 0 && !double.IsNaN(mReactive))
					q = 0;
				return new Complex(p, q);
			}
		}

		#endregion
	}
}
