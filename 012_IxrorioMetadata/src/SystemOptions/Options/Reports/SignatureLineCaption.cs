/*
 * String option that defaults to "Surveyor". Because MaxLength is 20 and MaskType is not
 * overridden, the base constructor gives it MaskType "None" and EditMask ".{0,20}". Its
 * default-scope attribute is Public with IsAdminScope set to true.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Reports
{
	[SystemOptionCategory(SystemOptionCategory.Reports, SystemOptionGroup.Reports)]
	[SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
	public class SignatureLineCaption : UserSystemOption<string>
	{
		public override Guid Id
		{
			get { return new Guid("f50a4fee-44b2-44c3-be5c-55e4f39521bc"); }
		}

		public override string DefaultValue
		{
			get { return "Surveyor"; }
		}

		public override int MaxLength
		{
			get { return 20; }
		}

		public override string Version7Constant
		{
			get { return "SIGLINECAP"; }
		}

		public override string Caption
		{
			get { return "Signature_Line_Caption"; }
		}
	}
}
