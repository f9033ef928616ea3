/*
 * Immutable wrapper around a non-null code string with value equality: two instances are equal
 * when their codes match by ordinal, case-sensitive string comparison.
 */
using System;

using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Contracts.Metadata.MetaModules
{
    public class ModuleCode : IEquatable<ModuleCode>
    {
        public string Code { get; private set; }

        public ModuleCode(string code)
        {
            // Rejecting null here keeps Code non-null, because the setter is private.
            if (code == null)
                throw new ArgumentNullException("code");

            Code = code;
        }

        public bool Equals(ModuleCode other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Equals(other.Code, Code);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Requires an exact type match, so an instance of a derived type never equals a
            // ModuleCode.
            if (obj.GetType() != typeof(ModuleCode))
                return false;

            return Equals((ModuleCode)obj);
        }

        /// <summary>
        /// Hashes the code string, so equal codes give equal hashes, in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Code == null
                ? 0
                : Code.GetHashCode();
        }

        /// <summary>
        /// Static object.Equals returns true when both sides are null and false when only one is,
        /// and otherwise calls the instance Equals.
        /// </summary>
        public static bool operator ==(ModuleCode left, ModuleCode right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ModuleCode left, ModuleCode right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            return Code;
        }
    }
}
