/*
 * Stores and loads SystemOptionsSetting records in the SystemOptions table with raw SQL. Each
 * command is created and disposed within one call, and inserts copy the database-generated Id back
 * onto the entity. Id lists go in as a plain parameter for one id or as a GuidList table-valued
 * parameter for several. GetByUserProfileId adds lookup by the owning profile id.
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
	public class SystemOptionsSettingRepository :  ISystemOptionsSettingRepository
	{
		private readonly IDbCommandFactory _commandFactory;
		private readonly IDtoDataReader<SystemOptionsSetting> _dtoDataReader;

		public SystemOptionsSettingRepository(IDbCommandFactory commandFactory, IDtoDataReader<SystemOptionsSetting> dtoDataReader)
		{
			_commandFactory = commandFactory;
			_dtoDataReader = dtoDataReader;
		}

		public SystemOptionsSetting Create(SystemOptionsSetting entity)
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				// OUTPUT INSERTED.Id captures the key the database generates, and the closing
				// SELECT makes it the scalar result.
				cmd.CommandText = @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO SystemOptions (Content, UserProfileId)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@content, @userProfileId) 
                                      SELECT Id FROM @i";
				// Content may be null and is then stored as SQL NULL; UserProfileId is a
				// non-nullable Guid and is sent as is.
				cmd.AddParameter("@content", ((object)entity.Content) ?? DBNull.Value);
				cmd.AddParameter("@userProfileId", entity.UserProfileId);
				
				var id = (Guid)cmd.ExecuteScalar();
				entity.Id = id;
				return entity;
			}
		}

		public void Update(SystemOptionsSetting entity)
		{
			using(var cmd = _commandFactory.CreateNew())
			{
				// UserProfileId is rewritten too, so saving an entity can reassign a setting to a
				// different profile.
				cmd.CommandText = @" UPDATE SystemOptions 
                                    SET Content = @content, UserProfileId = @userProfileId
                                    WHERE Id = @id ";
				cmd.AddParameter("@id", entity.Id);
				cmd.AddParameter("@content", ((object)entity.Content) ?? DBNull.Value);
				cmd.AddParameter("@userProfileId", entity.UserProfileId);
				
				cmd.ExecuteNonQuery();
			}
		}

		public void Delete(params Guid[] guids)
		{
			// An empty list returns without a database call.
			if(guids.Length == 0)
				return;

			using(var cmd = _commandFactory.CreateNew())
			{
				if(guids.Length == 1)
				{
					cmd.CommandText = @" DELETE FROM SystemOptions 
                                          WHERE Id = @guid ";
					cmd.AddParameter("@guid", guids[0]);
				}
				else if(guids.Length > 1)
				{
					// Several ids are sent as one structured GuidList parameter, and the join
					// deletes every row whose Id appears in its guid column.
					var table = new { Value = guids, TypeName = "GuidList", Type = SqlDbType.Structured };
					cmd.Where(new { idTable = table });
					cmd.CommandText = @" DELETE t FROM SystemOptions t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
				}
				
				cmd.ExecuteNonQuery();
			}

		}

		public SystemOptionsSetting[] GetById(params Guid[] guids)
		{
			// Empty input gives an empty array.
			if(guids.Length == 0)
				return new SystemOptionsSetting[0];

			using(var cmd = _commandFactory.CreateNew())
			{
				if(guids.Length == 1)
				{
					cmd.CommandText = @" SELECT Content, Id, UserProfileId
                                          FROM SystemOptions 
                                          WHERE Id = @id";
					cmd.AddParameter("@id", guids[0]);
				}
				else if(guids.Length > 1)
				{
					var table = new { Value = guids, TypeName = "GuidList", Type = SqlDbType.Structured };
					cmd.Where(new { idTable = table });
					cmd.CommandText = @" SELECT Content, Id, UserProfileId
                                          FROM SystemOptions t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
				}
				
				using(var dataReader = cmd.ExecuteReader())
				{
					// Init binds the DTO reader to this result set before ReadAll, and ToArray
					// materialises the rows before the reader is disposed.
					_dtoDataReader.Init(dataReader);
					var items = _dtoDataReader.ReadAll();
					return items.ToArray();
				}
			}
		}

		public SystemOptionsSetting[] GetByUserProfileId(params Guid?[] userProfileIds)
		{
			// OfType<Guid> drops null entries, since a null Guid? boxes to null. For example, {a,
			// null, b} becomes {a, b}, and all-null input returns an empty array without a query.
			var guids = userProfileIds.OfType<Guid>().ToArray();
			if(guids.Length == 0)
				return new SystemOptionsSetting[0];

			using(var cmd = _commandFactory.CreateNew())
			{
				if(guids.Length == 1)
				{
					cmd.CommandText = @" SELECT Content, Id, UserProfileId
                                          FROM SystemOptions 
                                          WHERE UserProfileId = @id";
					cmd.AddParameter("@id", guids[0]);
				}
				else if(guids.Length > 1)
				{
					var table = new { Value = guids, TypeName = "GuidList", Type = SqlDbType.Structured };
					cmd.Where(new { idTable = table });
					cmd.CommandText = @" SELECT Content, Id, UserProfileId
                                          FROM SystemOptions t
                                          INNER JOIN (SELECT DISTINCT(guid) FROM @idTable) g ON g.guid = t.UserProfileId ";
				}
				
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

	}
}
