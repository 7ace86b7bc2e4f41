using PelneRex.Resonance.AI;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    /// <summary>
    /// Contract for an AI provider used to vectorise attributes and generate or refine
    /// selection-rule and workflow JSON.
    /// </summary>
    public interface INLPProviderService
    {
        Task<List<VectorisedAttribute>> BuildVectorisedInteractionAttributeList(
            List<WorkflowAIAttribute> interactionToolbox, List<WorkflowAIAttribute> activityObjects);

        Task<List<VectorisedAttribute>> BuildVectorisedAttributeList(List<ISQLDefinitionAttribute> sqlAttributes,
            Dictionary<Guid, List<ValueAttribute>> attributeValues);

        Task<ChatCompletionResponse> GenerateBasicSelectionRuleJSONAsync(string query, string modelIndexName, List<ChatMessage> chatMessages);

        Task<ChatCompletionResponse> GenerateInteractionWorkflowJSONAsync(string query, string modelIndexName);

        Task<ChatCompletionResponse> GenerateOfferResponseJSONAsync(string prompt);

        Task<ChatCompletionResponse> RefineResponseJSONAsync(string feedback, string modelIndexName,
            List<ChatMessage> chatMessages);

        Task<global::Azure.Response> BuildModelAsync(string modelName, string content);

        /// <summary>
        /// Returns whether the provider is ready; on false, InitialisationError may give the
        /// reason.
        /// </summary>
        bool Initialise(NLPSettings settings, Guid ClientID);

        /// <summary>
        /// Describes the last initialisation failure, or null if none was reported.
        /// </summary>
        string InitialisationError => null;
    }

    /// <summary>
    /// Helpers for reporting an NLP provider failure.
    /// </summary>
    public static class NLPProviderServiceExtensions
    {
        /// <summary>
        /// A user-facing failure message for a provider that could not be initialised,
        /// including the captured reason where the provider reported one.
        /// </summary>
        public static string GetInitialisationFailureMessage(this INLPProviderService provider)
        {
            // A null provider, or a null or blank reason, falls back to the generic message asking
            // for NLP settings.
            var reason = provider?.InitialisationError;
            return string.IsNullOrWhiteSpace(reason)
                ? "Failed to initialize AI Provider. Please populate NLP settings."
                : $"Failed to initialize AI Provider. {reason}";
        }
    }
}
