namespace Meldemex.Core.Licensing.Flexera
{
    /// <summary>
    /// The readonly field still shares one mutable array, so callers can change its bytes.
    /// </summary>
    internal static class IdentityClientUat
    {
        // Placeholder: supply the licensing client identity data for this environment.
        internal static readonly byte[] IdentityData = new byte[] { 0x00 };
    }
}
