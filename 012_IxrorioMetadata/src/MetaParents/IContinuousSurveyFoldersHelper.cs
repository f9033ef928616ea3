/*
 * Gives milepost format columns as meta property keys, for one facility code or for all.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IContinuousSurveyFoldersHelper
    {
        MetaPropertyKey GetMilepostFormatColumnFor(
            FacilityCode facilityCode);

        MetaPropertyKey[] GetMilepostFormatColumns();
    }
}
