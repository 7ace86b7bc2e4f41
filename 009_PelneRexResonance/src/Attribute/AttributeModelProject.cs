using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An output of a model project (its band, score or recommended field). The value comes from
    /// the model service at run time, so no database query can produce it.
    /// </summary>
    [Serializable]
    public class AttributeModelProject : AttributeBase
    {
        [SerializorProperty("of")]
        public ModelOutputField OutputField { get; set; }

        /// <summary>
        /// The model project whose output this is.
        /// </summary>
        [SerializorProperty("mdl", IsDynamic = true)]
        public PelneRex.Resonance.Shared.Modelling.ModelProject Model { get; set; }

        /// <summary>
        /// The ID of the model project (Guid.Empty without one).
        /// </summary>
        public Guid ModelProjectID => Model?.ID ?? Guid.Empty;

        /// <summary>
        /// The data type of the output: a score is a number, a band or recommended field is text.
        /// </summary>
        public PelneRex.Resonance.DatabaseObjects.ColumnDataType OutputDataType =>
            OutputField == ModelOutputField.Score ? PelneRex.Resonance.DatabaseObjects.ColumnDataType.Decimal : PelneRex.Resonance.DatabaseObjects.ColumnDataType.String;

        /// <summary>
        /// For a recommender: which recommendation (1 = the top one) the attribute gives.
        /// </summary>
        [SerializorProperty("rRk")]
        public int RecommendationRank { get; set; } = 1;

        /// <summary>
        /// For a recommender: the field of the recommended item the attribute gives.
        /// </summary>
        [SerializorProperty("rAF")]
        public string RecommenderAssetFieldName { get; set; }

        /// <summary>
        /// Brings the attribute in line with its model's recommended fields: a field name the
        /// model does not offer gives way to the first one it offers, and the attribute takes the
        /// data type of the field's column in the model's lookup table.
        /// </summary>
        public void SetAvailableFields()
        {
            var fields = Model?.GetAvailableRecommendFields() ?? new List<PelneRex.Resonance.Process.Interactions.Web.RecommenderAssetField>();
            if (fields.Count == 0)
            {
                return;
            }
            if (!fields.Exists(f => f.FieldName == RecommenderAssetFieldName))
            {
                RecommenderAssetFieldName = fields[0].FieldName;
            }
            var column = Model.RecommendationSourceTable?.Columns.Find(c => c != null && c.ColumnName == RecommenderAssetFieldName);
            if (column != null)
            {
                DataType = column.DataType;
            }
        }

        public override bool IsSupportedInDatabaseQueries => false;

        public override bool IsSupportedInDataSampler => false;

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("AttributeModelProject.DatabaseName");
        }
    }
}
