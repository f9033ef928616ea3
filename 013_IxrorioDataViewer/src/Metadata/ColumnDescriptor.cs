/*
 * Describes one data-viewer grid column: its caption, data-type code, pick-list settings, the
 * table and field it maps to, and an optional user-enabled expression. The data-type code drives
 * DotNetType, IsPickList, IsReadingType and DataTypeSize, so it must be set before any of those is
 * called. Identity is the table, field and facility code. The table and field pair also yields the
 * MetaPropertyKey through the extension method. The enabled expression is compiled through the
 * injected compiler on its first evaluation, and that compiled delegate is then reused for every
 * later scope.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Dsl;
using Ixrorio.DataViewer.Core.Dsl.Compiler;
using Ixrorio.DataViewer.Metadata.Dsl;

namespace Ixrorio.DataViewer.Metadata
{
    public static class ColumnDescriptorExtensions
    {
        /// <summary>
        /// Returns null unless both Table and Field are set, so callers must handle a missing key;
        /// otherwise the parent key is built from the table name.
        /// </summary>
        public static MetaPropertyKey MetaPropertyKey(this ColumnDescriptor f)
        {
            if (f.Table == null || f.Field == null) return null;
            return new MetaPropertyKey(new MetaParentKey(f.Table), f.Field);
        }
    }

    public class ColumnDescriptor : IEquatable<ColumnDescriptor>, IColumnDescriptorModel
    {
        private readonly IDataViewerExpressionCompiler _runtimeExpressionCompiler;
        private readonly ICurrentDateTime _currentDateTime;
        private readonly ILocalizedStrings _localizedStrings;
        /// <summary>
        /// Cached result of compiling UserEnabledExpression, filled on the first evaluation and
        /// reused afterwards.
        /// </summary>
        private Func<IExpressionContext, object> _compiledExpression;

        public ColumnDescriptor(
            IDataViewerExpressionCompiler runtimeExpressionCompiler,
            ICurrentDateTime currentDateTime,
            ILocalizedStrings localizedStrings)
        {
            _runtimeExpressionCompiler = runtimeExpressionCompiler;
            _currentDateTime = currentDateTime;
            _localizedStrings = localizedStrings;
        }

        public string Caption { get; set; }
        public string DataType { get; set; }

        public decimal? DataTypeSize
        {
            get { return GetDataTypeSize(); }
        }

        public string PickListName { get; set; }

        public PickListDefinition PickListDefinition { get; set; }

        public string Table { get; set; }
        public string Field { get; set; }

        public string FacilityCode { get; set; }

        public string IsRequiredField { get; set; }

        public string ExpressionCaption { get; set; }

        public string UserEnabledExpression { get; set; }

        public bool HasUserEnabledExpression
        {
            get { return !String.IsNullOrWhiteSpace(UserEnabledExpression); }
        }

        /// <summary>
        /// Any result that is not a boolean, such as null or a string, yields false through the
        /// nullable cast.
        /// </summary>
        public bool InvokeUserEnabledExpression(IGridRowExpressionScope scope)
        {
            return (CompiledExpressionForUserEnabledExpression(scope) as bool?).GetValueOrDefault();
        }

        private Func<IExpressionScope, object> CompiledExpressionForUserEnabledExpression
        {
            get
            {
                return s =>
                {
                    // A new context wraps each scope with the clock and the localized strings,
                    // while the compiled delegate itself is shared across all calls.
                    var context = new ExpressionContext(s, _currentDateTime, _localizedStrings);
                    if (_compiledExpression == null)
                    {
                        _compiledExpression = _runtimeExpressionCompiler.Compile(UserEnabledExpression);
                    }
                    return _compiledExpression(context);
                };
            }
        }

        public bool Equals(ColumnDescriptor other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality needs a matching table, field and facility code; the static object.Equals
            // compares the strings by value and treats two nulls as equal.
            return Equals(other.Table, Table) && Equals(other.Field, Field) && Equals(other.FacilityCode, FacilityCode);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The type must match exactly, so an instance of a derived class never equals a
            // ColumnDescriptor.
            if (obj.GetType() != typeof(ColumnDescriptor))
            {
                return false;
            }

            return Equals((ColumnDescriptor) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // FacilityCode is left out of the hash; equal descriptors still hash alike, and
                // descriptors that differ only by facility simply share a hash.
                return ((Table != null ? Table.GetHashCode() : 0)*397) ^ (Field != null ? Field.GetHashCode() : 0);
            }
        }

        public static bool operator ==(ColumnDescriptor left, ColumnDescriptor right)
        {
            // Static object.Equals handles null operands before it calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(ColumnDescriptor left, ColumnDescriptor right)
        {
            return !Equals(left, right);
        }

        public MetaPropertyKey MetaPropertyKey => Ixrorio.DataViewer.Metadata.ColumnDescriptorExtensions.MetaPropertyKey(this);

        public Type DotNetType()
        {
            // For example, "C(10)" on field "StartDate" or with caption "Due date" becomes
            // DateTime?, while "C(10)" elsewhere, or "C(40)", stays string.
            if (DataType.StartsWith("C("))
            {
                if (DataType == "C(10)")
                {
                    if ((MetaPropertyKey != null && MetaPropertyKey.PropertyName.ToLower().Contains("date")) || (!string.IsNullOrEmpty(Caption) && Caption.ToLower().Contains("date")))
                    {
                        return typeof(DateTime?);
                    }
                }

                return typeof (string);
            }
            
            // A comma marks decimal places: "N(10,2)" maps to decimal and "N(5)" maps to int.
            if (DataType.StartsWith("N(") && DataType.Contains(",")) return typeof (decimal);
            if (DataType.StartsWith("N(") && !DataType.Contains(",")) return typeof (int);
            if (DataType == "L") return typeof (bool);
            // The pick-list and reading checks run after the fixed codes, so a "C(...)" column
            // that has a pick-list name still maps to string.
            if (IsPickList()) return typeof (IEnumerable<PickListItem>);
            if (IsReadingType()) return typeof (decimal);
            return typeof (string);
        }

        public bool IsPickList()
        {
            return !string.IsNullOrEmpty(PickListName) || PickListDefinition != null || DataType.StartsWith("P");
        }

        private decimal? GetDataTypeSize()
        {
            // Only "C(n)" codes have a size: "C(40)" is stripped to "40" and parsed as 40; any
            // other code gives null.
            return DataType.StartsWith("C(") ? decimal.Parse(DataType.Replace("C(", "").Replace(")", "")) : (decimal?)null;
        }

        public bool IsReadingType()
        {
            return DataType == "S1" ||
                   DataType == "S2" ||
                   DataType == "D1" ||
                   DataType == "D2" ||
                   DataType == "V1" ||
                   DataType == "V2" ||
                   DataType == "A1" ||
                   DataType == "A2" ||
                   DataType == "FMT_MIN" ||
                   DataType == "FMT_MAX" ||
                   DataType == "FMT_AVG";
        }
    }
}
