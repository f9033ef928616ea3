/*
 * Holds a fixed table of nineteen filter operator descriptions keyed by FilterOperator and hands
 * them out by lookup. The table is a static dictionary filled by a collection initializer when the
 * type is first used, and these members only read it after that. Create, the static Convert and
 * the ToOperator extension all end in the same TryGetValue lookup and return the stored object
 * itself. CreateAll returns every stored object in a new array. Asking for an operator that has no
 * entry raises ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    /// <summary>
    /// Each entry describes one condition twice: Formula in SQL syntax with IS NULL, BETWEEN,
    /// CHARINDEX and 1 or 0 for yes and no, and DslFormula in a function-call style with IsNull,
    /// Contains and true or false. Formula handles nulls per entry: IsEqualTo also matches when ^F
    /// and ^V1 are both null, DoesNotEqual matches when exactly one is null, and Contains and
    /// DoesNotContain replace a null ^F with empty text through ISNULL. IsBetween tests both
    /// orders: ^F of 5 with ^V1 10 and ^V2 1 fails BETWEEN ^V1 AND ^V2 but passes BETWEEN ^V2 AND
    /// ^V1.
    /// </summary>
    public class FilterOperatorFactory
    {
        /// <summary>
        /// Wraps the static Convert and uses no instance state, so every FilterOperatorFactory
        /// returns the same objects and throws the same ArgumentException for an unknown operator.
        /// </summary>
        public FilterOperatorData Create(FilterOperator filterOperator)
        {
            return Convert(filterOperator);
        }

        /// <summary>
        /// Filtering this list by a Types bit gives, for example, only IsEqualTo and DoesNotEqual
        /// for UniqueIdentifier. For Logical it gives IsEqualTo, IsMissing, IsYes, IsNo and the two
        /// expected-but entries.
        /// </summary>
        public IEnumerable<FilterOperatorData> CreateAll()
        {
            // ToArray copies the current values into a new nineteen-element array, so callers can
            // replace elements in their copy without touching the table, but the elements are
            // still the shared entries.
            return mappings.Values.ToArray();
        }

        /// <summary>
        /// Every entry sets Type to the same value as its key, so Convert(x).Type equals x, and a
        /// new entry must keep that match. Listing a key twice makes the initializer's Add throw
        /// while the type initializes, and every later use of the class then throws
        /// TypeInitializationException. ValueInfered entries use no ^V token, Normal entries use
        /// ^V1 and the Between entry uses ^V1 and ^V2. The four plain comparison entries and the
        /// four negative-comparison entries set no DslFormula, so it stays null for them. The
        /// negative ones apply &lt;, &lt;=, &gt; and &gt;= to Numeric only: -5 is more negative
        /// than -2 because -5 &lt; -2.
        /// </summary>
        private static IDictionary<FilterOperator, FilterOperatorData> mappings = new Dictionary<FilterOperator, FilterOperatorData>
        {
                {
                    FilterOperator.IsExpectedButNotRecorded, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_expected_but_not_recorded",
                        DescriptionKey = @"filter_is_expected_but_not_recorded",
                        Formula = @"^R=1 AND ^F IS NULL",
                        DslFormula = @"^R = true AND IsNull(^F)",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Logical |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime |
                                FilterOperatorValidType.MultiOrOtherSelectPickList,
                        BehaviourType = FilterOperatorBehaviorType.ValueInfered,
                        IsExpectedButNotRecordedOperator = true,
                        Type = FilterOperator.IsExpectedButNotRecorded
                    }
                },
                {
                    FilterOperator.IsExpectedButNoInspectionOccurred, new FilterOperatorData
                    {
                        DescriptionFormulaKey =
                            @"filter_xxx_is_expected_but_no_inspection_occurred",
                        DescriptionKey = @"filter_is_expected_but_no_inspection_occured",
                        Formula = @"^TPK IS NULL AND ^R=1",
                        DslFormula = @"IsNull(^TPK) AND ^R = true",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Logical |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime |
                                FilterOperatorValidType.MultiOrOtherSelectPickList,
                        BehaviourType = FilterOperatorBehaviorType.ValueInfered,
                        IsExpectedButNoInspectionOccurredOperator = true,
                        Type = FilterOperator.IsExpectedButNoInspectionOccurred
                    }
                },
                {
                    FilterOperator.IsEqualTo, new FilterOperatorData
                    {
                        DescriptionFormulaKey = "filter_xxx_is_equal_to_xxx",
                        DescriptionKey = "filter_is_equal_to",
                        Formula = @"((^F = ^V1) OR (^F IS NULL AND ^V1 IS NULL))",
                        DslFormula = @"^F = ^V1",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Logical |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime |
                                FilterOperatorValidType.UniqueIdentifier,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsEqualTo
                    }
                },
                {
                    FilterOperator.DoesNotEqual, new FilterOperatorData
                    {
                        DescriptionFormulaKey = "filter_xxx_does_not_equal_xxx",
                        DescriptionKey = "filter_does_not_equal",
                        Formula =
                            @"((^F <> ^V1) OR (^F IS NOT NULL AND ^V1 IS NULL) OR (^F IS NULL AND ^V1 IS NOT NULL))",
                        DslFormula = @"^F <> ^V1",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime |
                                FilterOperatorValidType.UniqueIdentifier,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.DoesNotEqual
                    }
                },
                {
                    FilterOperator.IsGreaterThan, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_greater_than_xxx",
                        DescriptionKey = @"filter_is_greater_than",
                        Formula = @"^F > ^V1",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsGreaterThan
                    }
                },
                {
                    FilterOperator.IsGreaterThanOrEqualTo, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_greater_than_or_equal_to_xxx",
                        DescriptionKey = @"filter_is_greater_than_or_equal_to",
                        Formula = @"^F >= ^V1",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsGreaterThanOrEqualTo
                    }
                },
                {
                    FilterOperator.IsLessThan, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_less_than_xxx",
                        DescriptionKey = @"filter_is_less_than",
                        Formula = @"^F < ^V1",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsLessThan
                    }
                },
                {
                    FilterOperator.IsLessThanOrEqualTo, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_less_than_or_equal_to_xxx",
                        DescriptionKey = @"Is less than or equal to",
                        Formula = @"^F <= ^V1",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsLessThanOrEqualTo
                    }
                },
                {
                    FilterOperator.IsMissing, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_missing",
                        DescriptionKey = @"filter_is_missing",
                        Formula = @"^F IS NULL",
                        DslFormula = @"IsNull(^F)",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Logical |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime |
                                FilterOperatorValidType.MultiOrOtherSelectPickList,
                        BehaviourType = FilterOperatorBehaviorType.ValueInfered,
                        Type = FilterOperator.IsMissing
                    }
                },
                {
                    FilterOperator.IsNotMissing, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_not_missing_xxx",
                        DescriptionKey = @"Is not missing",
                        Formula = @"^F IS NOT NULL",
                        DslFormula = @"NOT IsNull(^F)",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.DateTime |
                                FilterOperatorValidType.MultiOrOtherSelectPickList,
                        BehaviourType = FilterOperatorBehaviorType.ValueInfered,
                        Type = FilterOperator.IsNotMissing
                    }
                },
                {
                    FilterOperator.IsBetween, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_between_xxx_and_xxx",
                        DescriptionKey = @"filter_is_between",
                        Formula = @"( ^F BETWEEN ^V1 AND ^V2 OR ^F BETWEEN ^V2 AND ^V1 )",
                        DslFormula = @"(^F >= ^V1 AND ^F <= ^V2) OR (^F >= ^V2 AND ^F <= ^V1 )",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Numeric |
                                FilterOperatorValidType.DateTime,
                        BehaviourType = FilterOperatorBehaviorType.Between,
                        Type = FilterOperator.IsBetween
                    }
                },
                {
                    FilterOperator.IsYes, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_yes",
                        DescriptionKey = "Is Yes",
                        Formula = @"^F = 1",
                        DslFormula = @"^F = true",
                        Types = FilterOperatorValidType.Logical,
                        BehaviourType = FilterOperatorBehaviorType.ValueInfered,
                        Type = FilterOperator.IsYes
                    }
                },
                {
                    FilterOperator.IsNo, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_no",
                        DescriptionKey = @"Is No",
                        Formula = @"^F = 0",
                        DslFormula = @"^F = false",
                        Types = FilterOperatorValidType.Logical,
                        BehaviourType = FilterOperatorBehaviorType.ValueInfered,
                        Type = FilterOperator.IsNo
                    }
                },
                {
                    FilterOperator.IsMoreNegativeThan, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_more_negative_than_xxx",
                        DescriptionKey = @"Is more negative than",
                        Formula = @"^F < ^V1",
                        Types = FilterOperatorValidType.Numeric,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsMoreNegativeThan
                    }
                },
                {
                    FilterOperator.IsMoreNegativeOrEqualTo, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_more_negative_or_equal_to_xxx",
                        DescriptionKey = @"Is more negative or equal to",
                        Formula = @"^F <= ^V1",
                        Types = FilterOperatorValidType.Numeric,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsMoreNegativeOrEqualTo
                    }
                },
                {
                    FilterOperator.IsLessNegativeThan, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_less_negative_than_xxx",
                        DescriptionKey = @"Is less negative than",
                        Formula = @"^F > ^V1",
                        Types = FilterOperatorValidType.Numeric,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsLessNegativeThan
                    }
                },
                {
                    FilterOperator.IsLessNegativeOrEqualTo, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_is_less_negative_or_equal_to_xxx",
                        DescriptionKey = @"Is less negative or equal to",
                        Formula = @"^F >= ^V1",
                        Types = FilterOperatorValidType.Numeric,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.IsLessNegativeOrEqualTo
                    }
                },
                {
                    FilterOperator.Contains, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_contains_xxx",
                        DescriptionKey = @"Contains",
                        Formula = @"CHARINDEX(^V1, ISNULL(^F, '')) <> 0",
                        DslFormula = @"Contains(^F, ^V1)",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.MultiOrOtherSelectPickList,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.Contains
                    }
                },
                {
                    FilterOperator.DoesNotContain, new FilterOperatorData
                    {
                        DescriptionFormulaKey = @"filter_xxx_does_not_contain_xxx",
                        DescriptionKey = @"Does not contain",
                        Formula = @"CHARINDEX(^V1, ISNULL(^F, '')) = 0",
                        DslFormula = @"Not Contains(^F, ^V1)",
                        Types = FilterOperatorValidType.Character |
                                FilterOperatorValidType.Memo |
                                FilterOperatorValidType.MultiOrOtherSelectPickList,
                        BehaviourType = FilterOperatorBehaviorType.Normal,
                        Type = FilterOperator.DoesNotContain
                    }
                }
        };

        /// <summary>
        /// This is the single lookup point behind Create and ToOperator, and because it is static
        /// it can be called without an instance. Only the IsExpectedButNotRecorded and
        /// IsExpectedButNoInspectionOccurred entries set their matching flag, so a returned object
        /// has those flags true for just those two operators.
        /// </summary>
        public static FilterOperatorData Convert(FilterOperator filterOperator)
        {
            FilterOperatorData _operator;
            // TryGetValue avoids a second lookup and lets a missing key reach the
            // ArgumentException below instead of a KeyNotFoundException.
            if (mappings.TryGetValue(filterOperator, out _operator))
            {
                // Returns the table's own instance, not a copy; FilterOperatorData has public
                // setters, so a property changed on it is seen by every later lookup.
                return _operator;
            }
            // Reached for any FilterOperator value without an entry, including one cast from an
            // undefined integer; the message shows the value through its ToString.
            throw new ArgumentException(string.Format("Cannot convert FilterOperator {0} into a FilterOperator.", filterOperator));
        }
    }
}
