using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Container of parameterised content with embedded images, links, external text and dynamic
    /// (SmartAsset) instances.
    /// </summary>
    public interface IContentContainer : IParameterContainer, IDigitalContentWithAttrbutes, IChangeableContent
    {
        /// <summary>
        /// Embedded images without preview overrides; the overload below takes preview values.
        /// </summary>
        List<EmbeddedImageURL> GetEmbeddedImageContent();

        /// <summary>
        /// Overriden image URLs for dynamically generated images
        /// </summary>
        List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, bool isOutboundRuntime, bool isPreviewOnly);

        /// <summary>
        /// External text files embedded in the content, resolved against the given preview values.
        /// </summary>
        List<ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute> previewValues);

        /// <summary>
        /// Determines whether or not the specified object can be embeded into this container
        /// </summary>
        /// <returns></returns>
        bool CanEmbedObject(Guid id);

        /// <summary>
        /// Takes values from the given database and populates an "active instance" which will be used to insert values on publish.
        /// </summary>
        List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax);

        /// <summary>
        /// Fills in a search instance which will be used to populate search fields in real-time web pages.
        /// </summary>
        void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance);

        /// <summary>
        /// Applies SmartAsset metadata from one data reader row to the current selection.
        /// </summary>
        void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance);

        /// <summary>
        /// Wether or not this content type has dynamic content.
        /// </summary>
        bool HasDynamicContent { get; }

        /// <summary>
        /// Returns any embedded links in this content object.
        /// </summary>
        List<EmbeddedLink> EmbeddedLinks { get; }

        /// <summary>
        /// Passed by ref, so the implementation may replace the caller's template.
        /// </summary>
        void SetWebTemplate(ref WebTemplate webTemplate);

        /// <summary>
        /// Prepares localisable text content for realtime use.
        /// </summary>
        void SetLocalizableTextContentForRealtime();
    }
}
