/*
 * Settable holder for database role flags and SQL Server version, edition and service-pack
 * numbers; it has no behaviour of its own.
 */
namespace Ixrorio.Core.Data
{
    public class DbStateInfo
    {
        public bool IsDbOwner { get; set; }
        public bool IsDdlAdmin { get; set; }
        public bool IsSysAdmin { get; set; }
        public bool IsPublisher { get; set; }
        public bool IsSubscriber { get; set; }

        public decimal SQLVersion { get; set; }
        public int SQLEdition { get; set; }
        public int SQLSP { get; set; }
    }
}
