/*
 * One CI inspection row for compensation: the inspection and pipeline ids, structure PS and IRF
 * values beside their uncompensated counterparts, and row-and-pipe and location text. Every id and
 * number is nullable.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class CIInspectionInfo
    {
        public Guid? InspectionId { get; set; }
        public Guid? PipelineId { get; set; }
        public decimal? CIInspectionStructurePS { get; set; }
        public decimal? CIInspectionStructureIRF { get; set; }
        public decimal? CIInspectionStructurePSUnCompensated { get; set; }
        public decimal? CIInspectionStructureIRFUnCompensated { get; set; }
        public string RowAndPipe { get; set; }
        public string LocationDescription { get; set; }
    }
}
