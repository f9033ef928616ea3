/*
 * Reads and writes the PropertyOverride rows behind MetaPropertyOverride entities. Each method
 * makes its own command from the factory and disposes it before returning. Writes are
 * parameterized statements. Reads bind the shared DTO reader to the data reader, read every row
 * and copy the results into an array. Lookups and deletes by Id use a scalar parameter for one
 * Guid and a GuidList table-valued parameter for several. The name-based methods match on parent,
 * property, attribute and value columns, some of them by property-name prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    public class MetaPropertyOverrideRepository : IMetaPropertyOverrideRepository
    {
		private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Every read method shares this instance and rebinds it with Init, so reads on one
        /// repository instance must not overlap.
        /// </summary>
        private readonly IDtoDataReader<MetaPropertyOverride> _dtoDataReader;

        public MetaPropertyOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<MetaPropertyOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        /// <summary>
        /// Inserts the entity and writes the database-generated Id back onto the same instance it
        /// returns. Example: an entity with no Id comes back carrying the Guid the INSERT produced.
        /// </summary>
        public MetaPropertyOverride Create(MetaPropertyOverride entity)
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				// OUTPUT INSERTED.Id goes into the @i table variable and is then selected, so
				// ExecuteScalar reads the new Id as the first column of the single row.
				cmd.CommandText = 
                    @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO PropertyOverride (AttributeName, ParentName, PropertyName, Value)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@attributeName, @parentName, @propertyName, @value) 
                                      SELECT Id FROM @i";
				cmd.AddParameter("@attributeName", entity.AttributeName);
				cmd.AddParameter("@parentName", entity.ParentName);
				cmd.AddParameter("@propertyName", entity.PropertyName);
				// A null AttributeValue is sent as DBNull.Value, because ADO.NET treats a
				// parameter whose Value is null as not supplied. Update uses the same mapping.
				cmd.AddParameter("@value", (object)entity.AttributeValue ?? DBNull.Value);
				var id = (Guid)cmd.ExecuteScalar();
				entity.Id = id;
				return entity;
			}
		}

        /// <summary>
        /// Overwrites all four columns of the row whose Id matches entity.Id. An Id with no row
        /// changes nothing and raises no error.
        /// </summary>
        public void Update(MetaPropertyOverride entity)
        {
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText =
                    @" UPDATE PropertyOverride 
                                      SET AttributeName = @attributeName, ParentName = @parentName, PropertyName = @propertyName, 
                                        Value = @value
                                      WHERE Id = @id ";
                cmd.AddParameter("@id", entity.Id);
                cmd.AddParameter("@attributeName", entity.AttributeName);
                cmd.AddParameter("@parentName", entity.ParentName);
                cmd.AddParameter("@propertyName", entity.PropertyName);
                cmd.AddParameter("@value", (object)entity.AttributeValue ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        public void Delete(params Guid[] guids)
        {
            if(guids.Length == 0)
                return;
            using (var cmd = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    cmd.CommandText =
                        @" DELETE FROM PropertyOverride 
                                          WHERE Id = @guid ";
                    cmd.AddParameter("@guid", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // SqlDbType.Structured marks a table-valued parameter, and TypeName names the
                    // GuidList table type whose guid column the join reads.
                    var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                    // The anonymous property name idTable matches the @idTable that the query
                    // joins on.
                    cmd.Where(new { idTable });
                    cmd.CommandText = 
                        @" DELETE t FROM PropertyOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads overrides by Id, splitting one Id from many as Delete does. Ids with no row are
        /// simply missing, so the result can be shorter than the input.
        /// </summary>
        public MetaPropertyOverride[] GetById(params Guid[] guids)
        {
			// Empty input returns an empty array without opening a command.
			if(guids.Length == 0)
				return new MetaPropertyOverride[0];

			IEnumerable<MetaPropertyOverride> result;
			using (var cmd = _commandFactory.CreateNew())
			{
                if (guids.Length == 1)
                {
                    cmd.CommandText =
                        @" SELECT AttributeName, Id, ParentName, PropertyName, Value
                                          FROM PropertyOverride
                                          WHERE Id = @id";
                    cmd.AddParameter("@id", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                    cmd.Where(new { idTable });
                    cmd.CommandText = 
                        @" SELECT AttributeName, Id, ParentName, PropertyName, Value
                                          FROM PropertyOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
				// Every read method selects the same five columns, so one DTO reader can serve
				// them all.
				using (var reader = cmd.ExecuteReader())
				{
					_dtoDataReader.Init(reader);
					result = _dtoDataReader.ReadAll();
				}
			}
			return result.ToArray();
        }

        /// <summary>
        /// Deletes every override under parentName whose PropertyName starts with propertyName.
        /// Example: Foo removes Foo, Foo1 and FooBar. A % or _ inside propertyName acts as a LIKE
        /// wildcard, and an empty propertyName matches every property of the parent.
        /// </summary>
        public void DeleteByParentNameAndPropertyNameStart(string parentName, string propertyName)
        {
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @"  DELETE FROM PropertyOverride
                        WHERE ParentName = @parentName
                        AND PropertyName LIKE @propertyName + '%' ";
                cmd.AddParameter("@parentName", parentName);
                cmd.AddParameter("@propertyName", propertyName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Exact-match counterpart of the prefix delete above; it removes all attributes of one
        /// property.
        /// </summary>
        public void DeleteByParentNameAndPropertyName(string parentName, string propertyName)
        {
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @"  DELETE FROM PropertyOverride
                        WHERE ParentName = @parentName
                        AND PropertyName = @propertyName ";
                cmd.AddParameter("@parentName", parentName);
                cmd.AddParameter("@propertyName", propertyName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Like the prefix delete, but limited to one attribute name. Example: parent P, prefix Foo
        /// and attribute Caption remove the Caption overrides on Foo and FooBar and keep their
        /// other attributes.
        /// </summary>
        public void DeleteByParentNameAndPropertyNameStartAndAttributeName(string parentName, string propertyName, string attributeName)
        {
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @"  DELETE FROM PropertyOverride
                        WHERE ParentName = @parentName
                        AND PropertyName LIKE @propertyName + '%' 
                        AND AttributeName = @attributeName ";
                cmd.AddParameter("@parentName", parentName);
                cmd.AddParameter("@propertyName", propertyName);
                cmd.AddParameter("@attributeName", attributeName);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the overrides for one exact parent, property and attribute triple. Nothing in
        /// the query limits this to one row, so the result is an array.
        /// </summary>
        public MetaPropertyOverride[] GetByParentNameAndPropertyNameAndAttributeName(string parentName, string propertyName, string attributeName)
        {
			IEnumerable<MetaPropertyOverride> result;
			using (var cmd = _commandFactory.CreateNew())
			{
				cmd.CommandText = 
                    @"   SELECT AttributeName, Id, ParentName, PropertyName, Value
                                        FROM PropertyOverride
                                        WHERE ParentName = @parentName
                                        AND PropertyName = @propertyName
                                        AND AttributeName = @attributeName ";
				cmd.AddParameter("@parentName", parentName);
				cmd.AddParameter("@propertyName", propertyName);
				cmd.AddParameter("@attributeName", attributeName);
				using (var reader = cmd.ExecuteReader())
				{
					_dtoDataReader.Init(reader);
					result = _dtoDataReader.ReadAll();
				}
			}
			return result.ToArray();
        }

        /// <summary>
        /// Value is compared exactly, so for CaptionExpression rows the caller must pass the quoted
        /// form that MetaPropertyOverride.ChangeValue stored, not the raw caption.
        /// </summary>
        public void DeleteByParentNameAndPropertyNameAndAttributeNameAndAttributeValue(string parentName, string propertyName, string attributeName, string attributeValue)
        {
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @"  DELETE FROM PropertyOverride
                        WHERE ParentName = @parentName
                        AND PropertyName = @propertyName 
                        AND AttributeName = @attributeName
                        AND Value = @attributeValue ";
                cmd.AddParameter("@parentName", parentName);
                cmd.AddParameter("@propertyName", propertyName);
                cmd.AddParameter("@attributeName", attributeName);
                cmd.AddParameter("@attributeValue", attributeValue);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns every attribute override of one exact property.
        /// </summary>
        public MetaPropertyOverride[] GetByParentNameAndPropertyName(string parentName, string propertyName)
        {
            IEnumerable<MetaPropertyOverride> result;
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText =
                    @"   SELECT AttributeName, Id, ParentName, PropertyName, Value
                                        FROM PropertyOverride
                                        WHERE ParentName = @parentName
                                        AND PropertyName = @propertyName ";
                cmd.AddParameter("@parentName", parentName);
                cmd.AddParameter("@propertyName", propertyName);
                using (var reader = cmd.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns the overrides for one attribute name across all parents and properties.
        /// </summary>
        public MetaPropertyOverride[] GetByAttributeName(string attributeName)
        {
            IEnumerable<MetaPropertyOverride> result;
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText =
                    @"   SELECT AttributeName, Id, ParentName, PropertyName, Value
                                        FROM PropertyOverride
                                        WHERE AttributeName = @attributeName ";
                cmd.AddParameter("@attributeName", attributeName);
                using (var reader = cmd.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }
            return result.ToArray();
        }
    }
}
