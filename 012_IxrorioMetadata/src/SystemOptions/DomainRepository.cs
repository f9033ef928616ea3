/*
 * Reads and writes Domain entities in the Domain table with raw SQL, building each command from
 * the injected factory and disposing it within the same call. Null LdapPath and Name are written
 * as SQL NULL, and Create and Merge copy the resulting Id back onto the passed entity. Id lists
 * are handled in three ways: an empty list returns at once, one id uses a scalar parameter, and
 * several go in as one table-valued parameter joined against the table.
 */
using System;
using System.ComponentModel.Composition;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Data;
using Ixrorio.Core;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions
{
	public class DomainRepository :  IDomainRepository
	{
		private readonly IDbCommandFactory _commandFactory;
		/// <summary>
		/// Shared by GetById and GetAll, which re-Init it with the current data reader before every
		/// ReadAll.
		/// </summary>
		private readonly IDtoDataReader<Framework.Domain> _dtoDataReader;

		public DomainRepository(IDbCommandFactory commandFactory, IDtoDataReader<Framework.Domain> dtoDataReader)
		{
			_commandFactory = commandFactory;
			_dtoDataReader = dtoDataReader;
		}

		public Framework.Domain Create(Framework.Domain entity)
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				// The OUTPUT clause writes the new row's Id into a table variable and the final
				// SELECT returns it, so ExecuteScalar reads the database-generated key from the
				// first column of the first row.
				cmd.CommandText = @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO Domain (LDAPPath, Name)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@ldapPath, @name) 
                                      SELECT Id FROM @i";
				// Casting to object lets ?? swap a null string for DBNull.Value, so the column
				// gets SQL NULL instead of the parameter being sent without a value.
				cmd.AddParameter("@ldapPath", ((object)entity.LdapPath) ?? DBNull.Value);
				cmd.AddParameter("@name", ((object)entity.Name) ?? DBNull.Value);
				
				var id = (Guid)cmd.ExecuteScalar();
				// The same instance passed in is updated and returned, so callers holding it see
				// the new Id.
				entity.Id = id;
				return entity;
			}
		}

		public void Update(Framework.Domain entity)
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				cmd.CommandText = @" UPDATE Domain
                                    SET LDAPPath = @ldapPath, Name = @name
                                    WHERE Id = @id ";
				cmd.AddParameter("@id", entity.Id);
				cmd.AddParameter("@ldapPath", ((object)entity.LdapPath) ?? DBNull.Value);
				cmd.AddParameter("@name", ((object)entity.Name) ?? DBNull.Value);
				
				cmd.ExecuteNonQuery();
			}
		}

		public void Delete(params Guid[] guids)
		{
			// An empty list returns without touching the database.
			if(guids.Length == 0)
				return;

			using(var cmd = _commandFactory.CreateNew())
			{
				if(guids.Length == 1)
				{
					cmd.CommandText = @" DELETE FROM Domain 
                                          WHERE Id = @guid ";
					cmd.AddParameter("@guid", guids[0]);
				}
				else if(guids.Length > 1)
				{
					// Two or more ids travel as one structured parameter of table type GuidList,
					// and the join matches its guid column against Id; for example, three ids give
					// one DELETE with a three-row parameter.
					var table = new { Value = guids, TypeName = "GuidList", Type = SqlDbType.Structured };
					cmd.Where(new { idTable = table });
					cmd.CommandText = @" DELETE t FROM Domain t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
				}
				
				cmd.ExecuteNonQuery();
			}

		}

		public Framework.Domain[] GetById(params Guid[] guids)
		{
			if(guids.Length == 0)
				return new Framework.Domain[0];

			using(var cmd = _commandFactory.CreateNew())
			{
				if(guids.Length == 1)
				{
					cmd.CommandText = @" SELECT Id, LDAPPath, Name
                                          FROM Domain
                                          WHERE Id = @id";
					cmd.AddParameter("@id", guids[0]);
				}
				else if(guids.Length > 1)
				{
					var table = new { Value = guids, TypeName = "GuidList", Type = SqlDbType.Structured };
					cmd.Where(new { idTable = table });
					cmd.CommandText = @" SELECT Id, LDAPPath, Name
                                          FROM Domain t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
				}
				
				using(var dataReader = cmd.ExecuteReader())
				{
					// Init must come before ReadAll so the DTO reader reads this command's rows,
					// and ToArray builds the result while the reader is still open.
					_dtoDataReader.Init(dataReader);
					var items = _dtoDataReader.ReadAll();
					return items.ToArray();
				}
			}
		}

		public Framework.Domain Merge(Framework.Domain entity)
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				cmd.CommandText = @"  DECLARE @t TABLE (Id UNIQUEIDENTIFIER, LDAPPath NVARCHAR(510), Name NVARCHAR(510))
                        DECLARE @createdId TABLE (Id UNIQUEIDENTIFIER)
                        
                        INSERT INTO @t VALUES (@id, @ldapPath, @name)

                        MERGE Domain AS TARGET
                        USING (SELECT Id, LDAPPath, Name FROM @t) AS SOURCE
                        ON (Target.Id = Source.Id)
                        WHEN MATCHED THEN
                            UPDATE SET TARGET.LDAPPath = SOURCE.LDAPPath, TARGET.Name = SOURCE.Name 
                        WHEN NOT MATCHED BY TARGET THEN
                            INSERT (Id, LDAPPath, Name)
                            VALUES (SOURCE.Id, SOURCE.LDAPPath, SOURCE.Name)
                        OUTPUT INSERTED.Id INTO @createdId;
                            
                        SELECT TOP 1 Id FROM @createdId ";
				cmd.AddParameter("@id", entity.Id);
				cmd.AddParameter("@ldapPath", ((object)entity.LdapPath) ?? DBNull.Value);
				cmd.AddParameter("@name", ((object)entity.Name) ?? DBNull.Value);
				
				entity.Id = ((Guid)cmd.ExecuteScalar());
			}

			return entity;
		}

		public Framework.Domain[] GetAll()
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				cmd.CommandText = @" SELECT Id, LDAPPath, Name
                                      FROM Domain ";
				using(var dataReader = cmd.ExecuteReader())
				{
					_dtoDataReader.Init(dataReader);
					var items = _dtoDataReader.ReadAll();
					return items.ToArray();
				}
			}
		}

		public bool Exists(Guid guid)
		{
			throw new NotImplementedException();
		}

		public int Count()
		{
			throw new NotImplementedException();
		}

		public bool Exists(Guid[] guids, out Guid[] missing)
		{
			throw new NotImplementedException();
		}

	}
}
