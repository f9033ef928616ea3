using System;
using System.Linq;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Primitives;
using Xunit;
using Xunit.Abstractions;
namespace Ixrorio.Metadata.Tests
{
    public class Cols : ISqlExpressionContext
    {
        public string GetFieldValue(string owner, string property, string trait) { return "[" + owner + "].[" + property + "]"; }
        public string GetDerivedValueExpression(MetaPropertyKey propertyKey) { throw new NotSupportedException(); }
    }
    public class Scratch
    {
        private readonly ITestOutputHelper o; public Scratch(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Try()
        {
            var c = MetadataChain.Connect(new ScriptedDb());
            try { o.WriteLine(c.Get<ISqlExpressionCompiler>().Compile("$BasedOnMode.Route")(new Cols())); } catch (Exception e) { o.WriteLine(e.ToString().Substring(0, 600)); }
            try { var f = c.Get<IRuntimeExpressionCompiler>().Compile("IIF($BasedOnMode.Route, 'r', 's')"); o.WriteLine("compiled"); } catch (Exception e) { o.WriteLine(e.ToString().Substring(0, 600)); }
        }
    }
}
