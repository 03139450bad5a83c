namespace VellaNia_Host.Switching
{
    /// <summary>
    /// This enum describes the switching operations supported by the smartswitching suite. To generate a plan, the user needs to indicate the desired final state for a given device
    /// </summary>
    public enum SwitchOperation
    {
        Close_MakeParallel,
        Close_Reenergize,
        Close_AllDeenergized,
        Open_BreakParallel,
        Open_Deenergize,
        Open_AllDeenergized
    }
}

namespace VellaNia_Host
{
    public enum ItemDisplayMode
    {
        Standard,
    }
}
