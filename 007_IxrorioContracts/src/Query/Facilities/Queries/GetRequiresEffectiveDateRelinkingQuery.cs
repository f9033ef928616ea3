/*
 * Asks whether an item needs relinking to an information record at a given date. The constructor
 * fixes the id, information id and date, while OutputClassType keeps a public setter.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class GetRequiresEffectiveDateRelinkingQuery
    {
        public Guid Id { get; private set; }
        public Guid InformationId { get; private set; }
        public DateTime RelinkingDate { get; private set; }
        public OutputClassType OutputClassType { get; set; }

        public GetRequiresEffectiveDateRelinkingQuery(Guid id, Guid informationId, DateTime relinkingDate, OutputClassType outputClassType)
        {
            Id = id;
            InformationId = informationId;
            RelinkingDate = relinkingDate;
            OutputClassType = outputClassType;
        }
    }
}
