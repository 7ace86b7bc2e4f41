/*
 * A serializable, validatable connector to a model service. It reports service health for a client
 * ID and searches models with connection strings and parameters. It predicts one row of data
 * reader attributes against a model project, and can predict into a table.
 */
namespace PelneRex.Resonance.Shared.Modelling
{
    using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Resonance.Shared;
    using PelneRex.Resonance.Web.Shared.ModelService.Models;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;

    public interface IModelServiceConnector : ISerializor, IValidation
    {
        string ModelScoreFieldName { get; }
        string BandFieldName { get; }
        AMLHealthCheck GetHealthCheck(Guid clientId);
        ModelSearchResults SearchModels(ConnectionStrings connectionStrings, ModelSearchParameters searchParameters);
        ModelPredictResult GetPredictResults(string opsConnection, ModelProject model, List<DataReaderAttribute> inputRow);

        void PredictToTable(PredictModelArgs args);

        
        /// <summary>
        /// The event is declared nullable, so it is null when nothing has subscribed, and code
        /// raising it must check for null first.
        /// </summary>
        event EventHandler<AuxFilterLogMessageArgs>? OnLoggingMessage;
    }

}
