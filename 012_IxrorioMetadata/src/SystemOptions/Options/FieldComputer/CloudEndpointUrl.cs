/*
 * A global string option in the field computer group, with public scope and not admin-only. It
 * starts as an empty string, is declared hidden and is capped at 255 characters.
 */
namespace Ixrorio.Metadata.SystemOptions.Options.FieldComputer {
  using System;

  using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
  using Ixrorio.Metadata.SystemOptions.Framework;

  [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = false)]
  [SystemOptionCategory(SystemOptionCategory.FieldComputer, SystemOptionGroup.Fieldcomputer)]
  public class CloudEndpointUrl : GlobalSystemOption<string> {

    public override Guid Id => new Guid("4E662780-F5FC-47BC-AB8E-024415F46F65");

    public override string DefaultValue => string.Empty;

    /// <summary>
    /// A getter-only auto-property that no constructor sets, so it stays null.
    /// </summary>
    public override string Version7Constant { get; }

    public override Func<object[], bool> IsVisible => objects => false;

    public override int MaxLength => 255;

    public override string Caption => "cloud_endpoint_url";
  }
}
