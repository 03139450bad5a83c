/*
 * Averages kW and kVAr readings per hour of the day for one set of week days and one season, then
 * turns those averages into daily curves. AddReading keeps only matching readings and adds them to
 * 24 running sums and counts indexed by hour. The curve, peak and power-factor properties divide
 * each sum by its count, so IsValid should be checked first, because an hour with no readings
 * yields NaN.
 */
using System;

using RENVAREN.Detailed;

namespace RENVAREN.UI.LoadImport
{
    public class PeriodData
    {
        private Week mWeek;
        private Season mSeason;

        private float[] mRealSum;
        private float[] mReactiveSum;
        private int[] mCount;

        public PeriodData(Week week, Season season)
        {
            mWeek = week;
            mSeason = season;

            mRealSum = new float[24];
            mReactiveSum = new float[24];
            mCount = new int[24];

            // The arrays are new and already zero, so this call only reuses the reset logic.
            Clear();
        }
        public Week Week { get { return mWeek; } }
        public Season Season { get { return mSeason; } }

        public void Clear()
        {
            for (int h = 0; h < 24; h++)
            {
                mRealSum[h] = 0.0f;
                mReactiveSum[h] = 0.0f;
                mCount[h] = 0;
            }
        }
        public void AddReading(Reading reading)
        {
            // A reading passes only if its day and month flags lie inside the mask: OR-ing adds no
            // new bits then. For example, with Days = Monday|Tuesday, a Wednesday reading changes
            // the value and is skipped.
            if (((reading.Day | mWeek.Days) != mWeek.Days) || ((reading.Month | mSeason.Months) != mSeason.Months))
                 return;

            // Hour is used directly as the index, so it must be 0–23.
            mRealSum[reading.Hour] += reading.KW;
            mReactiveSum[reading.Hour] += reading.KVAr;
            mCount[reading.Hour]++;
        }
        public bool IsValid
        {
            get
            {
                for (int h = 0; h < 24; h++)
                {
                    if (mCount[h] == 0)
                        return false;
                }

                return true;
            }
        }
        public DailyCurve RealCurve
        {
            get
            {
                DailyCurve curve = new DailyCurve(false, false);

                for (int h = 0; h < 24; h++)
                    curve[h] = mRealSum[h] / mCount[h];

                // Scales the curve so its largest hour equals 1.0.
                curve.Scale(1.0f / curve.Maximum);
                return curve;
            }
        }
        public DailyCurve ReactiveCurve
        {
            get
            {
                DailyCurve curve = new DailyCurve(true, false);

                for (int h = 0; h < 24; h++)
                    curve[h] = mReactiveSum[h] / mCount[h];

                // Divides by peak kW rather than by the curve's own maximum, so both curves share
                // one base. With a 200 kW peak, an average of 50 kVAr becomes 0.25.
                curve.Scale(1.0f / PeakKW);
                return curve;
            }
        }
        public float PeakKW
        {
            get
            {
                float max = 0.0f;
                for (int h = 0; h < 24; h++)
                    if (mRealSum[h] / mCount[h] > max)
                        max = mRealSum[h] / mCount[h];

                return max;
            }
        }
        public float AveragePowerFactor
        {
            get
            {
                float ave = 0.0f;
                DailyCurve curveKW = this.RealCurve;
                DailyCurve curveKVAr = this.ReactiveCurve;

                for (int h = 0; h < 24; h++)
                    ave += curveKW[h] / (float)(Math.Sqrt(curveKW[h] * curveKW[h] + curveKVAr[h] * curveKVAr[h]));

                return ave / 24.0f;
            }
        }
    }
}
