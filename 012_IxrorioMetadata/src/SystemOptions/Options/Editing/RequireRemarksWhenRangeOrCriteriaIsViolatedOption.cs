/*
 * A per-user boolean option in the alert message group of the editing category, with public scope
 * and admin-scoped, that defaults to false and has the Version7Constant REQUIRESURVEYREMARKS. All
 * of its members are constant expressions, so every instance reports the same values.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.AlertMessageOptions)]
  public class RequireRemarksWhenRangeOrCriteriaIsViolatedOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => false;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("867D29A4-AD23-4A61-9AF0-5F42EE3726D6");

    /// <inheritdoc />
    public override string Version7Constant => "REQUIRESURVEYREMARKS";

    /// <inheritdoc />
    public override string Caption => "Require_Remarks_When_Range_Or_Criteria_Is_Violated_Option";
  }
}
