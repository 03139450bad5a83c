namespace RENVAREN.Util
{
    /// <summary>
    /// General constants used for file, batch and command building
    /// </summary>
    public static class BuildConstants
    {
        /// <summary>
        /// Label to use to attach a unique identifier for objects
        /// </summary>
        public static string IDLabel { get { return "ID"; } }
    }
} // namespace
