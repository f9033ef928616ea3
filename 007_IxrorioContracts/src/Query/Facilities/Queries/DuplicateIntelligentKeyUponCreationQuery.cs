/*
 * Asks whether creating the item with this id, output class and intelligent key time would
 * duplicate an intelligent key; the constructor fixes all three values.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class DuplicateIntelligentKeyUponCreationQuery
    {
        public Guid Id { get; private set; }
        public OutputClassType OutputClassType { get; private set; }
        public DateTime IntelligentKeyDateTime { get; private set; }

        public DuplicateIntelligentKeyUponCreationQuery(Guid id, OutputClassType outputClassType, DateTime intelligentKeyDateTime)
        {
            Id = id;
            OutputClassType = outputClassType;
            IntelligentKeyDateTime = intelligentKeyDateTime;
        }
    }
}
