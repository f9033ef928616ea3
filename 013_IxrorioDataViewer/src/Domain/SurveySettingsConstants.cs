/*
 * Holds a well-known survey settings key and maps it to display text; the map copies the key's
 * value when the type initializes.
 */
using System.Collections.Generic;
using Ixrorio.Core;

namespace Ixrorio.DataViewer.Domain
{
    public static class SurveySettingsConstants
    {
        public static class WellKnownKeys
        {
            public static string GpsStartCycleOn = "Onoff_cycle_begins_with_ON";
        }

        public static Dictionary<string, string> WellKnownKeyDisplayValueMap = new Dictionary<string, string>
        {
            { WellKnownKeys.GpsStartCycleOn, "Gps Start Cycle" }
        };
    }
}
