/*
 * Configures Json.NET settings for assignment JSON: UTC dates, decimal floats, enum names, omitted
 * nulls and no metadata handling.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Ixrorio.Contracts.Domain.MobileSurvey
{
    public static class JsonUtils
    {
        public static JsonSerializerSettings Settings
        {
            // Each read builds a fresh settings object, so a caller may change it without
            // affecting others.
            get { return new JsonSerializerSettings().AddAssignmentJsonSerializerSettings(); }
        }

        /// <summary>
        /// Mutates and returns the same instance; calling it twice on one object adds each
        /// converter twice.
        /// </summary>
        public static JsonSerializerSettings AddAssignmentJsonSerializerSettings(this JsonSerializerSettings settings)
        {
            settings.MetadataPropertyHandling = MetadataPropertyHandling.Ignore;
            settings.DateParseHandling = DateParseHandling.DateTimeOffset;
            settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
            settings.FloatParseHandling = FloatParseHandling.Decimal;
            settings.NullValueHandling = NullValueHandling.Ignore;
            settings.Converters.Add(new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal });
            settings.Converters.Add(new StringEnumConverter());

            return settings;
        }
    }
}
