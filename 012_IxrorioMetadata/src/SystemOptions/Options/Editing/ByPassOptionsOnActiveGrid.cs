namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  /// <summary>
  /// By Pass Options on Active Grid
  /// </summary>
  [SystemOptionDefaultScope(SystemOptionScope.Private, IsAdminScope = true)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.GridOptions)]
  public class ByPassOptionsOnActiveGrid : UserSystemOption<bool>
  {
    /// <inheritdoc />
    public override System.Guid Id => new System.Guid("44D8CCB0-94B8-4CB6-A5F8-DFA10D544055");

    /// <inheritdoc />
    public override bool DefaultValue => true;

    /// <inheritdoc />
    public override string Version7Constant { get; }

    /// <inheritdoc />
    public override string Caption => "Bypass_Options_On_Loaded_Grid";
  }
}
