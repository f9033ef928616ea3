/*
 * One facility inspection for compensation: inspection and pipeline ids, on and off readings
 * beside their uncompensated versions, and row-and-pipe and location text; every number is
 * nullable.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class FacilityInspectionInfo
    {
        public Guid? InspectionId { get; set; }
        public Guid? PipelineId { get; set; }
        public decimal? OnReading { get; set; }
        public decimal? OffReading { get; set; }
        public decimal? UncompensatedOnReading { get; set; }
        public decimal? UncompensatedOffReading { get; set; }
        public string RowAndPipe { get; set; }
        public string LocationDescription { get; set; }
    }
}
