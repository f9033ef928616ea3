/*
 * A global decimal option defaulting to 3.000. It is declared hidden and has a null
 * Version7Constant.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Criteria
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.Criteria, SystemOptionGroup.General)]
  public class HighAcPsCriteria : GlobalSystemOption<decimal>
  {
    public override decimal DefaultValue => 3.000m;

    public override Guid Id => new Guid("798FBF59-21BE-4E98-91D4-42E41ACB43FD");

    public override string MaskType => "RegEx";

    /// <summary>
    /// Anchored at both ends: digits, a point, then exactly three decimals, so 3.000 fits and 3.5
    /// does not.
    /// </summary>
    public override string EditMask => @"^\d+\.\d{3}$";

    public override string Version7Constant => null;

    /// <summary>
    /// Ignores its arguments and yields false for every input.
    /// </summary>
    public override Func<object[], bool> IsVisible => objects => false;

    public override string Caption => "high_ac_ps_criteria";
  }
}
