/*
 * Lists milepost formats, also with extra given formats, and gives the default one.
 */
using System.Collections.Generic;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMilepostFormatProvider
    {
        IEnumerable<MilepostFormat> GetAll();
        IEnumerable<MilepostFormat> GetAllIncluding(IEnumerable<MilepostFormat> milepostFormats);
        MilepostFormat GetDefaultMilepostFormat();
    }
}
