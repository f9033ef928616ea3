/*
 * Converts between points, meters and feet, where one point is a ten-millionth of a meter; for
 * example one foot is 0.3048 m, or 3,048,000 points.
 */
using System;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    public static class PointHelper
    {
        public const int NumberOfFeetInAMile = 5280;
        public static readonly decimal MetersInAKilometer = 1000;
        private static readonly decimal FeetMetersFactor = 0.3048m;
        private const long TenMillion = 10000000;

        public static decimal PointToMeters(long point)
        {
            return Convert.ToDecimal(point) / TenMillion;
        }

        public static long MetersToPoint(decimal meters)
        {
            // Convert.ToInt64 rounds to the nearest whole point, ties to even, and throws
            // OverflowException when the result does not fit a long.
            return Convert.ToInt64(meters * TenMillion);
        }

        public static decimal PointToFeet(long point)
        {
            return PointToMeters(point) / FeetMetersFactor;
        }

        public static long FeetToPoint(decimal feet)
        {
            return Convert.ToInt64(FeetToMeters(feet) * TenMillion);
        }

        public static decimal FeetToMeters(decimal feet)
        {
            return feet * FeetMetersFactor;
        }

        public static decimal MetersToFeet(decimal meters)
        {
            return meters / FeetMetersFactor;
        }
    }
}
