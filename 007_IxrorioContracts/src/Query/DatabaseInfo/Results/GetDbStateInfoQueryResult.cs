/*
 * Immutable result holding five role and replication flags, all set once by the constructor.
 */
namespace Ixrorio.Contracts.Query.DatabaseInfo.Results
{
    public class GetDbStateInfoQueryResult
    {
        /// <summary>
        /// Arguments map by position, with lowercase ispublisher and issubscriber feeding
        /// IsPublisher and IsSubscriber, so reordering arguments silently swaps flags.
        /// </summary>
        public GetDbStateInfoQueryResult(bool isDbOwner, bool isDdlAdmin, bool isSysAdmin,
                                         bool ispublisher, bool issubscriber)
        {
            IsDbOwner = isDbOwner;
            IsDdlAdmin = isDdlAdmin;
            IsSysAdmin = isSysAdmin;
            IsPublisher = ispublisher;
            IsSubscriber = issubscriber;
        }

        public bool IsDbOwner { get; private set; }
        public bool IsDdlAdmin { get; private set; }
        public bool IsSysAdmin { get; private set; }
        public bool IsPublisher { get; private set; }
        public bool IsSubscriber { get; private set; }
    }
}
