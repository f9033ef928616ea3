using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Ixrorio.DataViewer.Domain
{
    /// <summary>
    ///     Constants used in the Ixrorio Data Converter.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        ///     Framework Culture that is used for comparisiosn.
        /// </summary>
        public static readonly CultureInfo FrameworkCulture = CultureInfo.InvariantCulture;

        /// <summary>
        ///     The application name, which is reported to the database in events like imports and exports.
        /// </summary>
        public static readonly string AppName = "IXRORIO Viewer";

        /// <summary>
        ///     The application company name.
        /// </summary>
        public static readonly string CompanyName = "Contoso Pipeline Systems";
    }
}
