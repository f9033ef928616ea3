/*
 * Describes a user-defined module. All members are virtual except Facilities, and Id is nullable.
 */
using System;

namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public class UserDefinedModule
    {
        public virtual Guid? Id { get; set; }

        public virtual string Name { get; set; }

        public virtual string Code { get; set; }

        public virtual string Color { get; set; }

        public UserDefinedFacility[] Facilities { get; set; }

        public virtual bool IsNew { get; set; }

        public virtual bool IsInstalled { get; set; }

        public virtual int Order { get; set; }
    }
}
