namespace RENVAREN.Util
{
    /// <summary>
    /// Simple data class with counter for minimum and maximum
    /// </summary>
    public class FloatRange
    {
        private int mCount;
        private float mTotal;
        private float mMin;
        private object mMinTag;
        private float mMax;
        private object mMaxTag;

        /// <summary>
        /// Initializes a new instance of the FloatRange
        /// </summary>
        public FloatRange()
        {
            mCount = 0;
            mTotal = 0.0f;
            // The extremes start reversed so the first added value replaces both. With nothing
            // added, Minimum and Maximum return these start values.
            mMin = float.MaxValue;
            mMax = float.MinValue;
            mMinTag = null;
            mMaxTag = null;
        }

        public int Count
        {
            get { return mCount; }
        }

        public float Total
        {
            get { return mTotal; }
        }

        public float Average
        {
            // With Count zero this is 0/0, which gives NaN in float arithmetic rather than
            // throwing.
            get { return mTotal / (float)mCount; }
        }

        public float Minimum
        {
            get { return mMin; }
        }

        public object MinimumTag
        {
            get { return mMinTag; }
        }

        public float Maximum
        {
            get { return mMax; }
        }

        public object MaximumTag
        {
            get { return mMaxTag; }
        }

        /// <summary>
        /// Add the specified value to the collection, and update the min and max
        /// </summary>
        /// <param name="newValue"></param>
        public void Add(float newValue)
        {
            Add(newValue, null);
        }

        /// <summary>
        /// Add the specified value and associated identifier to the collection, and update the min and max
        /// </summary>
        /// <param name="newValue"></param>
        public void Add(float newValue, object tag)
        {
            mCount++;
            mTotal += newValue;
            // Strict comparisons keep the tag of the first value to reach a tied extreme. Adding 2
            // tagged "a" and then 2 tagged "b" leaves MinimumTag as "a".
            if (newValue < mMin)
            {
                mMin = newValue;
                mMinTag = tag;
            }

            if (newValue > mMax)
            {
                mMax = newValue;
                mMaxTag = tag;
            }
        }

    } // FloatRange
} // namespace
