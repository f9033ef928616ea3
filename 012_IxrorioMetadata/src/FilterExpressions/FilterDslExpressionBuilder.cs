/*
 * Turns a FilterData of criteria groups into the text of a filter DSL expression. Groups are
 * joined with "And", and the criteria inside each group with that group's own operator. Each
 * criterion fills its operator's template with property references of the form ${key} and with
 * argument values formatted by the property's SQL data type. The property model is looked up for
 * each criterion, and again for each literal argument. An empty filter, an empty group, or a group
 * whose criteria all produce nothing yields "true".
 */
using System;
using System.Linq;
using System.Text;
using Meldemex.Core.Extensions;
using Meldemex.Core.Services;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Filters;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Types;

namespace Ixrorio.Metadata.FilterExpressions
{
	public class FilterDslExpressionBuilder
		: IFilterDslExpressionBuilder
	{
		private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
		private readonly ICurrentDateTime _currentDateTime;

		public FilterDslExpressionBuilder(
			IMetaPropertyProviderModel metaPropertyProviderModel,
			ICurrentDateTime currentDateTime)
		{
			_metaPropertyProviderModel = metaPropertyProviderModel;
			_currentDateTime = currentDateTime;
		}

		public string BuildFilterDslExpression(FilterData filterData)
		{
			// With no groups the result is "true", so every filter produces a valid expression.
			if ((filterData.Groups == null) || (filterData.Groups.Length == 0))
			{
				return "true";
			}

			var sb = new StringBuilder();
			for (int i = 0; i < filterData.Groups.Length; i++)
			{
				FilterGroupData group = filterData.Groups[i];
				if (i > 0)
				{
					sb.AppendFormat(" {0} ", "And");
				}

				sb.Append("(");
				if (group.Criteria.IsEmpty())
				{
					sb.Append("true");
				}
				else
				{
					// The builder's length at this point marks where the group's content starts.
					// It tells the first emitted criterion apart from later ones, so skipped
					// criteria never leave a stray operator behind.
					int groupStart = sb.Length;
					for (int j = 0; j < group.Criteria.Length; j++)
					{
						FilterCriterionData criterion = group.Criteria[j];
						var criterionSb = new StringBuilder();
						GenerateCriterion(criterion, criterionSb);
						// A criterion whose property is not valid appends nothing and is skipped.
						if (criterionSb.Length == 0)
						{
							continue;
						}

						if (sb.Length > groupStart)
						{
							sb.AppendFormat(" {0} ", GetGroupOperator(group.GroupOperator));
						}

						sb.Append(criterionSb);
					}

					// If every criterion in the group was skipped, "true" stands in for it, and
					// the output becomes "(true)".
					if (sb.Length == groupStart)
					{
						sb.Append("true");
					}
				}

				sb.Append(")");
			}

			return sb.ToString();
		}

		private void GenerateCriterion(FilterCriterionData criterion, StringBuilder sb)
		{
			//determine template for filter operator
			FilterOperatorData op = criterion.FilterOperator.ToOperator();
			// DslFormula is preferred, and Formula is used only when DslFormula is null.
			string template = op.DslFormula ?? op.Formula;

			var propertyKey = new MetaPropertyKey(
				new MetaParentKey(criterion.FilterProperty.ParentName),
				criterion.FilterProperty.PropertyName);

			MetaPropertyKey propertyNameKey = propertyKey.ToPropertyName("Id");

			IPropertyModel propertyModel = _metaPropertyProviderModel.GetProperty(propertyKey);
			if (!propertyModel.IsValid)
			{
				return;
			}

			MetaPropertyKey relatedPropertyKey = propertyModel.GetRelatedProperty("ActivateField");

			string argValue1 = GetArgValue(criterion.ArgumentValue1, propertyKey);
			string argValue2 = GetArgValue(criterion.ArgumentValue2, propertyKey);

			if (criterion.FilterOperator == FilterOperator.OverlapsDateRange || criterion.FilterOperator == FilterOperator.InsideDateRange)
			{
				MetaPropertyKey effectiveDate = Wkmk.FacilityInformation.EffectiveDate;
				MetaPropertyKey pipeLineInformationEffectiveDate = Wkmk.PipelineInformation.PipelineInformationEffectiveDate;

				// For these two effective-date properties, a date-range filter also matches rows
				// where the date is null. The wrapping happens before placeholder substitution, so
				// the inserted ^F is replaced too.
				if (propertyKey == effectiveDate || propertyKey == pipeLineInformationEffectiveDate)
				{
					template = "((IsNull(^F)) OR ({0}))".FormatWith(template);
				}
			}

			string newExpression = template
				.Replace("^TPK", "${{{0}}}".FormatWith(propertyNameKey))
				.Replace("^R", "${{{0}}}".FormatWith(relatedPropertyKey))
				.Replace("^F", "${{{0}}}".FormatWith(propertyKey));

			// A key value that contains a dot is wrapped again as a ${...} reference. A null
			// argument makes Replace remove its placeholder.
			var arg1 = criterion.ArgumentValue1 != null && criterion.ArgumentValue1.KeyValue != null && criterion.ArgumentValue1.KeyValue.Contains(".")
						? "${{{0}}}".FormatWith(argValue1)
						: argValue1;

			var arg2 = (criterion.ArgumentValue2 != null) && (criterion.ArgumentValue2.KeyValue != null) && (criterion.ArgumentValue2.KeyValue.Contains("."))
						? "${{{0}}}".FormatWith(argValue2)
						: argValue2;

			newExpression = newExpression.Replace("^V1", arg1)
				.Replace("^V2", arg2);

			sb.Append(newExpression);
		}

		private string GetArgValue(FilterExpressionData filterExpressionData,
			MetaPropertyKey propertyKey)
		{
			if (filterExpressionData == null)
			{
				return null;
			}

			DynamicDate dynamicDate = filterExpressionData.ToDynamicDate();

			// A bare property reference is used only when there is neither a key value nor a
			// literal value.
			if ((filterExpressionData.KeyValue == null) &&
				(filterExpressionData.LiteralValue == null) &&
				(filterExpressionData.Property != null))
			{
				return "${{{0}}}".FormatWith(filterExpressionData.Property);
			}

			// A literal value is used only when it does not parse as a valid dynamic date;
			// otherwise the date branch below handles it.
			if ((filterExpressionData.KeyValue == null) &&
				(filterExpressionData.LiteralValue != null) &&
				(!dynamicDate.IsValid()))
			{
				return GetLiteralValue(filterExpressionData.LiteralValue, propertyKey);
			}

			if (filterExpressionData.KeyValue.IsNotEmpty())
			{
				return GetLiteralValue(filterExpressionData.KeyValue, propertyKey);
			}

			if (dynamicDate.IsValid())
			{
				// Dynamic dates are resolved against the injected current time and written in
				// MM/dd/yyyy format.
				return "Date('{0}')".FormatWith(dynamicDate.AsDateString("MM/dd/yyyy", _currentDateTime));
			}

			return "null";
		}

		private string GetLiteralValue(string rawValue, MetaPropertyKey propertyKey)
		{
			if (rawValue == null)
			{
				return "null";
			}

			// The SQL type of the property, not of the argument, decides how the value is quoted.
			Type type = _metaPropertyProviderModel.GetProperty(propertyKey)
				.SqlDataType.Value.ToDotNetType();

			if (type == typeof(string))
			{
				// Single quotes are doubled, so O'Brien becomes 'O''Brien'.
				return "'{0}'".FormatWith(rawValue.Replace("'", "''"));
			}

			if (type == typeof(Guid))
			{
				return "Guid('{0}')".FormatWith(rawValue);
			}

			if (type == typeof(DateTime))
			{
				return "Date('{0}')".FormatWith(rawValue);
			}

			// Any other type, such as a number, is emitted as the raw value, unquoted.
			return rawValue;
		}

		private static string GetGroupOperator(FilterGroupOperator groupOperator)
		{
			// Only And and Or are accepted; any other value throws.
			switch (groupOperator)
			{
				case FilterGroupOperator.And:
				case FilterGroupOperator.Or:
					return groupOperator.ToString();
				default:
					throw new ArgumentOutOfRangeException("groupOperator");
			}
		}
	}
}
