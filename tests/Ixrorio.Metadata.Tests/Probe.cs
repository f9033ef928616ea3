using System;
using System.Linq;
using Xunit;
namespace Ixrorio.Metadata.Tests
{
    public class Probe
    {
        [Fact]
        public void ResolveAll()
        {
            var child = MetadataChain.Connect(new ScriptedDb());
            var log = new System.Text.StringBuilder();
            foreach (var t in typeof(MetadataRegistry).Assembly.GetTypes().Where(t => t.IsInterface && t.IsPublic && !t.IsGenericTypeDefinition).OrderBy(t => t.FullName))
            {
                try { var o = child.Get(t); log.AppendLine("OK   " + t.FullName + " -> " + o.GetType().Name); }
                catch (Exception e) { var i = e; while (i.InnerException != null) i = i.InnerException; log.AppendLine("FAIL " + t.FullName + " : " + i.Message.Split('\n')[0]); }
            }
            System.IO.File.WriteAllText("/tmp/probe012.txt", log.ToString());
        }
    }
}
