/*
 * Declares a global, public boolean option placed in the user-interface Controls group rather than
 * Functionality, with a default of false and a null Version7Constant. Each getter returns a
 * constant, and a new Guid is built from the same string on every Id read, so the value is always
 * equal.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The disable attached document preview.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Controls, 0)]
    public class DisableAttachedDocumentPreview : GlobalSystemOption<bool>
    {

        #region Overrides of SystemOptionDefinition<bool>

        public override string Version7Constant { get { return null; } }

        public override bool DefaultValue { get { return false; } }

        public override Guid Id { get { return new Guid("E4C73CA8-40EF-4C36-A29A-DE422777F436"); } }

        public override string Caption { get { return "Disable_Attached_Document_Preview"; } }

        #endregion
    }
}
