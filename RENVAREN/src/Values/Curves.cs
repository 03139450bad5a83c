using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace RENVAREN.Detailed
{
    /// <summary>The (current, time) points of a time-current curve.</summary>
    public class PointFCollection : List<PointF>, ICloneable
    {
        public PointFCollection()
        {
        }

        public PointFCollection(IEnumerable<PointF> points)
            : base(points)
        {
        }

        /// <summary>A new collection with the points in reverse order; this one is left as it is.</summary>
        public new PointFCollection Reverse()
        {
            PointFCollection reversed = new PointFCollection(this);
            reversed.Reverse(0, reversed.Count);
            return reversed;
        }

        /// <summary>A copy with every X multiplied by x and every Y by y.</summary>
        public PointFCollection Scale(float x, float y)
        {
            PointFCollection scaled = new PointFCollection();
            foreach (PointF p in this)
                scaled.Add(new PointF(p.X * x, p.Y * y));
            return scaled;
        }

        public object Clone()
        {
            return new PointFCollection(this);
        }

        public static explicit operator PointF[](PointFCollection points)
        {
            return points.ToArray();
        }
    }

    /// <summary>
    /// A setting such as a time dial: either any value in Minimum..Maximum, or (DiscreteValues) one
    /// of AllowedValues.
    /// </summary>
    public class Variable : ICloneable
    {
        private bool mDiscreteValues;
        private ArrayList mAllowedValues = new ArrayList();
        private float mMinimum = 1;
        private float mMaximum = 1;

        public bool DiscreteValues
        {
            get { return mDiscreteValues; }
            set { mDiscreteValues = value; }
        }

        /// <summary>The allowed values (floats) when DiscreteValues is set.</summary>
        public ArrayList AllowedValues
        {
            get { return mAllowedValues; }
        }

        public float Minimum
        {
            get { return mMinimum; }
            set { mMinimum = value; }
        }

        public float Maximum
        {
            get { return mMaximum; }
            set { mMaximum = value; }
        }

        public object Clone()
        {
            Variable copy = (Variable)MemberwiseClone();
            copy.mAllowedValues = new ArrayList(mAllowedValues);
            return copy;
        }
    }

    /// <summary>A value for each hour of the day (0..23), e.g. per-unit real or reactive load.</summary>
    public class DailyCurve : ICloneable
    {
        private float[] mValues = new float[24];

        /// <summary>
        /// Every hour starts at zero. Callers pass true for reactive curves; no caller reads either
        /// flag back, so they change nothing here.
        /// </summary>
        public DailyCurve(bool reactive, bool flag)
        {
        }

        public float this[int hour]
        {
            get { return mValues[hour]; }
            set { mValues[hour] = value; }
        }

        /// <summary>The largest hourly value.</summary>
        public float Maximum
        {
            get
            {
                float max = mValues[0];
                for (int h = 1; h < 24; h++)
                    if (mValues[h] > max) max = mValues[h];
                return max;
            }
        }

        public void Scale(float factor)
        {
            for (int h = 0; h < 24; h++)
                mValues[h] *= factor;
        }

        public object Clone()
        {
            DailyCurve copy = (DailyCurve)MemberwiseClone();
            copy.mValues = (float[])mValues.Clone();
            return copy;
        }
    }
}
