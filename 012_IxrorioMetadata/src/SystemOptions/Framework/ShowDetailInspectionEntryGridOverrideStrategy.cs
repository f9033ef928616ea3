/*
 * An override strategy for the ShowDetailInspectionEntryGrid editing option. It forces the
 * option's value to true when the module limiter reports HasTelluric, and otherwise leaves the
 * option as it is.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using AiC = Meldemex.Core;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public class ShowDetailInspectionEntryGridOverrideStrategy : ISystemOptionOverrideStrategy
	{
		private readonly IActivatedModuleLimiter _activatedModuleLimiter;

		public ShowDetailInspectionEntryGridOverrideStrategy(IActivatedModuleLimiter activatedModuleLimiter)
		{
			_activatedModuleLimiter = activatedModuleLimiter;
		}

		public bool CanHandle(ISystemOption systemOption)
		{
			// The as-cast turns any other option type into null, so only that option class or its
			// subclasses are handled.
			return (systemOption as Options.Editing.ShowDetailInspectionEntryGrid) != null;
		}
		
		public ISystemOption Override(ISystemOption option)
		{
			// The option is changed in place and the same instance is returned; it must implement
			// ISetSystemOption or the cast throws InvalidCastException.
			if(_activatedModuleLimiter.HasTelluric())
				((ISetSystemOption)option).SetValue(true);
				
			return option;
		}
	}
}
