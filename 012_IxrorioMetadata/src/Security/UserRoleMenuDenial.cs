using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// One menu entry a user role may not use (table UserRoleMenuDenial), as read by
    /// UserRoleMenuDenialDataReader.
    /// </summary>
    public class UserRoleMenuDenial : Entity, IAggregateRoot
    {
        public virtual Guid UserRoleId { get; set; }
        public virtual int DenialType { get; set; }
        public virtual int MenuNodeLevel { get; set; }
        public virtual string ModuleCode { get; set; }
        public virtual string FacilityCode { get; set; }
        public virtual string PropertyName { get; set; }
        public virtual Guid? FacilitySpecificOutputId { get; set; }
        public virtual Guid? FacilitySpecificOutputInstanceId { get; set; }
    }
}
