/*
 * Identifies a menu node by its level plus the module, facility, output id and output instance id
 * it is scoped to; each of the last four may be null. Equality compares all five values, so ids
 * with the same level but a different scope are distinct. The hash combines the same five, so
 * equal ids hash alike and work as dictionary or set keys. ToString prints them in a fixed,
 * labelled form, with blanks for null parts.
 */
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuNodeId : IEquatable<MenuNodeId>
    {
        public MenuNodeId(MenuNodeLevel menuNodeLevel, ModuleCode moduleCode, Guid? facilitySpecificOutputId,
            Guid? facilitySpecificOutputInstanceId, FacilityCode facilityCode)
        {
            MenuNodeLevel = menuNodeLevel;
            ModuleCode = moduleCode;
            FacilitySpecificOutputId = facilitySpecificOutputId;
            FacilitySpecificOutputInstanceId = facilitySpecificOutputInstanceId;
            FacilityCode = facilityCode;
        }

        public FacilityCode FacilityCode { get; private set; }
        public Guid? FacilitySpecificOutputId { get; private set; }
        public Guid? FacilitySpecificOutputInstanceId { get; private set; }
        public MenuNodeLevel MenuNodeLevel { get; private set; }
        public ModuleCode ModuleCode { get; private set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact same type means a subclass instance never equals a plain
            // MenuNodeId, which keeps Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((MenuNodeId)obj);
        }

        public bool Equals(MenuNodeId other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return MenuNodeLevel == other.MenuNodeLevel
                   && Equals(ModuleCode, other.ModuleCode)
                   && Equals(FacilityCode, other.FacilityCode)
                   && FacilitySpecificOutputId.Equals(other.FacilitySpecificOutputId)
                   && FacilitySpecificOutputInstanceId.Equals(other.FacilitySpecificOutputInstanceId);
        }

        public override int GetHashCode()
        {
            // The multiplications may overflow; unchecked makes them wrap instead of throwing in a
            // checked build.
            unchecked
            {
                var hashCode = (int)MenuNodeLevel;
                hashCode = (hashCode * 397) ^ (ModuleCode != null ? ModuleCode.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FacilityCode != null ? FacilityCode.GetHashCode() : 0);
                // A null Guid? hashes to 0, matching the 0 used for null codes, so hashes stay
                // consistent with Equals.
                hashCode = (hashCode * 397) ^ FacilitySpecificOutputId.GetHashCode();
                hashCode = (hashCode * 397) ^ FacilitySpecificOutputInstanceId.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// object.Equals handles identical references and a null on either side before it calls the
        /// instance Equals.
        /// </summary>
        public static bool operator ==(MenuNodeId left, MenuNodeId right) => Equals(left, right);

        public static bool operator !=(MenuNodeId left, MenuNodeId right) => !Equals(left, right);

        public override string ToString()
        {
            // For example, an id with only level Reports_ROW set prints "L:Reports_ROW  M:  F:
            // Fso:  Fsoi:".
            return String.Format("L:{0}  M:{1}  F:{2}  Fso:{3}  Fsoi:{4}",
                this.MenuNodeLevel,
                this.ModuleCode == null ? "" : this.ModuleCode.ToString(),
                this.FacilityCode == null ? "" : this.FacilityCode.ToString(),
                !this.FacilitySpecificOutputId.HasValue ? "" : this.FacilitySpecificOutputId.ToString(),
                !this.FacilitySpecificOutputInstanceId.HasValue ? "" : this.FacilitySpecificOutputInstanceId.ToString()
            );
        }
    }
}
