/*
 * Maps configuration tasks onto the server's api/Configuration routes. These cover collection
 * files and their update dates, collection attachments, creating attributes from database columns,
 * cached attributes or metadata lists, list usage, seed groups, model searches and runs, channel
 * subscription groups and queue settings. Each method hands a route, a verb and an optional body
 * to the inherited PerformAPIWebRequest or its async form. Several replies come back as
 * IEnumerable and are copied into a List before being returned.
 */
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ProductUpdate;
using System.Threading.Tasks;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class ConfigurationService : ServiceBase
    {
        public static DateTime GetLastUpdateDate(Type collectionType)
        {
            // The type travels in the body as its AssemblyQualifiedName. This is the same string
            // form that GetConfigurationCollectionFile takes as its argument.
            return PerformAPIWebRequest<DateTime>("api/Configuration/Collection/LastUpdateDate", APIRequestVerb.Post, collectionType.AssemblyQualifiedName);
        }

        public static FileStorageItemWithDependencies GetConfigurationCollectionFile(string assemblyQualifiedName, bool isClusterCollection = false)
        {
            // The flag is interpolated into the query as True or False, so the default sends
            // isClusterCollection=False.
            return PerformAPIWebRequest<FileStorageItemWithDependencies>($"api/Configuration/Collection?isClusterCollection={isClusterCollection}", APIRequestVerb.Post, assemblyQualifiedName);
        }

        public static List<CollectionAttachment> GetConfigurationCollectionAttachments(List<Guid> configurationItemIDs)
        {
            // The List constructor throws ArgumentNullException when the reply deserializes to
            // null, so only a non-null sequence yields a list.
            return new List<CollectionAttachment>(PerformAPIWebRequest<IEnumerable<CollectionAttachment>>("api/Configuration/Collection/Attachments", APIRequestVerb.Post, configurationItemIDs));
        }

        public static void UpdateConfigurationCollectionAttachments(List<CollectionAttachment> attachments)
        {
            // Sends a PUT to the route that the method above POSTs to, with the whole attachment
            // list as the body.
            PerformAPIWebRequest("api/Configuration/Collection/Attachments", APIRequestVerb.Put, attachments);
        }

        public static int CreateAttributesFromDatabaseColumns(Attribute.BatchAttributeCreationArgument args)
        {
            return PerformAPIWebRequest<int>("api/Configuration/Catalog/Attributes", APIRequestVerb.Post, args);
        }

        public static int CreateAttributesFromCachedAttributes(Guid calID, Guid folderID)
        {
            // Both Guids go into the path in order, calID then folderID, and the int reply is
            // returned unchanged. The next method uses the same pattern with listID.
            return PerformAPIWebRequest<int>(string.Format("api/Configuration/Collections/CachedAttributes/{0}/{1}", calID.ToString(), folderID.ToString()), APIRequestVerb.Get);
        }

        public static int CreateAttributesFromMetadataLists(Guid listID, Guid folderID)
        {
            return PerformAPIWebRequest<int>(string.Format("api/Configuration/Collections/MetadataLists/{0}/{1}", listID.ToString(), folderID.ToString()), APIRequestVerb.Get);
        }

        public static void NotifyOnOrganizationHierarchyChange()
        {
            PerformAPIWebRequest("api/Configuration/Organization/ChangeEvent", APIRequestVerb.Put);
        }

        public static List<AttributeListUsageSummary> GetAttributeListUsageSummary()
        {
            return new List<AttributeListUsageSummary>(PerformAPIWebRequest<IEnumerable<AttributeListUsageSummary>>("api/Configuration/Collections/MetadataLists/Usage", APIRequestVerb.Get));
        }

        public static List<FileStorageItem> GetAttributeListUsage(Guid listID)
        {
            return new List<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>(string.Format("api/Configuration/Collections/MetadataLists/{0}/Usage", listID.ToString()), APIRequestVerb.Get));
        }

        public static SeedGroups GetSeedGroups()
        {
            return PerformAPIWebRequest<SeedGroups>("api/Configuration/SeedGroups", APIRequestVerb.Get);
        }

        public static ModelSearchResults GetModelSearchResults(ModelSearchParameters searchParam)
        {
            return PerformAPIWebRequest<ModelSearchResults>("api/Configuration/ModelProjects", APIRequestVerb.Post, searchParam);
        }

        public static System.Collections.Generic.List<PelneRex.Resonance.Process.Interactions.Channels.SubscriptionGroupSummary> GetActiveSubscriptionGroups(Guid channelID)
        {
            // ToList copies the reply, and a null reply throws ArgumentNullException here as well.
            return PerformAPIWebRequest<IEnumerable<Process.Interactions.Channels.SubscriptionGroupSummary>>(string.Format("api/Configuration/Channels/{0}/SubscriptionGroups", channelID.ToString()), APIRequestVerb.Get).ToList();
        }

        public static string GetQueueJsonConfig(Guid queueConnectorID)
        {
            return PerformAPIWebRequest<string>($"api/Configuration/Queues/{queueConnectorID}/Config", APIRequestVerb.Get);
        }

        public static DateTimeOffset GetModelLastRun(string modelIndexName)
        {
            // modelIndexName is concatenated into the path as is, so a name of Sales gives
            // api/Configuration/Models/Sales/LastRun.
            return PerformAPIWebRequest<DateTimeOffset>("api/Configuration/Models/" + modelIndexName + "/LastRun", APIRequestVerb.Get);
        }

        public static async Task<string> GenerateOfferResponseAsync(string prompt)
        {
            // The prompt string itself is the POST body.
            return await PerformAPIWebRequestAsync<string>($"api/Configuration/Models/GenerateOfferResponse", APIRequestVerb.Post, prompt);
        }
    }
}
