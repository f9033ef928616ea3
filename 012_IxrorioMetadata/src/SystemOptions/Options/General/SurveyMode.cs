/*
 * Declares a per-user option whose value is a SurveyMethod enum, with public default scope,
 * IsAdminScope set, and a default of SurveyMethod.Any.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// The method or type of survey conducted for a given asset.
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public, IsAdminScope = true)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class SurveyMode : UserSystemOption<SurveyMethod>
    {
        public override SurveyMethod DefaultValue { get { return SurveyMethod.Any; } }

        public override Guid Id { get { return new Guid("FEAE8859-CB60-4EDC-9C79-43B20CA0A332"); } }

        public override string Version7Constant { get { return "SURVEYMODE"; } }

        /// <summary>
        /// The caption key does not follow the class name, so a search of resources by class name
        /// will not find it.
        /// </summary>
        public override string Caption { get { return "surveyed_status_behavior"; } }
    }
}
