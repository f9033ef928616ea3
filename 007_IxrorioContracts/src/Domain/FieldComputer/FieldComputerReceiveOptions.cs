using System;
using Ixrorio.Contracts.Domain.MobileSurvey.Incoming;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
    /// <summary>
    /// These are the settings for receiving one completed survey from a field computer.
    /// </summary>
    public class FieldComputerReceiveOptions
    {
        public CompletedSurvey MobileSurvey { get; set; }

        public string[] SelectedFiles { get; set; }

        // Receive with images
        public string[] ImageFiles { get; set; }

        // indicator that this is a native survey data
        public bool IsSurveyNativeData { get; set; }

        // native survey updated values
        public UpdatedSurveyValues UpdatedSurveyValues { get; set; }

        /// <summary>
        /// Survey and periodic survey can be picked directly here, or by name and year using the
        /// properties below.
        /// </summary>
        public Guid? SelectedSurveyItem { get; set; }

        public string SelectedPeriodicSurveyItem { get; set; }

        /* Use these properties to pass in Survey item and Year for survey system dated selection */
        public string SurveyItem { get; set; }

        /// <summary>
        /// Used together with SelectedPeriodicSurveyYearItem for selection by year.
        /// </summary>
        public string PeriodicSurveyItem { get; set; }

        public int? SelectedPeriodicSurveyYearItem { get; set; }

        /* End of properties for survey system data selection */

        public bool AutoAssignSurvey { get; set; }

        public bool AutoAssignPeriodicSurveyAndYear { get; set; }

        /// <summary>
        /// Holds how the received survey is assigned.
        /// </summary>
        public FieldComputerReceiveSurveyAssignment FieldComputerReceiveSurveyAssignment { get; set; }
    }
}
