/*
 * Defines three shared reference types that elements point to: a voltage layer, a conductor type
 * and a distribution transformer type. Each stores plain fields behind setters that raise
 * OnPropertyChanged, and complex impedances also get R and X accessors. Only Layer.Voltage
 * validates its input. Clone calls the base clone, copies the fields directly, and rebinds
 * ProtectionRef links into the target system through Element.Rebind. Conductor.Rating,
 * TransformerRef.BaseImpedance and PhaseShift derive values from the stored fields.
 */
using System;
using System.Runtime.InteropServices;
using RENVAREN.Detailed;

namespace RENVAREN
{
	/// <summary>A voltage layer; every node is on one.</summary>
	public class Layer : Reference
	{
		private LayerType mType = LayerType.Primary;
		private bool mMeterLayer;
		/// <summary>
		/// A new layer starts as a primary layer at 12470 V.
		/// </summary>
		private int mVoltage = 12470;

		protected internal Layer()
		{
		}

		public override int SubType { get { return ReferenceType.Layer; } }

		public LayerType Type { get { return mType; } set { mType = value; OnPropertyChanged(); } }
		public bool IsMeterLayer { get { return mMeterLayer; } set { mMeterLayer = value; OnPropertyChanged(); } }

		/// <summary>Nominal line voltage, volts.</summary>
		[ValidRange(1, 10000000)]
		public int Voltage
		{
			get { return mVoltage; }
			set
			{
				// The check runs before storing, so a rejected value leaves the old voltage in
				// place and raises no change notification. These bounds repeat the ValidRange
				// attribute and must change with it.
				if (value < 1 || value > 10000000)
					throw new PropertyRangeException(value, "1 - 10000000");
				mVoltage = value;
				OnPropertyChanged();
			}
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Layer l = base.Clone(destSystem) as Layer;
			// The cast to object makes this a reference null test, unaffected by any overloaded
			// equality on the type.
			if ((object)l == null)
				return null;
			l.mType = mType;
			l.mMeterLayer = mMeterLayer;
			// Written to the field directly, so the clone skips both the range check and the
			// notification.
			l.mVoltage = mVoltage;
			return l;
		}
	}

	/// <summary>A conductor type; impedances in ohms per km, ratings in amps.</summary>
	public class Conductor : Reference
	{
		/// <summary>
		/// The defaults are 0.3 + j0.4 ohm/km positive sequence and 0.6 + j1.2 zero sequence.
		/// </summary>
		private Complex mPositive = new Complex(0.3, 0.4), mZero = new Complex(0.6, 1.2);
		private float mCharging, mCrossSection, mNominalVoltage;
		/// <summary>
		/// All four ratings default to 400 A.
		/// </summary>
		private float mCold = 400, mColdEmergency = 400, mHot = 400, mHotEmergency = 400;
		private bool mOverhead = true;
		private ProtectionRef mDamage;

		protected internal Conductor()
		{
		}

		public override int SubType { get { return ReferenceType.Conductor; } }

		[ComVisible(false)]
		public Complex PositiveImp { get { return mPositive; } set { mPositive = value; OnPropertyChanged(); } }
		public double PositiveImpR { get { return mPositive.Re; } set { PositiveImp = new Complex(value, mPositive.Im); } }
		public double PositiveImpX { get { return mPositive.Im; } set { PositiveImp = new Complex(mPositive.Re, value); } }
		[ComVisible(false)]
		public Complex ZeroImp { get { return mZero; } set { mZero = value; OnPropertyChanged(); } }
		public double ZeroImpR { get { return mZero.Re; } set { ZeroImp = new Complex(value, mZero.Im); } }
		public double ZeroImpX { get { return mZero.Im; } set { ZeroImp = new Complex(mZero.Re, value); } }

		public float ChargingCap { get { return mCharging; } set { mCharging = value; OnPropertyChanged(); } }
		public float CrossSection { get { return mCrossSection; } set { mCrossSection = value; OnPropertyChanged(); } }
		public float NominalVoltage { get { return mNominalVoltage; } set { mNominalVoltage = value; OnPropertyChanged(); } }
		public float ColdRating { get { return mCold; } set { mCold = value; OnPropertyChanged(); } }
		public float ColdEmergencyRating { get { return mColdEmergency; } set { mColdEmergency = value; OnPropertyChanged(); } }
		public float HotRating { get { return mHot; } set { mHot = value; OnPropertyChanged(); } }
		public float HotEmergencyRating { get { return mHotEmergency; } set { mHotEmergency = value; OnPropertyChanged(); } }
		public bool IsOverhead { get { return mOverhead; } set { mOverhead = value; OnPropertyChanged(); } }
		public ProtectionRef DamageCurve { get { return mDamage; } set { mDamage = value; OnPropertyChanged(); } }

		/// <summary>The normal rating: the lower of the hot and cold ratings that are set.</summary>
		public float Rating
		{
			get
			{
				// A non-positive rating counts as unset. Hot 0 with cold 400 gives 400, and hot
				// 350 with cold 400 gives 350. When both are unset, the cold value is returned
				// unchanged.
				if (mHot <= 0) return mCold;
				if (mCold <= 0) return mHot;
				return Math.Min(mHot, mCold);
			}
		}

		public TCElement GetTCElementDamageCurve()
		{
			return ProtectionRef.FirstElement(mDamage);
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			Conductor c = base.Clone(destSystem) as Conductor;
			if (c == null)
				return null;
			c.mPositive = mPositive; c.mZero = mZero;
			c.mCharging = mCharging; c.mCrossSection = mCrossSection; c.mNominalVoltage = mNominalVoltage;
			c.mCold = mCold; c.mColdEmergency = mColdEmergency; c.mHot = mHot; c.mHotEmergency = mHotEmergency;
			c.mOverhead = mOverhead;
			// Rebind is called through Element because a Conductor is a Reference, not an Element.
			c.mDamage = Element.Rebind(destSystem, ReferenceType.ProtectionRef, mDamage);
			return c;
		}
	}

	/// <summary>A distribution transformer type; impedances in per unit on Size (kVA).</summary>
	public class TransformerRef : Reference
	{
		/// <summary>
		/// A new type defaults to 25 kVA, with 7200 V high side and 240 V low side.
		/// </summary>
		private float mSize = 25;
		private int mHigh = 7200, mLow = 240;
		private WindingType mWinding;
		/// <summary>
		/// Only the total impedance has a default (0.01 + j0.02 pu). The tertiary, neutral and loss
		/// values are left uninitialized.
		/// </summary>
		private Complex mTotal = new Complex(0.01, 0.02), mHighTertiary, mLowTertiary, mHVNeutral, mLVNeutral, mLosses;
		private bool mHVGrounded = true, mLVGrounded = true, mHVTap;
		private ProtectionRef mFuse, mDamage;

		protected internal TransformerRef()
		{
		}

		public override int SubType { get { return ReferenceType.Transformer; } }

		public float Size { get { return mSize; } set { mSize = value; OnPropertyChanged(); } }
		public int HighVoltage { get { return mHigh; } set { mHigh = value; OnPropertyChanged(); } }
		public int LowVoltage { get { return mLow; } set { mLow = value; OnPropertyChanged(); } }
		public WindingType Winding { get { return mWinding; } set { mWinding = value; OnPropertyChanged(); } }

		[ComVisible(false)]
		public Complex TotalImp { get { return mTotal; } set { mTotal = value; OnPropertyChanged(); } }
		public double TotalImpR { get { return mTotal.Re; } set { TotalImp = new Complex(value, mTotal.Im); } }
		public double TotalImpX { get { return mTotal.Im; } set { TotalImp = new Complex(mTotal.Re, value); } }
		[ComVisible(false)]
		public Complex HighTertiaryImp { get { return mHighTertiary; } set { mHighTertiary = value; OnPropertyChanged(); } }
		public double HighTertiaryImpR { get { return mHighTertiary.Re; } set { HighTertiaryImp = new Complex(value, mHighTertiary.Im); } }
		public double HighTertiaryImpX { get { return mHighTertiary.Im; } set { HighTertiaryImp = new Complex(mHighTertiary.Re, value); } }
		[ComVisible(false)]
		public Complex LowTertiaryImp { get { return mLowTertiary; } set { mLowTertiary = value; OnPropertyChanged(); } }
		public double LowTertiaryImpR { get { return mLowTertiary.Re; } set { LowTertiaryImp = new Complex(value, mLowTertiary.Im); } }
		public double LowTertiaryImpX { get { return mLowTertiary.Im; } set { LowTertiaryImp = new Complex(mLowTertiary.Re, value); } }
		[ComVisible(false)]
		public Complex HVNeutralImp { get { return mHVNeutral; } set { mHVNeutral = value; OnPropertyChanged(); } }
		public double HVNeutralImpR { get { return mHVNeutral.Re; } set { HVNeutralImp = new Complex(value, mHVNeutral.Im); } }
		public double HVNeutralImpX { get { return mHVNeutral.Im; } set { HVNeutralImp = new Complex(mHVNeutral.Re, value); } }
		[ComVisible(false)]
		public Complex LVNeutralImp { get { return mLVNeutral; } set { mLVNeutral = value; OnPropertyChanged(); } }
		public double LVNeutralImpR { get { return mLVNeutral.Re; } set { LVNeutralImp = new Complex(value, mLVNeutral.Im); } }
		public double LVNeutralImpX { get { return mLVNeutral.Im; } set { LVNeutralImp = new Complex(mLVNeutral.Re, value); } }
		/// <summary>No-load losses per unit, kW + jkVAr.</summary>
		[ComVisible(false)]
		public Complex Losses { get { return mLosses; } set { mLosses = value; OnPropertyChanged(); } }
		public double LossesP { get { return mLosses.Re; } set { Losses = new Complex(value, mLosses.Im); } }
		public double LossesQ { get { return mLosses.Im; } set { Losses = new Complex(mLosses.Re, value); } }

		public bool HVNeutralGrounded { get { return mHVGrounded; } set { mHVGrounded = value; OnPropertyChanged(); } }
		public bool LVNeutralGrounded { get { return mLVGrounded; } set { mLVGrounded = value; OnPropertyChanged(); } }
		public bool HasHVTap { get { return mHVTap; } set { mHVTap = value; OnPropertyChanged(); } }
		public ProtectionRef Fuse { get { return mFuse; } set { mFuse = value; OnPropertyChanged(); } }
		public ProtectionRef DamageCurve { get { return mDamage; } set { mDamage = value; OnPropertyChanged(); } }

		/// <summary>Ohms of one per unit on the high-voltage side.</summary>
		public double BaseImpedance
		{
			// For the defaults, 7200² / 25,000 = 2073.6 ohms. Only the high-side voltage enters
			// the formula, and a non-positive Size gives 0.
			get { return mSize <= 0 ? 0 : (double)mHigh * mHigh / (mSize * 1000.0); }
		}

		/// <summary>
		/// Phase shift in degrees from high to low side: +30 for the delta-wye group, 180 for the
		/// inverting connections, 0 otherwise.
		/// </summary>
		public static float PhaseShift(WindingType winding)
		{
			// Four winding values give 30 and two give 180. Every other value, including any added
			// later, falls through to 0.
			switch (winding)
			{
				case WindingType.DelGrdWye:
				case WindingType.Delta_Delta:
				case WindingType.YgDelta:
				case WindingType.YyDelta:
					return 30;
				case WindingType.YgDelay180:
				case WindingType.Delay180:
					return 180;
			}
			return 0;
		}

		public TCElement GetTCElementForDamageCurve()
		{
			return ProtectionRef.FirstElement(mDamage);
		}

		public override DessObject Clone(PowerSystem destSystem)
		{
			TransformerRef t = base.Clone(destSystem) as TransformerRef;
			if (t == null)
				return null;
			// Fields are copied directly, bypassing the setters and their notifications.
			t.mSize = mSize; t.mHigh = mHigh; t.mLow = mLow; t.mWinding = mWinding;
			t.mTotal = mTotal; t.mHighTertiary = mHighTertiary; t.mLowTertiary = mLowTertiary;
			t.mHVNeutral = mHVNeutral; t.mLVNeutral = mLVNeutral; t.mLosses = mLosses;
			t.mHVGrounded = mHVGrounded; t.mLVGrounded = mLVGrounded; t.mHVTap = mHVTap;
			// The fuse and the damage curve are each rebound to the ProtectionRef of the same kind
			// in the target system.
			t.mFuse = Element.Rebind(destSystem, ReferenceType.ProtectionRef, mFuse);
			t.mDamage = Element.Rebind(destSystem, ReferenceType.ProtectionRef, mDamage);
			return t;
		}
	}
}
