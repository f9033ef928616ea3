/*
 * Gives the field names used for a survey type and on-off method.
 */
namespace Ixrorio.Metadata.FieldComputerSurveySettings
{
    public interface ISurveySettingsFieldsProvider
    {
        string[] FieldsBySurveyTypeAndMode(string surveyType, string onOffMethod);
    }
}
