/*
 * One parsed survey reading. Only Mileposts is a required value; flag, on and off values, GPS
 * position, elevation, PDOP, depth of cover, signal strength and total IR are nullable, as is each
 * date and time.
 */
using System;

namespace Ixrorio.Contracts.FieldComputer
{
	public class SurveyFileParseResultRow
	{
		public decimal Mileposts { get; set; }

		public char? Flag { get; set; }

		public decimal? OnValue { get; set; }

		public decimal? OffValue { get; set; }

		public DateTime? Date { get; set; }

		public TimeSpan? Time { get; set; }

		public bool IsGpsTime { get; set; }
		public decimal? GpsLatitude { get; set; }
		public decimal? GpsLongitude { get; set; }
		public decimal? Elevation { get; set; }
		public decimal? GpsPdop { get; set; }
		public bool IsDifferentialGps { get; set; }
		public bool IsExternalGps { get; set; }
		public string GpsReserved { get; set; }
		public string Remark { get; set; }
		/// <summary>
		/// A second date and time with its own GPS time flag, kept apart from Date, Time and
		/// IsGpsTime.
		/// </summary>
		public DateTime? Date2 { get; set; }
		public TimeSpan? Time2 { get; set; }
		public bool IsGpsTime2 { get; set; }
		public decimal? DepthOfCover { get; set; }
		public decimal? SignalStrength { get; set; }
		public decimal? TotalIr { get; set; }
	}
}
