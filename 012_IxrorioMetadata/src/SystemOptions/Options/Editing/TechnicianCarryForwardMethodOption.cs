/*
 * A per-user option whose value is a TechnicianCarryForwardMethod, in the carry-forward settings
 * group of the editing category, with public scope and admin-scoped. It defaults to LastTechnician
 * and has the Version7Constant TECHNICIAN. Every member is a fixed expression.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.CarryForwardSettings)]
  public class TechnicianCarryForwardMethodOption : UserSystemOption<TechnicianCarryForwardMethod>
  {
    /// <inheritdoc />
    public override TechnicianCarryForwardMethod DefaultValue => TechnicianCarryForwardMethod.LastTechnician;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("CDBA85D0-BB7C-41DB-8D87-0CE0EB247993");

    /// <inheritdoc />
    public override string Version7Constant => "TECHNICIAN";

    /// <inheritdoc />
    public override string Caption => "Technician_Carry_Forward_Method_Option";
  }
}
