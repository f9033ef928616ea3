/*
 * A per-user boolean option in the carry-forward settings group of the editing category, with
 * private scope and admin-scoped, that defaults to true and has the Version7Constant
 * DATECARRYFORWARD. Every member returns a fixed value, so the option holds no state of its own.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.CarryForwardSettings)]
  public class DateCarryForwardEnabledOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("DFE528D1-DCFE-4B88-B900-04A3321F603F");

    /// <inheritdoc />
    public override string Version7Constant => "DATECARRYFORWARD";

    /// <inheritdoc />
    public override string Caption => "Date_Carry_Forward_Enabled_Option";
  }
}
