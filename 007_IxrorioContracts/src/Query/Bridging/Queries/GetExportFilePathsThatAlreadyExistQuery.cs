/*
 * Asks which export file paths of one bridge definition already exist.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetExportFilePathsThatAlreadyExistQuery
    {
        public Guid BridgeDefinitionId { get; set; }
    }
}
