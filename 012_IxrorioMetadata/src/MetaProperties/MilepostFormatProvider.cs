/*
 * Supplies milepost formats from the injected valid-formats provider, can merge extra formats into
 * that list, and names SM as the default.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties
{
    public class MilepostFormatProvider : IMilepostFormatProvider
    {
        private readonly IValidMilepostFormatsProvider _validMilepostFormatsProvider;

        public MilepostFormatProvider(IValidMilepostFormatsProvider validMilepostFormatsProvider)
        {
            _validMilepostFormatsProvider = validMilepostFormatsProvider;
        }

        public IEnumerable<MilepostFormat> GetAll()
        {
            return _validMilepostFormatsProvider.Formats;
        }

        public IEnumerable<MilepostFormat> GetAllIncluding(IEnumerable<MilepostFormat> milepostFormats)
        {
            // Union drops duplicates by default equality, and ToArray evaluates it immediately, so
            // a null argument throws here rather than later.
            return GetAll().Union(milepostFormats).ToArray();
        }

        public MilepostFormat GetDefaultMilepostFormat()
        {
            return MilepostFormat.SM;
        }
    }
}
