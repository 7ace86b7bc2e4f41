/*
 * A serializable object with a settable publish ID, a read-only published identifier and object
 * type, and publish metadata returned as a string.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public interface IPublishable : ISerializor
    {
        Guid PublishID { get; set; }   
             
        string PublishedIdentifier { get; }

        string PublishedObjectType { get; }

        string GetPublishMeta();

    }
}
