/*
 * Defines four fixed build-survey method choices with values 1 to 4 and display names. Unlike
 * ExportMode, there is no 0 value.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.BuildSurvey.Primitives
{
    public class BuildSurveyMethodType : Enumeration<BuildSurveyMethodType>
    {
        public static BuildSurveyMethodType NoSurveyAssignments = new BuildSurveyMethodType(1, "No Survey Assignments");
        public static BuildSurveyMethodType AssignSurvey = new BuildSurveyMethodType(2, "Assign Survey");
        public static BuildSurveyMethodType AssignPeriodicSurvey = new BuildSurveyMethodType(3, "Assign Periodic Survey");
        public static BuildSurveyMethodType AutomaticAssignment = new BuildSurveyMethodType(4, "Automatic Assignment");

        /// <summary>
        /// Private, so only the four static instances can be created.
        /// </summary>
        private BuildSurveyMethodType(int value, string displayName)
            : base(value, displayName) { }
    }
}
