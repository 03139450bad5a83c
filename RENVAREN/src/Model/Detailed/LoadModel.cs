/*
 * Holds the detailed load model: a load's per-season load sets and its category, a category's
 * curves, component mixes and characteristics per season and week, and the components themselves.
 * DetailedLoad and LoadCategory copy into another system through Clone(PowerSystem). Each clones
 * the sets it owns and passes every Season, Week, category and component link through Rebind with
 * the destination system. The plain ICloneable Clone methods copy within one system and keep such
 * links pointing at the same objects. The typed collections wrap CollectionBase, so each indexer
 * casts and each Add returns the new item's index.
 */
using System;
using System.Collections;

namespace RENVAREN.Detailed
{
	/// <summary>A load given by load sets (one per season) and a load category.</summary>
	public class DetailedLoad : Load
	{
		/// <summary>
		/// Linked category; Clone passes it through Rebind so the copy points at a category of the
		/// destination system.
		/// </summary>
		private LoadCategory mCategory;
		/// <summary>
		/// Owned by this load and never replaced; Clone adds copies of the sets to the copy's own
		/// collection.
		/// </summary>
		private LoadSetCollection mLoads = new LoadSetCollection();
		/// <summary>
		/// Defaults to true, so a new load takes its loading from its load sets and category.
		/// </summary>
		private bool mDetailed = true;

		protected internal DetailedLoad()
		{
		}

		/// <summary>
		/// Raises OnPropertyChanged on every set, even when the value is unchanged.
		/// </summary>
		public LoadCategory Category { get { return mCategory; } set { mCategory = value; OnPropertyChanged(); } }

		public LoadSetCollection Loads { get { return mLoads; } }

		/// <summary>Loading comes from the load sets and category (else Loading is set directly).</summary>
		public bool IsDetailed { get { return mDetailed; } set { mDetailed = value; OnPropertyChanged(); } }

		/// <summary>
		/// The base clone decides the type. Only when that clone is a DetailedLoad does it get the
		/// category, the flag, and a copy of every load set with its season rebound.
		/// </summary>
		public override DessObject Clone(PowerSystem destSystem)
		{
			// A system without detailed loads gets a plain Load.
			Load l = base.Clone(destSystem) as Load;
			DetailedLoad d = l as DetailedLoad;
			if (d == null)
				return l;
			d.mCategory = Rebind(destSystem, ReferenceType.LoadCategory, mCategory);
			d.mDetailed = mDetailed;
			foreach (LoadSet s in mLoads)
			{
				// The set is copied before its season is replaced, so the source set keeps its own
				// season. If Rebind gives null, the Season setter stores the whole-year season
				// instead.
				LoadSet c = (LoadSet)s.Clone();
				c.Season = Rebind(destSystem, ReferenceType.Season, s.Season);
				d.mLoads.Add(c);
			}
			return d;
		}
	}

	/// <summary>Per-phase loading of a load for one season, in LoadUnit, times Scaling.</summary>
	public class LoadSet : ICloneable
	{
		/// <summary>
		/// The season of a load set given none (its dialog on a system without seasons, Create Loads'
		/// "(none)"): the whole year. Not one of a system's references: its ID 0 reads back as none.
		/// </summary>
		private static readonly Season sYear = new Season { Description = "Year", Months = MonthType.All };

		/// <summary>
		/// Starts as the shared year season, and the setter maps null to it, so Season never
		/// returns null.
		/// </summary>
		private Season mSeason = sYear;
		private LoadUnit mUnit = LoadUnit.PeakKW;
		/// <summary>
		/// Three values, one per phase, read and written by LoadingA, LoadingB and LoadingC at
		/// indexes 0, 1 and 2.
		/// </summary>
		private FloatSet mLoading = new FloatSet(0, 0, 0);
		/// <summary>
		/// A factor of 1 leaves the per-phase loading as given.
		/// </summary>
		private float mScaling = 1;

		public LoadSet()
		{
		}

		/// <summary>
		/// Setting null and reading back gives sYear, not null.
		/// </summary>
		public Season Season { get { return mSeason; } set { mSeason = value ?? sYear; } }
		public LoadUnit LoadUnit { get { return mUnit; } set { mUnit = value; } }
		public FloatSet Loading { get { return mLoading; } set { mLoading = value; } }
		public float LoadingA { get { return mLoading[0]; } set { mLoading[0] = value; } }
		public float LoadingB { get { return mLoading[1]; } set { mLoading[1] = value; } }
		public float LoadingC { get { return mLoading[2]; } set { mLoading[2] = value; } }
		public float Scaling { get { return mScaling; } set { mScaling = value; } }

		/// <summary>
		/// MemberwiseClone keeps the same Season object; DetailedLoad.Clone replaces it afterwards
		/// with the rebound season.
		/// </summary>
		public object Clone() { return MemberwiseClone(); }
	}

	/// <summary>
	/// Read-only indexer: sets go in and out only through Add and Remove.
	/// </summary>
	public class LoadSetCollection : CollectionBase, ICloneable
	{
		public LoadSet this[int index] { get { return (LoadSet)List[index]; } }
		public int Add(LoadSet set) { return List.Add(set); }
		public void Remove(LoadSet set) { List.Remove(set); }

		/// <summary>
		/// Clones each set, leaving its season link as it is.
		/// </summary>
		public object Clone()
		{
			LoadSetCollection c = new LoadSetCollection();
			foreach (LoadSet s in List)
				c.Add((LoadSet)s.Clone());
			return c;
		}
	}

	/// <summary>A load category: daily curves, components and characteristics per season and week.</summary>
	public class LoadCategory : Reference
	{
		/// <summary>
		/// The three collections are owned by the category; Clone adds items to the copy's own
		/// collections one by one.
		/// </summary>
		private CharacteristicsInfoSetCollection mCharacteristics = new CharacteristicsInfoSetCollection();
		private ComponentInfoSetCollection mComponents = new ComponentInfoSetCollection();
		private CurveInfoSetCollection mCurves = new CurveInfoSetCollection();

		protected internal LoadCategory()
		{
		}

		/// <summary>
		/// Reports ReferenceType.LoadCategory, the same code DetailedLoad.Clone passes to Rebind
		/// for its category.
		/// </summary>
		public override int SubType { get { return ReferenceType.LoadCategory; } }

		public CharacteristicsInfoSetCollection Characteristics { get { return mCharacteristics; } }
		public ComponentInfoSetCollection ComponentSets { get { return mComponents; } }
		public CurveInfoSetCollection Curves { get { return mCurves; } }

		/// <summary>
		/// The base clone must be a LoadCategory, else null is returned. Characteristics and curve
		/// sets are cloned and their season and week rebound. Component sets are rebuilt.
		/// </summary>
		public override DessObject Clone(PowerSystem destSystem)
		{
			LoadCategory c = base.Clone(destSystem) as LoadCategory;
			if (c == null)
				return null;
			foreach (CharacteristicsInfoSet s in mCharacteristics)
			{
				CharacteristicsInfoSet n = (CharacteristicsInfoSet)s.Clone();
				n.Season = Element.Rebind(destSystem, ReferenceType.Season, s.Season);
				n.Week = Element.Rebind(destSystem, ReferenceType.Week, s.Week);
				c.mCharacteristics.Add(n);
			}
			foreach (ComponentInfoSet s in mComponents)
			{
				// Built new rather than cloned so each ScaledComponent gets its component rebound
				// into destSystem; Scaling is copied as it is.
				ComponentInfoSet n = new ComponentInfoSet();
				n.Season = Element.Rebind(destSystem, ReferenceType.Season, s.Season);
				n.Week = Element.Rebind(destSystem, ReferenceType.Week, s.Week);
				foreach (ScaledComponent sc in s.ComponentInfo)
				{
					ScaledComponent m = new ScaledComponent();
					m.Component = Element.Rebind(destSystem, ReferenceType.Component, sc.Component);
					m.Scaling = sc.Scaling;
					n.ComponentInfo.Add(m);
				}
				c.mComponents.Add(n);
			}
			foreach (CurveInfoSet s in mCurves)
			{
				CurveInfoSet n = (CurveInfoSet)s.Clone();
				n.Season = Element.Rebind(destSystem, ReferenceType.Season, s.Season);
				n.Week = Element.Rebind(destSystem, ReferenceType.Week, s.Week);
				c.mCurves.Add(n);
			}
			return c;
		}
	}

	/// <summary>A load component (e.g. lighting, motors): its behaviour and daily curve.</summary>
	public class LoadComponent : Reference
	{
		/// <summary>
		/// Power factor defaults to 0.9 and reenergization factor to 1; PV, QV and motor factor
		/// start at 0.
		/// </summary>
		private float mPV, mQV, mPowerFactor = 0.9f, mMotorFactor, mReenergization = 1;
		private DailyCurve mCurve = new DailyCurve(false, false);

		protected internal LoadComponent()
		{
		}

		public override int SubType { get { return ReferenceType.Component; } }

		public float PV { get { return mPV; } set { mPV = value; OnPropertyChanged(); } }
		public float QV { get { return mQV; } set { mQV = value; OnPropertyChanged(); } }
		public float PowerFactor { get { return mPowerFactor; } set { mPowerFactor = value; OnPropertyChanged(); } }
		public float MotorFactor { get { return mMotorFactor; } set { mMotorFactor = value; OnPropertyChanged(); } }
		public float ReenergizationFactor { get { return mReenergization; } set { mReenergization = value; OnPropertyChanged(); } }
		public DailyCurve Curve { get { return mCurve; } }

		/// <summary>
		/// Copies every factor and gives the copy its own clone of the curve, so editing one curve
		/// leaves the other alone.
		/// </summary>
		public override DessObject Clone(PowerSystem destSystem)
		{
			LoadComponent c = base.Clone(destSystem) as LoadComponent;
			if (c == null)
				return null;
			c.mPV = mPV; c.mQV = mQV; c.mPowerFactor = mPowerFactor;
			c.mMotorFactor = mMotorFactor; c.mReenergization = mReenergization;
			c.mCurve = (DailyCurve)mCurve.Clone();
			return c;
		}
	}

	/// <summary>
	/// Pairs a component with a factor; Scaling defaults to 1.
	/// </summary>
	public class ScaledComponent
	{
		private LoadComponent mComponent;
		private float mScaling = 1;

		public ScaledComponent()
		{
		}

		public LoadComponent Component { get { return mComponent; } set { mComponent = value; } }
		public float Scaling { get { return mScaling; } set { mScaling = value; } }
	}

	public class ScaledComponentCollection : CollectionBase, ICloneable
	{
		public ScaledComponent this[int index] { get { return (ScaledComponent)List[index]; } set { List[index] = value; } }
		public int Add(ScaledComponent component) { return List.Add(component); }

		/// <summary>
		/// Makes new ScaledComponent objects with the same Component and Scaling, so the
		/// LoadComponent objects themselves are shared.
		/// </summary>
		public object Clone()
		{
			ScaledComponentCollection c = new ScaledComponentCollection();
			foreach (ScaledComponent s in List)
				c.Add(new ScaledComponent { Component = s.Component, Scaling = s.Scaling });
			return c;
		}
	}

	/// <summary>Real (and reactive) daily curves of a category for a season and week.</summary>
	public class CurveInfoSet : ICloneable
	{
		private Season mSeason;
		private Week mWeek;
		/// <summary>
		/// Both curves are owned by the set; the reactive one is kept whether or not
		/// HasReactiveCurve is set.
		/// </summary>
		private DailyCurve mReal = new DailyCurve(false, false), mReactive = new DailyCurve(true, false);
		private bool mHasReactive;
		private float mScaling = 1;

		public CurveInfoSet()
		{
		}

		public Season Season { get { return mSeason; } set { mSeason = value; } }
		public Week Week { get { return mWeek; } set { mWeek = value; } }
		public DailyCurve RealCurve { get { return mReal; } }
		public DailyCurve ReactiveCurve { get { return mReactive; } }
		public bool HasReactiveCurve { get { return mHasReactive; } set { mHasReactive = value; } }
		public float Scaling { get { return mScaling; } set { mScaling = value; } }

		/// <summary>
		/// Copies season, week, flag and scaling, then gives the copy its own real and reactive
		/// curves.
		/// </summary>
		public object Clone()
		{
			CurveInfoSet c = (CurveInfoSet)MemberwiseClone();
			c.mReal = (DailyCurve)mReal.Clone();
			c.mReactive = (DailyCurve)mReactive.Clone();
			return c;
		}
	}

	/// <summary>The components a category is made of, for a season and week.</summary>
	public class ComponentInfoSet : ICloneable
	{
		private Season mSeason;
		private Week mWeek;
		private ScaledComponentCollection mInfo = new ScaledComponentCollection();

		public ComponentInfoSet()
		{
		}

		public Season Season { get { return mSeason; } set { mSeason = value; } }
		public Week Week { get { return mWeek; } set { mWeek = value; } }
		public ScaledComponentCollection ComponentInfo { get { return mInfo; } }

		/// <summary>
		/// The copy gets its own list, but the items in it are the source's ScaledComponent
		/// objects.
		/// </summary>
		public object Clone()
		{
			ComponentInfoSet c = (ComponentInfoSet)MemberwiseClone();
			c.mInfo = new ScaledComponentCollection();
			foreach (ScaledComponent sc in mInfo)
				c.mInfo.Add(sc);
			return c;
		}
	}

	/// <summary>
	/// Load behaviour of a category for a season and week: voltage exponents, power factor and
	/// the change of load per degree (percent) by day and by night.
	/// </summary>
	public class CharacteristicsInfoSet : ICloneable
	{
		private Season mSeason;
		private Week mWeek;
		/// <summary>
		/// Power factor defaults to 0.9 and reenergization to 1; the day, night and motor factors
		/// and the voltage exponents start at 0.
		/// </summary>
		private float mDayFactor, mNightFactor, mMotorFactor, mPV, mQV, mPowerFactor = 0.9f, mReenergization = 1;

		public CharacteristicsInfoSet()
		{
		}

		public Season Season { get { return mSeason; } set { mSeason = value; } }
		public Week Week { get { return mWeek; } set { mWeek = value; } }
		public float DayFactor { get { return mDayFactor; } set { mDayFactor = value; } }
		public float NightFactor { get { return mNightFactor; } set { mNightFactor = value; } }
		public float MotorFactor { get { return mMotorFactor; } set { mMotorFactor = value; } }
		public float PV { get { return mPV; } set { mPV = value; } }
		public float QV { get { return mQV; } set { mQV = value; } }
		public float PowerFactor { get { return mPowerFactor; } set { mPowerFactor = value; } }
		public float ReenergizationFactor { get { return mReenergization; } set { mReenergization = value; } }

		/// <summary>
		/// Every field is a number or the Season or Week link, so the copy shares only those two
		/// links.
		/// </summary>
		public object Clone() { return MemberwiseClone(); }
	}

	public class CurveInfoSetCollection : CollectionBase, ICloneable
	{
		public CurveInfoSet this[int index] { get { return (CurveInfoSet)List[index]; } set { List[index] = value; } }
		public int Add(CurveInfoSet set) { return List.Add(set); }

		/// <summary>
		/// Clones each set through CurveInfoSet.Clone; season and week links are kept.
		/// </summary>
		public object Clone()
		{
			CurveInfoSetCollection c = new CurveInfoSetCollection();
			foreach (CurveInfoSet s in List)
				c.Add((CurveInfoSet)s.Clone());
			return c;
		}
	}

	public class ComponentInfoSetCollection : CollectionBase, ICloneable
	{
		public ComponentInfoSet this[int index] { get { return (ComponentInfoSet)List[index]; } set { List[index] = value; } }
		public int Add(ComponentInfoSet set) { return List.Add(set); }

		/// <summary>
		/// Clones each set through ComponentInfoSet.Clone, whose items stay shared with the source.
		/// </summary>
		public object Clone()
		{
			ComponentInfoSetCollection c = new ComponentInfoSetCollection();
			foreach (ComponentInfoSet s in List)
				c.Add((ComponentInfoSet)s.Clone());
			return c;
		}
	}

	public class CharacteristicsInfoSetCollection : CollectionBase, ICloneable
	{
		public CharacteristicsInfoSet this[int index] { get { return (CharacteristicsInfoSet)List[index]; } set { List[index] = value; } }
		public int Add(CharacteristicsInfoSet set) { return List.Add(set); }

		/// <summary>
		/// Clones each set; season and week links are kept.
		/// </summary>
		public object Clone()
		{
			CharacteristicsInfoSetCollection c = new CharacteristicsInfoSetCollection();
			foreach (CharacteristicsInfoSet s in List)
				c.Add((CharacteristicsInfoSet)s.Clone());
			return c;
		}
	}
}
