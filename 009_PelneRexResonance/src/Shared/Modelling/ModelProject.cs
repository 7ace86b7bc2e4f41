using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// A model project: the kind of model and the model service connector that trains it and
    /// predicts with it.
    /// </summary>
    [Serializable]
    public class ModelProject : SerializorBase
    {
        [SerializorProperty("mt")]
        public ModelProjectType ModelType { get; set; }

        [SerializorProperty("mc")]
        public IModelServiceConnector ModelConnector { get; set; } = null!;

        /// <summary>
        /// The model's ID with the model service that hosts it.
        /// </summary>
        [SerializorProperty("apiId")]
        public string APIModelID { get; set; } = string.Empty;

        /// <summary>
        /// The inputs of the model: which attribute feeds which model field.
        /// </summary>
        [SerializorProperty("maps", PropogateSaveStatus = true)]
        public List<ModelAttributeMap> AttributeMaps { get; set; } = new List<ModelAttributeMap>();

        /// <summary>
        /// The bands a model's score is grouped into (for example High, Medium, Low).
        /// </summary>
        [SerializorProperty("bands", PropogateSaveStatus = true)]
        public OrderedCollection<IAttributeBand> OutputBands { get; set; } = new OrderedCollection<IAttributeBand>();

        /// <summary>
        /// The audience results file the model was trained from, when it was built from one.
        /// </summary>
        [SerializorProperty("arFid")]
        public Guid? AudienceResultsFileID { get; set; }

        /// <summary>
        /// Where a recommender's recommended items are looked up: nowhere (the item ID is the
        /// result), in a value list, or in a database table (RecommendationSourceTable).
        /// </summary>
        [SerializorProperty("recLk")]
        public RecommendLookupSource RecommendationLookupLocation { get; set; } = RecommendLookupSource.NoLookup;

        /// <summary>
        /// The table recommended items are looked up in, keyed by the item ID.
        /// </summary>
        [SerializorProperty("recTbl", IsDynamic = true)]
        public DatabaseTable? RecommendationSourceTable { get; set; }

        /// <summary>The name the AI service gave the project.</summary>
        [SerializorProperty("pNm")]
        public string ProjectName { get; set; } = string.Empty;

        /// <summary>The training status the AI service reported, and its message when it gave one.</summary>
        [SerializorProperty("mSt")]
        public string ModelStatus { get; set; } = string.Empty;

        [SerializorProperty("stMsg")]
        public string StatusMessage { get; set; } = string.Empty;

        /// <summary>How well the trained model fits its training set (the AI service's score).</summary>
        [SerializorProperty("fit")]
        public double ModelFitScore { get; set; }

        /// <summary>The version control ID of the selection rule the project was trained on, when it is reused for that rule.</summary>
        [SerializorProperty("lnkR")]
        public Guid? LinkedRuleID { get; set; }

        /// <summary>The widget that shows the project's results (from its training set or audience definition).</summary>
        [SerializorProperty("viz")]
        public PelneRex.Shared.Personalization.PagePartContainer? VisualizationWidget { get; set; }

        /// <summary>The workflow instance that ran the audience of the project's results.</summary>
        [SerializorProperty("arWai")]
        public int AudienceResultsWorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// The fields a recommendation can show: the columns of the lookup table when items are
        /// looked up in a table; none otherwise.
        /// </summary>
        public List<RecommenderAssetField> GetAvailableRecommendFields()
        {
            if (RecommendationLookupLocation != RecommendLookupSource.DatabaseTable || RecommendationSourceTable == null)
            {
                return new List<RecommenderAssetField>();
            }
            return RecommendationSourceTable.Columns
                .Where(c => c != null && !string.IsNullOrEmpty(c.ColumnName))
                .Select(c => new RecommenderAssetField { FieldName = c.ColumnName })
                .ToList();
        }
    }
}
