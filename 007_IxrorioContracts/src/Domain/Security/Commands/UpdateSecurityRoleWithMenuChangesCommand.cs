/*
 * Describes saving a security role's menu and field denials, with an optional update of its name
 * and description.
 */
using Ixrorio.Contracts.Domain.Security.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    public class UpdateSecurityRoleWithMenuChangesCommand
    {
        public Guid Id { get; set; }
        public MenuSecurityDenial[] MenuDenials { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// When this flag is false, the Name and Description values are expected to be left unused
        /// by the handler.
        /// </summary>
        public bool UpdateRoleNameAndDescription { get; set; }
        public Primitives.FieldSecurityDenial[] FieldDenials { get; set; }
    }
}
