/*
 * Row that describes one continuous survey: its Guid, a start and end station as strings, a
 * location identifier, a right-of-way and pipe code, a start date, and folder and series names. It
 * also carries three integer Max fields, which hold no logic here and are filled by whatever
 * builds the row.
 */
using System;
using Ixrorio.Contracts.Domain.HierarchySelection;

namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class ContinuousSurveyData
    {
        public Guid Id { get; set; }
        public string StartStationNumber { get; set; }
        public string EndStationNumber { get; set; }
        public string LocationIdentifier { get; set; }
        public RightOfWayAndPipeCode RightOfWayAndPipeline { get; set; }
        public DateTime StartDate { get; set; }
        public string SurveyFolderName { get; set; }
        public string SeriesName { get; set; }
        public int MaxPipeline { get; set; }
        public int MaxDate { get; set; }
        public int MaxFolderName { get; set; }
    }
}
