/*
 * Holds the logged-in user's profile id, a plain user-profile model, and UserRole. UserRole
 * answers permission questions by checking whether a restriction is in its list. Roles compare
 * equal by Id alone. The extension methods classify a role either as one of the three installed
 * roles, by its own Id, or as a role derived from one, by ParentRoleId. Each extension method
 * returns false for a null role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Core.Security
{

    [ExcludeFromScan]
    public class LoggedInUserProfileIdProvider : ILoggedInUserProfileIdProvider
    {
        public Guid UserProfileId { get; set; }
    } 

    [ExcludeFromScan]
    public class UserProfileModel
    {
        public UserProfileModel()
        {
        }

        public UserProfileModel(Guid id, string displayName, Guid roleId)
        {
            Id = id;
            RoleId = roleId;
            DisplayName = displayName;
        }

        public Guid Id { get; set; }
        public string DisplayName { get; set; }
        public Guid RoleId { get; set; }

        public bool CanCreateNewFacilityOnAllegro { get; set; }

        public string Domain { get; set; }
        public string UserName { get; set; }
    }

    public class UserRole : IEquatable<UserRole>
    {
        public Guid Id { get; private set; }

        public Guid? ParentRoleId { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>
        /// Set only in Initialize, where a null list becomes an empty one. The enumerable is stored
        /// as passed, so a caller that later changes its list changes this role's restrictions.
        /// </summary>
        private IEnumerable<Restriction> _restrictions;

        /// <summary>
        /// The two internal constructors make roles with no parent, as RoleProvider does for the
        /// installed roles. The public ones require a parent id, so roles built outside this
        /// assembly always have ParentRoleId set.
        /// </summary>
        internal UserRole(Guid id, string displayName)
        {
            Initialize(id, displayName);
        }

        internal UserRole(Guid id, string displayName, IEnumerable<Restriction> restrictions)
        {
            Initialize(id, displayName, restrictions: restrictions);
        }

        public UserRole(Guid id, Guid parentRoleId, string displayName, IEnumerable<Restriction> restrictions)
        {
            Initialize(id, displayName, parentRoleId, restrictions);
        }

        public UserRole(Guid id, Guid parentRoleId, string displayName)
        {
            Initialize(id, displayName, parentRoleId);
        }

        private void Initialize(Guid id, string displayName, Guid? parentId = null, IEnumerable<Restriction> restrictions = null)
        {
            Id = id;
            ParentRoleId = parentId;
            DisplayName = displayName;
            _restrictions = restrictions ?? new List<Restriction>();
        }

        public bool IsNotRestricted(Restriction restriction)
        {
            return !IsRestricted(restriction);
        }

        public bool IsNotRestricted(IEnumerable<Restriction> restrictions)
        {
            // True as soon as any one given restriction is absent, and false for an empty input.
            // For a role restricted only by A, input [A, B] gives true because B is absent.
            return restrictions.Any(IsNotRestricted);
        }

        public bool IsRestricted(Restriction restriction)
        {
            return _restrictions.Any(r => r == restriction);
        }

        public bool IsRestricted(IEnumerable<Restriction> restrictions)
        {
            // True if the role carries any of the given restrictions; an empty input gives false.
            return restrictions.Any(IsRestricted);
        }

        public bool HasPermission(Permission permission)
        {
            // The Permission's value selects the Restriction with the same value. For example,
            // EditRowData_AllowEdit (1) maps to EditRowData_DenyEdit, so ReadOnly gets false and
            // SysAdmin, with no restrictions, gets true.
            return IsNotRestricted(Restriction.FromInt32(permission.Value));
        }

        /// <summary>
        /// Equality uses Id only; display name, parent and restrictions are ignored, so two roles
        /// with the same id but different restrictions are equal and hash alike.
        /// </summary>
        public bool Equals(UserRole other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.Id.Equals(Id);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps an instance of a derived type from ever equalling a
            // UserRole through this overload.
            if (obj.GetType() != typeof(UserRole)) return false;
            return Equals((UserRole)obj);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public static bool operator ==(UserRole left, UserRole right)
        {
            // This calls the static object.Equals, which returns true for two nulls and false when
            // only one is null, before reaching the override. Comparing with null is therefore
            // safe from a NullReferenceException.
            return Equals(left, right);
        }

        public static bool operator !=(UserRole left, UserRole right)
        {
            return !Equals(left, right);
        }
    }

    public static class UserRoleExtensions
    {
        public static bool IsInstalledRole(this UserRole userRole)
        {
            if (userRole == null) return false;
            return userRole.IsInstalledReadOnlyRole() || userRole.IsInstalledUserRole() || userRole.IsInstalledSysAdminRole();
        }

        public static bool IsInstalledReadOnlyRole(this UserRole userRole)
        {
            if (userRole == null) return false;
            return userRole.Id == InstalledUserRoleIds.ReadOnly;
        }

        public static bool IsInstalledUserRole(this UserRole userRole)
        {
            if (userRole == null) return false;

            return userRole.Id == InstalledUserRoleIds.User;
        }

        public static bool IsInstalledSysAdminRole(this UserRole userRole)
        {
            if (userRole == null) return false;
            return userRole.Id == InstalledUserRoleIds.SysAdmin;
        }

        public static bool IsReadOnlyRole(this UserRole userRole, bool checkParentRole = false)
        {
            if (userRole == null) return false;
            // An installed role has no parent, so it matches only through the second test.
            // RoleProvider's ReadOnly role gives false for IsReadOnlyRole() and true for
            // IsReadOnlyRole(true), while a role whose parent is ReadOnly gives true either way.
            return userRole.ParentRoleId == InstalledUserRoleIds.ReadOnly || (checkParentRole && userRole.IsInstalledReadOnlyRole());
        }

        public static bool IsUserRole(this UserRole userRole, bool checkParentRole = false)
        {
            if (userRole == null) return false;
            return userRole.ParentRoleId == InstalledUserRoleIds.User || (checkParentRole && userRole.IsInstalledUserRole());
        }

        public static bool IsSysAdminRole(this UserRole userRole, bool checkParentRole = false)
        {
            if (userRole == null) return false;
            return userRole.ParentRoleId == InstalledUserRoleIds.SysAdmin || (checkParentRole && userRole.IsInstalledSysAdminRole());
        }
    }
}
