/*
 * A per-user boolean option in the alert message group of the editing category, with private scope
 * and admin-scoped, that defaults to true and has the Version7Constant RANGECHECKING. Every member
 * returns a constant, so each instance reports the same values.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.AlertMessageOptions)]
  public class WarnWhenOutsideEstablishedRangeValuesEnabledOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("5DF15607-E377-4F6A-9377-AA97AC0D74C5");

    /// <inheritdoc />
    public override string Version7Constant => "RANGECHECKING";

    /// <inheritdoc />
    public override string Caption => "Warn_When_Outside_Established_Range_Values_Enabled_Option";
  }
}
