/*
 * Gathers hourly values over parts of a year and splits the year into periods for summaries.
 * ComplexRange and FloatRange take values through AddValue. Each keeps its extremes with the
 * period and hour where they occurred, plus a total weighted by the period's YearPortion, from
 * which Average is derived. TimeSummary.Periods collects the day and month combinations used by
 * detailed loads and their categories. It cuts them into a list of YearPeriods, splitting entries
 * where combinations overlap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis
{
	internal class ComplexRange
	{
		/// <summary>
		/// Extremes are ranked by magnitude: mAbsMin and mAbsMax hold magnitudes, while mMin and
		/// mMax keep the complex values behind them. The magnitudes start at opposite limits so the
		/// first AddValue sets both.
		/// </summary>
		double			mAbsMin;
		YearPeriod		mMinPeriod;
		int				mMinHour;
		Complex			mMin;
		double			mAbsMax;
		YearPeriod		mMaxPeriod;
		int				mMaxHour;
		Complex			mMax;
		float			mCumulativePortion;
		Complex			mTotal;

		public ComplexRange()
		{
			mAbsMin = double.MaxValue;
			mMinPeriod = null;
			mMinHour = 0;
			mMin = Complex.Zero;
			mAbsMax = double.MinValue;
			mMaxPeriod = null;
			mMaxHour = 0;
			mMax = Complex.Zero;
			mCumulativePortion = 0;
			mTotal = Complex.Zero;
		}

		public Complex Minimum
		{
			get { return mMin; }
		}
		
		public YearPeriod MinimumPeriod
		{
			get { return mMinPeriod; }
		}
		
		public int MinimumHour
		{
			get { return mMinHour; }
		}
		
		public Complex Maximum
		{
			get { return mMax; }
		}
		
		public YearPeriod MaximumPeriod
		{
			get { return mMaxPeriod; }
		}
		
		public int MaximumHour
		{
			get { return mMaxHour; }
		}
		
		public Complex Average
		{
			get
			{
				// Weighted mean: 2 over a quarter of the year and 4 over three quarters give 0.5 +
				// 3 = 3.5 over portion 1.0, so 3.5. With no portion yet it returns zero rather
				// than dividing by zero.
				if (mCumulativePortion == 0.0f)
					return Complex.Zero;
				else
					return mTotal / mCumulativePortion;
			}
		}

		public void AddValue(YearPeriod period, int hour, Complex newValue)
		{
			float portion = (float)period.YearPortion();
			double abs = Complex.Abs(newValue);

			// Strict comparisons keep the first period and hour on ties.
			if (abs < mAbsMin)
			{
				mAbsMin = abs;
				mMinPeriod = period;
				mMinHour = hour;
				mMin = newValue;
			}
			if (abs > mAbsMax)
			{
				mAbsMax = abs;
				mMaxPeriod = period;
				mMaxHour = hour;
				mMax = newValue;
			}
			mCumulativePortion += portion;
			mTotal += newValue * portion;
		}
	}

	internal class FloatRange
	{
		YearPeriod		mMinPeriod;
		int				mMinHour;
		float			mMin;
		YearPeriod		mMaxPeriod;
		int				mMaxHour;
		float			mMax;
		float			mCumulativePortion;
		float			mTotal;

		public FloatRange()
		{
			mMinPeriod = null;
			mMinHour = 0;
			mMin = float.MaxValue;
			mMaxPeriod = null;
			mMaxHour = 0;
			mMax = float.MinValue;
			mCumulativePortion = 0;
			mTotal = 0;
		}

		public float Minimum
		{
			// While the cumulative portion is zero, the float.MaxValue start value is hidden and
			// zero is reported; Maximum does the same.
			get { return mCumulativePortion == 0.0f ? 0.0f : mMin; }
		}
		
		public YearPeriod MinimumPeriod
		{
			get { return mMinPeriod; }
		}
		
		public int MinimumHour
		{
			get { return mMinHour; }
		}
		
		public float Maximum
		{
			get { return mCumulativePortion == 0.0f ? 0.0f : mMax; }
		}
		
		public YearPeriod MaximumPeriod
		{
			get { return mMaxPeriod; }
		}
		
		public int MaximumHour
		{
			get { return mMaxHour; }
		}
		
		public float Average
		{
			get
			{
				if (mCumulativePortion == 0.0f)
					return 0.0f;
				else
					return mTotal / mCumulativePortion;
			}
		}

		public void AddValue(YearPeriod period, int hour, float newValue)
		{
			float portion = (float)period.YearPortion();

			if (newValue < mMin)
			{
				mMinPeriod = period;
				mMinHour = hour;
				mMin = newValue;
			}
			if (newValue > mMax)
			{
				mMaxPeriod = period;
				mMaxHour = hour;
				mMax = newValue;
			}
			mCumulativePortion += portion;
			mTotal += newValue * portion;
		}
	}

	internal class TimeSummary
	{
		/// <summary>
		/// Hashtable compares struct keys by field values, so repeated day and month combinations
		/// collapse into one key.
		/// </summary>
		struct DayMonth
		{
			public DayType		Day;
			public MonthType	Month;
			public DayMonth(DayType day, MonthType month)
			{
				Day = day;
				Month = month;
			}
		}
		private TimeSummary()
		{
		}

		public static ArrayList Periods(DetailedSystem system)
		{
			ArrayList					rtn = new ArrayList();
			Hashtable					summaryHash = new Hashtable();
			Hashtable					categories = new Hashtable();
			Queue<YearPeriod>			summaries;
			YearPeriod					period, existing, intersect, unused;

			foreach (DetailedLoad load in system.Elements.Values(ElementType.Load))
			{
				if (!load.IsDetailed)
					continue;

				// Categories go into a hashtable so each one is scanned once even when many loads
				// share it.
				categories[load.Category] = null;
				foreach (LoadSet set in load.Loads)
					summaryHash[new DayMonth(DayType.Foreach, set.Season.Months)] = null;
			}

			foreach (LoadCategory category in categories.Keys)
			{
				foreach (CharacteristicsInfoSet set in category.Characteristics)
					summaryHash[new DayMonth(set.Week.Days, set.Season.Months)] = null;
				foreach (ComponentInfoSet set in category.ComponentSets)
					summaryHash[new DayMonth(set.Week.Days, set.Season.Months)] = null;
				foreach (CurveInfoSet set in category.Curves)
					summaryHash[new DayMonth(set.Week.Days, set.Season.Months)] = null;
			}

			// With no combinations found, all days of the whole year form the only one.
			if (summaryHash.Count == 0)
				summaryHash[new DayMonth(DayType.Foreach, MonthType.All)] = null;

			summaries = new Queue<YearPeriod>();
			foreach (DayMonth dm in summaryHash.Keys)
				summaries.Enqueue(new YearPeriod(dm.Month, dm.Day));

			// unused holds the part of the year no entry of rtn covers yet; each dequeued period
			// first adds its uncovered part.
			unused = YearPeriod.FullYear();
			while (summaries.Count > 0)
			{
				period = summaries.Dequeue();
				intersect = period & unused;
				if (!intersect.IsEmpty())
				{
					rtn.Add(intersect);
					unused &= !intersect;
				}
				// rtn.Count is re-read, so entries appended in the loop are visited too. An entry
				// strictly containing the period is split into its rest and the period. A partial
				// overlap is split into the rest and the intersection, and the period's part
				// outside it is queued again.
				for (int i = 0; i < rtn.Count; i++)
				{
					existing = rtn[i] as YearPeriod;
					if (period == existing || (period & existing).IsEmpty())
					{
					}
					else if (period.Contains(existing))
					{
					}
					else if (existing.Contains(period))
					{
						rtn[i] = existing & !period;
						rtn.Add(period);
					}
					else
					{
						intersect = existing & period;
						rtn[i] = existing & !intersect;
						rtn.Add(intersect);
						summaries.Enqueue(period & !intersect);
					}
				}
			}
			return rtn;
		}
	}
}
