/*
 * Holds an amps reading, a percentage and an integer phase; the empty constructor leaves all three
 * at zero, and no range is checked.
 */
namespace RENVAREN.User
{
    public class DessZoneNonTechnicalLoss
    {
        public double AmpsReading { get; set; }

        public double Percentage { get; set; }

        public int Phase { get; set; }

        public DessZoneNonTechnicalLoss()
        {
        }

        public DessZoneNonTechnicalLoss(double ampsReading, double percentage, int phase)
        {
            AmpsReading = ampsReading;
            Percentage = percentage;
            Phase = phase;
        }
    }
}
