/*
 * A per-user integer option in the general criteria group, with public scope and admin-scoped,
 * defaulting to 0.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Criteria
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Criteria, SystemOptionGroup.General)]
  public class DaysToLookForwardFromInspectionForNativePS : UserSystemOption<int>
  {
    public override System.Guid Id => new System.Guid("7F5D922C-51C2-4A95-8B12-80881D4DC104");

    public override int DefaultValue => 0;

    public override string MaskType => "RegEx";

    /// <summary>
    /// Takes one to three digits, so 0 through 999; the default 0 is a single digit.
    /// </summary>
    public override string EditMask => @"[0-9]{1,3}";

    public override string Version7Constant => "EFFNATLOOKFORWARD";

    public override string Caption => "days_to_look_forward_from_inspection_for_native_ps";
  }
}
