using System;
namespace RENVAREN.Analysis
{
    /// <summary>
    /// One week, multiplied by 12 months, encapsulates a week and months in
    /// which that week is to repeat.  Includes some handy operator overloads.
    /// </summary>
    internal class YearPeriod
    {
        /// <summary>
        /// Indexed [month 0..11, weekday 0..6]; every constructor allocates exactly 12x7.
        /// </summary>
        private bool[,] mData;

        /// <summary>
        /// Creates a null YearPeriod (no days or months set)
        /// </summary>
        public YearPeriod() : this((Detailed.MonthType) 0, (Detailed.DayType) 0)
        {
        }

        /// <summary>
        /// Creates a new YearPeriod representing the YearPeriod that includes all weeks from the set months and all days from the set days.
        /// </summary>
        /// <param name="months">Set of months to include</param>
        /// <param name="days">Set of days to include</param>
        public YearPeriod(Detailed.MonthType months, Detailed.DayType days)
        {
            // Cross product: a cell is set only if both its month and its weekday are chosen, so
            // no months or no days gives an empty period.
            this.mData = new bool[12, 7];
            bool[] m = this.Months(months);
            bool[] d = this.Days(days);
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                    this.mData[month, day] = m[month] && d[day];
            }
        }

        /// <summary>
        /// Returns the backing array itself, not a copy; the operators fill a fresh result through
        /// it.
        /// </summary>
        public bool[,] Data
        {
            get { return this.mData; }
        }

        /// <summary>
        /// Scans month-major and returns the weekday of the first set cell. The day and SampleMonth
        /// come from the same cell, so that day is set in that month. An empty period returns 0.
        /// </summary>
        public Detailed.DayType SampleDay
        {
            get
            {
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        if (this.mData[i, j])
                        {
                            return Detailed.Week.IndexToDay(j);
                        }
                    }
                }
                return (Detailed.DayType) 0;
            }
        }

        /// <summary>
        /// Returns the month of the first set cell, matching SampleDay; 0 when the period is empty.
        /// </summary>
        public Detailed.MonthType SampleMonth
        {
            get
            {
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        if (this.mData[i, j])
                        {
                            return Detailed.Season.IndexToMonth(i);
                        }
                    }
                }
                return (Detailed.MonthType) 0;
            }
        }

        public bool IsEmpty()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    if (this.mData[i, j])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Create a new year period representing the entire year.
        /// </summary>
        public static YearPeriod FullYear()
        {
            return new YearPeriod((Detailed.MonthType) 0xfff, (Detailed.DayType) 0x7f);
        }

        /// <summary>
        /// Determines if self represents a YearPeriod that contains the YearPeriod described by inner.  In other words, are all months and days represented in inner also represented in self?  If not, return false.
        /// </summary>
        /// <param name="inner">Set to check for containment</param>
        /// <returns>True if self contains inner, false otherwise</returns>
        public bool Contains(YearPeriod inner)
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    if (inner.Data[i, j] && !this.mData[i, j])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a YearPeriod that represents the intersection of yearperiods a and b
        /// </summary>
        /// <param name="a">A set of months and days</param>
        /// <param name="b">A set of months and days</param>
        /// <returns>Intersection of a and b</returns>
        public static YearPeriod operator &(YearPeriod a, YearPeriod b)
        {
            YearPeriod result = new YearPeriod();
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                    result.Data[month, day] = a.Data[month, day] && b.Data[month, day];
            }
            return result;
        }

        /// <summary>
        /// Returns a YearPeriod that represents the union of a and b.
        /// </summary>
        /// <param name="a">A set of months and days</param>
        /// <param name="b">A set of months and days</param>
        /// <returns>Union of a and b</returns>
        public static YearPeriod operator |(YearPeriod a, YearPeriod b)
        {
            YearPeriod result = new YearPeriod();
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                    result.Data[month, day] = a.Data[month, day] || b.Data[month, day];
            }
            return result;
        }

        /// <summary>
        /// Complement against the full 12x7 grid, so !FullYear() is empty.
        /// </summary>
        public static YearPeriod operator !(YearPeriod a)
        {
            YearPeriod result = new YearPeriod();
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                    result.Data[month, day] = !a.Data[month, day];
            }
            return result;
        }

        /// <summary>
        /// Compares every cell; a null operand equals only another null.
        /// </summary>
        public static bool operator ==(YearPeriod a, YearPeriod b)
        {
            if (object.ReferenceEquals(a, b))
                return true;
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return false;
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                {
                    if (a.Data[month, day] != b.Data[month, day])
                        return false;
                }
            }
            return true;
        }

        public static bool operator !=(YearPeriod a, YearPeriod b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Delegates to ==, so Equals and GetHashCode both depend only on the cell values.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is YearPeriod) return ((YearPeriod)obj) == this;
            else return false;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                    hash = unchecked(hash * 31 + (this.mData[month, day] ? 1 : 0));
            }
            return hash;
        }

        /// <summary>
        /// Weights each month by the share of its weekdays that are set, assuming the month's days
        /// fall evenly across the week. FullYear gives 7*31 + 4*30 + 28.25 = 365.25 days, so 1.0.
        /// Any single weekday in every month gives 1/7.
        /// </summary>
        public double YearPortion()
        {
            double result = 0;
            for (int month = 0; month < 12; month++)
            {
                int activedays = 0;
                for (int day = 0; day < 7; day++)
                {
                    if (this.mData[month, day]) activedays++;
                }
                switch (month)
                {
                    // Zero-based indices of the 30-day months; the February case carries its own
                    // leap-year weight.
                    case 3:
                    case 5:
                    case 8:
                    case 10:
                        result += 30 * activedays / 7.0;
                        break;
                    case 1:
                        result += 28.25 * activedays / 7.0;    // February's usage includes Feb 29 four years of every 16
                        break;
                    default:
                        result += 31 * activedays / 7.0;
                        break;
                }
            }
            return result / 365.25;
        }


        /// <summary>
        /// Returns the array of months of the year in which a flag is set
        /// </summary>
        /// <returns>Array of boolean flags; true month is used</returns>
        private bool[] Months(Detailed.MonthType months)
        {
            bool[] result = new bool[12];
            for (int i = 0; i < 12; i++)
            {
                // A month counts as chosen when its flag bit overlaps the given set.
                result[i] = (months & Detailed.Season.IndexToMonth(i)) > 0;
            }
            return result;
        }

        /// <summary>
        /// Returns the array of days of a month in which a flag is set
        /// </summary>
        /// <returns>Array of boolean flags; true day is active</returns>
        private bool[] Days(Detailed.DayType days)
        {
            bool[] result = new bool[7];
            for (int i = 0; i < 7; i++)
            {
                result[i] = (days & Detailed.Week.IndexToDay(i)) > 0;
            }
            return result;
        }
    }
}
