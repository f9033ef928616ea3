/*
 * Flag tests on TransferMethod. Each test masks one flag and compares, so a combined value reports
 * every flag it contains. IsOnlyBasicExport ignores ExternalTableExport.
 */
namespace Ixrorio.Core.Primitives
{
    public static class TransferMethodExtensions
    {
        public static bool IsImport(this TransferMethod transferType)
        {
            return (transferType & TransferMethod.Import) == TransferMethod.Import;
        }

        public static bool IsBasicExport(this TransferMethod transferType)
        {
            return (transferType & TransferMethod.Export) == TransferMethod.Export;
        }

        public static bool IsExternalExport(this TransferMethod transferType)
        {
            return (transferType & TransferMethod.ExternalTableExport) == TransferMethod.ExternalTableExport;
        }

        public static bool IsOnlyBasicExport(this TransferMethod transferType)
        {
            return IsBasicExport(transferType) && !IsImport(transferType);
        }

        public static bool IsAnyTransferTypeDefined(this TransferMethod transferType)
        {
            // Only Import and Export count here, so a value holding only ExternalTableExport
            // returns false.
            return IsImport(transferType) || IsBasicExport(transferType);
        }
    }
}
