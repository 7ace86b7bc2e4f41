using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The configuration collections fetched in the background after sign-in; a collection left null
    /// was not fetched and the session keeps its own copy.
    /// </summary>
    public class ObjectPreloadCollections
    {
        public FTPLocations? FTPLocations { get; set; }

        public ManagedLists? ManagedLists { get; set; }

        public FulfillmentStateFlows? FulfillmentStateFlows { get; set; }

        public ContentManagementConnectors? ContentManagementConnectors { get; set; }

        public WebAnalyticsAdaptors? WebAnalyticsAdaptors { get; set; }

        public Channels? Channels { get; set; }

        public ISerializationCollection? CachedAttributesLists { get; set; }

        public OrganisationDefinitions? OrganisationDefinitions { get; set; }
    }
}
