using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Queries;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Metadata.MetaSpecification.Model;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Primitives;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrorio.Metadata.Tests
{
    /// <summary>The module licence as the test hands it in: ILIM and custom modules are not activated.</summary>
    public class TestLimiter : IActivatedModuleLimiter
    {
        public static bool Telluric;
        public IEnumerable<T> LimitToActivatedModules<T>(IEnumerable<T> all, Func<T, string> code, Func<T, bool> isCustom) { return all.Where(m => code(m) != "ILIM" && !isCustom(m)).ToArray(); }
        public bool HasCustomModule() { return false; }
        public bool HasTelluric() { return Telluric; }
    }

    /// <summary>The module list the application's query (absent here) answers: an installed, a licensed-separately and a custom module.</summary>
    public class ModuleListHandler : IQueryHandler<GetModuleListItemsForUserQuery, ModuleListItemsResult>
    {
        public ModuleListItemsResult HandleQuery(GetModuleListItemsForUserQuery query)
        {
            return new ModuleListItemsResult(new[]
            {
                new ModuleListItem { ModuleCode = new ModuleCode("CUS"), Acronym = "CUS", IsUserDefined = true, Order = 0 },
                new ModuleListItem { ModuleCode = new ModuleCode("ILIM"), Acronym = "ILIM", Order = 5 },
                new ModuleListItem { ModuleCode = new ModuleCode("VM"), Acronym = "VM", Order = 3 },
                new ModuleListItem { ModuleCode = new ModuleCode("CPDM"), Acronym = "CPDM", Order = 1 }
            });
        }
    }

    /// <summary>The output classes as the caller hands them in: a spreadsheet dataview of the UV facility type and the change log's selection grid.</summary>
    public abstract class TestOutputClass : IOutputClass
    {
        public static readonly FacilitySpecificOutput Spreadsheet = Output(OutputMedium.Output, "UV"), ChangeLog = Output(OutputMedium.TabularSelectionGrid);
        private readonly OutputClassType type;
        protected TestOutputClass(OutputClassType type, params IFacilitySpecificOutput[] outputs) { this.type = type; FacilitySpecificOutputs = outputs; }

        private static FacilitySpecificOutput Output(OutputMedium medium, params string[] codes)
        {
            return new FacilitySpecificOutput(FacilitySpecificOutputTypeMode.SingleFacilityType, medium, codes.Select(x => new FacilityCode(x)).ToArray())
            {
                Id = Guid.NewGuid(), FacilitySpecificOutputInstances = new[] { new FacilitySpecificOutputInstance("Readings") { Id = Guid.NewGuid(), IsGeneratedInstance = true } }
            };
        }

        public Func<IFacilitySpecificOutput, bool> CanBeBasedOnExportedList { get { return x => false; } }
        public Func<IFacilitySpecificOutput, bool> CanBeBasedOnROW { get { return x => true; } }
        public Func<IFacilitySpecificOutput, bool> CanBeBasedOnRoute { get { return x => false; } }
        public Func<IFacilitySpecificOutput, bool> CanBeBasedOnSchedule { get { return x => false; } }
        public IEnumerable<IFacilitySpecificOutput> FacilitySpecificOutputs { get; set; }
        public OutputClassType OutputClassType { get { return type; } }
        public OutputOptionSpecification OutputOptionSpecification { get { return null; } }
        public Func<IFacilitySpecificOutput, PropertyTemplateContext> PropertyTemplateContext { get { return x => default(PropertyTemplateContext); } }
    }

    public class SpreadsheetOutputClass : TestOutputClass { public SpreadsheetOutputClass() : base(OutputClassType.SpreadsheetDataview, Spreadsheet) { } }

    public class ChangeLogOutputClass : TestOutputClass { public ChangeLogOutputClass() : base(OutputClassType.ChangeLog, ChangeLog) { } }

    public class TestRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer c) { ConfigureImmutables(c); }
        public void ConfigureImmutables(IConfigContainer c)
        {
            c.Set<IOutputClass, SpreadsheetOutputClass>();
            c.Set<IOutputClass, ChangeLogOutputClass>();
            c.Set<IActivatedModuleLimiter, TestLimiter>();
            c.Set<IQueryHandler<GetModuleListItemsForUserQuery, ModuleListItemsResult>, ModuleListHandler>();
        }
    }

    /// <summary>Columns as the SQL builder writes them.</summary>
    public class SqlColumns : Ixrorio.Core.Dsl.ISqlExpressionContext
    {
        public string GetFieldValue(string owner, string property, string trait) { return "[" + owner + "].[" + property + "]"; }
        public string GetDerivedValueExpression(Ixrorio.Core.Primitives.MetaPropertyKey propertyKey) { throw new NotSupportedException(); }
    }

    /// <summary>001's bootstrapper over 001, 007, 008, 009, 011, 012 and this assembly; each connection container opened through 001's connection factory, which warms the connection's metadata.</summary>
    public static class MetadataChain
    {
        public static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
        {
            var root = new AiCoreBootstrapper().Initialize(new[]
            {
                typeof(AiCoreRegistry).Assembly, typeof(Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputClassType).Assembly,
                typeof(Ixrorio.Core.CoreRegistry).Assembly, typeof(Ixrorio.Core.Dsl.CoreDslRegistry).Assembly,
                typeof(IActivatedModuleLimiter).Assembly, typeof(MetadataRegistry).Assembly, typeof(MetadataChain).Assembly
            }, null, null);
            root.Freeze();
            return root;
        });

        public static IContainer Connect(ScriptedDb db, Action<IConfigExpression> config = null)
        {
            return Root.Value.Get<IAutoInitializingConnectionContainerFactory>().Create(c => { c.Set<IDbConnection>(x => db); config?.Invoke(c); });
        }
    }
}
