/*
 * Holds the id of a selected continuous survey; the Guid is nullable, so the id may be absent.
 */
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class SelectedContinuousSurveyData
    {
        public Guid? Id { get; set; }
    }
}
