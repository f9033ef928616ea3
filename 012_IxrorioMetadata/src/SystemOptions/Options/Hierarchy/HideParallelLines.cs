/*
 * Boolean option that defaults to true. Its default-scope attribute is Public, so the loader
 * treats it as not private unless the global setting says otherwise, and only then would a user
 * value apply.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Hierarchy
{
	[SystemOptionCategory(SystemOptionCategory.Hierarchy, SystemOptionGroup.Hierarchy)]
	[SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
	public class HideParallelLines : GlobalSystemOption<bool>
	{
		public override Guid Id
		{
			// Must match the Id stored in settings content, because the loader pairs stored
			// entries with options by this value.
			get { return new Guid("BCB01888-1E6B-4E6D-8FEE-467430EF3CEF"); }
		}

		public override bool DefaultValue
		{
			get { return true; }
		}

		public override string Version7Constant
		{
			get { return "HIDEPRLLINES"; }
		}

		public override string Caption
		{
			get { return "Hide_Parallel_Lines"; }
		}
	}
}
