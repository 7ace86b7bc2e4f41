/*
 * Maps a question, its choice options and one respondent answer from JSON field names onto
 * properties. Every mapped member is optional, so absent keys leave defaults, and nulls are not
 * written back out.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    // https://apihelp.surveygizmo.com/help/questions
    [DataContract]
    public record SurveyQuestion : SgObject
    {
        /// <summary>
        /// The title is read into the Title type, not a plain string, so it is expected to be a
        /// nested value.
        /// </summary>
        [DataMember(Name = "title", IsRequired = false, EmitDefaultValue = false)]
        public Title? Name { get; set; }

        // If the question is 'Open End' then it won't contain Options property
        [DataMember(Name = "options", IsRequired = false, EmitDefaultValue = false)]
        public SurveyQuestionOption[]? Options { get; set; }
    }

    // https://apihelp.surveygizmo.com/help/questions#/questions/{surveyId}/{questionId}/options
    [DataContract]
    public record SurveyQuestionOption : SgObject
    {
        [DataMember(Name = "title", IsRequired = false, EmitDefaultValue = false)]
        public Title? Name { get; set; }

        [DataMember(Name = "value", IsRequired = false, EmitDefaultValue = false)]
        public string? Value { get; set; }
    }

    [DataContract]
    public record SurveyRespondentAnswer
    {
        /// <summary>
        /// SurveyId and ResponseId have no DataMember in a DataContract type, so data contract
        /// serialization neither reads nor writes them; code must set them after reading.
        /// </summary>
        public string? SurveyId { get; set; }
        public string? ResponseId { get; set; }

        // The original SurveyGizmo's sub question Id
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public string? QuestionId { get; set; }

        // The original SurveyGizmo's sub option Id
        [DataMember(Name = "answer_id", IsRequired = false, EmitDefaultValue = false)]
        public string? OptionId { get; set; }

        /// <summary>
        /// The answer is kept as text whatever the question type; without answer_id, OptionId stays
        /// null.
        /// </summary>
        [DataMember(Name = "answer", IsRequired = false, EmitDefaultValue = false)]
        public string? ActualAnswer { get; set; }
    }
}
