/*
 * A per-user option holding a UnitSystem, in the mapping group of the editing category, with
 * private scope and admin-scoped. It defaults to English and has the Version7Constant
 * MAPPINGUNITS.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  /// <summary>
  /// The Mapping Unit System Option.
  /// </summary>
  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.Mapping)]
  public class MappingUnitsOption : UserSystemOption<UnitSystem>
  {
    /// <inheritdoc />
    public override UnitSystem DefaultValue => UnitSystem.English;

    /// <inheritdoc />
    public override Guid Id => new Guid("D4EDD957-5167-4012-999E-AF30554E0D60");

    /// <inheritdoc />
    public override string Version7Constant => "MAPPINGUNITS";

    /// <inheritdoc />
    public override string Caption => "Mapping_Unit_System_Option";

    /// <summary>
    /// Returns false whatever arguments it is given, so the option is declared hidden.
    /// </summary>
    public override Func<object[], bool> IsVisible => o => false;

    /// <summary>
    /// Fixed at false for every instance, alongside the hidden setting above.
    /// </summary>
    public override bool IsActive => false;
  }
}
