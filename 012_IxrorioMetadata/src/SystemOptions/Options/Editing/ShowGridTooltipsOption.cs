/*
 * A per-user boolean option in the grid options group of the editing category, with private scope
 * and admin-scoped, that defaults to true and has the Version7Constant GRIDTOOLTIPS. Each member
 * is a fixed expression, so the option holds no state.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.GridOptions)]
  public class ShowGridTooltipsOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("3DEC57EB-90F7-4411-901B-59A4C5C7434E");

    /// <inheritdoc />
    public override string Version7Constant => "GRIDTOOLTIPS";

    /// <inheritdoc />
    public override string Caption => "Show_Grid_Tooltips_Option";
  }
}
