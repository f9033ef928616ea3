/*
 * Last export time for one bridge definition, data level and facility type; every member is
 * virtual, so subclasses can override it.
 */
namespace Ixrorio.Contracts.Query.Bridging.Results  
{
    using System;

    public class BridgeLastExportResult
    {
        public virtual Guid BridgeDefinitionId { get; set; }

        public virtual int DataLevel { get; set; }

        public virtual string FacilityType { get; set; }

        public virtual DateTime LastExportedDateTime { get; set; }
    }
}
