/*
 * Four email report modes with explicit values 0 through 3; Full is 0.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public enum EmailReportMode
    {
        Full = 0,

        Incremental = 1,

        DataChangedSinceLastRun = 2,

        DataInsertedSinceLastRun = 3
    }
}
