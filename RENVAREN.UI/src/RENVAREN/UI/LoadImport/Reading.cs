/*
 * Converts one row's pair of measurements into kW and kVAr according to the measure type, and
 * carries the day flag, month flag and hour (0–23) that PeriodData filters on. Types whose data
 * has a single value receive a power factor as the second measurement.
 */
using System;

using RENVAREN.Detailed;

namespace RENVAREN.UI.LoadImport
{
    public class Reading
    {
        public float KW;
        public float KVAr;
        public DayType Day;
        public MonthType Month;
        public int Hour;

        public Reading(MeasureType type, float measure1, float measure2, DayType day, MonthType month, int hour)
        {
            Day = day;
            Month = month;
            Hour = hour;

            switch (type)
            {
                case MeasureType.kW_kVAr:
                    KW = measure1;
                    KVAr = measure2;
                    break;
                case MeasureType.kW_kVA:
                    KW = measure1;
                    // kVAr = sqrt(kVA² − kW²): 100 kVA and 80 kW give 60. If kW is larger than
                    // kVA, the result is NaN.
                    KVAr = (float)Math.Sqrt(measure2 * measure2 - KW * KW);
                    break;
                case MeasureType.kW_pf:
                case MeasureType.kW:
                case MeasureType.hourly_kWh:
                    KW = measure1;
                    // measure2 is a power factor: kVA = kW/pf and kVAr = kVA·sin(acos pf). For
                    // example, 80 kW at pf 0.8 gives 100·0.6 = 60.
                    double angle = Math.Acos(measure2);
                    KVAr = (KW / measure2) * (float)Math.Sin(angle);
                    break;
                case MeasureType.min15_kWh:
                    // Energy over 15 minutes times 4 gives the average kW: 25 kWh becomes 100 kW.
                    KW = measure1 * 4.0f;
                    angle = Math.Acos(measure2);
                    KVAr = (KW / measure2) * (float)Math.Sin(angle);
                    break;
                case MeasureType.min5_kWh:
                    // Energy over 5 minutes times 12 gives the average kW: 10 kWh becomes 120 kW.
                    KW = measure1 * 12.0f;
                    angle = Math.Acos(measure2);
                    KVAr = (KW / measure2) * (float)Math.Sin(angle);
                    break;
                case MeasureType.kVA_pf:
                case MeasureType.kVA:
                    // list of kVA as first measurement, and power factor as second;
                    KW = measure1 * measure2;
                    angle = Math.Acos(measure2);
                    KVAr = measure1 * (float)Math.Sin(angle);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Measure type must be kW_kVAr, kW_kVA, kW_pf or kVA_pf");
            }
        }
    }
}
