using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.Facilities.Primitives
{
    /// <summary>
    /// These should ultimately never be used as business logic, but rather are considered "fallback defaults"
    /// to be used in testing installation-overridable values.
    /// </summary>
    public static class InstalledFacilityCodeTokens
    {
        /// <summary>
        /// This code "token" should ultimately never be hard coded in the application logic, it is more of a fallback default code to use when necessary.
        /// </summary>
        public const String TestPointInspectionDetail = @"MP";

        /// <summary>
        /// Codes are two-character tokens used as fallback defaults; the rule in the class summary
        /// applies to every code here.
        /// </summary>
        public const String InLineInspection = @"IL";

        public const String AlternatingCurrentVoltageGradient = @"AC";

        public const String DirectCurrentVoltageGradient = @"DC";

        public const String AlternatingCurrentCurrentAttenuation = @"CC";

        public const String CloseIntervalInspection = @"CI";

        public const String PearsonSurvey = @"PN";

        public const String SoilResistivity = @"SR";

        public const String AcCloseIntervalInspection = @"AI";

        public const String TestPoint = @"TP";

        public const String Valve = @"VL";

        public const String PressureRegulator = @"PR";

        public const String Rectifier = @"RT";

        public const String Coupon = @"CP";

        /// <summary>
        /// The name and the code letters differ, so look codes up by constant name, not by guessing
        /// from letters.
        /// </summary>
        public const String Samples = @"WT";

        public const String InhibitorInjector = @"IH";

        public const String Probe = @"PB";

        public const String LeakSurvey = @"LS";

        public const String ReliefValve = @"RV";

        public const String ForeignBond = @"BD";

        public const String Tank = @"TK";

        public const String Atmospheric = @"AT";

        public const String GalvanicAnode = @"GN";

        public const String VisualSite = @"VS";

        public const String DigSite = @"PI";

        /// <summary>
        /// From here on the type is written as string; the alias is identical to String.
        /// </summary>
        public const string PatrolLeakSurvey = @"PL";

        public const string PopClass = @"PC";

        public const string Crossing = @"XG";

        public const string RectifierNegative = @"NG";

        public const string RectifierAnode = @"IA";
    }
}
