/*
 * Two empty abstract bases that tag SystemOptionBase<T> subclasses with either
 * IGlobalSystemOption<T> or IUserSystemOption<T>, adding no members of their own.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;


namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public abstract class GlobalSystemOption<T> : SystemOptionBase<T>, IGlobalSystemOption<T>
	{
	}

	public abstract class UserSystemOption<T> : SystemOptionBase<T>, IUserSystemOption<T>
	{
	}
}
