using Xunit;
using Ixrorio.Metadata;
namespace Ixrorio.Core.MatrixGeneration.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Resolves()
        {
            var db = new Database();
            var c = Host.Connect(db);
            var spec = c.Get<IMatrixSpecificationProvider>();
            Assert.NotNull(spec);
            var model = c.Get<IMetaPropertyProviderModel>();
            System.Console.WriteLine("parents: " + System.Linq.Enumerable.Count(model.GetAllParents()));
            foreach (var s in db.Sent) System.Console.WriteLine("SQL: " + s.CommandText.Trim().Replace("\n"," ").Substring(0, System.Math.Min(120, s.CommandText.Trim().Length)));
        }
    }
}
