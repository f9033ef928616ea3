/*
 * Describes one field computer survey file: source and destination paths, the segment and pipe id
 * read from it, survey name, technician and date, and what it resolved to, namely pipe,
 * right-of-way and an optional pipeline id. Flags record whether the segment matched a pipeline
 * id, a parallel pipe, a DC survey and a native survey.
 */
using System;

namespace Ixrorio.Contracts.FieldComputer
{
	public class FieldComputerFileInfo
	{
		public Guid Id { get; set; }
		public string Path { get; set; }
		public string DestinationPath { get; set; }
		public string Segment { get; set; }
		public string PipeId { get; set; }
		public string SurveyName { get; set; }
		public string Technician { get; set; }
		public DateTime? SurveyDate { get; set; }
		public bool IsSegmentMatchedToPipelineId { get; set; }
		public bool IsParallelPipe { get; set; }
		public bool IsDcSurvey { get; set; }
		public string ResolvedPipe { get; set; }
		public string ResolvedRow { get; set; }
		public Guid? PipelineId { get; set; }

		/// <summary>
		/// Image file paths.
		/// </summary>
		public string[] Images { get; set; }

		public bool IsNativeSurvey { get; set; }

		public void Clone(FieldComputerFileInfo info)
		{
		}
	}
}
