/*
 * Serializable user profile on top of AutoTrackModel, holding user name, display name and an
 * active flag. It is valid only when both names are non-empty.
 */
namespace Ixrorio.DataViewer.Domain.Security
{
    using System;
    using Meldemex.Core.Localization;

    using Ixrorio.DataViewer.Domain.Tracking;

    [Serializable]
    public class UserProfileModel : AutoTrackModel, IUserProfileModel
    {
        public UserProfileModel(ILocalizedStrings localizedStrings)
            : base(localizedStrings)
        {
        }

        public virtual string UserName { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual bool IsActive { get; set; }
        
        public override bool IsValid()
        {
            return !string.IsNullOrEmpty(this.UserName) &&
                   !string.IsNullOrEmpty(this.DisplayName);
        }

        /// <summary>
        /// Returns true for every profile; IsActive is not consulted.
        /// </summary>
        public bool HasAccess()
        {
            return true;
        }

        public override string ToString()
        {
            return "UserName: " + UserName + ", DisplayName: " + DisplayName;
        }
    }
}
