/*
 * Places a conductor at an X, Y position; Calculations requires Y ≥ 0 for overhead lines and Y ≤ 0
 * for underground lines. InstUGCondInfo adds a cable neutral, and Calculations detects it by exact
 * type to fill the cable-neutral rows of its underground matrix. InjectionCollection is a typed
 * list of Injection objects built on CollectionBase.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Stores data about an instantiated simple overhead conductor
	/// </summary>
	[ComVisible(true), 
	Guid("15f2c1b5-06a0-441c-b339-60fa92175c7b")]
	public class InstCondInfo
	{
		protected SimpleCondInfo mConductor;
		protected float mX;
		protected float mY;

		public InstCondInfo() : base() {}

		public SimpleCondInfo Conductor
		{
			get{ return mConductor; }
			set{ mConductor = value; }
		}

		public float X 
		{
			get{ return mX; }
			set{ mX = value; }
		}

		public float Y
		{
			get{ return mY; }
			set{ mY = value; }
		}

		virtual internal bool IsUnderground
		{
			get{ return false; }
		}
	}
	

	/// <summary>
	/// Stores data about an instantiated underground conductor
	/// </summary>
	[ComVisible(true), 
	Guid("15f2c1b5-06a0-441c-b339-60fa92175c7c")]
	public class InstUGCondInfo : InstCondInfo
	{

		private CondInfo mNeutral;

		public InstUGCondInfo() : base() {}
	

		public CondInfo Neutral
		{
			get{ return mNeutral; }
			set
			{ 
				// A null value fails both instance checks and throws, as does any other CondInfo
				// type. Neutral is therefore null until first set, and afterwards a
				// ConcentricNeutral, a TapeShieldNeutral or a subclass of either.
				if(!typeof(ConcentricNeutral).IsInstanceOfType(value) &&
					!typeof(TapeShieldNeutral).IsInstanceOfType(value))
					throw new System.ArgumentException("Neutral must be an underground neutral type");
				mNeutral = value;
			}
		}

		internal override bool IsUnderground
		{
			get{ return true; }
		}
	}	

	internal class InjectionCollection : System.Collections.CollectionBase
	{
   
		public void Add(Injection inj)
		{
			this.List.Add(inj);
		}

		public void AddRange(Injection[] injections)
		{     
			// Goes through InnerList, so unlike Add it skips CollectionBase's OnValidate and
			// OnInsert hooks.
			this.InnerList.AddRange((Array)injections);
		}

		public Injection this[int index]
		{
			get
			{
				return ((Injection)(this.List[index]));
			}
			set
			{
				this.List[index] = value;
			}
		}
    
		public static implicit operator Injection[](InjectionCollection c)
		{
			// Copies into a new array, so later changes to the collection don't reach the returned
			// array.
			Injection[] ar = new Injection[c.Count];
			c.List.CopyTo(ar, 0);
			return ar;
		}

		public void Remove(Injection inj)
		{
			this.List.Remove(inj);
		}

		public bool Contains(Injection inj)
		{
			return this.List.Contains(inj);
		}
	}
}
