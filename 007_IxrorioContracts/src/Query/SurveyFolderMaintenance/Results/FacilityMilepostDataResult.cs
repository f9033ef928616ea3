/*
 * Result that holds FacilityMilepost rows. Each row ties a row code, a location description and
 * format, a pipeline Guid and an optional series to a long point with its alpha string. SeriesId
 * is nullable, so a row may carry no series Guid.
 */
using Meldemex.Core;
using System;
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;


namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Results
{
    public class FacilityMilepostDataResult
    {
        public FacilityMilepost[] FacilityMilepostResults { get; set; }


    }

    public class FacilityMilepost
    {
        public string RowCode { get; set; }
        public Guid? SeriesId { get; set; }
        public string SeriesName { get; set; }
        public string LocationDescription { get; set; }
        public Guid PipelineId { get; set; }
        public long Point { get; set; }
        public string Alpha { get; set; }
        public string LocationFormat { get; set;}
       
    }

    
}
