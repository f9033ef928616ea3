/*
 * A per-user boolean option in the alert message group of the editing category, with private scope
 * and admin-scoped, that defaults to true and has the Version7Constant PERMHISTMESS. Every member
 * is a fixed expression, so the option holds no state.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.AlertMessageOptions)]
  public class WarnBeforePermanentHistoryRecordChangedOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("0BE71CAD-2D4C-4E7D-A831-03B97728A584");

    /// <inheritdoc />
    public override string Version7Constant => "PERMHISTMESS";

    /// <inheritdoc />
    public override string Caption => "Warn_Before_Permanent_History_Record_Changed_Option";
  }
}
