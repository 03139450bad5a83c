namespace RENVAREN.User
{
    /// <summary>
    /// Conductor material.
    /// </summary>
    public enum ConductorMaterial
    {
        /// <summary>
        /// Zero is the default, so an unset or uninitialised material reads as Unknown. The other
        /// members follow in order from one.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Conductor type is copper.
        /// </summary>
        Copper,
        /// <summary>
        /// Conductor type is aluminum.
        /// </summary>
        Aluminum,
        /// <summary>
        /// Conductor type is Aluminum Conductor Steel Reinforced.
        /// </summary>
        ACSR,
        /// <summary>
        /// Conductor type is high-strength steel wire.
        /// </summary>
        Steel,
    };
}
