/*
 * Extension methods that classify a property model by its editor type, field type, unit and
 * derived field, turn milepost companion columns into sibling property keys, and query a metadata
 * provider for parent keys and for the data-level group a property belongs to. The classification
 * checks build on one another: calculated means virtual and not derived, and the
 * calculated-but-not-milepost check builds on that. Provider queries go through GetAllParents or
 * GetParent and read each parent's DataLevel. The Get and TryGet parent-key methods share a single
 * lookup, and only Get throws when nothing matches.
 */
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaProperties.Types;
using System;
using System.Linq;

namespace Ixrorio.Metadata
{
    public static class MetaPropertyProviderModelExtensions
    {
        public static bool IsShuntRating(this IPropertyModel model)
        {
            string unit = model.UnitOfMeasure;

            // A null or whitespace unit returns false before Contains runs, since Contains would
            // throw on null.
            if (string.IsNullOrWhiteSpace(unit))
            {
                return false;
            }

            // The match is ordinal and case-sensitive, so "10 mV/A" matches but "mv/a" does not.
            if (unit.Contains("mV/A"))
            {
                return true;
            }

            return false;
        }

        public static bool IsVirtual(this IPropertyModel model)
        {
            return model.FieldType == FieldType.Virtual;
        }

        public static bool IsDerived(this IPropertyModel model)
        {
            // An empty string counts as not derived, the same as null, while a whitespace-only
            // value counts as derived.
            return !String.IsNullOrEmpty(model.DerivedField);
        }

        public static bool IsCalculatedAndNotMilepostUdf(this IPropertyModel model)
        {
            return model.IsCalculated() && !model.IsMilepostUDF();
        }

        public static bool IsCalculated(this IPropertyModel model)
        {
            // For example, a virtual field with DerivedField "X" is derived, so it is not
            // calculated.
            return model.IsVirtual() && !model.IsDerived();
        }

        public static bool IsCompensationRun(this IPropertyModel model)
        {
            return model.FieldEditorType == FieldEditorType.CompensationRun;
        }

        public static bool IsMilepostUDF(this IPropertyModel model)
        {
            return model.FieldEditorType == FieldEditorType.MilePost;
        }

        public static bool IsPicklist(this IPropertyModel model)
        {
            return model.FieldEditorType == FieldEditorType.Picklist;
        }

        public static bool IsAttachedDocument(this IPropertyModel model)
        {
            return model.FieldEditorType == FieldEditorType.AttachedDocument;
        }

        public static bool IsAttachedImage(this IPropertyModel model)
        {
            return model.FieldEditorType == FieldEditorType.AttachedImage;
        }

        public static bool IsSurveySettings(this IPropertyModel model)
        {
            return model.FieldEditorType == FieldEditorType.SurveySettings;
        }

        public static Type GetDotNetType(this IPropertyModel model)
        {
            // A null SqlDataType is converted as the enum's default value rather than failing
            // here.
            return model.SqlDataType.GetValueOrDefault().ToDotNetType();
        }

        public static MetaPropertyKey GetMilepostPointField(this IPropertyModel model)
        {
            // A null editor type is compared as the enum default.
            if (model.FieldEditorType.GetValueOrDefault() != FieldEditorType.MilePost)
            {
                throw new IxrorioException("'{0}' is not a milepost field", model.MetaPropertyKey);
            }

            if (model.MilepostPointColumn == null)
            {
                throw new IxrorioException("'{0}' does not have a MilepostPointColumn defined.", model.MetaPropertyKey);
            }

            // The column name is paired with the model's own parent key, so the result names a
            // sibling property under the same parent.
            return new MetaPropertyKey(model.MetaPropertyKey.ParentKey, model.MilepostPointColumn);
        }

        public static MetaPropertyKey GetMilepostAlphaField(this IPropertyModel model)
        {
            if (model.FieldEditorType.GetValueOrDefault() != FieldEditorType.MilePost)
            {
                throw new IxrorioException("'{0}' is not a milepost field", model.MetaPropertyKey);
            }

            if (model.MilepostAlphaColumn == null)
            {
                throw new IxrorioException("'{0}' does not have a MilepostAlphaColumn defined.", model.MetaPropertyKey);
            }

            return new MetaPropertyKey(model.MetaPropertyKey.ParentKey, model.MilepostAlphaColumn);
        }

        public static MetaParentKey GetMetaParentKeyFor(this IMetaPropertyProviderModel metaPropertyProvider,
            string facilityCode,
            DataLevel dataLevel)
        {
            MetaParentKey metaParentKey;
            // The bool result is ignored; the null check below decides whether to throw.
            TryGetMetaParentKeyFor(metaPropertyProvider, facilityCode, dataLevel, out metaParentKey);

            if (metaParentKey == null)
            {
                throw new IxrorioException(
                "Cannot find Parent for Facility: ({0}) Data Level: ({1}) ".FormatWith(facilityCode, dataLevel));
            }

            return metaParentKey;
        }

        public static bool TryGetMetaParentKeyFor(this IMetaPropertyProviderModel metaPropertyProvider,
            string facilityCode,
            DataLevel dataLevel, out MetaParentKey metaParentKey)
        {
            // When several parents share the facility type and data level, the first one wins;
            // when none match, the null-conditional yields null and the method returns false.
            metaParentKey =
                metaPropertyProvider.GetAllParents().FirstOrDefault(x => x.FacilityType == facilityCode
                    && x.DataLevel == dataLevel)?.MetaParentKey;

            return metaParentKey != null;
        }

        public static MetaPropertyKey GetRepairCodeMetaPropertyKey(this IMetaPropertyProviderModel metaPropertyProvider, string facilityCode)
        {
            // Single throws unless exactly one maint parent exists for the facility.
            // SingleOrDefault returns null when no property name ends with "RepairCode", and it
            // throws when more than one does.
            var metaPropertyModel = metaPropertyProvider.GetAllParents().Single(x => x.DataLevel == DataLevel.maint && x.FacilityType == facilityCode)
                .GetProperties().SingleOrDefault(x => x.MetaPropertyKey.PropertyName.EndsWith("RepairCode"));

            return metaPropertyModel?.MetaPropertyKey;
        }

        public static bool IsParentSubClassificationOf(this IMetaPropertyProviderModel mppm, MetaParentKey subClassification, MetaParentKey parentClassification)
        {
            // Keys that compare equal count as a subclassification without any lookups.
            if (subClassification == parentClassification)
            {
                return true;
            }

            var classification = mppm.GetParent(subClassification);
            // The sub-classification's Parent name must equal the parent classification's own
            // ParentName.
            string subClassificationParentName = classification.Parent;

            var parentClassificationParentName = mppm.GetParent(parentClassification).MetaParentKey.ParentName;
            if (subClassificationParentName != parentClassificationParentName)
            {
                return false;
            }

            // The prefix is stripped from each level before comparing, so facinsp becomes "insp"
            // and subinsp becomes "insp", and the two match.
            string parentLevel = mppm.GetParent(parentClassification).DataLevel.ToString();
            parentLevel = parentLevel.StartsWith("fac") ? parentLevel.Remove(0, 3) : parentLevel;
            string subLevel = mppm.GetParent(subClassification).DataLevel.ToString();
            subLevel = subLevel.StartsWith("sub") ? subLevel.Remove(0, 3) : subLevel;

            return subLevel == parentLevel;
        }

        public static bool IsMaintenanceProperty(this IMetaPropertyProviderModel mppm, MetaPropertyKey propertyKey)
        {
            // A null DataLevel is compared as the enum default.
            return mppm.GetParent(propertyKey.ParentKey).DataLevel.GetValueOrDefault().IsInList(DataLevel.facmaint, DataLevel.maint);
        }

        public static bool IsInformationProperty(this IMetaPropertyProviderModel mppm, MetaPropertyKey propertyKey)
        {
            return mppm.GetParent(propertyKey.ParentKey).DataLevel.GetValueOrDefault().IsInList(DataLevel.facinfo, DataLevel.facility, DataLevel.fac, DataLevel.rightofway, DataLevel.pipeline, DataLevel.facilitypipeline, DataLevel.pipelineinfo, DataLevel.info);
        }

        public static bool IsInspectionProperty(this IMetaPropertyProviderModel mppm, MetaPropertyKey propertyKey)
        {
            return mppm.GetParent(propertyKey.ParentKey).DataLevel.GetValueOrDefault().IsInList(DataLevel.facinsp, DataLevel.insp);
        }

        public static bool IsSubFacilityProperty(this IMetaPropertyProviderModel mppm, MetaPropertyKey propertyKey)
        {
            // This list is the union of the subfacility information levels and the subfacility
            // inspection level checked below.
            return mppm.GetParent(propertyKey.ParentKey).DataLevel.GetValueOrDefault().IsInList(DataLevel.subinsp, DataLevel.subfacility, DataLevel.subinfo);
        }

        public static bool IsSubFacilityInformationProperty(this IMetaPropertyProviderModel mppm, MetaPropertyKey propertyKey)
        {
            // Unlike IsSubFacilityProperty, this leaves out subinsp.
            return mppm.GetParent(propertyKey.ParentKey).DataLevel.GetValueOrDefault().IsInList( DataLevel.subfacility, DataLevel.subinfo);
        }

        public static bool IsSubFacilityInspectionProperty(this IMetaPropertyProviderModel mppm, MetaPropertyKey propertyKey)
        {
            return mppm.GetParent(propertyKey.ParentKey).DataLevel.GetValueOrDefault().IsInList(DataLevel.subinsp);
        }
    }
}
