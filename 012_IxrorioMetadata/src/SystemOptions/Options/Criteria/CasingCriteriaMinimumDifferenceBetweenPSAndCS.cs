/*
 * A global decimal option in the general criteria group, with public scope and not admin-only,
 * defaulting to 0.100.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Criteria
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.Criteria, SystemOptionGroup.General)]
  public class CasingCriteriaMinimumDifferenceBetweenPSAndCS : GlobalSystemOption<decimal>
  {
    public override decimal DefaultValue => 0.100m;

    public override Guid Id => new Guid("226E0DEE-A346-4A9C-AFB8-2CAE43A4E30B");

    public override string MaskType => "RegEx";

    /// <summary>
    /// Allows at most one digit with one to three decimals, or 10 with an optional .000. For
    /// example, 0.100 and 7.25 fit the first branch and 10.000 fits the second.
    /// </summary>
    public override string EditMask => @"(\d{0,1}(\.\d{1,3})?|10(\.000)?)";

    public override string Version7Constant => "PSCSDIFF";

    public override string Caption => "casing_criteria_minimum_difference_between_ps_and_cs";
  }
}
