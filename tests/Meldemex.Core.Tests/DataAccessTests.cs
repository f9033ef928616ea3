using System;
using System.Data;
using System.Data.SqlClient;
using Meldemex.Core.Extensions;
using Xunit;

namespace Meldemex.Core.Tests
{
    /// <summary>SQL Server can't be had here: the command is checked as built, and the readers run over a DataTable.</summary>
    public class DataAccessTests
    {
        [Fact]
        public void Where_turns_an_anonymous_object_into_parameters_and_a_list_into_a_table_valued_parameter()
        {
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
            var command = new SqlCommand("select * from dbo.Facility where Code = @Code and Id in (select * from @Ids)")
                .Where(new { Code = "CP1", Note = (string)null, Ids = new { TypeName = "dbo.IdList", Values = ids } });

            var parameters = (SqlParameterCollection)command.Parameters;
            Assert.Equal("CP1", parameters["Code"].Value);
            Assert.Equal(DBNull.Value, parameters["Note"].Value);
            Assert.Equal("dbo.IdList", parameters["Ids"].TypeName);
            var table = (DataTable)parameters["Ids"].Value;
            Assert.Single(table.Columns);
            Assert.Equal(ids[2].ToString(), table.Rows[2][0].ToString());
        }

        [Fact]
        public void Reader_extensions_map_nulls_to_defaults()
        {
            var table = new DataTable();
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Value", typeof(decimal));
            table.Rows.Add("CP1", 1.5m);
            table.Rows.Add(DBNull.Value, DBNull.Value);

            using (var reader = table.CreateDataReader())
            {
                Assert.True(reader.Read());
                Assert.Equal("CP1", reader.SafeGet<string>("Code"));
                Assert.Equal(1.5m, reader.GetNullable<decimal>(1));
                Assert.True(reader.Read());
                Assert.Null(reader.SafeGet<string>(0));
                Assert.Null(reader.GetNullable<decimal>(1));
            }
        }
    }
}
