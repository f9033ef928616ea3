/*
 * Mutable record for one theme entry: id and name, report name, facility type and output regions,
 * and the active FSO. It also holds a based-on mode with the modes on offer, the access level, the
 * module code, an optional user profile id and an installed flag.
 */
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Results;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.ThemesManagement
{
    public class ThemeManagementDataItem
    {
        public Guid ID { get; set; }

        public FacilityTypeRegion FacilityTypeRegion { get; set; }

        public OutputRegion OutputRegion { get; set; }

        public Specification.ActiveFso ActiveFso { get; set; }

        public BasedOnMode BasedOnMode { get; set; }

        public string ReportName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Nullable, so an item can exist without any user profile id.
        /// </summary>
        public Guid? UserProfileID { get; set; }

        public bool IsInstalled { get; set; }

        /// <summary>
        /// Typed as object, so a consumer has to test or know the runtime type before using it.
        /// </summary>
        public object OverrideObject { get; set; }

        public ThemeAccessLevel ThemeAccessLevel { get; set; }

        public Specification.FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; set; }

        public ModuleCode ModuleCode { get; set; }

        public IEnumerable<BasedOnMode> AvailableBasedOnModes { get; set; }

        public string SubGridEntityName { get; set; }
    }
}
