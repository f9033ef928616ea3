/*
 * Mutable user profile record whose members are all virtual, with a DisplayName that falls back to
 * a name built from the profile fields when no explicit value is set.
 */
using System;

namespace Ixrorio.Contracts.Query.Security
{
    public class UserProfileInfo
    {
        private string _displayName;

        public virtual Guid Id { get; set; }
        public virtual string UserName { get; set; }
        public virtual string Comment { get; set; }
        public virtual string LastName { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string MiddleInitial { get; set; }
        public virtual DateTime? LastLogin { get; set; }
        public virtual DateTime? LastLogout { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool CanCreateNewFacilityOnAllegro { get; set; }
        public virtual Guid? DomainId { get; set; }
        public virtual Guid RoleId { get; set; }
        public virtual string Email { get; set; }
        public virtual byte[] Photo { get; set; }

        public virtual string DisplayName
        {
            get
            {
                // An explicitly set non-empty display name wins; setting null or empty restores
                // the computed fallback.
                if (string.IsNullOrEmpty(_displayName))
                {
                    string name = FirstName;
                    // Without a first name the result is UserName, even if a last name exists.
                    if (string.IsNullOrEmpty(name) == false)
                    {
                        if (string.IsNullOrEmpty(MiddleInitial) == false)
                        {
                            name += " " + MiddleInitial;
                        }
                        // Name is non-empty here, so LastName is always appended after a space:
                        // FirstName "First", MiddleInitial "M", LastName "Last" gives "First M
                        // Last", while a null LastName gives "First M " with a trailing space.
                        if (string.IsNullOrEmpty(name) == false)
                        {
                            name += " " + LastName;
                        }
                        return name;
                    }
                    return UserName;
                }
                return _displayName;
            }
            set { _displayName = value; }
        }

    }


}
