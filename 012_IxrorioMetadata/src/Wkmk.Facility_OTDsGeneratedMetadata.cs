namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public partial class Facility_OTDs {
            /// <summary>
            /// Static field initializers run in textual order, so this parent key has to stay above
            /// every property key that passes it in. Moved below them, those keys would be built
            /// while it is still null.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("Facility_OTDs");

            /// <summary>
            /// Each key pairs this parent with a name string. The string, not the C# field name, is
            /// the text the key carries, so renaming a field leaves the key unchanged. Renaming the
            /// string changes it.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey DelinquentDateFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "DelinquentDateFromSchedule");
            public static readonly Ùtë.MetaPropertyKey DueDateFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "DueDateFromSchedule");
            public static readonly Ùtë.MetaPropertyKey DueNoteFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "DueNoteFromSchedule");
            public static readonly Ùtë.MetaPropertyKey FacilityRouteName = new Ùtë.MetaPropertyKey(_parentKey, "FacilityRouteName");
            public static readonly Ùtë.MetaPropertyKey FacilityRouteOrder = new Ùtë.MetaPropertyKey(_parentKey, "FacilityRouteOrder");
            /// <summary>
            /// "Id" recurs under every record type. Keys with the same name are told apart only by
            /// their parent.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey LastInspectionDateFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "LastInspectionDateFromSchedule");
            public static readonly Ùtë.MetaPropertyKey RouteNameAndOrder = new Ùtë.MetaPropertyKey(_parentKey, "RouteNameAndOrder");
            public static readonly Ùtë.MetaPropertyKey SchedulingTypeIdFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "SchedulingTypeIdFromSchedule");
            public static readonly Ùtë.MetaPropertyKey SchedulingTypeNameFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "SchedulingTypeNameFromSchedule");
            public static readonly Ùtë.MetaPropertyKey TargetMonthFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "TargetMonthFromSchedule");
            public static readonly Ùtë.MetaPropertyKey TargetYearFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "TargetYearFromSchedule");
            public static readonly Ùtë.MetaPropertyKey TimeBetweenSurveysFromSchedule = new Ùtë.MetaPropertyKey(_parentKey, "TimeBetweenSurveysFromSchedule");
        }
    }
}
