/*
 * A stored block of system option content tied to a user profile id, persisted by
 * SystemOptionsSettingRepository in the SystemOptions table.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using AiC = Meldemex.Core;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public class SystemOptionsSetting : Entity, IAggregateRoot
	{
		public virtual Guid UserProfileId { get; set; }
		public virtual string Content { get; set; }

		public virtual void EditContent(string content)
		{
			Content = content;
		}
		
		/// <summary>
		/// NewGlobal and NewPrivate differ only in UserProfileId: Guid.Empty here, the given id in
		/// NewPrivate. Id and Content start unset in both.
		/// </summary>
		public static SystemOptionsSetting NewGlobal()
		{
			return new SystemOptionsSetting {UserProfileId = Guid.Empty};
		}

		public static SystemOptionsSetting NewPrivate(Guid userProfileId)
		{
			return new SystemOptionsSetting { UserProfileId = userProfileId };
		}
	}
}
