/*
 * Lists four feeder types: Normal, Deenergized, Loop and SinglePhase.
 */
namespace VellaNia_Host.Switching
{
    public enum FeederType
    {
        Normal,
        Deenergized,
        Loop,
        SinglePhase
    }
}
