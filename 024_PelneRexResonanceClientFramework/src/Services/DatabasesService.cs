/*
 * Wraps the server's api/Databases routes, most of them keyed by a database Guid. They cover query
 * function collections, catalog and function update dates, the maximum object name length, catalog
 * table updates, clearing attribute values, document database attribute folder sync, and rule
 * query text and trace logs. Each method passes a route, verb and optional body to the inherited
 * PerformAPIWebRequest or its async form.
 */
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Shared.Audit;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Services
{
    [LocalizableAttribute(false)]
    public class DatabasesService : ServiceBase
    {
        public static QueryFunctionCollection GetQueryFunctionCollection(Guid databaseID)
        {
            return PerformAPIWebRequest<QueryFunctionCollection>(string.Format("api/Databases/{0}/Functions", databaseID.ToString()), APIRequestVerb.Get);
        }

        public static async Task<QueryFunctionCollection> GetQueryFunctionCollectionAsync(Guid databaseID, string cultureInfo)
        {
            // Unlike the synchronous overload, this adds cultureInfo to a query string written
            // straight into the route, so en-US gives Functions?cultureInfo=en-US.
            return await PerformAPIWebRequestAsync<QueryFunctionCollection>(string.Format("api/Databases/{0}/Functions?cultureInfo={1}", databaseID.ToString(), cultureInfo), APIRequestVerb.Get);
        }

        public static DateTime GetCatalogLastUpdateDate(Guid databaseID)
        {
            return PerformAPIWebRequest<DateTime>(string.Format("api/Databases/{0}/Catalog/LastUpdateDate", databaseID.ToString()), APIRequestVerb.Get);
        }

        public static DateTime GetFunctionsLastUpdateDate(Guid databaseID)
        {
            return PerformAPIWebRequest<DateTime>(string.Format("api/Databases/{0}/Functions/LastUpdateDate", databaseID.ToString()), APIRequestVerb.Get);
        }

        public static int GetMaxDatabaseObjectNameLength(Guid databaseID)
        {
            return PerformAPIWebRequest<int>(string.Format("api/Databases/{0}/MaxObjectNameLength", databaseID.ToString()), APIRequestVerb.Get);
        }

        public static void ApplyTableUpdates(Guid databaseID, List<DatabaseTableUpdates> tableUpdates)
        {
            // The whole list of table updates is sent in one PUT to the catalog route for this
            // database.
            PerformAPIWebRequest(string.Format("api/Databases/{0}/Catalog", databaseID.ToString()), APIRequestVerb.Put, tableUpdates);
        }

        public static void ClearAttributeValues(Guid databaseID)
        {
            // Sends a DELETE with no body to this database's Catalog/AttributeValues route.
            PerformAPIWebRequest(string.Format("api/Databases/{0}/Catalog/AttributeValues", databaseID.ToString()), APIRequestVerb.Delete);
        }

        public static PelneRex.Resonance.DatabaseMapping.DatabasesUpdateDetails GetDatabaseUpdateDates()
        {
            return PerformAPIWebRequest<DatabaseMapping.DatabasesUpdateDetails>("api/Databases/LastUpdateDates", APIRequestVerb.Get);
        }

        public static void SynchDocumentDatabaseAttributeFolders(List<Guid> definitionIDs, bool isOfferHistoryDefinition)
        {
            // The flag is carried in the query string, while the definition ids form the POST
            // body.
            PerformAPIWebRequest($"api/Databases/DocumentDB/AttributeSynch?isOfferHistoryDefinition={isOfferHistoryDefinition}", APIRequestVerb.Post, definitionIDs);
        }

        public static string GetCountQueryString(SelectionRules.IDatabaseRule rule)
        {
            // The rule is sent as its GetXML form, so a null rule throws before any request is
            // made. The reply is returned as a plain string.
            return PerformAPIWebRequest<string>("api/Databases/Query", APIRequestVerb.Post, rule.GetXML());
        }

        public static List<SQLTraceItem> GetRuleQueryTraceLogs(Guid ruleID)
        {
            // ruleID sits in the path between Query and Trace.
            return PerformAPIWebRequest<List<SQLTraceItem>>(string.Format("api/Databases/Query/{0}/Trace", ruleID.ToString()), APIRequestVerb.Get);
        }
    }
}
