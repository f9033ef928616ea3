namespace Ixrorio.Metadata.SystemOptions.Options.FieldComputer
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  /// <summary>
  /// The Previous Reading Limit in FieldComputer.
  /// </summary>
  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Measurement, SystemOptionGroup.General)]
  public class PreviousReadingLimit : GlobalSystemOption<int>
  {
    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("B94567A7-EE91-4348-8DDE-3FB00C2C573A");

    /// <inheritdoc />
    public override int DefaultValue => 6;

    /// <inheritdoc />
    public override string Version7Constant { get; }

    /// <inheritdoc />
    public override string Caption => "previous_reading_limit";
  }
}
