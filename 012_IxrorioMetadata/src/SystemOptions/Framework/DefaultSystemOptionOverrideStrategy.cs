/*
 * An override strategy that accepts every system option and hands it back unchanged: CanHandle is
 * always true and Override returns the same instance untouched.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Helpers;
using Meldemex.Core.Extensions;
using Meldemex.Core.Container;
using Meldemex.Core.Data;

using Ixrorio.Core;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

using Ixrorio.Metadata.SystemOptions.Framework;
using Ixrorio.Metadata.SystemOptions.Options;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public class DefaultSystemOptionOverrideStrategy : ISystemOptionOverrideStrategy, IDefaultStrategy
	{
		public bool CanHandle(ISystemOption systemOption)
		{
			return true;
		}
		
		/// <summary>
		/// No copy is made; the caller gets the exact object it passed.
		/// </summary>
		public ISystemOption Override(ISystemOption option)
		{
			return option;
		}
	}
}
