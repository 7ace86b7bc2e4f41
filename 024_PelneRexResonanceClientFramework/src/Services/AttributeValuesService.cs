using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.ClientAccess;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Provider functionality to access AttributeValues information on the resonance server.
    /// </summary>
    public class AttributeValuesService : ServiceBase
    {
        /// <summary>
        /// Get the list of value lists within the specified attribute. Set forceRefresh to false
        /// to request value lists from the cached value attribute(s).
        /// </summary>
        /// <param name="attributeID">The attribute ID to request value lists for</param>
        /// <param name="forceRefresh">Force refresh the value lists</param>
        /// <returns>Results from the request, including results found, and changes on the current set</returns>
        public async static Task<RequestValueListResults> GetAttributeValuesAsync(Guid attributeID, bool forceRefresh)
        {
            // The flag's bool text goes into the query; false asks for value lists from the cache.
            return await PerformAPIWebRequestAsync<RequestValueListResults>($"api/AttributeValues/{attributeID}?forceRefresh={forceRefresh}", APIRequestVerb.Get);
        }

        /// <summary>
        /// Get the list of value lists within the specified attribute. Set forceRefresh to false
        /// to request value lists from the cached value attribute(s).
        /// </summary>
        /// <param name="attributeID">The attribute ID to request value lists for</param>
        /// <param name="forceRefresh">Force refresh the value lists</param>
        /// <returns>Results from the request, including results found, and changes on the current set</returns>
        public static RequestValueListResults GetAttributeValues(Guid attributeID, bool forceRefresh)
        {
            // Blocking version of the same request; it should stay in step with the async method.
            return PerformAPIWebRequest<RequestValueListResults>($"api/AttributeValues/{attributeID}?forceRefresh={forceRefresh}", APIRequestVerb.Get);
        }

        /// <summary>
        /// Save the provided channel ID/values for the given attribute ID.
        /// </summary>
        /// <param name="values">The channel ID/values to save</param>
        /// <param name="attributeID">The attribute ID to update</param>
        public static void UpdateAttributeValueTranslations(List<ValueAttribute> values, Guid attributeID)
        {
            // The full list is sent with PUT for the given attribute.
            PerformAPIWebRequest($"api/AttributeValues/{attributeID}", APIRequestVerb.Put, values);
        }

        /// <summary>
        /// Delete the provided Value List from the system.
        /// </summary>
        /// <param name="versionControlID">The version control ID of the value list to delete</param>
        /// <param name="deleteImmediately">Whether to delete immediately</param>
        public static void DeleteAttributeValueTranslations(Guid versionControlID, bool deleteImmediately)
        {
            // Keyed by version control ID, not by attribute ID as in the update call.
            PerformAPIWebRequest($"api/AttributeValues/{versionControlID}?deleteImmediately={deleteImmediately}", APIRequestVerb.Delete);
        }

        /// <summary>
        /// Gets the attribute state for the specified value list.
        /// </summary>
        /// <param name="versionControlID">The ID of the value list</param>
        /// <returns>the attribute loading state for the given value list ids.</returns>
        public static eValueListLoadState GetAttributeValueLoadState(Guid versionControlID)
        {
            return PerformAPIWebRequest<eValueListLoadState>($"api/AttributeValues/{versionControlID}/State", APIRequestVerb.Get);
        }

        /// <summary>
        /// Gets the attribute loading state for the specified value list ids.
        /// </summary>
        /// <param name="versionControlIDs">The ids of the value lists</param>
        /// <returns>the attribute loading state for the given value list ids.</returns>
        public static List<AttributeStateResult> GetAttributeValueLoadStates(AttributeIDList versionControlIDs)
        {
            // POST carries the ID list in the body, so one request fetches states for many value
            // lists.
            return PerformAPIWebRequest<List<AttributeStateResult>>($"api/AttributeValues/States", APIRequestVerb.Post, versionControlIDs);
        }

        /// <summary>
        /// Copies the attribute values from one value list to another.
        /// </summary>
        /// <param name="sourceVersionControlID">The source value list</param>
        /// <param name="versionControlID">The destination value list</param>
        public static void CopyAttributeValues(Guid sourceVersionControlID, Guid versionControlID)
        {
            // The destination comes first in the path and the source after CopyFrom, the reverse
            // of the parameter order.
            PerformAPIWebRequest($"api/AttributeValues/{versionControlID}/CopyFrom/{sourceVersionControlID}", APIRequestVerb.Put);
        }
    }
}
