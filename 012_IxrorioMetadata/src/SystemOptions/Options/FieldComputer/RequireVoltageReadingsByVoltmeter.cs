/*
 * A per-user boolean option in the general measurement group, with public scope and admin-scoped,
 * defaulting to false and with the Version7Constant FORCEVMENTRY.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.FieldComputer
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(
    SystemOptionCategory.Measurement,
    SystemOptionGroup.General)]
  public class RequireVoltageReadingsByVoltmeter : UserSystemOption<bool>
  {
    public override bool DefaultValue => false;

    /// <summary>
    /// Builds a fresh Guid from the same text on each read, so values compare equal across reads.
    /// </summary>
    public override System.Guid Id => new System.Guid("AEAEBD9A-8105-4C31-ADC0-FA05E167D490");

    public override string Version7Constant => "FORCEVMENTRY";

    public override string Caption => "Require_Voltage_Readings_By_Voltmeter";
  }
}
