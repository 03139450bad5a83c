/*
 * Keeps one User value in a static property that any code in the process can read or replace.
 */
namespace VellaNia.Exposer
{
    public static class VellaNiaSettings
    {
        public static VellaniaServRef.User User { get; set; }
    }
}
