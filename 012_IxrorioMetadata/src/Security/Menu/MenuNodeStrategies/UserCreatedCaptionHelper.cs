using System;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    /// <summary>
    /// A caption is the user's own when the output instance is one the user added (a
    /// FacilitySpecificOutputInstanceAddition); installed instances carry names to localize.
    /// </summary>
    public class UserCreatedCaptionHelper : IUserCreatedCaptionHelper
    {
        private readonly IAdditionsFacilitySpecificOutputInstancesProvider _additions;

        public UserCreatedCaptionHelper(IAdditionsFacilitySpecificOutputInstancesProvider additions)
        {
            _additions = additions;
        }

        public bool IsUserCreatedCaption(Guid fsoiId)
        {
            return _additions.GetForFsoiId(fsoiId) != null;
        }
    }
}
