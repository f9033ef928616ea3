/*
 * Typed shortcuts over ISystemOptionsProvider.GetOption that look an option up by the simple name
 * of its type; global lookups pass a null user profile id.
 */
using System;

namespace Ixrorio.Core.SystemOptions
{
    public static class SystemOptionsProviderExtensions
    {
        public static T GetGlobalOption<T>(this ISystemOptionsProvider provider) where T : class, IGlobalSystemOption
        {
            // The cast throws InvalidCastException if the provider returns another type; a null
            // result stays null.
            return (T)provider.GetOption(typeof(T).Name, null);
        }

        public static T GetUserOption<T>(this ISystemOptionsProvider provider, Guid? userProfileId) where T : class, IUserSystemOption
        {
            return (T)provider.GetOption(typeof(T).Name, userProfileId);
        }

        public static ISystemOption GetOption(this ISystemOptionsProvider provider, string optionTypeName)
        {
            return provider.GetOption(optionTypeName, null);
        }
    }
}
