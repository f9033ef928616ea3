using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// The rectifier key classes that the generated key files lack (the chunk between
    /// Wkmk.PipelineMaintenanceThroughRectifierAnodeInformation.cs and
    /// SchedulingFacilityTypeFacilityLevelOverride.cs): the keys the code uses, each named like its
    /// field. RectifierAnodeInformation's AsMetaParentKey is in the first of those.
    /// </summary>
    public partial class Wkmk
    {
        public partial class RectifierAnodeInformation
        {
            /// <summary>
            /// Must stay above the keys: static initializers run in textual order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierAnodeInformation");

            public static readonly MetaPropertyKey ImpressedAnodeShuntRating = new MetaPropertyKey(_parentKey, "ImpressedAnodeShuntRating");
            public static readonly MetaPropertyKey ImpressedAnodeShuntResistance = new MetaPropertyKey(_parentKey, "ImpressedAnodeShuntResistance");
            public static readonly MetaPropertyKey RectifierAnodeInformationImpressedAnodeShuntFactor = new MetaPropertyKey(_parentKey, "RectifierAnodeInformationImpressedAnodeShuntFactor");
        }

        public class RectifierAnodeInspection
        {
            /// <summary>
            /// Must stay above the keys: static initializers run in textual order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierAnodeInspection");

            public static readonly MetaPropertyKey AnodeShuntReading = new MetaPropertyKey(_parentKey, "AnodeShuntReading");
            public static readonly MetaPropertyKey ImpressedAnodeCurrent = new MetaPropertyKey(_parentKey, "ImpressedAnodeCurrent");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        public class RectifierInformation
        {
            /// <summary>
            /// Must stay above the keys: static initializers run in textual order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierInformation");

            public static readonly MetaPropertyKey ActivateRectifierOutputCurrentFound = new MetaPropertyKey(_parentKey, "ActivateRectifierOutputCurrentFound");
            public static readonly MetaPropertyKey RectifierInformationAnodeInformation = new MetaPropertyKey(_parentKey, "RectifierInformationAnodeInformation");
            public static readonly MetaPropertyKey RectifierInformationNegativeInformation = new MetaPropertyKey(_parentKey, "RectifierInformationNegativeInformation");
            public static readonly MetaPropertyKey RectifierOutputShuntFactor = new MetaPropertyKey(_parentKey, "RectifierOutputShuntFactor");
            public static readonly MetaPropertyKey RectifierOutputShuntRating = new MetaPropertyKey(_parentKey, "RectifierOutputShuntRating");
            public static readonly MetaPropertyKey RectifierOutputShuntResistance = new MetaPropertyKey(_parentKey, "RectifierOutputShuntResistance");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        public class RectifierInspection
        {
            /// <summary>
            /// Must stay above the keys: static initializers run in textual order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierInspection");

            public static readonly MetaPropertyKey RectifierCurrentAdjusted = new MetaPropertyKey(_parentKey, "RectifierCurrentAdjusted");
            public static readonly MetaPropertyKey RectifierInspectionAnodeInspection = new MetaPropertyKey(_parentKey, "RectifierInspectionAnodeInspection");
            public static readonly MetaPropertyKey RectifierInspectionNegativeInspection = new MetaPropertyKey(_parentKey, "RectifierInspectionNegativeInspection");
            public static readonly MetaPropertyKey TotalAnodeCurrent = new MetaPropertyKey(_parentKey, "TotalAnodeCurrent");
            public static readonly MetaPropertyKey TotalNegativeCurrent = new MetaPropertyKey(_parentKey, "TotalNegativeCurrent");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        public class RectifierNegativeInformation
        {
            /// <summary>
            /// Must stay above the keys: static initializers run in textual order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierNegativeInformation");

            public static readonly MetaPropertyKey NegativeShuntRating = new MetaPropertyKey(_parentKey, "NegativeShuntRating");
            public static readonly MetaPropertyKey NegativeShuntResistance = new MetaPropertyKey(_parentKey, "NegativeShuntResistance");
            public static readonly MetaPropertyKey RectifierNegativeInformationShuntFactor = new MetaPropertyKey(_parentKey, "RectifierNegativeInformationShuntFactor");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }

        public class RectifierNegativeInspection
        {
            /// <summary>
            /// Must stay above the keys: static initializers run in textual order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("RectifierNegativeInspection");

            public static readonly MetaPropertyKey NegativeCurrentFound = new MetaPropertyKey(_parentKey, "NegativeCurrentFound");
            public static readonly MetaPropertyKey NegativeCurrentLeft = new MetaPropertyKey(_parentKey, "NegativeCurrentLeft");
            public static readonly MetaPropertyKey NegativeShuntReadFound = new MetaPropertyKey(_parentKey, "NegativeShuntReadFound");
            public static readonly MetaPropertyKey NegativeShuntReadLeft = new MetaPropertyKey(_parentKey, "NegativeShuntReadLeft");

            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
        }
    }
}
