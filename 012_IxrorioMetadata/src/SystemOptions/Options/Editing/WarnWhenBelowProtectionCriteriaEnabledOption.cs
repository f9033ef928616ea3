/*
 * A per-user boolean option in the alert message group of the editing category, with public scope
 * and admin-scoped, that defaults to true and has the Version7Constant BELOWCRITERIAWARN. Every
 * member is a fixed expression, so the option holds no state.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.AlertMessageOptions)]
  public class WarnWhenBelowProtectionCriteriaEnabledOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("7492D862-B528-44B2-944C-903D65DE4CC1");

    /// <inheritdoc />
    public override string Version7Constant => "BELOWCRITERIAWARN";

    /// <inheritdoc />
    public override string Caption => "Warn_When_Below_Protection_Criteria_Enabled_Option";
  }
}
