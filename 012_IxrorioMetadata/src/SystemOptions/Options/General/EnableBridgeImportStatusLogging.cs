/*
 * Declares a global, public boolean option in the user-interface functionality group that defaults
 * to false and has no Version7Constant key. The GlobalSystemOption<bool> base handles reading and
 * storing the value under the Id Guid.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The enable bridge import status logging.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class EnableBridgeImportStatusLogging : GlobalSystemOption<bool>
    {
        public override string Version7Constant { get { return null; } }

        public override bool DefaultValue { get { return false; } }

        public override Guid Id { get { return new Guid("404E94E1-3DBF-40DD-B7B3-56BD72B8B9D1"); } }

        public override string Caption { get { return "Enable_Bridge_Import_Status_Logging"; } }
    }
}
