/*
 * Explicit values skip 8 and 11; because each is fixed, adding a member does not renumber the
 * others.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public enum JobType
    {
        Bridge2 = 0,
        EmailReports = 1,
        ResendEmailReports = 2,
        EmailReportsLogMaintenance = 3,
        SendEmail = 4,
        Bullhorn = 5,
        FieldComputer = 6,
        ReindexDatabase = 7,
        CdcChangeLog = 9,
        DatabaseMaintenance = 10,
        BaselineEmailReport = 12,
        Cloud = 13,
        MobileSurvey = 14
    }
}
