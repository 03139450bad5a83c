using System;
using System.Windows.Forms;
using RENVAREN.Util;
using System.Drawing;

namespace RENVAREN.Detailed
{
	/// <summary>
	/// One line or region of a device. Can have any number of TCCurves.
	/// </summary>
	public class TCElement : ICloneable
	{
		private string mName;
		private TCElementType mType;
		private TCCurveCollection mCurves;
		private Variable mTimeDial;
		private float mErrorPercent;

		public TCElement()
		{
			mType = TCElementType.Unknown;
			mCurves = new TCCurveCollection();
			mTimeDial = new Variable();
			mErrorPercent = 0;
		}

		public string Name
		{
			get{ return mName; }
			set{ mName = value; }
		}

		/// <summary>
		/// The type of this element
		/// </summary>
		public TCElementType Type
		{
			get{ return mType; }
			set{ mType = value; }
		}

		/// <summary>
		/// This element's curves
		/// </summary>
		public TCCurveCollection Curves
		{
			get{ return mCurves; }
		}

		/// <summary>
		/// This elements time dial setting (used only in EquationSet and DiscreteSet types)
		/// </summary>
		public Variable TimeDial
		{
			get{return mTimeDial;}
			set{mTimeDial = value;}
		}

		/// <summary>
		/// If greater than zero, makes this element an error region, +/- the percentage
		/// entered (used only for Single, DiscreteSet and EquationSet types).
		/// </summary>
		public float ErrorPercent
		{
			get{ return mErrorPercent; }
			set{
				// The 50% cap keeps the lower scale factor at 0.5 or above, so scaled values stay
				// positive.
				if( value < 0 || value > 50 )
					throw new PropertyRangeException(value, "0 - 50");
				mErrorPercent = value;
			}
		}

		/// <summary>
		/// Returns whether this element is closed (like a region) (used only by
		/// editor TCKeeper).
		/// </summary>
		public bool ClosedCurve
		{
			get{return mType == TCElementType.UpperLower || mErrorPercent > 0;}
		}

		/// <summary>
		/// Return the seconds/current point pairs for this element, with time dial = 0.
		/// </summary>
		/// <returns></returns>
		public PointFCollection Points()
		{
			return Points(0);
		}

		/// <summary>
		/// Get the seconds/current point pairs for this element, for the given time dial.
		/// </summary>
		/// <param name="timeDial">The time dial to use</param>
		/// <returns>Point pairs</returns>
		public PointFCollection Points(float timeDial)
		{
			PointFCollection points;

			switch( mType )
			{
				case TCElementType.UpperLower:
					PointFCollection lower = (mCurves.Count > 0) ? mCurves[0].Points : new PointFCollection();
					PointFCollection upper = (mCurves.Count > 1) ? mCurves[1].Points : new PointFCollection();
					// The outline runs along the lower curve and back along the reversed upper
					// one, so it closes. If only one curve has two or more points, that curve is
					// traced out and back instead.
					// Copies: the curves' own points are not extended.
					if( lower.Count > 1 && upper.Count > 1 )
					{
						points = new PointFCollection(lower);
						points.AddRange(upper.Reverse());
					}
					else if( lower.Count > 1 )
					{
						points = new PointFCollection(lower);
						points.AddRange(lower.Reverse());
					}
					else if( upper.Count > 1 )
					{
						points = new PointFCollection(upper);
						points.AddRange(upper.Reverse());
					}
					else
						points = new PointFCollection();
					break;
				
				case TCElementType.DiscreteSet:
				case TCElementType.EquationSet:
					points = MainCurve(timeDial);
					if( mErrorPercent > 0 )
						points = ErrorRegion(points);
					break;

				case TCElementType.Single:
					points = (mCurves.Count > 0) ? mCurves[0].Points : new PointFCollection();
					if( mErrorPercent > 0 )
						points = ErrorRegion(points);
					break;

				default:
					points = new PointFCollection();
					break;
			}

			return points;
		}

		/// <summary>
		/// Returns the lower bounding line of this element. For a usual curve,
		/// that the the curve itself.
		/// </summary>
		/// <param name="timeDial">The time dial setting to use</param>
		/// <returns>Point pairs for the lower boundary</returns>
		public PointFCollection LowerPoints(float timeDial)
		{
			PointFCollection points;

			switch( mType )
			{
				case TCElementType.UpperLower:
					points = (mCurves.Count > 0) ? mCurves[0].Points : new PointFCollection();
					break;
				
				case TCElementType.DiscreteSet:
				case TCElementType.EquationSet:
					points = MainCurve(timeDial);
					// With ErrorPercent at 0 the scale is 1, so the boundary equals the main
					// curve.
					points = ErrorPoints(points,false);
					break;

				case TCElementType.Single:
					points = (mCurves.Count > 0) ? mCurves[0].Points : new PointFCollection();
					points = ErrorPoints(points,false);
					break;

				default:
					points = new PointFCollection();
					break;
			}

			return points;
		}

		/// <summary>
		/// Returns the upper bounding line of this element. For a usual curve,
		/// that the the curve itself.
		/// </summary>
		/// <param name="timeDial">The time dial setting to use</param>
		/// <returns>Point pairs for the upper boundary</returns>
		public PointFCollection UpperPoints(float timeDial)
		{
			PointFCollection points;

			switch( mType )
			{
				case TCElementType.UpperLower:
					// With a single curve, the upper boundary falls back to the first curve.
					points = (mCurves.Count > 1) ? mCurves[1].Points :
								(mCurves.Count > 0) ? mCurves[0].Points : new PointFCollection();
					break;
				
				case TCElementType.DiscreteSet:
				case TCElementType.EquationSet:
					points = MainCurve(timeDial);
					points = ErrorPoints(points,true);
					break;

				case TCElementType.Single:
					points = (mCurves.Count > 0) ? mCurves[0].Points : new PointFCollection();
					points = ErrorPoints(points,true);
					break;

				default:
					points = new PointFCollection();
					break;
			}

			return points;
		}

		/// <summary>
		/// Evaluates the main curve of this element.
		/// </summary>
		/// <param name="timeDial">The time dial seting</param>
		/// <returns>Point pairs of the main curve</returns>
		private PointFCollection MainCurve(float timeDial)
		{
			PointFCollection points;

			switch( mType )
			{
				case TCElementType.DiscreteSet:
				{
					TCCurve exactMatch = null;
					TCCurve lower = null;
					TCCurve upper = null;
					if( mCurves.Count == 0 )
						return new PointFCollection();
					
					// Search for the exact match or the two nearest lines
					foreach( TCCurve curve in mCurves )
					{
						// An exact dial match wins outright and stops the search, with no
						// interpolation.
						if( curve.TimeDial == timeDial )
						{
							exactMatch = curve;
							break;
						}
						if( curve.TimeDial < timeDial && (lower == null ||
										  curve.TimeDial > lower.TimeDial) )
							lower = curve;
						if( curve.TimeDial > timeDial && (upper == null ||
										  curve.TimeDial < upper.TimeDial) )
							upper = curve;
					}
				
					// Outside the range of the set's dials, the nearest curve is used as is.
					if( exactMatch == null && (lower == null || upper == null) )
						exactMatch = (lower != null) ? lower : upper;

					if( exactMatch != null )
					{
						points = exactMatch.Points;
					}
					else
					{
						// Interpolate between the two nearest time dials
						PointFCollection n;		// Narrower curve point pairs
						PointFCollection w;		// Wider curve point pairs
						float wFrac;				// Wider curve weight
						float nFrac;				// Narrower curve weight

						// The curve with more points drives the output, so the result has as many
						// points as the wider curve. Its weight falls as timeDial moves away from
						// its dial: lower dial 1, upper dial 3, timeDial 1.5, lower wider gives
						// wFrac = 1 - 0.5/2 = 0.75 and nFrac = 0.25.
						if( lower.Points.Count > upper.Points.Count )
						{
							w = lower.Points;
							n = upper.Points;
							wFrac = 1 - (float)System.Math.Abs(lower.TimeDial - timeDial) /
								(float)System.Math.Abs(lower.TimeDial - upper.TimeDial);
						}
						else
						{
							w = upper.Points;
							n = lower.Points;
							wFrac = 1 - (float)System.Math.Abs(upper.TimeDial - timeDial) /
								(float)System.Math.Abs(upper.TimeDial - lower.TimeDial);
						}
				
						// Maps each wider-curve index onto the narrower curve. With 6 narrower and
						// 10 wider points the step is 0.6, so i = 9 reads index round(5.4) = 5.
						// The Min below keeps j within the narrower curve.
						float stepSize = (float)n.Count / (float)w.Count;
						nFrac = 1 - wFrac;

						points = new PointFCollection();
						for( int i=0; i<w.Count; ++i )
						{
							int j = System.Math.Min( (int)System.Math.Round( i * stepSize ), n.Count - 1 );

							// Interpolate using log10 of values
							PointF nPair = new PointF((float)System.Math.Log10(n[j].X),
													  (float)System.Math.Log10(n[j].Y));

							PointF wPair = new PointF((float)System.Math.Log10(w[i].X),
													  (float)System.Math.Log10(w[i].Y));

							PointF p = new PointF(wPair.X * wFrac + nPair.X * nFrac,
												  wPair.Y * wFrac + nPair.Y * nFrac);

							points.Add( new PointF((float)System.Math.Pow( 10, p.X ),
												   (float)System.Math.Pow( 10, p.Y )) );
						}
					}
				}
					break;

				case TCElementType.EquationSet:
					// The dial is written into the first curve before its points are read, so that
					// curve keeps the last dial used. An EquationSet needs at least one curve.
					mCurves[0].TimeDial = timeDial;
					points = mCurves[0].Points;
					break;
		
				default:
					throw new InvalidOperationException("Must be equation or point set for main curve");
			}

			return points;
		}
		
		/// <summary>
		/// Calculates the error region for the given line
		/// </summary>
		/// <param name="linePts">The line to calculate the error region for</param>
		/// <returns>Performance curve point pairs for the error region of the line</returns>
		private PointFCollection ErrorRegion(PointFCollection linePts)
		{
			PointFCollection pts = new PointFCollection();
			// Only Y is scaled. The lower band runs forward and the upper band runs backward, so
			// the region closes. At 10% the factors are 0.9 and 1.1.
			float scale = 1 - (mErrorPercent/100);
			
			int i;
			for( i=0; i<linePts.Count; ++i )
				pts.Add( new PointF(linePts[i].X, linePts[i].Y*scale) );

			scale = 1 + (mErrorPercent/100);
			for( i=linePts.Count-1; i>=0; --i )
				pts.Add( new PointF(linePts[i].X, linePts[i].Y*scale) );

			return pts;
		}

		/// <summary>
		/// Calculates the error points for the given line
		/// </summary>
		/// <param name="origPts">The line to calculate the error points for</param>
		/// <param name="upper">Whether we are calculating the upper or lower curve</param>
		/// <returns>Performance curve point pairs for the error curve</returns>
		public PointFCollection ErrorPoints(PointFCollection origPts, bool upper)
		{
			PointFCollection pts = new PointFCollection();
			// Upper scales Y by 1 + ErrorPercent/100 and lower by 1 - ErrorPercent/100.
			float scale = upper ? 1 + (mErrorPercent/100) : 1 - (mErrorPercent/100);
			
			for( int i=0; i<origPts.Count; ++i )
				pts.Add( new PointF(origPts[i].X, origPts[i].Y*scale) );

			return pts;
		}


		#region ICloneable Members

		public object Clone()
		{
			TCElement el = new TCElement();
			el.mName = mName;
			el.mType = mType;
			// Curves and time dial are cloned, not shared with the original.
			el.mCurves = mCurves.Clone() as TCCurveCollection;
			el.mTimeDial = mTimeDial.Clone() as Variable;
			el.mErrorPercent = mErrorPercent;
			return el;
		}
		#endregion

		public override string ToString()
		{
			return mName;
		}
	}
}
