/*
 * A global decimal option in the general criteria group, with public scope and not admin-only,
 * defaulting to 0.010 and with a null Version7Constant.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Criteria 
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.Criteria, SystemOptionGroup.General)]
  public class DefaultTelluricThreshold : GlobalSystemOption<decimal> 
  {
    public override Guid Id => new Guid("2DA0EAE0-8DE6-4CE7-B5FE-324AD0F0DE14");

    public override string Version7Constant => null;
    /// <summary>
    /// Written with three decimals, so the decimal keeps scale 3 and prints as 0.010.
    /// </summary>
    public override decimal DefaultValue => 0.010m;
    public override string Caption => "Default_Telluric_Threshold";
  }
}
