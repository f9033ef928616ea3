/*
 * Query input that selects a field computer spec by user Guid and module code.
 */
using System;
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Contracts.Query.FieldComputer.Queries
{
    public class GetFieldComputerSpecQuery
    {
        public Guid UserId { get; set; }
        public ModuleCode ModuleCode { get; set; }
    }
}
