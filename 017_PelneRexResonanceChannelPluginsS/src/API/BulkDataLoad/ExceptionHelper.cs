using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    internal static class ExceptionHelper
    {
        /// <summary>
        /// Reads the fault that a failed request's answer carries: the first element of the body named as
        /// <typeparamref name="T"/>'s XML root (a SOAP fault's detail or a Bulk API error). Null when the
        /// exception carries no answer or the answer holds no such element.
        /// </summary>
        public static T GetServerFault<T>(WebException exception) where T : class
        {
            try
            {
                using var stream = exception?.Response?.GetResponseStream();
                if (stream == null)
                {
                    return null;
                }

                var root = typeof(T).GetCustomAttribute<XmlRootAttribute>();
                var document = XDocument.Load(stream);
                var element = document.Descendants().FirstOrDefault(e => e.Name.LocalName == root.ElementName);
                if (element == null)
                {
                    return null;
                }

                // The element is read under the contract's own namespace, whatever prefix or namespace the answer used.
                var ns = XNamespace.Get(root.Namespace ?? string.Empty);
                var normalised = new XElement(ns + root.ElementName,
                    element.Elements().Select(e => new XElement(ns + e.Name.LocalName, e.Value)));
                using var reader = normalised.CreateReader();
                return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
            }
            catch (Exception)
            {
                // A body that is not XML is no fault.
                return null;
            }
        }
    }
}
