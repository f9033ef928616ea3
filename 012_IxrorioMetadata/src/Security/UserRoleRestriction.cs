using System;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.Security.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Security.Menu;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// Class to contain user role restriction results.  This class represents a single navigation tree node.
    /// It contains all of the properties for a node.
    /// </summary>
    public class UserRoleRestriction
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="menuNodeId">The unqiue menu node Id</param>
        /// <param name="menuAccessLevel">Access level required to gain access to the menu node</param>
        /// <param name="propertyKey">The meta property key required when there are sub properties</param>
        public UserRoleRestriction(MenuNodeId menuNodeId, MenuAccessLevel menuAccessLevel, MetaPropertyKey propertyKey = null)
        {
            this.MenuAccessLevel = menuAccessLevel;
            this.MenuNodeId = menuNodeId;
            // Null is allowed and is the default, for nodes without sub properties.
            this.MetaPropertyKey = propertyKey;
        }

        #endregion

        /// <summary>
        /// Each property is set only in the constructor, so the rule cannot change once built.
        /// </summary>
        public MetaPropertyKey MetaPropertyKey { get; private set; }

        public MenuAccessLevel MenuAccessLevel { get; private set; }

        public MenuNodeId MenuNodeId { get; private set; }

        /// <summary>
        /// Override ToString to correctly build a string for debugging.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Every value is written out, so an empty summary field never hides a missing one: a
            // null module code, facility code or property key prints "None", and a missing output
            // or instance id prints the empty Guid. MenuNodeId itself is not checked, so a null
            // node throws here.
            return "MNL: {0} MOD: {1} FSO: {2} FSIO: {3} FC: {4} PK: {5} AccessLevel: {6}".FormatWith(
                    MenuNodeId.MenuNodeLevel.ToString(),
                    MenuNodeId.ModuleCode != null ? MenuNodeId.ModuleCode.ToString() : "None",
                    MenuNodeId.FacilitySpecificOutputId.GetValueOrDefault(Guid.Empty).ToString(),
                    MenuNodeId.FacilitySpecificOutputInstanceId.GetValueOrDefault(Guid.Empty).ToString(),
                    MenuNodeId.FacilityCode != null ? MenuNodeId.FacilityCode.ToString() : "None",
                    MetaPropertyKey != null ? MetaPropertyKey.ToString() : "None",
                    this.MenuAccessLevel.ToString()
                );
        }
    }
}
