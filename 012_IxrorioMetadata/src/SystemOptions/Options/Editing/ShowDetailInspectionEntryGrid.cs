/*
 * A per-user boolean option in the general editing group, with private scope and admin-scoped,
 * defaulting to false and with a null Version7Constant.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.General)]
  public class ShowDetailInspectionEntryGrid : UserSystemOption<bool>
  {
    public override bool DefaultValue => false;

    /// <summary>
    /// The Guid string constructor accepts the surrounding braces, and the mixed hex case does not
    /// change the value.
    /// </summary>
    public override System.Guid Id => new System.Guid("{58548BC9-1EBD-404d-9242-68109903D128}");

    public override string Version7Constant => null;

    public override string Caption => "Show_Detail_Inspection_Entry_Grid";
  }
}
