using System;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
	/// <summary>
	/// On and Off readings on a detail inspection row take their settings from the inspection
	/// property named by the row's ixrorio field name. Every other property keeps its own settings.
	/// </summary>
	public static class OnOffAttributeExpressions
	{
		// Inherited by On/Off reading with no input with the input property:
		public static object DefaultValue(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.InvokeDefaultValueExpression(s);

			// The ixrorio field name comes from the current row, so two rows with different names give
			// different defaults for the same reading.
			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.InvokeDefaultValueExpression(s);

			// Get primary input, which is ixrorio field name:
			var ixrorioFieldNameModel = IxrorioFieldNameSplitter.Split(ixrorioFieldName);

			// For example, with a field name of "A|B", the On reading uses property A and the Off
			// reading uses property B, both under the inspection parent.
			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OnReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OnField)).InvokeDefaultValueExpression(s);

			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OffReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OffField)).InvokeDefaultValueExpression(s);

			// Otherwise just return original expression (it should not get to here):
			return key.InvokeDefaultValueExpression(s);
		}

		/// <summary>
		/// Follows the same routing as DefaultValue, but returns the voltmeter range of the mapped
		/// property.
		/// </summary>
		public static FieldComputerMinimumVoltmeterRangeType? GetFieldComputerMinimumVoltmeterRange(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.FieldComputerMinimumVoltmeterRange;

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.FieldComputerMinimumVoltmeterRange;

			var ixrorioFieldNameModel = IxrorioFieldNameSplitter.Split(ixrorioFieldName);

			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OnReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OnField)).FieldComputerMinimumVoltmeterRange;

			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OffReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OffField)).FieldComputerMinimumVoltmeterRange;

			// Otherwise just return original expression (it should not get to here):
			return key.FieldComputerMinimumVoltmeterRange;
		}

		/// <summary>
		/// Follows the same routing as DefaultValue, but returns the maximum base value of the
		/// mapped property.
		/// </summary>
		public static decimal? GetRangeCheckingBaseMaxValue(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.RangeCheckingBaseMaxValue;

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.RangeCheckingBaseMaxValue;

			var ixrorioFieldNameModel = IxrorioFieldNameSplitter.Split(ixrorioFieldName);
			// A field name with no '|' gives an empty Off field, so an Off reading then looks up a
			// property with an empty name.
			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OnReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OnField)).RangeCheckingBaseMaxValue;

			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OffReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OffField)).RangeCheckingBaseMaxValue;

			// Otherwise just return original expression (it should not get to here):
			return key.RangeCheckingBaseMaxValue;
		}

		/// <summary>
		/// Follows the same routing as DefaultValue, but returns the minimum base value of the
		/// mapped property.
		/// </summary>
		public static decimal? GetRangeCheckingBaseMinValue(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.RangeCheckingBaseMinValue;

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.RangeCheckingBaseMinValue;

			var ixrorioFieldNameModel = IxrorioFieldNameSplitter.Split(ixrorioFieldName);
			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OnReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OnField)).RangeCheckingBaseMinValue;

			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OffReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OffField)).RangeCheckingBaseMinValue;

			// Otherwise just return original expression (it should not get to here):
			return key.RangeCheckingBaseMinValue;
		}

		/// <summary>
		/// Follows the same routing as DefaultValue, but returns whether range checking is enabled
		/// on the mapped property.
		/// </summary>
		public static bool GetRangeCheckingEnabled(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.RangeCheckingEnabled;

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.RangeCheckingEnabled;

			var ixrorioFieldNameModel = IxrorioFieldNameSplitter.Split(ixrorioFieldName);
			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OnReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OnField)).RangeCheckingEnabled;

			if (key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OffReading)
				return s.Get<IMetaPropertyProviderModel>().GetProperty(new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), ixrorioFieldNameModel.OffField)).RangeCheckingEnabled;

			// Otherwise just return original expression (it should not get to here):
			return key.RangeCheckingEnabled;
		}

		/// <summary>
		/// Answers whether a minimum range field is configured, for either the mapped property or
		/// the key itself.
		/// </summary>
		public static bool HasRangeCheckingField(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.RangeCheckingMinimumField.IsNotEmpty();

			// This explicit check lets the later helper assume the key is On or Off, since that
			// helper treats any non-On key as Off.
			if (key.MetaPropertyKey != Wkmk.TestPointDetailInspection.OnReading && key.MetaPropertyKey != Wkmk.TestPointDetailInspection.OffReading)
				return key.RangeCheckingMinimumField.IsNotEmpty();

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.RangeCheckingMinimumField.IsNotEmpty();


			// An empty or whitespace field name reaches Split here and throws, because only null
			// is filtered out above.
			return s.Get<IMetaPropertyProviderModel>().GetProperty(GetIxrorioFieldMetaPropertyKey(key, ixrorioFieldName)).RangeCheckingMinimumField.IsNotEmpty();
		}

		/// <summary>
		/// Returns the related maximum field of the mapped property for On and Off readings, and
		/// the key's own for everything else.
		/// </summary>
		public static MetaPropertyKey RangeCheckingMaximumField(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.GetRelatedProperty("RangeCheckingMaximumField");

			if (key.MetaPropertyKey != Wkmk.TestPointDetailInspection.OnReading && key.MetaPropertyKey != Wkmk.TestPointDetailInspection.OffReading)
				return key.GetRelatedProperty("RangeCheckingMaximumField");

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.GetRelatedProperty("RangeCheckingMaximumField");

			return s.Get<IMetaPropertyProviderModel>().GetProperty(GetIxrorioFieldMetaPropertyKey(key, ixrorioFieldName)).GetRelatedProperty("RangeCheckingMaximumField");
		}

		/// <summary>
		/// Returns the related minimum field of the mapped property for On and Off readings, and
		/// the key's own for everything else.
		/// </summary>
		public static MetaPropertyKey RangeCheckingMinimumField(IPropertyModel key, IExpressionScope s)
		{
			// Delegate to original expression if not on OnReading or OffReading:
			if (key.MetaPropertyKey.ParentKey != Wkmk.TestPointDetailInspection.AsMetaParentKey())
				return key.GetRelatedProperty("RangeCheckingMinimumField");

			if (key.MetaPropertyKey != Wkmk.TestPointDetailInspection.OnReading && key.MetaPropertyKey != Wkmk.TestPointDetailInspection.OffReading)
				return key.GetRelatedProperty("RangeCheckingMinimumField");

			var ixrorioFieldName = s.GetRowValue(Wkmk.TestPointDetailInformation.IxrorioFieldName) as string;

			// Delegate to original expression if ixrorio field name is null:
			if (ixrorioFieldName == null)
				return key.GetRelatedProperty("RangeCheckingMinimumField");

			return s.Get<IMetaPropertyProviderModel>().GetProperty(GetIxrorioFieldMetaPropertyKey(key, ixrorioFieldName)).GetRelatedProperty("RangeCheckingMinimumField");
		}

		/// <summary>
		/// Callers must pass only On or Off keys; every key that is not On maps to the Off field.
		/// </summary>
		private static MetaPropertyKey GetIxrorioFieldMetaPropertyKey(IPropertyModel key, string ixrorioFieldName)
		{
			var ixrorioFieldNameModel = IxrorioFieldNameSplitter.Split(ixrorioFieldName);
			var relatedIxrorioField = key.MetaPropertyKey == Wkmk.TestPointDetailInspection.OnReading
				? ixrorioFieldNameModel.OnField
				: ixrorioFieldNameModel.OffField;

			return new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), relatedIxrorioField);
		}
	}

	public class OnOffFieldPair
	{
		public OnOffFieldPair(string onField, string offField)
		{
			OnField = onField;
			OffField = offField;
		}
		public string OnField { get; private set; }
		public string OffField { get; private set; }
	}

	public static class IxrorioFieldNameSplitter
	{
		public static OnOffFieldPair Split(string ixrorioFieldName)
		{
			// An empty or whitespace name throws ArgumentNullException, even though the value is
			// not null.
			if (string.IsNullOrWhiteSpace(ixrorioFieldName))
				throw new ArgumentNullException("ixrorioFieldName");

			// Text before the first '|' becomes the On field, and a name without '|' is taken
			// whole as the On field.
			var onField = ixrorioFieldName.Split('|')[0];
			// Only the second segment is kept, so in "A|B|C" the "C" is ignored.
			var offField = ixrorioFieldName.Contains("|") ? ixrorioFieldName.Split('|')[1] : string.Empty;
			return new OnOffFieldPair(onField, offField);
		}
	}
}
