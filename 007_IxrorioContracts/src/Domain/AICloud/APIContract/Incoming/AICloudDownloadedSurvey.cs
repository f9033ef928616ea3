/*
 * Describes a downloaded survey. Id and Name are settable, while FilePath and
 * TempDownloadDirectory are readonly fields set only by the two-argument constructor, so the
 * parameterless one leaves them null.
 */
using System;

namespace Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming
{
    public class AICloudDownloadedSurvey
    {
        public AICloudDownloadedSurvey(string filePath, string tempDownloadDirectory) : this()
        {
            FilePath = filePath;
            TempDownloadDirectory = tempDownloadDirectory;
        }

        public AICloudDownloadedSurvey()
        {
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public readonly string FilePath;
        public readonly string TempDownloadDirectory;
    }
}
