/*
 * Exposes the server's api/Cluster routes as static calls covering per-client auxiliary database
 * settings and tests, user passwords, queue configuration, license updates and product update
 * listings. Each method passes its route, verb and optional body to the inherited
 * PerformAPIWebRequest. The overloads without a type argument return nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.ClientFramework.Services
{
    [LocalizableAttribute(false)]
    public class ClusterService : ServiceBase
    {
        public static PelneRex.Resonance.DatabaseMapping.AuxiliaryDatabases GetAuxiliaryDatabases(Guid clientID)
        {
            return PerformAPIWebRequest<DatabaseMapping.AuxiliaryDatabases>($"api/Cluster/Client/{clientID}/AuxiliaryDatabases", APIRequestVerb.Get);
        }

        public static void UpdateAuxiliaryDatabases(Guid clientID, PelneRex.Resonance.DatabaseMapping.AuxiliaryDatabases auxDatabases)
        {
            // Uses PUT on the same route that GetAuxiliaryDatabases reads with GET, so reads and
            // writes address one resource per clientID.
            PerformAPIWebRequest($"api/Cluster/Client/{clientID}/AuxiliaryDatabases", APIRequestVerb.Put, auxDatabases);
        }

        public static DatabaseMapping.ValidateDatabaseResult ExecuteDatabaseTest(Guid clientID, PelneRex.Resonance.ValidateDatabaseArgs args)
        {
            return PerformAPIWebRequest<DatabaseMapping.ValidateDatabaseResult>($"api/Cluster/Client/{clientID}/DatabaseTest", APIRequestVerb.Post, args);
        }

        public static void SetUserPassword(Guid userID, string newPassword)
        {
            // The new password is sent as a query parameter, and the request body is null.
            NameValueCollection param = new NameValueCollection();
            param.Add("newPassword", newPassword);
            PerformAPIWebRequest($"api/Cluster/User/{userID}/SetPassword", APIRequestVerb.Put, null, queryParameters: param);
        }

        public static string GetQueueJsonConfig(Guid queueID)
        {
            // Reads the Cluster queue route. ConfigurationService.GetQueueJsonConfig reads a
            // separate Configuration route keyed by a queue connector id.
            return PerformAPIWebRequest<string>($"api/Cluster/Queues/{queueID}/Config", APIRequestVerb.Get);
        }

        public static void UpdateLicense(XElement qlmLicense)
        {
            PerformAPIWebRequest($"api/Cluster/UpdateLicense", APIRequestVerb.Post, qlmLicense);
        }

        public static List<PelneRex.Shared.ProductUpdate.ProductUpdate> GetProductUpdates()
        {
            return PerformAPIWebRequest<List<PelneRex.Shared.ProductUpdate.ProductUpdate>>($"api/Cluster/GetProductUpdates", APIRequestVerb.Get);
        }
    }
}
