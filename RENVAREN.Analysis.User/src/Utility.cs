using System;
using RENVAREN.Detailed;

namespace RENVAREN
{
	/// <summary>Calendar look-ups of a system's references for a date.</summary>
	public static class Utility
	{
		/// <summary>The system's week that holds the date's weekday; null if none does.</summary>
		public static Week GetWeek(DateTime date, PowerSystem system)
		{
			// DayOfWeek counts from Sunday; DayType from Monday.
			DayType day = Week.IndexToDay(((int)date.DayOfWeek + 6) % 7);
			foreach (Week week in system.References.Values(ReferenceType.Week))
				if ((week.Days & day) != 0)
					return week;
			return null;
		}

		/// <summary>The system's season that holds the date's month; null if none does.</summary>
		public static Season GetSeason(DateTime date, PowerSystem system)
		{
			MonthType month = Season.IndexToMonth(date.Month - 1);
			foreach (Season season in system.References.Values(ReferenceType.Season))
				if ((season.Months & month) != 0)
					return season;
			return null;
		}
	}
}
