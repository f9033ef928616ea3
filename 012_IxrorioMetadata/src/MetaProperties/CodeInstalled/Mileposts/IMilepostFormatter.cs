namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    /// <summary>
    /// Provides a conversion between the point and milepost representation.
    /// </summary>
    public interface IMilepostFormatter
    {
        /// <summary>
        /// Parses an inspection milepost value into a MilepostBucket
        /// </summary>
        /// <param name="milepost">The inspection milepost value to parse</param>
        /// <param name="locationIdentifierCode">The locationIdentifierCode of the milepost</param>
        /// <param name="isRelativeMilepost">Denotes whether or not the MilepostBucket is relative</param>
        /// <returns>A populated MilepostBucket</returns>
        MilepostBucket FromMilepost(string milepost, string locationIdentifierCode, bool isRelativeMilepost = false);

        /// <summary>
        /// Parses a milepost point and alpha into a MilepostBucket
        /// </summary>
        /// <param name="point">The inspection milepost value to parse</param>
        /// <param name="alpha">The alpha prefix of the milepost</param>
        /// <param name="locationIdentifierCode">The locationIdentifierCode of the milepost</param>
        /// <param name="isRelativeMilepost">Denotes whether or not the MilepostBucket is relative</param>
        /// <returns>A populated MilepostBucket</returns>
        MilepostBucket FromPointAndAlpha(long? point, string alpha, string locationIdentifierCode, bool isRelativeMilepost = false);
    }
}
