/*
 * Requests report list items for a module and a user; EmailOnly is nullable, so it can also be
 * left unset.
 */
using System;
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetReportListItemsQuery
    {
        public ModuleCode ModuleCode { get; set; }
        public Guid UserId { get; set; }
        public bool? EmailOnly { get; set; }
    }
}
