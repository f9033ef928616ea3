/*
 * Contributes the property keys of Facility_OTDs to a partial class: a private parent key and a
 * static MetaPropertyKey for each schedule and route property. Within this declaration the
 * initializers run in textual order, so _parentKey is set before any key uses it. C# does not fix
 * the order between initializers in different partial declarations, so keys that read _parentKey
 * belong in this same declaration.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public partial class Facility_OTDs {
            /// <summary>
            /// Shared parent of every key below; moving it after any of them would leave that key
            /// with a null parent.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("Facility_OTDs");

            /// <summary>
            /// Nine keys end in FromSchedule and three name the route; all twelve, plus Id, hang
            /// off the same parent.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey DelinquentDateFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "DelinquentDateFromSchedule");
            public static readonly Primitives.MetaPropertyKey DueDateFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "DueDateFromSchedule");
            public static readonly Primitives.MetaPropertyKey DueNoteFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "DueNoteFromSchedule");
            public static readonly Primitives.MetaPropertyKey FacilityRouteName = new Primitives.MetaPropertyKey(_parentKey, "FacilityRouteName");
            public static readonly Primitives.MetaPropertyKey FacilityRouteOrder = new Primitives.MetaPropertyKey(_parentKey, "FacilityRouteOrder");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey LastInspectionDateFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "LastInspectionDateFromSchedule");
            public static readonly Primitives.MetaPropertyKey RouteNameAndOrder = new Primitives.MetaPropertyKey(_parentKey, "RouteNameAndOrder");
            public static readonly Primitives.MetaPropertyKey SchedulingTypeIdFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "SchedulingTypeIdFromSchedule");
            public static readonly Primitives.MetaPropertyKey SchedulingTypeNameFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "SchedulingTypeNameFromSchedule");
            public static readonly Primitives.MetaPropertyKey TargetMonthFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "TargetMonthFromSchedule");
            public static readonly Primitives.MetaPropertyKey TargetYearFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "TargetYearFromSchedule");
            public static readonly Primitives.MetaPropertyKey TimeBetweenSurveysFromSchedule = new Primitives.MetaPropertyKey(_parentKey, "TimeBetweenSurveysFromSchedule");
        }
    }
}
