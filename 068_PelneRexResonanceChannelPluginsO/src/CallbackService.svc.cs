/*
 * Receives event bodies posted to a WCF web endpoint and stores each one as a new .json file in a
 * per-client folder. PostEvents takes the client from the URI, while PostEvent always uses the
 * Default folder. Both read the whole request stream into a StringBuilder and pass it to
 * SaveEvents or SaveEvent. Those find the base folder with GetFolderLocation, confine the client
 * folder beneath OutboundDeliveryResults through GetClientFolder, create it if needed and write a
 * GUID-named file. Exceptions are logged through LoggerHelper and rethrown at each level, so a
 * failed save never produces the "200" reply.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using PelneRex.Plugins;
using PelneRex.Shared;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web.Hosting;

namespace PelneRex.Resonance.ChannelPlugins.OutboundDelivery
{
    /// <summary>
    /// Carries a reason and its detailed information as a data contract. The data contract
    /// serializer can fill the private setters when deserializing, while code builds instances only
    /// through the constructor.
    /// </summary>
    [DataContract]
    public class CallbackServiceError
    {
        public CallbackServiceError(string reason, string detailedInformation)
        {
            Reason = reason;
            DetailedInformation = detailedInformation;
        }

        [DataMember]
        public string Reason
        {
            get;
            private set;
        }

        [DataMember]
        public string DetailedInformation
        {
            get;
            private set;
        }
    }
    
    public class CallbackService : ICallbackService
    {
        /// <summary>
        /// Folder name used under the results root when no client id is given, and always used by
        /// PostEvent.
        /// </summary>
        public const string DefaultClientFolder = @"Default";
        public const string ResultsFolder = @"OutboundDeliveryResults";

        /// <summary>
        /// Prefers the cluster-wide configured path and falls back to the site's physical root when
        /// that setting is null or empty. It is called by both save methods and also exposed over
        /// GET, so callers can see where files are written.
        /// </summary>
        public string GetFolderLocation()
        {
            string baseFolder = PelneRex.Plugins.PluginConfiguration.ClusterSettings.OutboundDeliveryEventFolderPath;
            if (string.IsNullOrEmpty(baseFolder))
            {
                baseFolder = HostingEnvironment.ApplicationPhysicalPath;
            }
            return baseFolder;
        }

        public string Test()
        {
            try
            {
                return "OK";
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// An empty client id maps to the Default folder. Read or save failures thrown here are
        /// logged and rethrown, so the caller gets "200" only when the events were stored.
        /// </summary>
        public string PostEvents(string clientId, Stream data)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                clientId = DefaultClientFolder;
            }
            try
            {
                StringBuilder stringBuilder;
                // Disposing the reader also closes the request stream, and the whole body is held
                // in memory before anything is written.
                using (var reader = new StreamReader(data))
                {
                    stringBuilder = new StringBuilder(reader.ReadToEnd());
                }
                SaveEvents(clientId, stringBuilder);
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
            return "200";
        }

        public string PostEvent(Stream data)
        {
            string error = string.Empty;
            try
            {
                StringBuilder stringBuilder;
                using (var reader = new StreamReader(data))
                {
                    stringBuilder = new StringBuilder(reader.ReadToEnd());
                }
                // PostEvent has no client segment in its URI, so its events always land in the
                // Default folder.
                SaveEvent(DefaultClientFolder, stringBuilder);
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
            return "200" + ' ' + error;
        }

        public string PostSavedEvents(string clientId)
        {
            return "OK 0";
        }


        /// <summary>
        /// Combines and normalizes the path, then requires it to lie strictly inside the results
        /// root, compared ignoring case. Example: base C:\data with client abc gives
        /// C:\data\OutboundDeliveryResults\abc, which is accepted. Client ..\x resolves to
        /// C:\data\x, and an empty client id resolves to the root itself, so both throw
        /// ArgumentException.
        /// </summary>
        private static string GetClientFolder(string baseFolder, string clientId)
        {
            var resultsRoot = Path.GetFullPath(Path.Combine(baseFolder, ResultsFolder));
            var location = Path.GetFullPath(Path.Combine(resultsRoot, clientId));
            // The appended separator stops a sibling folder such as OutboundDeliveryResultsX from
            // passing the prefix test.
            var rootWithSeparator = resultsRoot.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!location.StartsWith(rootWithSeparator, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid client id.", "clientId");
            }
            return location;
        }

        private void SaveEvent(string clientId, StringBuilder content)
        {
            try
            {
                var location = GetClientFolder(GetFolderLocation(), clientId);
                if (!Directory.Exists(location))
                {
                    Directory.CreateDirectory(location);
                }
                // The GUID name gives each post its own file. CreateNew throws rather than
                // overwrite if a file of that name already exists.
                using (var f = new FileStream(Path.Combine(location, Guid.NewGuid() + "_Event" + ".json"), FileMode.CreateNew))
                {
                    using (var writer = new StreamWriter(f))
                    {
                        // Each character with code 160 becomes a plain space. The rest of the text
                        // is written as received and is not checked as JSON.
                        writer.Write(content.ToString().Replace(Convert.ToChar(160), ' '));
                        writer.Flush();
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and rethrown. The thread client id is set
                // only when the folder name parses as a GUID, so "Default" leaves it unchanged.
                Guid guid;
                if (!string.IsNullOrEmpty(clientId) && Guid.TryParse(clientId, out guid))
                {
                    ClientDetails.ThreadClientID = guid;
                }
                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
        }

        private void SaveEvents(string clientId, StringBuilder content)
        {
            try
            {
                var location = GetClientFolder(GetFolderLocation(), clientId);
                if (!Directory.Exists(location))
                {
                    Directory.CreateDirectory(location);
                }
                using (var f = new FileStream(Path.Combine(location, Guid.NewGuid() + "_Events" + ".json"), FileMode.CreateNew))
                {
                    using (var writer = new StreamWriter(f))
                    {
                        // StringBuilder.Replace changes the builder in place before the writer
                        // emits its text.
                        writer.Write(content.Replace(Convert.ToChar(160), ' '));
                        writer.Flush();
                    }
                }
            }
            catch (Exception exc)
            {
                Guid guid;
                if (!string.IsNullOrEmpty(clientId) && Guid.TryParse(clientId, out guid))
                {
                    ClientDetails.ThreadClientID = guid;
                }
                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
        }
    }
    
}
