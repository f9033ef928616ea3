/*
 * A global integer option in the general criteria group, with public scope and not admin-only,
 * defaulting to 4 and with a null Version7Constant. Id builds a new Guid from the same text on
 * each read, so every read gives an equal value.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Criteria
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.Criteria, SystemOptionGroup.General)]
  public class DefaultTelluricCycleDuration : GlobalSystemOption<int>
  {
    /// <inheritdoc />
    public override Guid Id => new Guid("377796BF-63AD-4725-B7E8-F2C7A046AE98");

    /// <inheritdoc />
    public override string Version7Constant => null;

    /// <inheritdoc />
    public override int DefaultValue => 4;

    /// <inheritdoc />
    public override string Caption => "Default_Cycle_Duration";
  }
}
