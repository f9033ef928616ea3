using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    /// <summary>
    /// A facility type the customer added (table FacilityAddition, keys in Wkmk.FacilityAddition).
    /// Filled by FacilityAdditionDtoReader and mapped to FacilityTypeData.
    /// </summary>
    public class FacilityAddition : Entity, IAggregateRoot
    {
        public virtual string FacilityCode { get; set; }
        public virtual string Name { get; set; }
        public virtual string LongName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string Module { get; set; }
        public virtual int Order { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool IsRangeData { get; set; }
        public virtual bool IsRoutable { get; set; }
        public virtual bool IsSchedulable { get; set; }
        public virtual bool IsSendableToFieldComputer { get; set; }
        public virtual DateTime? CreatedDateTime { get; set; }
        public virtual Guid? CreatedUserProfileId { get; set; }
        public virtual DateTime? LastUpdateDateTime { get; set; }
        public virtual Guid? LastUserProfileId { get; set; }
    }
}
