/*
 * Maps a pair of data level and facility code to a meta parent key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IMetaParentKeyForDataLevelAndFacilityCode
    {
        MetaParentKey GetMetaParentForDataLevelAndFacilityCode(DataLevel dataLevel, FacilityCode facilityCode);

        /// <summary>
        /// Answers with a bool for the same pair that the Get lookup takes.
        /// </summary>
        bool HasMetaParentForDataLevelAndFacilityCode(DataLevel dataLevel, FacilityCode facilityCode);
    }
}
