/*
 * Exposes milepost formats and the valid target formats for a default location format string.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IValidMilepostFormatsProvider
    {
         MilepostFormat[] Formats { get; }

        IEnumerable<MilepostFormat> GetValidTargetFormats(
            string defaultLocationFormat);
    }
}
