/*
 * Describes conductor material and geometry through one abstract contract of GMR, Resistance and
 * Radius, which Calculations reads when building its impedance and capacitance matrices.
 * SimpleCondInfo stores all three values directly. The two underground neutral types compute GMR
 * and Resistance from their own construction data, so their setters for those two discard the
 * assigned value. Calculations casts a cable's neutral to ConcentricNeutral or TapeShieldNeutral
 * to reach members such as Permittivity, NumStrands and Strand.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Base class for conductor data.
	/// </summary>
	abstract public class CondInfo
	{
		public abstract float GMR{ get; set; }
		public abstract float Resistance{ get; set; }
		public abstract float Radius{ get; set; }		
	}
	

	/// <summary>
	/// Stores data about a particular simple overhead conductor
	/// </summary>
	[ComVisible(true), 
	Guid("15f2c1b5-06a0-441c-b339-60fa92175c78")]
	public class SimpleCondInfo : CondInfo
	{
		private float mGMR;
		private float mR;
		private float mRadius;

		/// <summary>
		/// The defaults give a positive GMR, which Calculations needs because it takes
		/// Math.Log(1/GMR). Resistance starts at zero.
		/// </summary>
		public SimpleCondInfo()
		{
			mGMR = 0.01f;
			mR = 0.0f;
			mRadius = 0.01f;
		}

		override public float GMR
		{
			get{ return mGMR; }
			set{ mGMR = value; }
		}

		override public float Resistance
		{
			get{ return mR; }
			set{ mR = value; }
		}

		override public float Radius
		{
			get{ return mRadius; }
			set{ mRadius = value; }
		}
	}	

	/// <summary>
	/// Stores data about an underground concentric neutral type conductor
	/// </summary>
	[ComVisible(true), 
	Guid("15f2c1b5-06a0-441c-b339-60fa92175c79")]
	public class ConcentricNeutral : CondInfo
	{
		int mK;
		float mRadius;
		SimpleCondInfo mStrand;
		float mPermittivity;

		public ConcentricNeutral() : base()
		{
			mK = 10;
			mRadius = 0.1f;
			mStrand = new SimpleCondInfo();
		}

		public int NumStrands
		{
			get{ return mK; }
			set{ mK = value; }
		}

		public SimpleCondInfo Strand
		{
			get{ return mStrand; }
			set{ mStrand = value; }
		}

		public float Permittivity
		{
			get{ return mPermittivity; }
			set{ mPermittivity = value; }
		}

		override public float GMR
		{
			get
			{
				// Equivalent GMR of k strands on a circle of radius R is
				// (strandGMR·k·R^(k-1))^(1/k). The defaults (0.01, 10, 0.1) give (0.1·1e-9)^0.1 =
				// 0.1.
				return (float)System.Math.Pow((mStrand.GMR*mK)*Math.Pow(mRadius,
					mK-1), 1.0/mK);
			}
			set{}
		}

		override public float Resistance
		{
			get
			{
				// The strands act in parallel, so the strand resistance is divided by the strand
				// count; NumStrands must be non-zero for a finite result.
				return mStrand.Resistance/mK;
			}
			set{}
		}

		override public float Radius
		{
			get{ return mRadius; }
			set{ mRadius = value; }
		}

	}

	/// <summary>
	/// Stores data about an underground tape-shield neutral type conductor
	/// </summary>
	[ComVisible(true), 
	Guid("15f2c1b5-06a0-441c-b339-60fa92175c7a")]
	public class TapeShieldNeutral : CondInfo
	{
		private float mRadius;
		private float mThickness;
		private float mRho;
		private float mPermittivity;

		public TapeShieldNeutral() : base()
		{
			mRadius = 0.1f;
			mThickness = 0.01F;
			mRho = 2.3715E-08F;
		}

		public float Thickness
		{
			get{ return mThickness; }
			set{ mThickness = value; }
		}

		public float Rho
		{
			get{ return mRho; }
			set{ mRho = value; }
		}

		public float Permittivity
		{
			get{ return mPermittivity; }
			set{ mPermittivity = value; }
		}

		override public float GMR
		{
			get
			{
				// Mean radius of the tape; the defaults give 0.1 − 0.01/2 = 0.095.
				return mRadius - mThickness/2.0F;
			}
			set{}
		}

		override public float Resistance
		{
			get
			{
				// Resistivity divided by the annulus area π(R² − (R−T)²) = π(2RT − T²). The
				// defaults give 2.3715e-8 / (π·0.0019) ≈ 3.97e-6.
				return mRho/(float)(Math.PI*(mRadius*2.0F*mThickness
					- mThickness*mThickness));
			}
			set{}
		}

		override public float Radius
		{
			get{ return mRadius; }
			set{ mRadius = value; }
		}
	}
}
