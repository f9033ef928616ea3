/*
 * Shared constants and read-only statics: the framework culture, naming conventions, scratch-table
 * prefixes, email and intercap regular expressions, registry key paths and compile-time switches
 * for the import and history steps.
 */
using Meldemex.Core.Localization;
using Ixrorio.Core.Primitives;
using System;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using System.Globalization;
namespace Ixrorio.Core
{
    /// <summary>
    /// Contains some constants/statics that deserve a permanent home.
    /// </summary>
    public static class Constants
    {
        #region IXRORIO Constants

        public static readonly string BRIDEVEX =
            "BrideVex";
        /// <summary>
        /// Invariant culture, so text parsed or formatted with it does not depend on the machine's
        /// regional settings.
        /// </summary>
        public static readonly CultureInfo FRAMEWORK_CULTURE = CultureInfo.InvariantCulture;
        public static readonly string DATA_MAPPINGS_CONVENTION = "DataMappings";
        public static readonly string INSTALLED_XML_RESOURCE_PREFIX = "Installed";
        public static readonly string INSTALLED_FSOI_KEY_SUFFIX = "INSTALLED";
        public static readonly string LOCAL_DOMAIN_NAME = "LOCAL";
        /// <summary>
        /// As consts these values are copied into each assembly that reads them, so changing one
        /// needs those assemblies rebuilt.
        /// </summary>
        public const bool KeepBridgeScratchMatchAndCommitTablesAfterImport = false;
        public const bool KeepBridgeHistoryRowsOver1000 = false;

        public static readonly string BULK_MERGER_TMP_TABLE_PREFIX =
            "##scratch_for_bulk_merge_";

        // Note: different from IMPORT_MATCH_TABLE_PREFIX
        public static readonly string PICKLIST_MATCH_TABLE_PREFIX =
            "##scratch_for_picklist_match_";

        public static readonly string IMPORT_MATCH_TABLE_PREFIX =
            "scratch_for_import_match_";

        public static readonly string IMPORT_COMMIT_TABLE_PREFIX =
            "scratch_for_import_commit_";

        public static readonly Encoding FieldComputerOutputFileEncoding = Encoding.GetEncoding(1252);

        public static readonly Guid REPORTING_USER = Guid.ParseExact("D13AD0B5-CA34-4FF9-B4B2-2468070DA5F6", "D");
        public static readonly int MILLIS_PER_VOLT = 1000;

        public static readonly string DEVEXPRESS_EMAIL_ADDRESS_REGEX =
            @"[A-Za-z0-9._%-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,4}";

        public static readonly string EMAIL_ADDRESS_REGEX =
            @"^(?=[A-Za-z0-9._%-@]{1,320}$)[A-Za-z0-9._%-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,4}$";

        /// <summary>
        /// Matches a lower-case letter before an upper-case one, or an upper-case letter before an
        /// upper-then-lower pair; in getHTTPResponse it matches the t and the P.
        /// </summary>
        public static readonly string INTERCAP_SPLIT_REGEX =
            "([a-z](?=[A-Z])|[A-Z](?=[A-Z][a-z]))";

        public const string SendGridKeyName =
            @"HKEY_LOCAL_MACHINE\Software\SendGrid";

        public const string IxrorioHostedKeyName =
         @"HKEY_LOCAL_MACHINE\Software\IxrorioHosted";

        public static readonly Guid SYSTEMOPTIONS_GLOBALSETTINGS_USERPROFILEID = Guid.Empty;

        public static readonly string IXRORIO_AXIS = "IxrorioAxis";

        /// <summary>
        /// Wraps each key of a multi-select pick-list value, as PickListSelection reads and writes it.
        /// </summary>
        public const char PICKLIST_MULTI_SEPARATOR = PickLists.PickListConstants.ListItemDelimiter;
        #endregion
    }
}
