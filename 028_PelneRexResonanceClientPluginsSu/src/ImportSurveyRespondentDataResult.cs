/*
 * Settable result of importing one survey's respondent data; LastSubmitDate is nullable, so it can
 * be left without a value.
 */
using System;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class ImportSurveyRespondentDataResult
    {
        public string SurveyId { get; set; }
        public int LastPageIndex { get; set; }
        public long RecordCount { get; set; }
        public DateTime? LastSubmitDate { get; set; }
        public bool CanStillFetchRecord { get; set; }
        public string LogMessage { get; set; }
    }
}
