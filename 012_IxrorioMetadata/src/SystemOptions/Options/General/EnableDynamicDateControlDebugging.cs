/*
 * Declares a per-user boolean option with private default scope and a default of false, and
 * overrides its visibility check.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The enable dynamic date control debugging.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Private)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class EnableDynamicDateControlDebugging : UserSystemOption<bool>
    {
        public override bool DefaultValue { get { return false; } }

        public override Guid Id { get { return new Guid("ED00EC64-3847-4F8D-94AB-B89D787FAF4C"); } }

        public override string Version7Constant { get { return null; } }

        /// <summary>
        /// The returned delegate ignores the dependency array it receives and yields false for any
        /// input, so this visibility check never passes.
        /// </summary>
        public override Func<object[], bool> IsVisible
        {
            get
            {
                return objects => false;
            }
        }

        public override string Caption { get { return "Enable_Dynamic_Date_Control_Debugging"; } }
    }
}
