/*
 * A role's selectable menu tree, in which each entry carries its node id, a selected flag and its
 * children.
 */
using Ixrorio.Metadata.Security.Menu.Visitors;
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu
{
    public class RoleMenuModel
    {
        public RoleMenuModel()
        {
            Children = new List<RoleMenuModel>();
        }

        public bool Selected { get; set; }
        public List<RoleMenuModel> Children { get; set; }
        public MenuNodeId MenuNodeId { get; set; }

        /// <summary>
        /// The walk visits this entry before its children, depth first, so a visitor sees every
        /// parent before its descendants.
        /// </summary>
        public void AcceptVisitor(IRoleMenuModelVisitor visitor)
        {
            visitor.Visit(this);
            Children.ForEach(v => v.AcceptVisitor(visitor));
        }
    }
}
