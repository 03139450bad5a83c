/*
 * Pairs a year period with an hour of the day, checking that the hour is from 0 to 23 and deriving
 * a day count for the period. Two instances are equal when both fields match: Equals defers to the
 * == operator, and the hash combines the same two fields so it agrees with that equality.
 */
using RENVAREN.Util;
using System;

namespace RENVAREN.Analysis
{
    class SpecificPeriod
    {
        public SpecificPeriod(YearPeriod yearPeriod, int hour)
        {
            this.YearPeriod = yearPeriod;
            // Assigning through the property runs the range check, so constructing with hour 24
            // throws.
            this.Hour = hour;
        }

        private YearPeriod mYearPeriod;
        public YearPeriod YearPeriod
        {
            get
            {
                return mYearPeriod;
            }
            set
            {
                mYearPeriod = value;
            }
        }

        private int mHour;
        public int Hour
        {
            get
            {
                return mHour;
            }
            set
            {
                if (value < 0 || value > 23)
                    throw new ArgumentOutOfRangeException("Hour", value, "Must be between 0 and 23");
                mHour = value;
            }
        }

        public int HoursPerYear
        {
            get
            {
                // The cast truncates: a portion of 0.25 gives 91.25, returned as 91.
                return (int)(mYearPeriod.YearPortion() * 365);
            }
        }

        public static bool operator ==(SpecificPeriod a, SpecificPeriod b)
        {
            // This catches the same instance and the case where both are null.
            if (object.ReferenceEquals(a, b))
                return true;
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return false;
            return a.mYearPeriod == b.mYearPeriod && a.mHour == b.mHour;
        }

        public static bool operator !=(SpecificPeriod a, SpecificPeriod b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            if (obj is SpecificPeriod)
                return (obj as SpecificPeriod) == this;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return mYearPeriod.GetHashCode() ^ mHour.GetHashCode();
        }
    }
}
