/*
 * Wraps the server's Personalization routes: registered events, cloning them between users, the
 * current user's dashboard and page-part overrides, and initialization parameters. Each call
 * forwards a route, an optional verb and an optional body to ServiceBase's PerformAPIWebRequest.
 * The void methods discard the typed result they request.
 */
using PelneRex.Shared.Events;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class PersonalizationAPIService : ServiceBase
    {
        public static EventTypes GetRegisteredEvents()
        {
            return PerformAPIWebRequest<EventTypes>("api/Personalization/Events");
        }

        public static void SetRegisteredEvents(EventTypes eventTypes)
        {
            PerformAPIWebRequest<EventTypes>("api/Personalization/Events", verb: Web.Shared.APIRequestVerb.Put, data: eventTypes);
        }
                
        /// <summary>
        /// This overload's route holds only the source user id. The overload below adds the target
        /// user as a second path segment.
        /// </summary>
        public static EventTypes CloneRegisteredEvents(Guid userIDToClone)
        {
            return PerformAPIWebRequest<EventTypes>($"api/Personalization/Events/Clone/{userIDToClone}");
        }

        public static EventTypes CloneRegisteredEvents(Guid userIDToClone, Guid userIDToCopyTo)
        {
            return PerformAPIWebRequest<EventTypes>($"api/Personalization/Events/Clone/{userIDToClone}/{userIDToCopyTo}");
        }

        public static FileStorageItemWithDependencies GetCurrentUserDashboard(Guid dashboardID)
        {
            return PerformAPIWebRequest<FileStorageItemWithDependencies>($"api/Personalization/Dashboard/{dashboardID}");
        }

        /// <summary>
        /// Adding sends the override file with a PUT, and removing issues a DELETE keyed by its
        /// version-control id.
        /// </summary>
        public static void AddCurrentUserPagePartOverride(FileStorageItem pagepartOverride)
        {
            PerformAPIWebRequest<EventTypes>("api/Personalization/DashboardPartOverride", verb: Web.Shared.APIRequestVerb.Put, data: pagepartOverride);
        }

        public static void RemoveCurrentUserPagePartOverride(Guid versionControlID)
        {
            PerformAPIWebRequest<EventTypes>($"api/Personalization/DashboardPartOverride/{versionControlID}", verb: Web.Shared.APIRequestVerb.Delete);
        }

        /// <summary>
        /// Posts the request object as the body and returns the server's InitializationParameters.
        /// </summary>
        public static InitializationParameters GetInitializationParameters(IntializationParameterRequest args)
        {
            return PerformAPIWebRequest<InitializationParameters>("api/Personalization/IntializationParameters", verb: Web.Shared.APIRequestVerb.Post, data: args);         
        }
    }
}
