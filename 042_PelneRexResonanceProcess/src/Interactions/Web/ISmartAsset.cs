/*
 * Describes digital content that carries its own publishing target, realtime selection settings
 * and integration overrides. It groups where the asset publishes (site map, folder, published
 * contexts, cache or file) and how realtime selection behaves (ramp-up, activation and expiry
 * window, sample percentage, return-default mode, stickiness). It also holds optional overrides
 * for the image cache folder, the external content root and the content plugin. Read-only
 * capability flags such as IsStickinessSupported and CanOverrideContentPlugin sit beside the
 * settings they name.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Decisions;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public interface ISmartAsset : IDigitalContent, IPublishable
    {
        WebPublishSiteMap WebPublishSiteMap { get; set; }
        WebPublishFolder PublishFolder { get; set; }
        ObservableCollection<PublishedContext> PublishedContexts { get; set; }

        bool IsRealtimeDynamicEnabled { get; }
        bool IsOutboundNonRealtimeEnabled { get; }
        bool IsOutboundRealtimeActivated { get; }
        bool IsOutboundNonRealtimeActivated { get; }
        bool IsOutboundModeEditable { get; }
        bool EnableReturnDefaultCheckbox { get; }
        bool ShowStickyTimeout { get; }
        bool HasQualificationRules { get; }
        bool IsOverridingECPImageCache { get; set; }
        bool EnableOutboundRealtime { get; set; }
        /// <summary>
        /// Builds a JavaScript snippet from the realtime API address, client ID and site maps that
        /// the caller supplies.
        /// </summary>
        string GetRealtimeJavascriptSnippet(string realtimeAPIAddress, Guid clientID, WebPublishSiteMaps siteMaps);
        bool IsContextSlotNameSupported { get; }
        bool IsQualificationRulesSupported { get; }
        bool IsAdvancedOptionsSupported { get; }
        bool IsStickinessSupported { get; }

        /// <summary>
        /// RampUpMode chooses among NoRampUp, Linear and Exponential, and RampUpOptions holds the
        /// settings object that goes with it.
        /// </summary>
        eRampUpMode RampUpMode { get; set; }
        RampUpSettings RampUpOptions { get; set; }
        DateTime? ActivationDate { get; set; }
        DateTime? ExpiryDate { get; set; }
        double? SamplePercent { get; set; }
        bool SelectionModeReturnDefault { get; set; }
        int StickyContentTimeout { get; set; }
        List<EmbeddedObject> GetInlineContentEmbeddedObjects();
        /// <summary>
        /// StickyContentOptions includes StickyWithTimeout, which its own documentation ties to a
        /// set timeframe; StickyContentTimeout above holds that value as an int.
        /// </summary>
        StickyContentOptions StickyContent { get; set; }
        StickyContextOptions StickyContext { get; set; }

        ContentManagementFolderSerializor ImageCacheECPFolderOverride { get; set; }

        ContentManagementConnectorRoot ExternalRootFolder { get; set; }
        string ExternalRootFolderID { get; set; }
        string ExternalFolderFormattedName { get; set; }

        bool IsPublishedToCache { get; set; }
        bool IsPublishedToFile { get; set; }

        bool IsOverridingPluginToNotSet { get; set; }
        string ContentPluginOverride { get; set; }
        PelneRex.Resonance.Shared.Lists.ListItem SelectedContentPluginItem { get; set; }
        PelneRex.Resonance.Shared.Lists.ListConfigurationItem ContentPluginConfig { get; set; }
        bool CanOverrideContentPlugin { get; }
        List<PelneRex.Resonance.Shared.Lists.ListItem> AvailablePluginItems { get; }

        TimeSpan TriggerKeyPreventRepeatSends { get; set; }

        IDigitalContent DefaultDisplayContent { get; }
    }
}
