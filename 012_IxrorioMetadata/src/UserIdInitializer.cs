/*
 * Resolves the logged-in user profile id provider and the telluric-flag provider, each inside its
 * own transaction boundary, and stores both on the object context under their interface types.
 * CacheKey ties this initializer to the user profile id cache entry.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Core.Security;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata
{
    public class UserIdInitializer : IUserIdInitializer, IMetaContextInitializer
    {
        private readonly IFactory<ITransactionBoundary> _transactionBounFactory;

        public UserIdInitializer(IFactory<ITransactionBoundary> transactionBounFactory)
        {
            _transactionBounFactory = transactionBounFactory;
        }

        public CacheKey CacheKey { get { return CacheKey.UserProfileId; } }

        public void Initialize(IObjectContext context)
        {
            // Get is given a registration that maps the provider type to itself, and the scope
            // then resolves the instance.
            LoggedInUserProfileIdProvider userProviderId = _transactionBounFactory.Create().Execute<LoggedInUserProfileIdProvider>((c, args) =>
                ((IScope)c).Get<LoggedInUserProfileIdProvider>(x => x.Set<LoggedInUserProfileIdProvider, LoggedInUserProfileIdProvider>()));

            // Calling Create again opens a second, separate boundary for this provider.
            UserHasTelluricProvider hasTelluricProvider = _transactionBounFactory.Create().Execute<UserHasTelluricProvider>((c, args) => ((IScope)c).Get<UserHasTelluricProvider>(x => x.Set<UserHasTelluricProvider, UserHasTelluricProvider>()));

            // Entries are keyed by interface, so consumers retrieve them through the interface
            // types.
            context.Set<ILoggedInUserProfileIdProvider>(userProviderId);
            context.Set<IUserHasTelluricProvider>(hasTelluricProvider);
        }
    }
}
