using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Security.Cryptography;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Text content that can hold embedded serializable objects alongside its text.
    /// </summary>
    public interface ITextContent : ITextContentContainer
    {
        string Content { get; set; }
        ContentCell TextContentCell { get; }

        /// <summary>
        /// Embeds an object into the content and returns a string; addSilently is a flag on whether
        /// the embed is done silently.
        /// </summary>
        string EmbedObject(ISerializor obj, bool addSilently = false);
        /// <summary>
        /// Embeds a batch of objects in one call and returns a single string.
        /// </summary>
        string EmbedObjects(List<ISerializor> objs);
        EmbeddedObjects EmbeddedObjects { get; }

        /// <summary>
        /// Returns a list of attributes available for use within this offer
        /// </summary>
        /// <param name="defaultResolutionLevel">The database resolution to use if there is not an attribute resolution to be found in the currentAttributes collection.</param>
        /// <returns>A list of attributes that are defined for this content.  If defaultResolution is set to any value other then the required attribute's resolution level, the database keys will be set to null to indicate they are directly referencable unless using the highest resoution level.</returns>
        List<IAttribute> GetEmbeddedAttributes(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition);

        /// <summary>
        /// Builds the content for a channel execution; isFullContent and isTestFulfillment select
        /// the full or partial form and test or live fulfilment.
        /// </summary>
        string GetChannelContent(IActionInstanceChannelExecution actionInstance, bool isFullContent,
            bool isTestFulfillment);

        /// <summary>
        /// Narrows a full preview parameter list using an offer template.
        /// </summary>
        List<PreviewParameter> FilterPreviewParameters(List<PreviewParameter> allPreviewParameters, IOfferTemplate offerTemplate);
        /// <summary>
        /// Renders a text preview from supplied attribute values and embedded image URLs,
        /// formatting dates with dateFormat.
        /// </summary>
        string GetTextPreview(List<DynamicContentInstanceAttribute> previewValues, List<EmbeddedImageURL> embeddedImages, string dateFormat);

        DynamicContentInstance GetDynamicContentSearchInstance();

        /// <summary>
        /// This method provides all embeded objects in the text content
        /// </summary>
        List<EmbeddedObject> GetAllEmbeddedObjects();
        /// <summary>
        /// Lets callers signal that the dynamic content state has changed.
        /// </summary>
        void RaiseOnHasDynamicContentChange();

        /// <summary>
        /// Returns the embedded objects in their updated form, as distinct from the EmbeddedObjects
        /// property.
        /// </summary>
        EmbeddedObjects GetUpdatedEmbeddedObjects();

        /// <summary>
        /// The preview parameters; without dynamic content, those that only the embedded dynamic
        /// content uses are left out.
        /// </summary>
        List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, bool includeDynamicContent)
        {
            var parameters = this.GetPreviewParameters(defaultResolutionLevel, null, false);
            if (includeDynamicContent)
            {
                return parameters;
            }
            var dynamicOnly = new HashSet<IAttribute>();
            var used = new HashSet<IAttribute>();
            foreach (EmbeddedObject embObj in GetUpdatedEmbeddedObjects().LinkedObjects)
            {
                var target = embObj.LinkedObject is DynamicContent ? dynamicOnly : used;
                if (embObj.LinkedObject is IAttribute attr)
                {
                    target.Add(attr);
                }
                else if (embObj.LinkedObject is IParameterContainer container)
                {
                    target.UnionWith(container.GetPreviewParameters(defaultResolutionLevel, null, false).Select(p => p.Attribute));
                }
            }
            return parameters.Where(p => used.Contains(p.Attribute) || !dynamicOnly.Contains(p.Attribute)).ToList();
        }

        //Content for when the merge attributes are empty
        bool IsEmptyContentAllowed { get; set; }

        // regioncode fields
        ListConfigurationItem RegionCodeConfigConfig { get; set; }

        /// <summary>
        /// Region code choices; SelectedRegionCodeItem and RegionCodeOverride set the region in
        /// use.
        /// </summary>
        List<RegionCodeListItem> AvailableRegionCodes { get; set; }

        RegionCodeListItem SelectedRegionCodeItem { get; set; }

        string RegionCodeOverride { get; set; }

        /// <summary>
        /// Tells whether a region code item has been selected.
        /// </summary>
        bool IsSelectedRegionCodeItemSet { get; }

        DynamicContent GetRealtimeLocalizationSmartAsset();

        /// <summary>
        /// Identifier under which this content is published.
        /// </summary>
        Guid PublishID { get; set; }

        /// <summary>
        /// Raises a content change event with the sender and change details.
        /// </summary>
        void RaiseOnContentChange(object sender, AssetContentChangeArgs args);
    }
}
