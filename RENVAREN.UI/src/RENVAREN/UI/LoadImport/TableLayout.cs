/*
 * Reads an XML description of which data-table columns hold the date, time and load values and
 * what format each uses, then turns one DataRow at a time into a Reading. The constructor needs
 * Date, Time and Load child elements and throws ArgumentOutOfRangeException for any format string
 * it does not know. GetReading returns null for rows with a missing date or time, or a
 * Year_Month_Day date outside its limits, so callers must skip nulls. For single-value load
 * formats, the power factor given to the constructor is used as the second measurement.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;

using RENVAREN.Detailed;
using RENVAREN.Util;

namespace RENVAREN.UI.LoadImport
{
    public class TableLayout
    {
        /// <summary>
        /// The member names match the Format strings accepted in the constructor.
        /// </summary>
        private enum DateFormat { DateData = 1, Year_Month_Day, YYMMDD, YYYYMMDDhhmm };
        private enum TimeFormat { hhmm = 1, YYYYMMDDhhmm, hh1_24, hh0_23 };

        /// <summary>
        /// Column indices into a DataRow; mDate2Col and mDate3Col are read only for Year_Month_Day,
        /// and -1 marks a column that is not used.
        /// </summary>
        private int mDate1Col;
        private int mDate2Col;
        private int mDate3Col;
        private int mTimeCol;
        private int mLoad1Col;
        private int mLoad2Col;
        private DateFormat mDateFormat;
        private TimeFormat mTimeFormat;
        private MeasureType mLoadFormat;

        private float mPowerFactor; // power factor used if not supplied from the data.

        public TableLayout(XmlElement tableElmt, float powerFactor)
        {
            mPowerFactor = powerFactor;
            
            XmlElement dataElmt;
            XmlElement dateElmt = XmlFunc.GetChildElement(tableElmt, "Date");
            string format = XmlFunc.GetChildElement(dateElmt, "Format").InnerText;

            if (format == "DateData")
                mDateFormat = DateFormat.DateData;
            else if (format == "Year_Month_Day")
                mDateFormat = DateFormat.Year_Month_Day;
            else if (format == "YYMMDD")
                mDateFormat = DateFormat.YYMMDD;
            else if (format == "YYYYMMDDhhmm")
                mDateFormat = DateFormat.YYYYMMDDhhmm;
            else
                throw new ArgumentOutOfRangeException("Invalid date format in XML file: " + format);

            dataElmt = XmlFunc.GetChildElement(dateElmt, "Column1");
            // An absent Column element is read as the text "-1", so single-column date formats may
            // leave Column2 and Column3 out.
            mDate1Col = Extract.IntegerValue(dataElmt == null ? "-1" : dataElmt.InnerText);
            dataElmt = XmlFunc.GetChildElement(dateElmt, "Column2");
            mDate2Col = Extract.IntegerValue(dataElmt == null ? "-1" : dataElmt.InnerText);
            dataElmt = XmlFunc.GetChildElement(dateElmt, "Column3");
            mDate3Col = Extract.IntegerValue(dataElmt == null ? "-1" : dataElmt.InnerText);

            XmlElement timeElmt = XmlFunc.GetChildElement(tableElmt, "Time");
            format = XmlFunc.GetChildElement(timeElmt, "Format").InnerText;

            if (format == "hhmm")
                mTimeFormat = TimeFormat.hhmm;
            else if (format == "YYYYMMDDhhmm")
                mTimeFormat = TimeFormat.YYYYMMDDhhmm;
            else if (format == "hh1_24")
                mTimeFormat = TimeFormat.hh1_24;
            else if (format == "hh0_23")
                mTimeFormat = TimeFormat.hh0_23;
            else
                throw new ArgumentOutOfRangeException("Invalid time format in XML file: " + format);

            // Unlike the date columns, the time column element must be present, since its
            // InnerText is read directly.
            mTimeCol = Extract.IntegerValue(XmlFunc.GetChildElement(timeElmt, "Column").InnerText);

            XmlElement loadElmt = XmlFunc.GetChildElement(tableElmt, "Load");
            format = XmlFunc.GetChildElement(loadElmt, "Format").InnerText;
            if (format == "kW_kVA")
                mLoadFormat = MeasureType.kW_kVA;
            else if (format == "kW_kVAr")
                mLoadFormat = MeasureType.kW_kVAr;
            else if (format == "kW_pf")
                mLoadFormat = MeasureType.kW_pf;
            else if (format == "kVA_pf")
                mLoadFormat = MeasureType.kVA_pf;
            else if (format == "kW")
                mLoadFormat = MeasureType.kW;
            else if (format == "kVA")
                mLoadFormat = MeasureType.kVA;
            else if (format == "hourly_kWh")
                mLoadFormat = MeasureType.hourly_kWh;
            else if (format == "min15_kWh")
                mLoadFormat = MeasureType.min15_kWh;
            else if (format == "min5_kWh")
                mLoadFormat = MeasureType.min5_kWh;
            else
                throw new ArgumentOutOfRangeException("Invalid type of measurement");

            mLoad1Col = Extract.IntegerValue(XmlFunc.GetChildElement(loadElmt, "Column1").InnerText);

            // These formats carry one value per row, so no second column is read and GetReading
            // uses mPowerFactor instead.
            if ((mLoadFormat == MeasureType.kVA) || (mLoadFormat == MeasureType.kW) ||
                (mLoadFormat == MeasureType.hourly_kWh) || (mLoadFormat == MeasureType.min15_kWh) ||
                (mLoadFormat == MeasureType.min5_kWh))
                mLoad2Col = -1;
            else
                mLoad2Col = Extract.IntegerValue(XmlFunc.GetChildElement(loadElmt, "Column2").InnerText);
        }

        public Reading GetReading(DataRow row)
        {
            // A row whose first date column is null or DBNull yields no reading.
            if (row[mDate1Col] == null || row[mDate1Col] is DBNull)
                return null;

            DayType day = DayType.Monday;
            MonthType month = MonthType.January;

            // Each date format the constructor can set has a case below, so this initial value is
            // always replaced.
            DateTime date = DateTime.Now;

            switch (mDateFormat)
            {
                case DateFormat.DateData:
                    date = (DateTime)row[mDate1Col];
                    break;
                case DateFormat.Year_Month_Day:
                    int year = Convert.ToInt32(row[mDate1Col]);
                    int monthNumber = Convert.ToInt32(row[mDate2Col]);
                    int dayOfMonth = Convert.ToInt32(row[mDate3Col]);
                    // Only coarse limits are checked here: years 1990–2050, months 1–12 and days
                    // 1–31.
                    if (year < 1990 || year > 2050 || monthNumber < 1 || monthNumber > 12 ||
                        dayOfMonth < 1 || dayOfMonth > 31)
                        return null;
                    date = new DateTime(year, monthNumber, dayOfMonth);
                    break;
                case DateFormat.YYMMDD:
                    // The last four characters are month and day and everything before them is the
                    // year, so a year that lost its leading zero still parses: 50712 gives year 5,
                    // month 07, day 12.
                    string dateLongString = row[mDate1Col].ToString();
                    year = Convert.ToInt32(dateLongString.Substring(0, dateLongString.Length - 4));
                    monthNumber = Convert.ToInt32(dateLongString.Substring(dateLongString.Length - 4, 2));
                    dayOfMonth = Convert.ToInt32(dateLongString.Substring(dateLongString.Length - 2, 2));
                    // Two-digit years above 70 map to the 1900s and the rest to the 2000s: 98
                    // becomes 1998, 70 becomes 2070.
                    year = (year > 70) ? year = 1900 + year : year = 2000 + year;
                    date = new DateTime(year, monthNumber, dayOfMonth);
                    break;
                case DateFormat.YYYYMMDDhhmm:
                    dateLongString = row[mDate1Col].ToString();
                    // Fixed positions: "202403151430" gives 2024, 03 and 15, and the hour and
                    // minute are ignored here.
                    year = Convert.ToInt32(dateLongString.Substring(0, 4));
                    monthNumber = Convert.ToInt32(dateLongString.Substring(4, 2));
                    dayOfMonth = Convert.ToInt32(dateLongString.Substring(6, 2));
                    date = new DateTime(year, monthNumber, dayOfMonth);
                    break;
            }

            // IndexToMonth takes a zero-based month index, so January (1) becomes 0.
            month = Season.IndexToMonth(date.Month - 1);

            // Maps the .NET day to the DayType flag that PeriodData tests against its week mask.
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    day = DayType.Monday;
                    break;
                case DayOfWeek.Tuesday:
                    day = DayType.Tuesday;
                    break;
                case DayOfWeek.Wednesday:
                    day = DayType.Wednesday;
                    break;
                case DayOfWeek.Thursday:
                    day = DayType.Thursday;
                    break;
                case DayOfWeek.Friday:
                    day = DayType.Friday;
                    break;
                case DayOfWeek.Saturday:
                    day = DayType.Saturday;
                    break;
                case DayOfWeek.Sunday:
                    day = DayType.Sunday;
                    break;
            }

            int hour = 0;

            if (row[mTimeCol] == null || row[mTimeCol] is DBNull)
                return null;

            switch (mTimeFormat)
            {
                case TimeFormat.hhmm:
                    string time = row[mTimeCol].ToString();
                    // Left-pads to four characters so the hour is always everything before the
                    // last two digits: 930 becomes "0930", giving 9, and 5 becomes "0005", giving
                    // 0.
                    if (time.Length < 4)
                    {
                        int zeroPad = 4 - time.Length;
                        for (int z = 0; z < zeroPad; z++)
                            time = time.Insert(0, "0");
                    }
                    // The modulo maps 2400 to hour 0.
                    hour = Extract.IntegerValue(time.Substring(0, time.Length - 2)) % 24;
                    break;
                case TimeFormat.YYYYMMDDhhmm:
                    time = row[mTimeCol].ToString();
                    // Characters 8 and 9 of YYYYMMDDhhmm are the hour: "202403151430" gives 14.
                    hour = Extract.IntegerValue(time.Substring(8, 2));
                    break;
                case TimeFormat.hh1_24:
                    time = row[mTimeCol].ToString();
                    // Hours numbered 1–24 are shifted to the 0–23 range that Reading and
                    // PeriodData index by.
                    hour = Extract.IntegerValue(time) - 1;
                    break;
                case TimeFormat.hh0_23:
                    time = row[mTimeCol].ToString();
                    hour = Extract.IntegerValue(time);
                    break;
            }

            float value1 = Convert.ToSingle(row[mLoad1Col]);

            switch (mLoadFormat)
            {
                case MeasureType.kW_kVAr:
                case MeasureType.kW_kVA:
                case MeasureType.kW_pf:
                case MeasureType.kVA_pf:
                    // Two-value formats read the second configured column.
                    float value2 = Convert.ToSingle(row[mLoad2Col]);
                    return new Reading(mLoadFormat, value1, value2, day, month, hour);
                case MeasureType.kW:
                case MeasureType.kVA:
                case MeasureType.hourly_kWh:
                case MeasureType.min15_kWh:
                case MeasureType.min5_kWh:
                    // The configured power factor is passed in place of a second measurement, and
                    // Reading uses it as the pf for these types.
                    return new Reading(mLoadFormat, value1, mPowerFactor, day, month, hour);

                default:
                    throw new ArgumentOutOfRangeException("Invalid measurement type");
            }
        }
    }
}
