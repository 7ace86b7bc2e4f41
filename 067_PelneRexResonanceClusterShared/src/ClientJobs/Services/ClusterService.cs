/*
 * Wraps cluster administration operations as calls to a remote web API, covering plugins,
 * execution services, maintenance mode, nodes, system messages, logs, per-client databases and
 * warehouse connections, configuration values, users and groups, cluster files, queues and
 * deployment clients. Most methods build a relative route, often with a Guid formatted into the
 * path or values added as query-string parameters, pick a verb, and pass an optional body object
 * to the inherited PerformAPIWebRequest, returning its typed result unchanged. File uploads take a
 * different path. UploadFile(FileInfo, Guid) opens the local file, wraps it in a
 * progress-reporting stream and calls UploadFile(request, stream), which hands off to
 * UploadAPIWebRequest. That method sends the request description as an XML header and the raw
 * bytes as the POST body.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Resonance.Execution;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Audit;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.FileIO;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.NodeManager;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Services;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Services
{
    /// <summary>
    /// Holds no state of its own; connection details, the API-enabled flag and the request and
    /// error helpers all come from ServiceBase.
    /// </summary>
    [Localizable(false)]
    public class ClusterService : ServiceBase
    {
        /// <summary>
        /// Passes an explicit null body; the overload taking plugin types posts to api/Plugins
        /// rather than the cluster route.
        /// </summary>
        public ObservableCollection<PluginInfo> GetPlugins()
        {
            return PerformAPIWebRequest<ObservableCollection<PluginInfo>>("api/Cluster/Plugins", APIRequestVerb.Get, null);
        }

        /// <summary>
        /// Sends no body; the folder Guid in the path alone identifies what the server processes.
        /// </summary>
        public ObservableCollection<PluginUploadResult> UploadPlugins(Guid folderID)
        {
            return PerformAPIWebRequest<ObservableCollection<PluginUploadResult>>(string.Format("api/Cluster/Plugins/{0}", folderID), APIRequestVerb.Post);
        }

        /// <summary>
        /// The client Guid goes in the path and the validation arguments travel as the POST body.
        /// </summary>
        public ValidateDatabaseResult ExecuteDatabaseTest(Guid clientID, ValidateDatabaseArgs args)
        {
            return PerformAPIWebRequest<ValidateDatabaseResult>(string.Format("api/Cluster/Client/{0}/DatabaseTest", clientID), APIRequestVerb.Post, args);
        }

        public Guid CreateUploadDirectory()
        {
            return PerformAPIWebRequest<Guid>("api/Cluster/PluginUploadDirectory", APIRequestVerb.Post);
        }

        public void DeleteUploadDirectory(Guid folderID)
        {
            PerformAPIWebRequest(string.Format("api/Cluster/PluginUploadDirectory/{0}", folderID), APIRequestVerb.Delete);
        }

        public ExecutionServicesStatus GetExecutionServicesStatus()
        {
            return PerformAPIWebRequest<ExecutionServicesStatus>("api/Cluster/ExecutionServices", APIRequestVerb.Get);
        }

        public ExecutionSearchResults SearchExecutionSchedule(ExecutionSearchArgs filterOptions)
        {
            return PerformAPIWebRequest<ExecutionSearchResults>("api/Cluster/ExecutionServices/Schedule", APIRequestVerb.Post, filterOptions);
        }

        /// <summary>
        /// string.Format renders each bool as "True" or "False", so (true, false, true) yields
        /// "?workflowsEnabled=True&amp;clientJobsEnabled=False&amp;systemTasksEnabled=True".
        /// </summary>
        public ExecutionSearchResults SetClusterExecutionServiceRules(bool workflowsEnabled, bool clientJobsEnabled, bool systemTasksEnabled)
        {
            return PerformAPIWebRequest<ExecutionSearchResults>(string.Format("api/Cluster/ExecutionServices/Rules?workflowsEnabled={0}&clientJobsEnabled={1}&systemTasksEnabled={2}", workflowsEnabled, clientJobsEnabled, systemTasksEnabled), APIRequestVerb.Post);
        }

        /// <summary>
        /// The whole set of suspended-service rules is sent as the body, and the server answers
        /// with schedule search results.
        /// </summary>
        public ExecutionSearchResults SetExecutionServiceSuspendedServicesRules(IEnumerable<NodeManagerServiceRule> suspendedServices)
        {
            return PerformAPIWebRequest<ExecutionSearchResults>("api/Cluster/ExecutionServices/Rules/Services", APIRequestVerb.Post, suspendedServices);
        }

        public Cluster GetCluster()
        {
            return PerformAPIWebRequest<Cluster>("api/Cluster", APIRequestVerb.Get);
        }

        public ClusterDatabaseModel GetClusterDatabase()
        {
            return PerformAPIWebRequest<ClusterDatabaseModel>("api/Cluster/Database", APIRequestVerb.Get);
        }

        /// <summary>
        /// Only the named queryStringParams argument is supplied, so the message travels in the
        /// query string and the body is left at its default.
        /// </summary>
        public void EnterMaintenanceMode(string statusMessage)
        {
            PerformAPIWebRequest("api/Cluster/EnterMaintenance", APIRequestVerb.Put, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "statusMessage", statusMessage } });
        }

        public void ExitMaintenanceMode()
        {
            PerformAPIWebRequest("api/Cluster/ExitMaintenance", APIRequestVerb.Put);
        }

        public ClusterNode GetDatabaseAccessNode()
        {
            return PerformAPIWebRequest<ClusterNode>("api/Cluster/DatabaseAccessNode", APIRequestVerb.Get);
        }

        /// <summary>
        /// A node is addressed by server name plus port, both sent in the query string; the port is
        /// converted with ToString, so 8080 becomes "8080".
        /// </summary>
        public void EnableNode(string serverName, int port)
        {
            PerformAPIWebRequest("api/Cluster/Node/Enable", APIRequestVerb.Post, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "serverName", serverName }, { "port", port.ToString() } });
        }

        public void DisableNode(string serverName, int port)
        {
            PerformAPIWebRequest("api/Cluster/Node/Disable", APIRequestVerb.Post, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "serverName", serverName }, { "port", port.ToString() } });
        }

        /// <summary>
        /// Uses DELETE on the same api/Cluster/Node route that AddExistingNode posts to.
        /// </summary>
        public void RemoveNode(string serverName, int port)
        {
            PerformAPIWebRequest("api/Cluster/Node", APIRequestVerb.Delete, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "serverName", serverName }, { "port", port.ToString() } });
        }

        public PelneRex.Shared.ClientAccess.SystemMessages GetSystemMessages()
        {
            return PerformAPIWebRequest<PelneRex.Shared.ClientAccess.SystemMessages>("api/Cluster/Messages", APIRequestVerb.Get);
        }

        /// <summary>
        /// Sends the messages with PUT and returns the server's copy rather than the argument.
        /// </summary>
        public PelneRex.Shared.ClientAccess.SystemMessages UpdateSystemMessages(PelneRex.Shared.ClientAccess.SystemMessages messages)
        {
            return PerformAPIWebRequest<PelneRex.Shared.ClientAccess.SystemMessages>("api/Cluster/Messages", APIRequestVerb.Put, messages);
        }

        /// <summary>
        /// The criteria list is the body and the page number goes in the query string, both passed
        /// positionally.
        /// </summary>
        public PelneRex.Shared.Audit.LogItemSearchResult SearchLogItems(List<PelneRex.Shared.SearchCriteria> searchCriteria, int pageNumber)
        {
            return PerformAPIWebRequest<PelneRex.Shared.Audit.LogItemSearchResult>("api/Cluster/LogItems/Search", APIRequestVerb.Post, searchCriteria, new System.Collections.Specialized.NameValueCollection { { "pageNumber", pageNumber.ToString() } });
        }

        public AuxiliaryDatabases GetAuxiliaryDatabases(Guid clientID)
        {
            return PerformAPIWebRequest<AuxiliaryDatabases>(string.Format("api/Cluster/Client/{0}/AuxiliaryDatabases", clientID), APIRequestVerb.Get);
        }

        /// <summary>
        /// Same route as GetAuxiliaryDatabases, with PUT and the collection as the body.
        /// </summary>
        public void UpdateAuxiliaryDatabases(Guid clientID, AuxiliaryDatabases auxDatabases)
        {
            PerformAPIWebRequest(string.Format("api/Cluster/Client/{0}/AuxiliaryDatabases", clientID), APIRequestVerb.Put, auxDatabases);
        }

        /// <summary>
        /// The connection parameters object is the PUT body, keyed by the client Guid in the path.
        /// </summary>
        public void UpdateClientWarehouseConnectionParameters(Guid clientID, ConnectionStringParameters connectionStringParameters)
        {
            PerformAPIWebRequest(string.Format("api/Cluster/Client/{0}/WarehouseConnection", clientID), APIRequestVerb.Put, connectionStringParameters);
        }

        public PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers.ConnectionStringCollection GetAdditionalWarehouseConnections(Guid clientID)
        {
            return PerformAPIWebRequest<PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers.ConnectionStringCollection>(string.Format("api/Cluster/Client/{0}/AdditionalWarehouseConnections", clientID), APIRequestVerb.Get);
        }

        /// <summary>
        /// Same route as GetAdditionalWarehouseConnections, with PUT and the collection as the
        /// body.
        /// </summary>
        public void UpdateAdditionalWarehouseConnections(Guid clientID, PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers.ConnectionStringCollection connections)
        {
            PerformAPIWebRequest(string.Format("api/Cluster/Client/{0}/AdditionalWarehouseConnections", clientID), APIRequestVerb.Put, connections);
        }

        /// <summary>
        /// GetAllConfigurationValues reads from this route with GET; this method writes to it with
        /// PUT.
        /// </summary>
        public void UpdateConfigurationValues(ConfigParameterCollection parameters)
        {
            PerformAPIWebRequest("api/Cluster/Configuration", APIRequestVerb.Put, parameters);
        }

        public ConfigParameterCollection GetAllConfigurationValues()
        {
            return PerformAPIWebRequest<ConfigParameterCollection>("api/Cluster/Configuration", APIRequestVerb.Get);
        }

        /// <summary>
        /// The request is made only when the inherited IsWebAPIEnabled is true; otherwise null is
        /// returned without contacting the server, so callers must handle null.
        /// </summary>
        public ClientsUsersCollections GetClientsUsersCollections()
        {
            if (IsWebAPIEnabled)
            {
                var collections = PerformAPIWebRequest<ClientsUsersCollections>("api/Cluster/ClientsUsers", APIRequestVerb.Get);
                // Builds the client-to-user mappings on the fetched object before the caller sees
                // it.
                collections.InializeClientUserMappings();
                return collections;
            }
            else
                return null;
        }

        /// <summary>
        /// Has no IsWebAPIEnabled check, unlike GetClientsUsersCollections.
        /// </summary>
        public ClientsUsersResultModel SaveChangesToClientsUsers(ClientsUsersCollections collections)
        {
            var result = PerformAPIWebRequest<ClientsUsersResultModel>("api/Cluster/ClientsUsers", APIRequestVerb.Put, collections);
            // The null-conditionals skip mapping setup when the result or its ClientsUsers is
            // null, and that null result is returned as is.
            result?.ClientsUsers?.InializeClientUserMappings();
            return result;
        }

        public void ResetUserPassword(Guid userID)
        {
            PerformAPIWebRequest(string.Format("api/Cluster/User/{0}/ResetPassword", userID), APIRequestVerb.Post);
        }

        public void SetUserPassword(Guid userID, string newPassword)
        {
            // The new password is sent as a query-string value, not in the body.
            PerformAPIWebRequest(string.Format("api/Cluster/User/{0}/SetPassword", userID), APIRequestVerb.Put, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "newPassword", newPassword } });
        }

        public bool UnlockUser(Guid userID)
        {
            // Returns the boolean the server sends back.
            return PerformAPIWebRequest<bool>(string.Format("api/Cluster/User/{0}/Unlock", userID), APIRequestVerb.Put);
        }

        public ClusterNode AddExistingNode(string serverName, string externalServerName, string ipAddress, int port, bool isWindowsServiceRoleInstalled, bool isWebServicesRoleInstalled, bool ishelpServiceRoleInstalled)
        {
            // The body is built from the server names, IP address and the three role flags.
            var node = new NewClusterNodeModel
            {
                ServerName = serverName,
                ExternalServerName = externalServerName,
                IPAddress = ipAddress,
                IsWindowsServiceRoleInstalled = isWindowsServiceRoleInstalled,
                IsWebServicesRoleInstalled = isWebServicesRoleInstalled,
                IshelpServiceRoleInstalled = ishelpServiceRoleInstalled
            };
            return PerformAPIWebRequest<ClusterNode>("api/Cluster/Node", APIRequestVerb.Post, node);
        }

        /// <summary>
        /// The Groups route with no userID returns full UserGroup objects.
        /// </summary>
        public List<UserGroup> GetAllClientUserGroups(Guid clientID)
        {
            return PerformAPIWebRequest<List<PelneRex.Shared.Security.UserGroup>>(string.Format("api/Cluster/Client/{0}/Groups", clientID), APIRequestVerb.Get);
        }

        public List<string> GetClientUserGroupsForUser(Guid clientID, Guid userID)
        {
            // Adding a userID to the same Groups route returns group names only.
            return PerformAPIWebRequest<List<string>>(string.Format("api/Cluster/Client/{0}/Groups", clientID), APIRequestVerb.Get, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "userID", userID.ToString() } });
        }

        public void UpdateUsersGroupsForClient(Guid clientID, Guid userID, List<string> groupNames)
        {
            // PUTs the group-name list as the body and identifies the user through the query
            // string.
            PerformAPIWebRequest(
                string.Format("api/Cluster/Client/{0}/Groups", clientID), APIRequestVerb.Put, groupNames,
                new System.Collections.Specialized.NameValueCollection { { "userID", userID.ToString() } });
        }

        public void UpdateClusterAdmin(Guid userID, bool newValue)
        {
            // The bool goes into the query string as "True" or "False".
            PerformAPIWebRequest(string.Format("api/Cluster/User/{0}/ClusterAdmin", userID), APIRequestVerb.Put, queryStringParams: new System.Collections.Specialized.NameValueCollection { { "newValue", newValue.ToString() } });
        }


        #region File Methods

        public FileStorageItemWithDependencies GetConfigurationCollectionFile(string assemblyQualifiedName)
        {
            // The route fixes isClusterCollection=true; the assembly-qualified name string is the
            // POST body.
            return PerformAPIWebRequest<FileStorageItemWithDependencies>("api/Configuration/Collection?isClusterCollection=true", APIRequestVerb.Post, assemblyQualifiedName);
        }

        public FileStorageItem SaveFile(FileStorageItem file)
        {
            // isClusterFile=true is fixed in the route, so saves target cluster-level file
            // storage.
            return PerformAPIWebRequest<FileStorageItem>("api/FileSystem/Files/File?isClusterFile=true",
                APIRequestVerb.Post, file);
        }

        public FileStorageItem GetStorageDetails(Guid id, bool getLatest)
        {
            // getLatest is formatted into the query string as "True" or "False".
            return PerformAPIWebRequest<FileStorageItem>(String.Format("api/FileSystem/Files/{0}/FileInfo?getLatest={1}&isClusterFile=true", id, getLatest), APIRequestVerb.Get);
        }

        #endregion

        public List<PluginInfo> GetPlugins(List<string> pluginTypes)
        {
            return PerformAPIWebRequest<List<PluginInfo>>("api/Plugins", APIRequestVerb.Post, pluginTypes);
        }

        public ConnectivityTestResults GetQueueTestResults(Guid queueID)
        {
            return PerformAPIWebRequest<ConnectivityTestResults>(string.Format("api/Cluster/Queues/{0}/TestResults", queueID), APIRequestVerb.Get);
        }

        public string GetQueueJsonConfig(Guid queueID)
        {
            return PerformAPIWebRequest<string>(string.Format("api/Cluster/Queues/{0}/Config", queueID), APIRequestVerb.Get);
        }

        public void UploadFile(RemoteFileInfoRequest request, Stream stream)
        {
            // The request object becomes the X-Args header and the stream becomes the body.
            UploadAPIWebRequest("api/FileStream/Files/Upload", stream, request);
        }

        public string AddDeploymentClient(NortaliaDeploymentClient client)
        {
            return PerformAPIWebRequest<string>("api/Cluster/Deployment/AddClient", APIRequestVerb.Post, client);
        }

        public bool CloneRegisteredEvents(Guid userIDToClone, Guid userIDToCopyTo)
        {
            // Both user Guids are path segments, in clone-from then copy-to order, sent with GET.
            return PerformAPIWebRequest<bool>(string.Format("api/Cluster/Events/Clone/{0}/{1}", userIDToClone, userIDToCopyTo), APIRequestVerb.Get);
        }

        /// <summary>
        /// Opens the local file read-only and streams it through FileStreamWithProgress into the
        /// folder given by folderID, then reports the stream's final status.
        /// </summary>
        public StreamStatus UploadFile(FileInfo fileInfo, Guid folderID)
        {
            FileStreamWithProgress fileStream = null;
            try
            {
                // FileMode.Open throws if the file does not exist; fileStream is still null then,
                // so the catch block only rethrows.
                using (var localStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read))
                {
                    using (fileStream = new FileStreamWithProgress(localStream) { FileName = fileInfo.Name })
                    {
                        // DeCompress is false, so Length and OriginalLength both carry the file's
                        // length; the destination is the "DeploymentFileShare" configuration
                        // inside folderID.
                        UploadFile(new RemoteFileInfoRequest
                        {
                            DeCompress = false,
                            DestinationFolderID = folderID,
                            FileName = fileInfo.Name,
                            DestinationConfigName = "DeploymentFileShare",
                            Length = fileInfo.Length,
                            OriginalLength = fileInfo.Length,
                        }, fileStream);
                        // Closes the wrapper before the using block disposes it; Status is read
                        // after both using blocks have ended.
                        fileStream.Close();
                    }
                }
                var status = fileStream.Status;
                // InProgress, Completed, Error and Cancelled are each returned as reported.
                switch (fileStream.Status)
                {
                    case StreamStatus.InProgress:
                        fileStream = null;
                        return StreamStatus.InProgress;
                    case StreamStatus.Completed:
                    case StreamStatus.Error:
                        fileStream = null;
                        return status;
                    case StreamStatus.Cancelled:
                        fileStream = null;
                        return status;
                }

                // Any other status value is treated as Error.
                fileStream = null;
                return StreamStatus.Error;
            }
            catch (Exception)
            {
                // The inner try keeps a failure in Close from replacing the original exception,
                // which throw; then rethrows with its stack trace intact.
                try
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                }
                catch (Exception) { }
                throw;
            }
        }

        /// <summary>
        /// Posts a raw stream to uri using a client built from the inherited server name and
        /// credentials, and optionally attaches a serialized argument object as a header.
        /// </summary>
        private void UploadAPIWebRequest(string uri, Stream stream, object additionalArguments = null)
        {
            var _apiClient = GetAPIClient(ServerName, ServerUserName, ServerPassword);
            if (additionalArguments != null)
            {
                // Serializes using the argument's runtime type, so a derived type is written with
                // its own data contract.
                var dcs = new DataContractSerializer(additionalArguments.GetType());
                var ms = new MemoryStream();
                dcs.WriteObject(ms, additionalArguments);
                // ToArray copies all bytes written, whatever the stream position; they are decoded
                // as UTF-8 so the XML can be sent as a header value.
                var argumentsXml = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                _apiClient.DefaultRequestHeaders.Add("X-Args", argumentsXml);
                ms.Close();
            }
            // StreamContent reads the body from the caller's stream; the caller keeps ownership
            // and disposes it afterwards.
            var m = new HttpRequestMessage(HttpMethod.Post, uri)
            {
                Content = new StreamContent(stream)
            };
            // Blocks on the send until the response arrives; on success the response body is
            // ignored.
            var response = _apiClient.SendAsync(m).Result;
            if (!response.IsSuccessStatusCode)
            {
                // HandleErrorResponse builds the exception from the failed response, and this
                // method throws it.
                throw HandleErrorResponse(response);
            }
        }
    }
}
