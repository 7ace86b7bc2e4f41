using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// An object is an IParameterContainer if it contains content that can contain embedded parameters.
    /// This typically means that the content generates a preview parameter list.
    /// </summary>
    public interface IParameterContainer : IDigitalContentWithAttrbutes
    {
        /// <summary>
        /// Returns the preview parameter list for content whose embedded parameters can be filled
        /// in when previewing.
        /// </summary>
        List<PreviewParameter> GetPreviewParameters();
        List<PreviewParameter> GetRealtimeContentPreviewParameters();
        /// <summary>
        /// Resolves preview parameters against a database resolution and audience; isRunTime
        /// separates run-time resolution from design-time preview.
        /// </summary>
        List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel,
            PelneRex.Resonance.Process.Dataflow.IAudienceDefinition dataflowDefinition, bool isRunTime);

        /// <summary>
        /// Looks up a single embedded object by its ID.
        /// </summary>
        ISerializor GetEmbeddedObject(Guid id);
        /// <summary>
        /// Returns only the embedded objects that are of type T.
        /// </summary>
        List<T> GetEmbeddedObjects<T>() where T : ISerializor;
        bool HasEmbeddedAttributes { get; }
    }
}
