/*
 * Shared base for the per-facility continuous filter helpers. A subclass supplies its facility
 * code and its two filter lists. This class turns the facility code into facility matching and
 * into lookups of the facility's survey-folder and survey-reading parents, through the
 * meta-property provider passed in at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;
namespace Ixrorio.Metadata.MetaSpecification.Model.Filters {
    public abstract class ContinuousFilterHelperBase : IContinuousFilterHelper {
        private readonly IMetaPropertyProviderModel _mppm;
        public abstract Core.Primitives.FacilityCode MyFacilityCode { get; }
        public abstract IEnumerable<FilterCriterionData> GetSurveyFolderFilters(Func<MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator);
        public abstract IEnumerable<FilterCriterionData> GetReadingsFilters(Func<MetaPropertyKey, FilterOperator, object, object, string, FilterCriterionData> filterCreator, out FilterCriterionData[] orFilters);
        protected ContinuousFilterHelperBase(IMetaPropertyProviderModel mppm) {
            _mppm = mppm;
        }
        public virtual bool CanHandle(FacilityCode facilityCode) {
            // Compares by Token alone, so any two FacilityCode values with the same token match.
            return MyFacilityCode.Token == facilityCode.Token;
        }
        public virtual IParentModel MySurveyFolders {
            get {
                // Queries all parents again on every read. Single throws if no parent, or more
                // than one, has this facility token at the continuous survey folder level. A null
                // DataLevel is compared as the enum's default value.
                return _mppm.GetAllParents().Single(x => x.FacilityType == MyFacilityCode.Token && x.DataLevel.GetValueOrDefault() == DataLevel.continuoussurveyfolder);
            }
        }
        public virtual IParentModel MyReadings {
            get {
                // The same lookup at the continuous survey reading level, and it fails the same
                // way on zero or several matches.
                return _mppm.GetAllParents().Single(x => x.FacilityType == MyFacilityCode.Token && x.DataLevel.GetValueOrDefault() == DataLevel.continuoussurveyreading);
            }
        }
    }
}
