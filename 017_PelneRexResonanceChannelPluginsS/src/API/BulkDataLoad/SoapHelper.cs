using System;
using System.IO;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Reads the XML bodies that the Bulk API answers with (job and batch information) into
    /// their contract classes.
    /// </summary>
    internal static class SoapHelper
    {
        /// <summary>
        /// Deserializes the whole stream as one <typeparamref name="T"/>; the XML root and
        /// namespace come from the contract class's own XmlRoot/XmlType attributes.
        /// </summary>
        public static T Deserialize<T>(Stream stream) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            return serializer.Deserialize(stream) as T;
        }

        /// <summary>
        /// The address of a Bulk API path on the server of a signed-in user's server URL (its scheme, host and port).
        /// </summary>
        public static Uri CreateServerRequestUri(Uri serverUrl, string path)
        {
            return new Uri(new Uri(serverUrl.GetLeftPart(UriPartial.Authority) + "/"), path);
        }
    }
}
