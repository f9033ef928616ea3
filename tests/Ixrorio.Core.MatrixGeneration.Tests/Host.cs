using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.Security;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Metadata.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrorio.Core.MatrixGeneration.Tests
{
    /// <summary>The module licence as the test hands it in: only the modules it names are activated, no custom modules, no telluric.</summary>
    public class LicensedModules : IActivatedModuleLimiter
    {
        public static readonly HashSet<string> Codes = new HashSet<string> { "CPDM", "ISM" };
        public IEnumerable<T> LimitToActivatedModules<T>(IEnumerable<T> all, Func<T, string> code, Func<T, bool> isCustom) { return all.Where(m => Codes.Contains(code(m)) && !isCustom(m)).ToArray(); }
        public bool HasCustomModule() { return false; }
        public bool HasTelluric() { return false; }
    }

    /// <summary>The user's pipeline selection, as the host's hierarchy tree holds it.</summary>
    public class HierarchySelection : IHierarchySelectionProvider, IRightOfWayAndPipeCodeProvider
    {
        public static readonly List<RightOfWayAndPipeCode> Selected = new List<RightOfWayAndPipeCode>();
        public IEnumerable<RightOfWayAndPipeCode> GetSelectedRightOfWayAndPipeCode() { return Selected.ToArray(); }
        public IEnumerable<RightOfWayAndPipeCode> GetAllRightOfWayAndPipeCode() { return Selected.ToArray(); }
        public RightOfWayAndPipeCode GetRightOfWayAndPipeCodeFor(Guid pipelineId) { return Selected.FirstOrDefault(x => x.PipelineId == pipelineId); }
    }

    /// <summary>What the host registers: the signed-in user, the hierarchy selection and the module licence check it hands in.</summary>
    public class HostRegistry : IImmutableContainerModule
    {
        public static readonly UserProfileModel User = new UserProfileModel(Guid.NewGuid(), "Ann", Guid.NewGuid());
        public void Configure(IConfigContainer c) { ConfigureImmutables(c); }
        public void ConfigureImmutables(IConfigContainer c)
        {
            c.Set(User);
            c.Set<ILoggedInUserProfileIdProvider>(new LoggedInUserProfileIdProvider { UserProfileId = User.Id });
            c.Set<IActivatedModuleLimiter, LicensedModules>();
            c.Set<IHierarchySelectionProvider, HierarchySelection>();
            c.Set<IRightOfWayAndPipeCodeProvider, HierarchySelection>();
        }
    }

    /// <summary>001's bootstrapper over the registries of 001, 007, 008, 009, 012, 010 and the host; each connection container opened through 001's connection factory, with the open transaction the matrix jobs run in, as TransactionBoundary's child containers have it.</summary>
    internal static class Host
    {
        private static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
        {
            var root = new AiCoreBootstrapper().Initialize(new[]
            {
                typeof(AiCoreRegistry).Assembly, typeof(Ixrorio.Contracts.Query.Filters.Primitives.FilterData).Assembly, typeof(CoreRegistry).Assembly,
                typeof(Ixrorio.Core.Dsl.CoreDslRegistry).Assembly, typeof(MetadataRegistry).Assembly, typeof(CoreMatrixGenerationRegistry).Assembly, typeof(Host).Assembly
            }, null, null);
            root.Freeze();
            return root;
        });

        internal static IContainer Connect(ScriptedDb db, Action<IConfigExpression> config = null)
        {
            return Root.Value.Get<IAutoInitializingConnectionContainerFactory>().Create(c => { c.Set<IDbConnection>(x => db).Set(db.BeginTransaction()); config?.Invoke(c); });
        }
    }
}
