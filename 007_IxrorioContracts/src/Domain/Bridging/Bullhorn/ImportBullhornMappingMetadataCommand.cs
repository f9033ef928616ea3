/*
 * Wraps a single BullhornDataPointMetadata row as a command; the parameterless constructor leaves
 * MetadataRow null for the caller to set.
 */
using Ixrorio.Contracts.Domain.Bridging.Bullhorn;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class ImportBullhornMappingMetadataCommand
    {
        public BullhornDataPointMetadata MetadataRow { get; set; }

        public ImportBullhornMappingMetadataCommand()
        {
        }

        public ImportBullhornMappingMetadataCommand(BullhornDataPointMetadata metadataRow)
        {
            MetadataRow = metadataRow;
        }
    }
}
