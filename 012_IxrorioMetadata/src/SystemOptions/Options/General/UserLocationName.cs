namespace Ixrorio.Metadata.SystemOptions.Options.General
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  /// <summary>
  /// The User Location Name.
  /// </summary>
  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.General, SystemOptionGroup.General)]
  public class UserLocationName : GlobalSystemOption<string>
  {
    /// <inheritdoc />
    public override Guid Id => new Guid("FCE447E1-002B-4684-9C20-02F45903B0E2");

    /// <inheritdoc />
    public override string DefaultValue => "Milepost";

    /// <inheritdoc />
    public override int MaxLength => 30;

    /// <inheritdoc />
    public override string Version7Constant => "LOCDES";

    /// <inheritdoc />
    public override string Caption => "User_Location_Name";
  }
}
