namespace Ixrorio.Metadata.SystemOptions.Options.Editing
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  /// <summary>
  /// Will turn on or off change tracking.
  /// </summary>
  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.Editing, SystemOptionGroup.General)]
  public class EnabledChangeLog : GlobalSystemOption<bool>
  {
    /// <inheritdoc />
    public override Guid Id => new Guid("0836EC2C-5602-4010-8F04-F874B9CB0F9A");

    /// <inheritdoc />
    public override string Version7Constant => null;

    /// <inheritdoc />
    public override bool DefaultValue => false;

    /// <inheritdoc />
    public override string Caption => "Turn_On_Change_Tracking";
  }
}
