/*
 * Holds four zone load and loss figures as settable doubles; the constructor stores its arguments
 * unchanged, and nothing here derives, checks or relates one value to another.
 */
namespace RENVAREN.User
{
    public class DessZoneLoadLossValues
    {
        public double TopMostZoneLoad
        {
            get;
            set;
        }

        public double ZoneTechnicalLosses
        {
            get;
            set;
        }

        public double ZoneLoadKwh
        {
            get;
            set;
        }

        public double TotalZoneLosses
        {
            get;
            set;
        }

        public DessZoneLoadLossValues(double rootNodeLoad, double zoneTechLosses, double zoneLoadKwh, double totalLosses)
        {
            // The rootNodeLoad argument becomes TopMostZoneLoad.
            TopMostZoneLoad = rootNodeLoad;
            ZoneTechnicalLosses = zoneTechLosses;
            ZoneLoadKwh = zoneLoadKwh;
            TotalZoneLosses = totalLosses;
        }
    }
}
