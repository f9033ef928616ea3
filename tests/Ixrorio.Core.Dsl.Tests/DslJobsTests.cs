using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Ixrorio.Core.Dsl.Ast;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.Primitives;
using Xunit;

namespace Ixrorio.Core.Dsl.Tests
{
    // What the host (metadata / DataViewer) supplies to the expression language: property types,
    // object-variable types, captions, and the values an expression reads when it runs.
    public class FieldTypes : IDslPropertyTypeResolver
    {
        public Type GetDotNetTypeFor(DslProperty p)
        {
            if (p.Trait != "Value") return typeof(string);
            switch (p.Property)
            {
                case "Voltage": return typeof(decimal);
                case "Count": return typeof(int?);
                case "Taken": return typeof(DateTime);
                case "Active": return typeof(bool);
                default: return typeof(string);
            }
        }
    }

    public class ObjectTypes : IDslObjectPropertyTypeResolver
    {
        public Type GetType(string objectName, string propertyName) { return objectName == "FacilityName" ? typeof(string) : typeof(object); }
    }

    public class Captions : IFieldComputerCaptionProvider
    {
        public string GetCaption(DslProperty key) { return GetCaption(key, null, null); }
        public string GetCaption(DslProperty key, int? index, MetaParentKey[] indexParentKeys) { return key.Property + (index.HasValue ? "-" + index : ""); }
    }

    public class FacilityNameSql : IDslExpressionSqlStatementBuilderStrategy
    {
        public bool CanBuild(string objectName) { return objectName == "FacilityName"; }
        public string Build(string objectName, string variableName) { return "@facilityName"; }
    }

    public class HostRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer container) { ConfigureImmutables(container); }

        public void ConfigureImmutables(IConfigContainer container)
        {
            container.Set<IDslPropertyTypeResolver, FieldTypes>();
            container.Set<IDslObjectPropertyTypeResolver, ObjectTypes>();
            container.Set<IFieldComputerCaptionProvider, Captions>();
            container.Set<IDslExpressionSqlStatementBuilderStrategy, FacilityNameSql>();
        }
    }

    public class Row : IExpressionContext
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public object GetFieldValue(string owner, string property, string trait) { Values.TryGetValue(owner + "." + property, out var v); return v; }
        public DateTime GetCurrentDateTime() { return new DateTime(2024, 5, 17, 9, 30, 0); }
        public object GetObjectVariableValue(string objectName, string variableName) { return objectName + ":" + variableName; }
        public object GetLocalizedString(string key, params object[] values) { return key + "(" + string.Join(",", values) + ")"; }
        public Guid GetNewGuid() { return Guid.Empty; }
    }

    public class Columns : ISqlExpressionContext
    {
        public string GetFieldValue(string owner, string property, string trait) { return "[" + owner + "].[" + property + "]"; }
        public string GetDerivedValueExpression(MetaPropertyKey propertyKey) { throw new NotSupportedException(); }
    }

    /// <summary>The container as the program builds it: 001's bootstrapper over 001, 008, 009 and the host stand-ins above.</summary>
    internal static class Dsl
    {
        private static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
            new AiCoreBootstrapper().Initialize(
                new[] { typeof(AiCoreRegistry).Assembly, typeof(IxrorioException).Assembly, typeof(CoreDslRegistry).Assembly, typeof(Dsl).Assembly },
                null, null));

        internal static T Get<T>() { return Root.Value.Get<T>(); }

        internal static object Run(string expression, Row row = null) { return Get<IRuntimeExpressionCompiler>().Compile(expression)(row ?? new Row()); }

        internal static string Sql(string expression) { return Get<ISqlExpressionCompiler>().Compile(expression)(new Columns()); }
    }

    public class DslJobsTests
    {
        private static T Get<T>() { return Dsl.Get<T>(); }

        // ---- one test a job ----

        [Fact]
        public void Parses_with_each_grammar_through_its_own_parser()
        {
            var common = Get<ICommonDslParser>().Parse("${Reading.Voltage} + 1");
            var fieldComputer = Get<IFieldComputerDslParser>().Parse("ABS(-2)");

            var binary = Assert.IsType<BinaryExpressionNode>(common);
            Assert.Equal("+", binary.Op);
            Assert.Equal(new DslProperty("Reading", "Voltage", "Value"), Assert.IsType<SystemFieldNode>(binary.Left).DslProperty);
            Assert.Equal("ABS", Assert.IsType<FunctionNode>(fieldComputer).FunctionName);
            Assert.Throws<IxrorioException>(() => Get<IFieldComputerDslParser>().Parse("#{TODAY}"));
        }

        [Fact]
        public void Compiles_to_a_runtime_function_over_the_context()
        {
            var check = Get<IRuntimeExpressionCompiler>().Compile("IIF(${Reading.Voltage} > 0.85, 'ok', 'low ' + ${Site.Name})");
            var row = new Row();
            row.Values["Reading.Voltage"] = 0.9m;
            Assert.Equal("ok", check(row));
            row.Values["Reading.Voltage"] = 0.5m;
            row.Values["Site.Name"] = "North";
            Assert.Equal("low North", check(row));
        }

        [Fact]
        public void Compiles_to_sql()
        {
            Assert.Equal("[Reading].[Voltage] >= 0.85 AND @facilityName = N'O''Hara'",
                Dsl.Sql("${Reading.Voltage} >= 0.85 AND $FacilityName.ABC = 'O''Hara'"));
        }

        [Fact]
        public void Compiles_to_field_computer_syntax()
        {
            Assert.Equal("iif([Voltage-2] == 1 && .t., 'a', alltrim( [Name-2] ))",
                Get<IFieldComputerExpressionCompiler>().Compile("IIF(${Reading.Voltage} = 1 AND true, 'a', TRIM(${Site.Name}))", 2, null));
            Assert.Equal("[Name] == 'O''Hara'", Get<IFieldComputerExpressionCompiler>().Compile("${Site.Name} = 'O''Hara'"));
        }

        [Fact]
        public void Compiles_to_culture_specific_text()
        {
            Assert.Equal("${Reading.Taken} > DATE('31.01.2020 00:00:00') AND ${Reading.Voltage} < 1.5",
                Get<ICultureDependentExpressionCompiler>().Compile("${Reading.Taken} > Date('2020-01-31') AND ${Reading.Voltage} < 1.5", new CultureInfo("de-DE")));
            Assert.Equal("${Site.Name} = 'O''Hara'", Get<ICultureDependentExpressionCompiler>().Compile("${Site.Name} = 'O''Hara'", new CultureInfo("de-DE")));
        }

        [Fact]
        public void Compiles_to_the_properties_it_depends_on()
        {
            var dependencies = Get<IDependentPropertyExpressionCompiler>().Compile("${A.B} + ${A.B} * LEN(${C.D.Caption})");
            Assert.Equal(new[] { new DslProperty("A", "B", "Value"), new DslProperty("C", "D", "Caption") }, dependencies.ToArray());
        }

        [Fact]
        public void Compiles_to_a_simple_ui_expression()
        {
            var simple = Get<ISimpleUiExpressionCompiler>().Compile(" ${Site.Name} <> 'North' ");
            Assert.True(simple.IsSimpleExpression);
            Assert.Equal(new[] { "${Site.Name.Value}", "<>", "'North'" }, new[] { simple.Left, simple.Operator, simple.Right });
            Assert.False(Get<ISimpleUiExpressionCompiler>().Compile("${A.B} + 1 > 2").IsSimpleExpression);
        }
    }

    public class DslRulesTests
    {
        private static T Get<T>() { return Dsl.Get<T>(); }

        private static object Run(string expression, decimal? voltage = null)
        {
            var row = new Row();
            row.Values["Reading.Voltage"] = voltage;
            return Dsl.Run(expression, row);
        }

        private static string Sql(string expression) { return Dsl.Sql(expression); }

        [Fact]
        public void Operators_bind_by_precedence_and_parentheses_override_it()
        {
            Assert.Equal(7, Run("1 + 2 * 3"));
            Assert.Equal(9, Run("(1 + 2) * 3"));
            Assert.Equal(true, Run("true OR false AND false"));
            Assert.Equal(false, Run("(true OR false) AND false"));
            Assert.Equal(true, Run("NOT 1 = 2"));
            Assert.Equal(true, Run("1 + 1 = 2 AND 3 > 2"));
            Assert.Equal("(1 + 2) * 3", Sql("(1 + 2) * 3"));
        }

        [Fact]
        public void Like_binds_tighter_than_or()
        {
            var row = new Row();
            row.Values["Site.Name"] = "North";
            Assert.Equal(true, Dsl.Run("${Site.Name} = 'South' OR ${Site.Name} LIKE 'N*'", row));
        }

        [Fact]
        public void Errors_are_reported_with_their_position()
        {
            var syntax = Assert.Throws<IxrorioException>(() => Get<ICommonDslParser>().Parse("1 + * 2"));
            Assert.StartsWith("At position 4,", syntax.Message);
            var fieldComputer = Assert.Throws<IxrorioException>(() => Get<IFieldComputerDslParser>().Parse("IIF(1, 2"));
            Assert.StartsWith("At position 8,", fieldComputer.Message);

            var types = Assert.Throws<IxrorioException>(() => Get<IRuntimeExpressionCompiler>().Compile("'a' + 1"));
            Assert.Equal("You may not use the 'ADD' operator in combination with String, Int32 values.", types.Message);
            Assert.Throws<IxrorioException>(() => Get<IRuntimeExpressionCompiler>().Compile("IIF(1, 'a', 'b')"));
            Assert.Throws<IxrorioException>(() => Get<ISqlExpressionCompiler>().Compile("$Unknown.X = 1")(new Columns()));
        }

        [Fact]
        public void Nulls_propagate_through_values_and_compare_as_in_the_sql()
        {
            Assert.Null(Run("${Reading.Voltage} + 1"));
            Assert.Equal(1.5m, Run("${Reading.Voltage} + 1", 0.5m));
            Assert.Equal(true, Run("${Reading.Voltage} = null"));
            Assert.Equal(false, Run("${Reading.Voltage} > 0"));
            Assert.Equal(0m, Run("NVL(${Reading.Voltage}, 0)"));
            Assert.Equal(true, Run("ISNULL(${Reading.Voltage})"));
            Assert.Null(Run("MIN([3, ${Reading.Voltage}])"));
            Assert.Null(Run("ICASE(${Reading.Voltage} > 1, 'high')"));

            Assert.Equal("[Reading].[Voltage] IS NULL", Sql("${Reading.Voltage} = null"));
            Assert.Null(Get<IFieldComputerExpressionCompiler>().Compile("${Reading.Voltage} = null"));
            Assert.Null(Get<IFieldComputerExpressionCompiler>().Compile("NOT (${Reading.Voltage} = null)"));
        }

        [Fact]
        public void Types_resolve_from_literals_fields_operators_and_functions()
        {
            var types = Get<IRuntimeExpressionTypeResolver>();
            Assert.Equal(typeof(int?), types.GetTypeFor("1 + 2"));
            Assert.Equal(typeof(decimal?), types.GetTypeFor("1 + 2.5"));
            Assert.Equal(typeof(int?), types.GetTypeFor("${Reading.Count} * 2"));
            Assert.Equal(typeof(decimal?), types.GetTypeFor("IIF(true, 1, ${Reading.Voltage})"));
            Assert.Equal(typeof(bool), types.GetTypeFor("${Site.Name} LIKE 'N*'"));
            Assert.Equal(typeof(DateTime?), types.GetTypeFor("${Reading.Taken} + 1"));
            Assert.Equal(typeof(string), types.GetTypeFor("$FacilityName.ABC"));
            Assert.Null(types.GetTypeFor("null"));

            // the SQL builder casts by the resolved types
            Assert.Equal("[Site].[Name] = CONVERT(NVARCHAR(MAX), [Reading].[Count])", Sql("${Site.Name} = ${Reading.Count}"));
            Assert.Equal("DATEADD(d, (2 * -1), [Reading].[Taken])", Sql("${Reading.Taken} - 2"));
        }

        [Fact]
        public void A_predicate_used_as_a_value_is_1_when_it_holds()
        {
            Assert.Equal("[Reading].[Active] = CASE WHEN ([Reading].[Voltage] > 1) THEN 1 ELSE 0 END",
                Sql("${Reading.Active} = (${Reading.Voltage} > 1)"));
        }

        [Fact]
        public void Braces_in_a_string_of_a_condition_reach_the_sql()
        {
            Assert.Equal("[Site].[Name] = N'{none}' AND [Reading].[Voltage] > 1", Sql("${Site.Name} = '{none}' AND ${Reading.Voltage} > 1"));
        }

        [Fact]
        public void Functions_follow_the_sql_they_compile_to()
        {
            Assert.Equal(3, Run("DateDiff(day, Date('2020-01-03 12:00'), Date('2020-01-01'))"));
            Assert.Equal(-1, Run("Date('2020-01-01') - Date('2020-01-01 06:00')"));
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // a date literal reads the same on a day/month machine as the filter builder writes it
                CultureInfo.CurrentCulture = new CultureInfo("en-GB");
                Assert.Equal(new DateTime(2020, 1, 5), Run("Date('01/05/2020')"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal(new DateTime(2024, 6, 1), Run("FirstOfMonth(AddMonths(1, #{TODAY}))"));
            Assert.Equal(0.1m, Run("ShuntRatingToFactor('5A/50mV')"));
            Assert.Equal(3m, Run("ROUND(2.5, 0)"));
            Assert.Equal(2.4m, Run("ROUND(2.49, 1, 1)"));
            Assert.Equal("bcd", Run("SUBSTRING('abcdef', 2, 3)"));
            Assert.Equal("  3.1", Run("STR(3.14159, 5, 1)"));
            Assert.Equal(true, Run("'North Yard' LIKE 'North*'"));
            Assert.Equal(1, Run("MIN([3, 1, 2])"));
            Assert.Equal(true, Run("BETWEEN(5, 10, 1)"));
            Assert.Equal("mid", Run("ICASE(2 > 3, 'high', 2 > 1, 'mid', 'low')"));
            Assert.Equal("LowReading(North,2)", Run("LOCALIZE(LowReading, 'North', 2)"));
        }
    }
}
