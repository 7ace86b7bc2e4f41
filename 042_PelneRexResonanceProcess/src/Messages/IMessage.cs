using System;
using System.ComponentModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Decisions;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// The message defines multiple versions of content that can be delivered to users (or interactions) based upon preference rules. It also defines campaign content, as well as fallback content just in case.
    /// </summary>
    public interface IMessage : ISerializor, IValidation, INotifyPropertyChanged, IPersistanceObject, IFileMetaAssociation, IOrderedObject
    {
        /// <summary>
        /// Reference the parent message list that this message is contained within.
        /// </summary>
        IMessageList ParentList { get; set; }

        /// <summary>
        /// Customer/external facing evaluation rules that are evaluated to determine if this treatment is delivered. The rules in this list are evaluated as per their order value.
        /// The method in force must return true when all rules are evaluated if the treatment is to be delivered, otherwise no content is delivered considering this treatment.
        /// </summary>
        OrderedCollection<MessageRule> Rules { get; set; }

        /// <summary>
        /// Define an optional field for US disclosure/NRSs compliance. This tells the caller when the content is activated (ie publsihed content becomes effective).
        /// </summary>
        DateTime ActivationDate { get; set; }

        /// <summary>
        /// Define an optional field for US disclosure/NRSs compliance. This tells the caller when the content is deactivated (ie published content can no longer be delivered).
        /// </summary>
        DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Determines how rules are evaluated in combination.
        /// </summary>
        DecisionRuleAndOr AndOrMode { get; set; }


        /// <summary>
        /// When an interaction is run, a treatment must be available to the customer. If the limit is exceeded, the next treatment is tried.
        /// </summary>
        bool IsMessageAllocationLimitEnabled { get; set; }

        /// <summary>
        /// See previous property.
        /// </summary>
        long MessageAllocationLimit { get; set; }

        /// <summary>
        /// Make a shallow copy of this object.
        /// </summary>
        /// <returns></returns>
        IMessage Copy();

        /// <summary>
        /// Perform any intialisation that must occur after deserialization.
        /// </summary>
        void PostDeserializationInitialization();
    }
}
