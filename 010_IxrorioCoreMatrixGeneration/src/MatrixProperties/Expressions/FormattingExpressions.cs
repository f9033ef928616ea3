using Meldemex.Core.Container;
using Ixrorio.Contracts.Domain.ContinuousSurveys;
using Ixrorio.Contracts.Query.Mileposts.Results;
using Ixrorio.Core;
using Ixrorio.Core.Data;
using Ixrorio.Core.Matrix;
using static Ixrorio.Core.Matrix.MatrixRowState;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Security;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Metadata.MetaParents;
using static Ixrorio.Metadata.Wkmk;
using Ixrorio.Metadata.Resolvers;
using Ixrorio.Metadata.Security;
using System;
using System.Linq;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    /// <summary>
    /// Static rules evaluated per grid cell from an expression scope; each takes the property model
    /// and reads row traits through the scope.
    /// </summary>
    public static class FormattingExpressions
    {
        static readonly MetaParentKey TestPointDetailInspectionParentKey = TestPointDetailInspection.AsMetaParentKey();
        static readonly MetaPropertyKey IxrorioFieldName = TestPointDetailInformation.IxrorioFieldName;
        /// <summary>
        /// Off-reading fields on a test point detail inspection, disabled when the row's IXRORIO field
        /// name has no "|" separator (see IsOffSubFacilityInspectionDisabled).
        /// </summary>
        static readonly MetaPropertyKey[] OffTestPointDetailKeys = new[]
        {
            TestPointDetailInspection.OffReading,
            TestPointDetailInspection.OffReadingDateTime,
            TestPointDetailInspection.OffReadingDelta,
            TestPointDetailInspection.UncompensatedOffReading
        };

        public const string DisabledCellBackground = "#FFE5E5E5";
        public const string MissingCellBackground = "#C6D7ED";
        public const string DefaultCellBackground = "#FFFFFF";

        public static string Background(IPropertyModel parent, IExpressionScope s)
        {
            // Missing takes precedence over disabled, but a new row never shows the missing colour
            // even when its trait says missing.
            bool? isMissing = (bool?)s.GetRowValue(parent.ToTraitType<TraitType.IsMissing>());
            if (isMissing.HasValue && isMissing.Value && !GetIsNew(s))
            {
                return MissingCellBackground;
            }

            bool? isMatrixDisabled = (bool?)s.GetRowValue(parent.ToTraitType<TraitType.MatrixDisabled>());
            if (isMatrixDisabled.HasValue && isMatrixDisabled.Value)
            {
                return DisabledCellBackground;
            }

            return DefaultCellBackground;
        }

        /// <summary>
        /// Returns an empty string for any non-decimal type, so callers get no mask rather than a
        /// default one.
        /// </summary>
        public static string GetDecimalMask(IPropertyModel key, IExpressionScope s)
        {
            //Decimal Mask only really applies to numeric types
            if (key.SqlDataType != SqlDataType.@decimal)
            {
                return string.Empty;
            }

            // On and off readings take their size and decimals from the field named by the row's
            // IXRORIO field name, not from their own metadata.
            if (key.MetaPropertyKey == TestPointDetailInspection.OnReading ||
                key.MetaPropertyKey == TestPointDetailInspection.OffReading)
            {
                //in the case of TestPoint and Inspection, the mask is specific to the actual measurement taken
                //we must determine the mask from the sql data type/decimals of a metric property whose key is masked by another field
                //we lookup that parent meta-key and use that for mask length/decimals

                var ixrorioFieldName = s.GetRowValue(IxrorioFieldName);
                // Without a IXRORIO field name on the row, the reading's own size and decimals are
                // used.
                if (ixrorioFieldName == null)
                {
                    return s.Get<IDecimalMask>().Mask(key.Size, key.Decimals);
                }
                //we need the actual on/off field key using the ixrorio field name
                var ixrorioFieldNameKey = GetIxrorioFieldMetaPropertyKey(key, ixrorioFieldName.ToString());
                // Assumes the resolved key exists in the property provider; a missing property is
                // not handled here.
                var key2 = s.Get<IMetaPropertyProviderModel>().GetProperty(ixrorioFieldNameKey);
                return s.Get<IDecimalMask>().Mask(key2.Size, key2.Decimals);
            }

            return s.Get<IDecimalMask>().Mask(key.Size, key.Decimals);
        }

        static MetaPropertyKey GetIxrorioFieldMetaPropertyKey(IPropertyModel key,string ixrorioFieldName)
        {
            // The IXRORIO field name carries both the on and off field names; the on-reading key picks
            // the on half, anything else the off half.
            var onOffPair = IxrorioFieldNameSplitter.Split(ixrorioFieldName);
            var fieldKey = (key.MetaPropertyKey == TestPointDetailInspection.OnReading) ? onOffPair.OnField : onOffPair.OffField;
            return new MetaPropertyKey(TestPointInspection.AsMetaParentKey(), fieldKey);
        }

        public static string FontStyle(IPropertyModel key, IExpressionScope s)
        {
            // A priority inherited value in use always wins and shows normal text, checked before
            // the plain inherited value.
            if ((bool)s.GetRowValue(key.ToTraitType<TraitType.HasPriorityInheritedValue>()) &&
                (bool)s.GetRowValue(key.ToTraitType<TraitType.IsUsingPriorityInheritedValue>()))
            {
                return "Normal";
            }

            // Italic only when an inherited value exists and is in use; each trait is cast
            // straight to bool, so a null trait throws.
            return (!(bool)s.GetRowValue(key.ToTraitType<TraitType.HasInheritedValue>()) ||
                    !(bool)s.GetRowValue(key.ToTraitType<TraitType.IsUsingInheritedValue>()))
                ? "Normal"
                : "Italic";
        }

        static bool IsReadOnlyCalculatedField(IPropertyModel key, IExpressionScope s)
        {
            var isAttachedDocument = (bool?)s.GetRowValue(key.ToTraitType<TraitType.IsAttachedDocument>());
            // Attached documents are never treated as read-only calculated fields, whatever their
            // editor type.
            if (isAttachedDocument == null || !isAttachedDocument.Value)
            {
                //this isn't an attached document
                if (key.FieldEditorType == FieldEditorType.Calculation ||
                    key.HasOutputExpression == true)
                {
                    //this is a calculated field or has a matrix property expression
                    return !key.HasInputExpression; //readonly if no input expression
                }
            }

            return false;
        }

        public static string FontWeight(IPropertyModel key, IExpressionScope s)
        {
            if ((bool)s.GetRowValue(key.ToTraitType<TraitType.HasPriorityInheritedValue>()) &&
                (bool)s.GetRowValue(key.ToTraitType<TraitType.IsUsingPriorityInheritedValue>()))
            {
                return "Normal";
            }

            // Bold marks a field that could inherit but holds its own value; inherited values in
            // use stay normal.
            if (!(bool)s.GetRowValue(key.ToTraitType<TraitType.HasInheritedValue>()))
            {
                return "Normal";
            }

            return (bool)s.GetRowValue(key.ToTraitType<TraitType.IsUsingInheritedValue>())
                ? "Normal"
                : "Bold";
        }

        static bool HasInputExpression(IPropertyModel key)
        {
            return key.HasInputExpression;
        }

        public static string Foreground(IPropertyModel key, IExpressionScope s)
        {
            // Throws if the MatrixDisabled trait is null, since it is cast straight to bool.
            return !(bool)s.GetRowValue(key.ToTraitType<TraitType.MatrixDisabled>())
                ? "Black"
                : "Gray";
        }

        public static bool MatrixHasError(IPropertyModel key, IExpressionScope s)
        {
            try
            {
                // Reading the value first lets a failure in evaluating it surface as an error on
                // the cell.
                s.GetRowValue(key.ToTraitType<TraitType.Value>());
                return GetBoolValue<TraitType.HasError>(key, s);
            }
            catch
            {
                // Any exception while evaluating the value or the error trait counts as an error.
                return true;
            }
        }

        public static string MatrixErrorMessage(IPropertyModel key, IExpressionScope s)
        {
            try
            {
                s.GetRowValue(key.ToTraitType<TraitType.Value>());
                return (string)s.GetRowValue(key.ToTraitType<TraitType.ErrorMessage>());
            }
            catch (Exception exception)
            {
                // The exception text becomes the error message, matching MatrixHasError reporting
                // true for the same failure.
                return exception.Message;
            }
        }

        /// <summary>
        /// Checks run in order and the first match disables the field; the role and series checks
        /// apply even to new rows.
        /// </summary>
        public static bool MatrixDisabled(IPropertyModel key, IExpressionScope s)
        {
            // Can't edit Primary Link on a mirror pipeline id
            if (key.MetaPropertyKey == Facility_Pipeline.PrimaryLink &&
                s.Get<IDatabaseStateInfoProvider>().GetDbInfoState().IsSubscriber)
            {
                return true;
            }

            //user may not have access to edit certain metaproperties based on their role
            var userProfile = s.Get<UserProfileModel>();
            var roleId = userProfile.RoleId;
            var securityResolver = s.Get<ISecurityResolver>();
            if (!securityResolver.CanAccess(roleId, key.MetaPropertyKey))
            {
                return true;
            }

            //if k.Series or k.EndSeries is disabled, then disable
            if (IsSeriesDisabled(key, s))
            {
                return true;
            }

            //ixrorioFieldName(if Context is TestPoint Detail Inspection, and the inspection is not missing)
            if (IsIxrorioFieldNameDisabled(key, s))
            {
                return true;
            }
            // New rows skip the conditional and user-enabled checks so required data can be
            // entered before those conditions hold.
            if (!GetBoolValue<TraitType.ConditionallyEnabled>(key, s) && !GetIsNew(s))
            {
                return true;
            }

            if (!GetBoolValue<TraitType.UserEnabledExpression>(key, s) && !GetIsNew(s))
            {
                return true;
            }

            // A field showing a priority inherited value cannot be edited over it.
            if (GetBoolValue<TraitType.IsUsingPriorityInheritedValue>(key, s))
            {
                return true;
            }
            if (IsReadOnlyCalculatedField(key, s))
            {
                return true;
            }
            if (GetBoolValue<TraitType.IsReadOnly>(key, s))
            {
                return true;
            }
            // A missing inspection locks its fields except on a new row, matching the missing
            // background.
            if (GetBoolValue<TraitType.IsMissing>(key, s) && !GetIsNew(s))
            {
                return true;
            }

            bool isDerived = GetBoolValue<TraitType.IsDerived>(key, s);
            bool hasInput = HasInputExpression(key);
            // Derived fields with no input expression are locked, except calculated
            // attached-document fields.
            if (isDerived && !hasInput)
            {
                if (key.FieldEditorType != FieldEditorType.CalculatedFieldAttachedDocument)
                {
                    return true;
                }
            }

            if (IsSubFacilityInformationOrInspectionAndSubFacilityNotActive(key, s))
            {
                return true;
            }

            if (IsOffSubFacilityInspectionDisabled(key, s))
            {
                return true;
            }

            return false;
        }

        static bool IsOffSubFacilityInspectionDisabled(IPropertyModel key, IExpressionScope s)
        {
            if (key.MetaPropertyKey.ParentKey != TestPointDetailInspectionParentKey)
            {
                return false;
            }

            if (!OffTestPointDetailKeys.Contains(key.MetaPropertyKey))
            {
                return false;
            }

            var ixrorioFieldName = s.GetRowValue(IxrorioFieldName);
            // A non-null IXRORIO field name without "|" disables the off fields; a null one leaves
            // them enabled.
            return ixrorioFieldName != null && !ixrorioFieldName.ToString().Contains("|");
        }

        static bool IsSubFacilityInformationOrInspectionAndSubFacilityNotActive(IPropertyModel key, IExpressionScope expressionScope)
        {
            DataLevel[] subFacilityLevels = {
                DataLevel.subinfo
            };
            // An unknown data level falls back to the enum default, which does not count as a
            // sub-asset level.
            var parentDataLevel = expressionScope.Get<IMetaPropertyProvider>().GetParentAttributeValue(key.MetaPropertyKey.ParentKey, x => x.DataLevel) ?? default(DataLevel);
            if (!subFacilityLevels.Contains(parentDataLevel))
            {
                return false;
            }
            var currentlyActive = (bool?)expressionScope.GetRowValue(SubFacilityInformation.CurrentlyActive);
            // A sub-asset row with no active flag is treated as inactive and disabled.
            if (currentlyActive == null)
            {
                return true;
            }

            return !currentlyActive.Value;
        }

        /// <summary>
        /// Scopes that are not matrix scopes never count as new rows.
        /// </summary>
        static bool GetIsNew(IExpressionScope s)
        {
            var ms = s as IMatrixScope;
            if (ms == null)
            {
                return false;
            }
            var isNewState = ms.GetRowState<IsNew>();
            return isNewState != null && isNewState.Value;
        }

        static bool IsIxrorioFieldNameDisabled(IPropertyModel key, IExpressionScope s)
        {
            if (key.MetaPropertyKey != TestPointDetailInformation.IxrorioFieldName)
            {
                return false;
            }

            if (s.Get<PropertyTemplateContext>() != PropertyTemplateContext.TestPointDetailInspection)
            {
                return false;
            }

            bool? testPointDetailInspectionMissing =
                (bool?)s.GetRowValue(TestPointDetailInspection.Id.ToMatrixPropertyTraitType<TraitType.IsMissing>());

            // The IXRORIO field name is locked only once the inspection is known not to be missing; a
            // null missing flag leaves it editable.
            if (testPointDetailInspectionMissing != null && testPointDetailInspectionMissing == false)
            {
                return true;
            }

            return false;
        }

        static bool IsSeriesDisabled(IPropertyModel key, IExpressionScope s)
        {
            if (key.MetaPropertyKey != Facility_Pipeline.SeriesId && key.MetaPropertyKey != Facility_Pipeline.EndSeriesId)
            {
                return false;
            }

            // Series and end series are disabled whenever they are not required, so optional
            // series fields can never be edited.
            return !MatrixRequired(key, s);
        }

        public static bool MatrixRequired(IPropertyModel key, IExpressionScope s)
        {
            //this metaproperty (if defined)
            var required = (bool?)s.GetRowValue(key.ToTraitType<TraitType.IsRequiredOverride>());
            // A non-null override decides outright, including false over a required metaproperty.
            if (required != null)
            {
                return required.Value;
            }

            //metaproperty requirement
            if (GetBoolValue<TraitType.IsRequired>(key, s))
            {
                return true;
            }

            return false;
        }

        #region helpers

        /// <summary>
        /// Null reads as false; any other value must parse as "True" or "False" text or a
        /// IxrorioException is thrown.
        /// </summary>
        static bool GetBoolValue<TPropertyTraitType>(IPropertyModel key, IExpressionScope s)
            where TPropertyTraitType : IPropertyTraitType
        {
            var val = s.GetRowValue(key.MetaPropertyKey.ToMatrixPropertyTraitType<TPropertyTraitType>());
            if (val == null)
            {
                return false;
            }

            bool parsedVal;
            if (!bool.TryParse(val.ToString(), out parsedVal))
            {
                throw new IxrorioException("{0} is not a boolean value", key);
            }

            return parsedVal;
        }
        #endregion
    }
}
