/*
 * Thin client for the api/Lists routes that read, search, activate, deactivate, delete and name
 * list synchronization items. Each method passes its route, HTTP verb and optional body to
 * ServiceBase's PerformAPIWebRequest or its async form, and returns the deserialized result typed
 * by the generic argument. Synchronous and async pairs share the same route and verb.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Process.Interactions.Lists;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class ListService : ServiceBase
    {
        public static ListSynchItem GetListSynchItem(Guid workflowAssociationID)
        {
            return PerformAPIWebRequest<ListSynchItem>($"api/Lists/{workflowAssociationID}", Web.Shared.APIRequestVerb.Get);
        }

        public static async Task<ListSynchItem> GetListSynchItemAsync(Guid workflowAssociationID)
        {
            return await PerformAPIWebRequestAsync<ListSynchItem>($"api/Lists/{workflowAssociationID}", Web.Shared.APIRequestVerb.Get);
        }

        /// <summary>
        /// The whole ID list goes as the POST body of a single request, so one call covers many
        /// workflow associations.
        /// </summary>
        public static List<ListSynchItem> GetListSynchItems(List<Guid> workflowAssociationIDs)
        {
            return PerformAPIWebRequest<List<ListSynchItem>>($"api/Lists", Web.Shared.APIRequestVerb.Post, workflowAssociationIDs);
        }

        public static async Task<List<ListSynchItem>> GetListSynchItemsAsync(List<Guid> workflowAssociationIDs)
        {
            return await PerformAPIWebRequestAsync<List<ListSynchItem>>($"api/Lists", Web.Shared.APIRequestVerb.Post, workflowAssociationIDs);
        }

        /// <summary>
        /// Activate, Deactivate and Delete are POSTs without a body; the association ID travels
        /// only in the route.
        /// </summary>
        public static ListSynchItem ActivateListSynch(Guid workflowAssociationID)
        {
            return PerformAPIWebRequest<ListSynchItem>($"api/Lists/{workflowAssociationID}/Activate", Web.Shared.APIRequestVerb.Post);
        }

        public static ListSynchItem DeactivateListSynch(Guid workflowAssociationID)
        {
            return PerformAPIWebRequest<ListSynchItem>($"api/Lists/{workflowAssociationID}/Deactivate", Web.Shared.APIRequestVerb.Post);
        }

        public static Boolean DeleteListSynch(Guid workflowAssociationID)
        {
            return PerformAPIWebRequest<Boolean>($"api/Lists/{workflowAssociationID}/Delete", Web.Shared.APIRequestVerb.Post);
        }

        /// <summary>
        /// The proposed name is sent as the POST body, not in the URL, so it needs no escaping
        /// here.
        /// </summary>
        public static String GetNextUniqueName(String name)
        {
            return PerformAPIWebRequest<String>($"api/Lists/NextName", Web.Shared.APIRequestVerb.Post, name);
        }

        /// <summary>
        /// The search arguments are posted as the body, and the matching items come back as one
        /// results object.
        /// </summary>
        public static ListSynchSearchResults SearchListSynch(ListSynchSearchArgs args)
        {
            return PerformAPIWebRequest<ListSynchSearchResults>("api/Lists/Search", Web.Shared.APIRequestVerb.Post, args);
        }

        public static async Task<ListSynchSearchResults> SearchListSynchAsync(ListSynchSearchArgs args)
        {
            return await PerformAPIWebRequestAsync<ListSynchSearchResults>("api/Lists/Search", Web.Shared.APIRequestVerb.Post, args);
        }
    }
}
