/*
 * A global string option in the field computer group, with public scope and not admin-only. It
 * starts as an empty string and is declared hidden.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.FieldComputer
{
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.FieldComputer, SystemOptionGroup.Fieldcomputer)]
  public class CloudIntegrationToken : GlobalSystemOption<string>
  {
    public override Guid Id => new Guid("06F02322-2CC7-4315-A874-4D170323BBF6");

    public override string DefaultValue => "";

    public override string Version7Constant { get; }

    public override Func<object[], bool> IsVisible => objects => false;

    public override string MaskType => "RegEx";

    /// <summary>
    /// Hex groups of 8, 4, 4, 4 and 12 characters joined by hyphens, the text layout of a Guid.
    /// Either letter case is accepted, and the pattern has no anchors.
    /// </summary>
    public override string EditMask => "[0-9A-Fa-f]{8}(-[0-9A-Fa-f]{4}){3}-[0-9A-Fa-f]{12}";

    public override string Caption => "cloud_integration_token";
  }
}
