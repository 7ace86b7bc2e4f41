
/*
 * Defines six endpoint constants whose implicit values, zero to five, follow declaration order.
 */
namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public enum SurveyGizmoServiceEndPoint
    {
        Account,
        AllSurveys,
        Survey,
        SurveyCampaigns,
        SurveyResponses,
        SurveyQuestionInfo
    }
}
