/*
 * A per-user boolean option in the carry-forward settings group of the editing category, with
 * public scope and admin-scoped, that defaults to false and has the Version7Constant TIMESTAMP.
 * Each member returns a constant, so every instance agrees.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.CarryForwardSettings)]
  public class TimestampReadingsEnabledOption : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override bool DefaultValue => false;

    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("F3DEC5BF-C8A9-411F-A5D6-887237A6AF10");

    /// <inheritdoc />
    public override string Version7Constant => "TIMESTAMP";

    /// <inheritdoc />
    public override string Caption => "Timestamp_Readings_Enabled_Option";
  }
}
