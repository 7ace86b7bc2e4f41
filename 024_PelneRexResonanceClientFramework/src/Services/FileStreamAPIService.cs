/*
 * Moves binary content between the client and the server over the api/FileStream routes:
 * attachments, client job results, telemetry and trigger exports, profile images, external files,
 * plug-in assemblies, database catalogs and client packages. Each public method builds a route and
 * passes it to a private transport. DownloadAPIWebRequest returns a response body. Its generic
 * overload also reads file information from the X-Args response header. UploadAPIWebRequest and
 * its async twin send a stream. A download with an empty body comes back as null, and many callers
 * then buffer it through ConvertResultToMemoryStream or CopyTo into a MemoryStream. In the
 * transports, UserException passes straight through, while any other exception is logged through
 * LoggerHelper and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared;
using System.Xml.Linq;
using System.Xml;
using System.Runtime.Serialization;
using PelneRex.Resonance.Process;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseTrust;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Audit.Telemetry;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Process.Interactions;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class FileStreamAPIService : ServiceBase
    {
        /// <summary>
        /// Returns the attachment bytes, or null when the server sends an empty body. The flag is
        /// formatted with Boolean.ToString, so getLatest true produces the query getLatest=True.
        /// Exceptions from the transport, UserException included, also go through
        /// LoggerHelper.HandleException here before being rethrown.
        /// </summary>
        public static byte[] GetFileAttachment(Guid id, bool getLatest)
        {
            try
            {
                using (var result = DownloadAPIWebRequest(String.Format("api/FileStream/Files/{0}/Attachment?getLatest={1}", id.ToString(), getLatest.ToString()), APIRequestVerb.Get))
                {
                    if (result == null)
                        return null;
                    // The whole response is buffered so the outer using can dispose the HTTP
                    // stream after the bytes are taken. ToArray copies every written byte whatever
                    // the stream position.
                    using (var memoryStream = ConvertResultToMemoryStream(result))
                    {
                        return memoryStream == null ? null : memoryStream.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// The bytes are wrapped in a MemoryStream and posted. Because allowStreamDispose is false,
        /// the transport sends its own copy, and this using then disposes the wrapper. A null array
        /// fails in the MemoryStream constructor before any request is made.
        /// </summary>
        public static void SaveFileAttachment(Guid id, byte[] btyeAttachment, bool storeWithVersionControlID)
        {
            using (var memoryStream = new MemoryStream(btyeAttachment))
            {
                memoryStream.Position = 0;
                UploadAPIWebRequest(String.Format("api/FileStream/Files/{0}/Attachment?storeWithVersionControlID={1}", id.ToString(), storeWithVersionControlID.ToString()), memoryStream, null, false);
            }
        }

        /// <summary>
        /// Downloads a job's results and parses them as a single XML element;
        /// deleteResultsAfterRead is sent as deleteAfterRead=True or deleteAfterRead=False.
        /// XElement.Load throws if the body is not well-formed XML.
        /// </summary>
        public static XElement GetClientJobResults(Int32 jobID, bool deleteResultsAfterRead = false)
        {
            // An empty response comes back as null, and then so do the results.
            using (var memoryStream = DownloadAPIWebRequest($"api/FileStream/ClientJob/{jobID}/Results?deleteAfterRead={deleteResultsAfterRead}", APIRequestVerb.Get))
            {
                if (memoryStream == null)
                    return null;
                using (var memoryResults = ConvertResultToMemoryStream(memoryStream))
                {
                    // ConvertResultToMemoryStream leaves the position at the end of the copied
                    // data, so it is rewound here, or Load would start reading at the end.
                    memoryResults.Position = 0;
                    return XElement.Load(memoryResults);
                }
            }
        }

        /// <summary>
        /// There is no null check on the download result here. ConvertResultToMemoryStream returns
        /// null for a null input, so an empty body still yields null.
        /// </summary>
        public static byte[] GetClientJobAttachment(Int32 jobID)
        {
            try
            {
                using (var result = DownloadAPIWebRequest(String.Format("api/FileStream/ClientJob/{0}/Attachment", jobID.ToString()), APIRequestVerb.Get))
                {
                    using (var memoryStream = ConvertResultToMemoryStream(result))
                    {
                        return memoryStream == null ? null : memoryStream.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Posts args as the request body and writes the export to exportPath. FileMode.Create
        /// truncates any existing file at that path.
        /// </summary>
        public static void DownloadTelemetry(TelemetryArgs args, string exportPath)
        {
            try
            {
                using (var result = DownloadAPIWebRequest("api/FileStream/Telemetry", APIRequestVerb.Post, args))
                {
                    // An empty body comes back as null and is written as an empty file.
                    using (var memoryStream = ConvertResultToMemoryStream(result) ?? new MemoryStream())
                    {
                        // The buffered copy ends positioned after its data; without this rewind
                        // CopyTo would write nothing and the file would stay empty.
                        memoryStream.Position = 0;
                        using (var fileStream = new System.IO.FileStream(exportPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                            memoryStream.CopyTo(fileStream);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Follows the same flow as DownloadTelemetry for the trigger execution export: an empty
        /// body still creates an empty file at exportPath, and an existing file is overwritten.
        /// </summary>
        public static void DownloadTriggerExecution(TriggerFiretimeSearchArgs args, string exportPath)
        {
            try
            {
                using (var result = DownloadAPIWebRequest("api/FileStream/TriggerExecution", APIRequestVerb.Post, args))
                {
                    using (var memoryStream = ConvertResultToMemoryStream(result) ?? new MemoryStream())
                    {
                        memoryStream.Position = 0;
                        using (var fileStream = new System.IO.FileStream(exportPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                        {
                            memoryStream.CopyTo(fileStream);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// The returned stream belongs to the caller and is positioned after its data, so it must
        /// be rewound before reading. Null means the server sent no image.
        /// </summary>
        public static MemoryStream LoadCurrentUserProfileImage()
        {
            try
            {
                using (var result = DownloadAPIWebRequest("api/FileStream/CurrentUser/ProfileImage", APIRequestVerb.Get))
                {
                    return ConvertResultToMemoryStream(result);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// A null userName is sent as an empty value. The name is escaped, so a user named "a b"
        /// becomes userName=a%20b in the query. There is no handler here; the transport logs other
        /// failures and rethrows them.
        /// </summary>
        public static MemoryStream LoadUserProfileImage(String userName)
        {
            using (var result = DownloadAPIWebRequest("api/FileStream/User/ProfileImage?userName=" + Uri.EscapeDataString(userName ?? String.Empty), APIRequestVerb.Get))
            {
                return ConvertResultToMemoryStream(result);
            }
        }

        /// <summary>
        /// The caller keeps ownership of imageStream. The transport copies it from position 0 and
        /// sends the copy, so this stream is not placed in the request.
        /// </summary>
        public static void SaveCurrentUserProfileImage(MemoryStream imageStream)
        {
            imageStream.Position = 0;
            UploadAPIWebRequest("api/FileStream/CurrentUser/ProfileImage", imageStream, null, false);
        }

        /// <summary>
        /// Works like SaveCurrentUserProfileImage for the given user; the Guid goes into the route
        /// in its default hyphenated form.
        /// </summary>
        public static void SaveUserProfileImage(Guid userID, MemoryStream imageStream)
        {
            imageStream.Position = 0;
            UploadAPIWebRequest(String.Format("api/FileStream/User/{0}/ProfileImage", userID), imageStream, null, false);
        }

        /// <summary>
        /// Returns the HTTP content stream unbuffered, or null for an empty body. The caller must
        /// dispose it.
        /// </summary>
        public static Stream GetExternalFileStream(ExternalFileObject externalFileObject)
        {
            return DownloadAPIWebRequest("api/FileStream/ExternalFiles/Download", APIRequestVerb.Post, externalFileObject);
        }

        /// <summary>
        /// With allowStreamDispose true the stream goes into StreamContent as is, so it is sent
        /// from its current position. uploadRequest travels in the X-Args header.
        /// </summary>
        public static void UploadExternalFileStream(ExternalFileArguments uploadRequest, Stream stream)
        {
            UploadAPIWebRequest("api/FileStream/ExternalFiles/Upload", stream, uploadRequest, true);
        }

        /// <summary>
        /// Copies the whole response into a new MemoryStream and closes the HTTP stream. The
        /// returned stream is left positioned at its end.
        /// </summary>
        public static MemoryStream GetPlugInAssembly(Guid id)
        {
            var result = DownloadAPIWebRequest(String.Format("api/FileStream/Plugins/{0}", id.ToString()), APIRequestVerb.Get);
            if (result == null)
                return null;
            var memoryStream = new MemoryStream();
            result.CopyTo(memoryStream);
            result.Close();
            return memoryStream;
        }

        /// <summary>
        /// Buffers the catalog response, deserializes it through CatalogSerializor, and calls
        /// PropogateSaveStatus on the table collection before returning it. Null means the server
        /// sent an empty body.
        /// </summary>
        public static DatabaseTableCollection GetDatabaseCatalog(Guid databaseID)
        {
            var result = DownloadAPIWebRequest($"api/FileStream/Catalog/{databaseID}", APIRequestVerb.Get);
            if (result == null)
                return null;
            using (var memoryStream = new MemoryStream())
            {
                result.CopyTo(memoryStream);
                result.Close();
                var bca = CatalogSerializor.Deserialize(memoryStream);
                var tables = bca.GetTables();
                tables.PropogateSaveStatus();
                return tables;
            }
        }

        /// <summary>
        /// Unlike the other methods here, a failure is logged and returned as null instead of being
        /// rethrown. Callers therefore get null both for an empty body and for an error.
        /// </summary>
        public static InSituDatabaseHealth GetDatabaseTrustIndexes(Guid databaseID)
        {
            try
            {
                var result = DownloadAPIWebRequest($"api/FileStream/Catalog/{databaseID}/TrustIndex", APIRequestVerb.Get);
                if (result == null)
                    return null;
                using (var memoryStream = new MemoryStream())
                {
                    result.CopyTo(memoryStream);
                    result.Close();
                    return InSituDatabaseHealth.FromStream(memoryStream);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                return null;
            }
        }

        /// <summary>
        /// The stream is sent without a copy, and request is serialized into the X-Args header.
        /// </summary>
        public static void UploadFile(RemoteFileInfoRequest request, Stream stream)
        {
            UploadAPIWebRequest("api/FileStream/Files/Upload", stream, request, true);
        }

        /// <summary>
        /// Asynchronous counterpart of UploadFile, with the same route and the same handling of
        /// arguments and the stream.
        /// </summary>
        public static async Task UploadFileAsync(RemoteFileInfoRequest request, Stream stream)
        {
            await UploadAPIWebRequestAsync("api/FileStream/Files/Upload", stream, request, true);
        }

        /// <summary>
        /// Returns the body stream and sets fileInfo from the X-Args response header.
        /// </summary>
        public static Stream DownloadFile(FileDownloadRequest request, out RemoteFileInfoRequest fileInfo)
        {
            return DownloadAPIWebRequest<RemoteFileInfoRequest>("api/FileStream/Files/Download", APIRequestVerb.Post, request, out fileInfo);
        }

        /// <summary>
        /// Same pattern as DownloadFile, with the cluster request and info types.
        /// </summary>
        public static Stream ClusterDownloadFile(ClusterFileDownloadRequest request, out RemoteClusterFileInfoRequest fileInfo)
        {
            return DownloadAPIWebRequest<RemoteClusterFileInfoRequest>("api/FileStream/Files/ClusterDownload", APIRequestVerb.Post, request, out fileInfo);
        }

        /// <summary>
        /// A GET with no body. fileInfo is left at default when the response carries no X-Args
        /// header.
        /// </summary>
        public static Stream DownloadClientInstaller(out RemoteFileInfoRequest fileInfo)
        {
            return DownloadAPIWebRequest<RemoteFileInfoRequest>("api/FileStream/Files/ClientInstaller", APIRequestVerb.Get, null, out fileInfo);
        }

        public static Stream DownloadClientZip(out RemoteFileInfoRequest fileInfo)
        {
            return DownloadAPIWebRequest<RemoteFileInfoRequest>("api/FileStream/Files/Client", APIRequestVerb.Get, null, out fileInfo);
        }

        public static Stream DownloadWorkflowFile(WorkflowFileDownloadRequest request, out RemoteFileInfoRequest fileInfo)
        {
            return DownloadAPIWebRequest<RemoteFileInfoRequest>("api/FileStream/WorkflowFiles/Download", APIRequestVerb.Post, request, out fileInfo);
        }

        /// <summary>
        /// Posts stream as the request body, optionally with serialized arguments in the X-Args
        /// header, and blocks until the response arrives. A non-success status is turned into an
        /// exception by HandleErrorResponse, and that exception is thrown.
        /// </summary>
        static private void UploadAPIWebRequest(String uri, Stream stream, object additionalArguments = null, bool allowStreamDispose = true)
        {
            try
            {
                var apiClient = GetAPIClient(false);

                Stream consistentStream;
                // When the caller keeps ownership, the stream is copied from its start into a
                // private MemoryStream and the copy is sent. The caller's stream is then never
                // placed in the request content. Setting Position requires a seekable stream.
                if (!allowStreamDispose)
                {
                    var copy = new MemoryStream();
                    stream.Position = 0;
                    stream.CopyTo(copy);
                    copy.Position = 0;
                    consistentStream = copy;
                }
                else
                {
                    consistentStream = stream;
                }

                var requestMsg = GetNewRequestMessage(uri, HttpMethod.Post, new StreamContent(consistentStream));

                if (additionalArguments != null)
                {
                    // DataContractSerializer writes XML, not JSON. The header therefore carries
                    // the UTF-8 XML text of the argument object, serialized as its runtime type.
                    var serializer = new DataContractSerializer(additionalArguments.GetType());
                    using (var stringStream = new MemoryStream())
                    {
                        serializer.WriteObject(stringStream, additionalArguments);
                        var json = Encoding.UTF8.GetString(stringStream.ToArray());
                        requestMsg.Headers.Add("X-Args", json);
                    }
                }

                // add up to 2 hours
                CancellationTokenSource cancellationTokenSource;
                cancellationTokenSource = new CancellationTokenSource();
                // The token cancels two hours after this call. A send still running at that point
                // ends in an exception, which the general catch logs and rethrows.
                cancellationTokenSource.CancelAfter(new TimeSpan(2, 0, 0));
                // Result blocks the calling thread until the send completes. A fault inside the
                // task surfaces here wrapped in an AggregateException.
                var response = apiClient.SendAsync(requestMsg, cancellationTokenSource.Token).Result;

                if (!response.IsSuccessStatusCode)
                {
                    throw HandleErrorResponse(response);
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Async twin of UploadAPIWebRequest with the same copy, X-Args, two-hour cancellation and
        /// error rules. It awaits the client and the send instead of blocking on them.
        /// </summary>
        static private async Task UploadAPIWebRequestAsync(String uri, Stream stream, object additionalArguments = null, bool allowStreamDispose = true)
        {
            try
            {
                var apiClient = await GetAPIClientAsync();

                Stream consistentStream;
                if (!allowStreamDispose)
                {
                    var copy = new MemoryStream();
                    stream.Position = 0;
                    stream.CopyTo(copy);
                    copy.Position = 0;
                    consistentStream = copy;
                }
                else
                {
                    consistentStream = stream;
                }

                var requestMsg = GetNewRequestMessage(uri, HttpMethod.Post, new StreamContent(consistentStream));

                if (additionalArguments != null)
                {
                    var serializer = new DataContractSerializer(additionalArguments.GetType());
                    var stringStream = new MemoryStream();
                    serializer.WriteObject(stringStream, additionalArguments);
                    var json = Encoding.UTF8.GetString(stringStream.ToArray());
                    requestMsg.Headers.Add("X-Args", json);
                    stringStream.Close();
                }

                // add up to 2 hours
                CancellationTokenSource cancellationTokenSource;
                cancellationTokenSource = new CancellationTokenSource();
                cancellationTokenSource.CancelAfter(new TimeSpan(2, 0, 0));
                var response = await apiClient.SendAsync(requestMsg, cancellationTokenSource.Token);

                if (!response.IsSuccessStatusCode)
                {
                    throw HandleErrorResponse(response);
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Requests application/octet-stream and returns the body stream without buffering it. No
        /// content, or content of Length 0, yields null. A non-success status becomes the exception
        /// returned by HandleErrorResponse.
        /// </summary>
        static private Stream DownloadAPIWebRequest(String uri, APIRequestVerb verb = APIRequestVerb.Get, Object messageBody = null)
        {
            try
            {
                var apiClient = GetAPIClient(false);
                var response = GetHttpResponse(apiClient, uri, verb, messageBody, null, "application/octet-stream", false, TimeSpan.FromHours(2));

                if (response.IsSuccessStatusCode)
                {
                    var content = response.Content.ReadAsStreamAsync().Result;
                    if (content != null && content.Length > 0)
                    {
                        return content;
                    }
                    return null;
                }
                throw HandleErrorResponse(response);
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Works like the plain download, and also deserializes response information of type T from
        /// the first X-Args header value with DataContractSerializer.
        /// </summary>
        static private Stream DownloadAPIWebRequest<T>(String uri, APIRequestVerb verb, Object messageBody, out T info)
        {
            try
            {
                var apiClient = GetAPIClient(false);
                var response = GetHttpResponse(apiClient, uri, verb, messageBody, null, "application/octet-stream", false, TimeSpan.FromHours(2));

                if (response.IsSuccessStatusCode)
                {
                    var content = response.Content.ReadAsStreamAsync().Result;
                    if (response.Headers.Contains("X-Args"))
                    {
                        var json = response.Headers.GetValues("X-Args").First();
                        try
                        {
                            var strReader = new StringReader(json);
                            var serializer = new DataContractSerializer(typeof(T));
                            info = (T)serializer.ReadObject(XmlReader.Create(strReader));
                        }
                        catch (Exception ex)
                        {
                            // A malformed header is wrapped in the client deserialization
                            // exception. It is thrown inside the outer try, so it then meets the
                            // same UserException or log-and-rethrow handling as other failures.
                            throw PelneRex.Client.Exceptions.ServicePelneRexException.UnableToDeserializeResponseInfo(ex);
                        }
                    }
                    else
                    {
                        // The out parameter must be assigned on every path. Without the header it
                        // gets default(T), which is null when T is a reference type.
                        info = default(T);
                    }
                    // This check runs after info is set, so an empty body still returns the header
                    // information alongside a null stream.
                    if (content != null && content.Length > 0)
                    {
                        return content;
                    }
                    return null;
                }
                throw HandleErrorResponse(response);
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Copies the rest of result into a new MemoryStream in chunks of 16 * 1024 = 16384 bytes,
        /// and leaves the copy positioned at its end. Readers must rewind it, though ToArray works
        /// without rewinding. A null input gives a null output. The source stream is not closed
        /// here; the callers' using blocks close it.
        /// </summary>
        static private MemoryStream ConvertResultToMemoryStream(Stream result)
        {
            try
            {
                if (result == null)
                    return null;
                var buffer = new byte[16 * 1024];
                var ms = new MemoryStream();
                int read;
                while ((read = result.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }
    }
}
