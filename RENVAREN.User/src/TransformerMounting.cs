namespace RENVAREN.User
{
    /// <summary>
    /// Mounting of a transformer.
    /// </summary>
    public enum TransformerMounting
    {
        /// <summary>
        /// Unknown is zero, the default for an unset mounting.
        /// </summary>
        Unknown,    // mounting is unknown
        Pad,        // mounted at ground
        Pole,       // mounted on a pole
        Vault,      // mounted in a vault
        Submersible
    }
}
