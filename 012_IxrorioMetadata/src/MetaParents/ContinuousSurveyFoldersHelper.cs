/*
 * Builds, once at construction, a map from each continuous facility type's token to the
 * LocationFormat property key of that type's continuous-survey-folder parent. Both lookup methods
 * then read only that map. The constructor first collects the tokens of facility codes whose Mode
 * is continuous. It then keeps the parents at the continuoussurveyfolder level whose FacilityType
 * is among those tokens, and takes the single LocationFormat property of each.
 */
namespace Ixrorio.Metadata.MetaParents
{
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core;
    using Meldemex.Core.Extensions;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata.MetaFacilities;
    using Ixrorio.Metadata.MetaFacilities.Installed;

    public class ContinuousSurveyFoldersHelper : IContinuousSurveyFoldersHelper
    {
        private readonly Dictionary<string, MetaPropertyKey> _facTypeToFormatColumn;

        public ContinuousSurveyFoldersHelper(IMetaFacilityProvider metaFacilityTypeProvider, IMetaPropertyProviderModel mppm)
        {
            ISet<string> continuousTypes = metaFacilityTypeProvider.GetAllFacilityCodes().Where(fc => metaFacilityTypeProvider.GetFacilityAttribute(fc, fac => fac.Mode) == FacilityTypeMode.continuous).Select(fc => fc.Token).ToSet();

            var temp = mppm.GetAllParents().Where(x => continuousTypes.Contains(x.FacilityType) && x.DataLevel == DataLevel.continuoussurveyfolder);
            // ToDictionary throws if two matching parents share a FacilityType, and Single throws
            // if a parent has no LocationFormat property or has more than one.
            this._facTypeToFormatColumn = temp.ToDictionary(
                    x => x.FacilityType,
                    x => x.GetProperties().Single(
                        y => y.MetaPropertyKey.PropertyName == "LocationFormat").MetaPropertyKey);
        }

        public MetaPropertyKey GetMilepostFormatColumnFor(FacilityCode facilityCode)
        {
            MetaPropertyKey answer;
            // If the token has no entry, TryGetValue leaves answer at its default value, so the
            // caller gets that default instead of an exception.
            this._facTypeToFormatColumn.TryGetValue(facilityCode.Token, out answer);
            return answer;
        }

        public MetaPropertyKey[] GetMilepostFormatColumns()
        {
            // Returns one key per continuous facility type that has a survey-folder parent, in the
            // dictionary's enumeration order.
            return this._facTypeToFormatColumn.Select(x => x.Value).ToArray();
        }
    }
}
