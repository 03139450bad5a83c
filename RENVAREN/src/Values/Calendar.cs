using System;

namespace RENVAREN.Detailed
{
    /// <summary>Days of the week as bits, Monday in bit 0: 127 is the whole week, 31 Monday to Friday, 96 the weekend.</summary>
    [Flags]
    public enum DayType
    {
        Monday = 1,
        Tuesday = 2,
        Wednesday = 4,
        Thursday = 8,
        Friday = 16,
        Saturday = 32,
        Sunday = 64,
        /// <summary>Every day of the week.</summary>
        Foreach = 127
    }

    /// <summary>Months as bits, January in bit 0: 4095 is the whole year.</summary>
    [Flags]
    public enum MonthType
    {
        January = 1,
        February = 2,
        March = 4,
        April = 8,
        May = 16,
        June = 32,
        July = 64,
        August = 128,
        September = 256,
        October = 512,
        November = 1024,
        December = 2048,
        All = 4095
    }

    /// <summary>A week type: the days of the week that a load curve applies to.</summary>
    public class Week : Reference
    {
        private static readonly string[] sDayNames = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

        private DayType mDays;

        protected internal Week()
            : base()
        {
        }

        public override int SubType
        {
            get { return ReferenceType.Week; }
        }

        public DayType Days
        {
            get { return mDays; }
            set { mDays = value & DayType.Foreach; OnPropertyChanged(); }
        }

        public int NumDays()
        {
            int n = 0;
            for (int i = 0; i < 7; i++)
                if ((mDays & IndexToDay(i)) != 0) n++;
            return n;
        }

        /// <summary>The day with index i, Monday = 0 to Sunday = 6.</summary>
        public static DayType IndexToDay(int index)
        {
            return (DayType)(1 << index);
        }

        /// <summary>The index of a single day (Monday = 0); -1 for anything else.</summary>
        public static int DayToIndex(DayType day)
        {
            for (int i = 0; i < 7; i++)
                if (day == IndexToDay(i)) return i;
            return -1;
        }

        public static string IndexToDescription(int index)
        {
            return sDayNames[index];
        }

        public override DessObject Clone(PowerSystem destSystem)
        {
            Week copy = (Week)base.Clone(destSystem);
            copy.mDays = mDays;
            return copy;
        }
    }

    /// <summary>A season: the months a load curve applies to, with its day and night temperatures.</summary>
    public class Season : Reference
    {
        private static readonly string[] sMonthNames = { "January", "February", "March", "April", "May", "June",
            "July", "August", "September", "October", "November", "December" };

        private MonthType mMonths;
        private float mDayTemperature;
        private float mNightTemperature;

        protected internal Season()
            : base()
        {
        }

        public override int SubType
        {
            get { return ReferenceType.Season; }
        }

        public MonthType Months
        {
            get { return mMonths; }
            set { mMonths = value & MonthType.All; OnPropertyChanged(); }
        }

        /// <summary>Temperature from 10:00 to 21:59.</summary>
        public float DayTemperature
        {
            get { return mDayTemperature; }
            set { mDayTemperature = value; OnPropertyChanged(); }
        }

        public float NightTemperature
        {
            get { return mNightTemperature; }
            set { mNightTemperature = value; OnPropertyChanged(); }
        }

        public int NumMonths()
        {
            int n = 0;
            for (int i = 0; i < 12; i++)
                if ((mMonths & IndexToMonth(i)) != 0) n++;
            return n;
        }

        /// <summary>The month with index i, January = 0 to December = 11.</summary>
        public static MonthType IndexToMonth(int index)
        {
            return (MonthType)(1 << index);
        }

        /// <summary>The index of a single month (January = 0); -1 for anything else.</summary>
        public static int MonthToIndex(MonthType month)
        {
            for (int i = 0; i < 12; i++)
                if (month == IndexToMonth(i)) return i;
            return -1;
        }

        public static string IndexToDescription(int index)
        {
            return sMonthNames[index];
        }

        public override DessObject Clone(PowerSystem destSystem)
        {
            Season copy = (Season)base.Clone(destSystem);
            copy.mMonths = mMonths;
            copy.mDayTemperature = mDayTemperature;
            copy.mNightTemperature = mNightTemperature;
            return copy;
        }
    }
}
