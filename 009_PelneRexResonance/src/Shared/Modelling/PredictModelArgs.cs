using System.Collections.Generic;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// What IModelServiceConnector.PredictToTable needs: the model, the rows to score (a database
    /// sampler, or a document database context) and where the scores go (a table keyed by
    /// UniqueKey, or UniqueKeyDoc for documents).
    /// </summary>
    public class PredictModelArgs
    {
        public ConnectionStrings Connections { get; set; } = null!;

        public DatabaseAdapterObjects DatabaseObjects { get; set; } = null!;

        public ModelProject Project { get; set; } = null!;

        public IDatabaseSampler DBSampler { get; set; } = null!;

        public IDocumentDefinitionLoader? DocLoader { get; set; }

        public IExecutionContext? DocumentDBContext { get; set; }

        /// <summary>
        /// The context commands of the prediction (for example file transfers) are requested through.
        /// </summary>
        public CommandInvokerContext? Invoker { get; set; }

        public string Schema { get; set; } = string.Empty;

        public string TableName { get; set; } = string.Empty;

        public DatabaseColumn? UniqueKey { get; set; }

        public IAttribute? UniqueKeyDoc { get; set; }

        /// <summary>
        /// For a recommender: the ranked columns the prediction writes, the score field first.
        /// </summary>
        public List<RecommenderAssetFieldWithRank> RecommenderAssetFields { get; set; } = new List<RecommenderAssetFieldWithRank>();
    }
}
