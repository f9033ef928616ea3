using System;
using System.Data;
using System.Linq;
using System.IO;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Meldemex.Core.Tests;
using Ixrorio.Metadata.MetaModules;
using Xunit;

namespace Ixrorio.Metadata.Tests
{
    public class ProbeLimiter : IActivatedModuleLimiter
    {
        public System.Collections.Generic.IEnumerable<T> LimitToActivatedModules<T>(System.Collections.Generic.IEnumerable<T> all, Func<T, string> code, Func<T, bool> custom) { return all.Where(m => code(m) != "ILIM"); }
        public bool HasCustomModule() { return false; }
        public bool HasTelluric() { return false; }
    }
    public class ProbeRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer c) { ConfigureImmutables(c); }
        public void ConfigureImmutables(IConfigContainer c)
        {
            c.Set<IDbConnection>(x => new OpenConnection());
            c.Set<IActivatedModuleLimiter, ProbeLimiter>();
        }
    }
    public class Probe
    {
        [Fact]
        public void ResolveAll()
        {
            var asm = new[] { typeof(AiCoreRegistry).Assembly, typeof(Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputClassType).Assembly, typeof(Ixrorio.Core.CoreRegistry).Assembly,
                typeof(Ixrorio.Core.Dsl.CoreDslRegistry).Assembly, typeof(IActivatedModuleLimiter).Assembly, typeof(MetadataRegistry).Assembly, typeof(Probe).Assembly };
            var root = new AiCoreBootstrapper().Initialize(asm, null, null);
            root.Freeze();
            var child = root.CreateChildContainer();
            var log = new System.Text.StringBuilder();
            foreach (var t in typeof(MetadataRegistry).Assembly.GetTypes().Where(t => t.IsInterface && t.IsPublic && !t.IsGenericTypeDefinition).OrderBy(t => t.FullName))
            {
                try { var o = child.Get(t); log.AppendLine("OK   " + t.FullName + " -> " + o.GetType().Name); }
                catch (Exception e) { var i = e; while (i.InnerException != null) i = i.InnerException; log.AppendLine("FAIL " + t.FullName + " : " + i.GetType().Name + " " + i.Message.Split('\n')[0]); }
            }
            File.WriteAllText("/tmp/probe012.txt", log.ToString());
        }
    }
}
