/*
 * Results named "Zone Load Loss", built from a user system with null as the first base argument;
 * they return an empty tooltip, no report or theme names, and null for any report requested.
 */
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Results - Zone Load Loss
    /// </summary>
    public class UserZoneLoadLossResults : UserResults
    {
        public UserZoneLoadLossResults(UserSystem system)
            : base(null, system) { }

        public override string GetTooltipInfo(bool isNode, int id)
        { return ""; }

        public override string Name { get { return "Zone Load Loss"; } }

        public override string[] ReportNames()
        { return new string[0]; }

        public override string[] ThemeNames()
        {
            return new string[0];
        }

        public override BaseReport GetReport(string name)
        {
            return null;
        }
    }
}
