/*
 * A per-user boolean option in the carry-forward settings group of the editing category, with
 * private scope and admin-scoped, that defaults to true. Unlike the date carry-forward option, its
 * Version7Constant is null.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.CarryForwardSettings)]
  public class TechnicianCarryForwardEnabledOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("93ECC7C2-970C-4CBD-BF2D-2ACF331909B0");

    /// <inheritdoc />
    public override string Version7Constant => null;

    /// <inheritdoc />
    public override string Caption => "Technician_Carry_Forward_Enabled_Option";
  }
}
