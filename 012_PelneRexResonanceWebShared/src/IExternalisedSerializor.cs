/*
 * Contract for objects that write themselves to XML or JSON and read themselves back, with
 * SerializorMode naming the format for each call. Each call receives both an XElement and a
 * JObject. Deserialization also carries a version number, and an attribute-level overload works on
 * a single XAttribute or JProperty.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Agent;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.Cache;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using PelneRex.Resonance.Web.Shared.PubSub;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System.Xml.Linq;

// ************************************************************
// Interface: IWebSerializor
//
// Summary: Interface for serializing and deserializing an object in both XML and JSON.
//
// ************************************************************
namespace PelneRex.Resonance.Web.Shared
{
    public enum SerializorMode
    {
        XML,
        JSON
    }

    public interface IWebSerializor
    {
        string TypeName { get; }

        void Serialize(XElement elem, JObject json, SerializorMode mode);
        void Deserialize(XElement elem, JObject json, SerializorMode mode, int version);
        /// <summary>
        /// Default interface method that forwards with version 0. It can only be reached through an
        /// IWebSerializor reference, not through a variable typed as the implementing class.
        /// </summary>
        void Deserialize(XElement elem, JObject json, SerializorMode mode) => Deserialize(elem, json, mode, 0);
        void Deserialize(XAttribute elem, JProperty json, SerializorMode mode, int version);

        string ObjectName { get; set; }
    }
}
