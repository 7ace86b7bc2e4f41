using System;
using System.ComponentModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Contains multiple messages that contain content.
    /// </summary>
    public interface IMessageList : ISerializor, IValidation, INotifyPropertyChanged, IPersistanceObject, IFileMetaAssociation, IPublishable
    {
        /// <summary>
        /// An ID that remains the same when new versions are creted. Not referential integrity from the type, but at least the main type.
        /// </summary>
        Guid StaticID { get; set; }

        /// <summary>
        /// Observable collection of Message objects. Typically there will be just one, but the model supports multiple, or content variants.
        /// </summary>
        [SerializorProperty("msg")]
        OrderedCollection<IMessage> Messages { get; set; }

        /// <summary>
        /// Fire notification events.
        /// </summary>
        void FireOnMessageCollectionChange();

        /// <summary>
        /// Raise OnContentChange event.
        /// </summary>
        void RaiseOnContentChange(object content);
    }
}
