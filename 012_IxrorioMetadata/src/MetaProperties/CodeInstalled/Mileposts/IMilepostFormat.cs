namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    using System.Dynamic;

    /// <summary>
    /// 	Interface: IMilepostFormat
    /// 	Description: Interface represents basic operations common for all milepost formats
    /// </summary>
    public interface IMilepostFormat
    {
        /// <summary>
        /// Formats a raw milepost string into the display form of this milepost format.
        /// </summary>
        string FormatMilepost(string milepost);
        /// <summary>
        /// Lets input handling reject characters this format does not accept, one character at a
        /// time.
        /// </summary>
        bool IsCharacterValid(char character);
        /// <summary>
        /// Clamps a managed milepost to the range this format can represent.
        /// </summary>
        string LimitManagedMilepostToMaxRange(string milepost);

        /// <summary>
        /// Converts managed milepost into its numeric represntation
        /// </summary>
        /// <param name="milepost">for example: HP 0+05, AP M3+34 ...</param>
        /// <returns>0.3 or -34.0</returns>
        MilepostBucket ManagedMilepostToPoint(string milepost);

        /// <summary>
        /// Converts point and alpha into managed milepost of specific type(USCS, Metric, PapuaNewGuinea, Sweden)
        /// </summary>
        /// <param name="point">
        /// The numeric value of the milepost in Managed/Reported units; for example 323.
        /// Note: -323.0, 323.0, 0.3, -0.3
        /// </param>
        /// <param name="alpha">
        /// The alpha represents symbol or prefix to be added at the beginning of the milepost. The value of the alpha can be empty.
        /// </param>
        /// <returns>Managed milepost representation</returns>
        /// <example>
        /// 	HP20 BK12+13.22, AA, AP02,AP05, AP2 (managed milepost in USCS format)
        /// 	STAA1+15;0.56,R, L, 4210/PI (managed milepost in Metric format)
        /// </example>
        MilepostBucket ManagedPointToMilepost(long? point, string alpha);

        /// <summary>
        /// Validates alpha part of the milepost if valid otherwise empty string.
        /// </summary>
        /// <param name="alpha">The alpha part of the milepost</param>
        /// <returns>Valid or empty alpha</returns>
        string ValidateAlpha(string alpha);

        /// <summary>
        /// Validates milepost against milepost pattern
        /// </summary>
        /// <param name="milepost">The milepost managed value or reported value</param>
        /// <param name="locationIdentifierCode">LocationCode</param>
        /// <returns>Empty string if pattern is correct otherwise the same milepost</returns>
        string ValidateMilepostBeforeFormat(string milepost, string locationIdentifierCode);
    }
}
