namespace RENVAREN.User
{
    /// <summary>
    /// Status of the background layer.
    /// </summary>
    public enum BackgroundLayerStatus
    {
        /// <summary>
        /// No data.
        /// </summary>
        Empty,
        /// <summary>
        /// Invalid data.
        /// </summary>
        Invalid,
        /// <summary>
        /// Data has been loaded.
        /// </summary>
        Loaded
    };
}
