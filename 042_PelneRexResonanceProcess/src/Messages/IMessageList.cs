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

    /// <summary>
    /// The direction of a message list.
    /// </summary>
    public enum MessageListType
    {
        /// <summary>
        /// Each list has one direction; compare MessageListTypeFilter, which can also cover both.
        /// </summary>
        Inbound,
        /// <summary>
        /// Outbound lists are the ones used by campaign sends.
        /// </summary>
        Outbound
    }

    /// <summary>
    /// Sort options for lists of messages.
    /// </summary>
    public enum MessageListSortOrder
    {
        /// <summary>
        /// Sort based upon activation /modification date.
        /// </summary>
        EnabledOrModifedDate,
        /// <summary>
        /// Sort alpha.
        /// </summary>
        Name
    }

    /// <summary>
    /// Sort direction options.
    /// </summary>
    public enum MessageListSortDirection
    {
        /// <summary>
        /// Ascending order.
        /// </summary>
        Ascending,
        /// <summary>
        /// Descending order.
        /// </summary>
        Descending
    }

    /// <summary>
    /// Search filter. It adds a both-directions value, so its numeric values do not line up with
    /// MessageListType.
    /// </summary>
    public enum MessageListTypeFilter
    {
        /// <summary>
        /// Zero default: applies no direction filter.
        /// </summary>
        InboundAndOutbound,
        /// <summary>
        /// Same name as MessageListType.Inbound but a different numeric value, so map by name, not
        /// by casting.
        /// </summary>
        Inbound,
        /// <summary>
        /// Same name as MessageListType.Outbound but a different numeric value, so map by name, not
        /// by casting.
        /// </summary>
        Outbound
    }
}
