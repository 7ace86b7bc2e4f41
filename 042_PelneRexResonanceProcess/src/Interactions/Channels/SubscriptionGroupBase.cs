/*
 * Provides the shared base for subscription groups across delivery methods. It holds optional
 * start and end dates, settings for using an external subscriber group, and an optional linked
 * channel. Most setters re-run validation on a real change. ValidationIssues requires a group name
 * of at most 100 characters, and an external group ID of at most 50 characters when the external
 * option is on. Subclasses supply the delivery method and the label used in the external ID
 * messages.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public abstract class SubscriptionGroupBase : SerializorBase, ISubscriptionGroup
    {
        public abstract string DeliveryMethod { get; }
        public abstract string SubscriptionGroupLabel { get; }

        /// <summary>
        /// False by default. Subclasses that filter by subscription date return true; the dates
        /// themselves are not validated here.
        /// </summary>
        public virtual Boolean IsSubscriptionDateFilterSupported { get { return false; } }

        protected SubscriptionGroupBase()
        {
            _isUsingExternalSubscriptionGroup = false;
        }

        private DateTime? _subscriptionStartDate;
        private DateTime? _subscriptionEndDate;
        private Boolean _isUsingExternalSubscriptionGroup;
        private String _externalSubscriberGroupID;
        private String _externalSubscriberGroupName;
        private Guid? _linkedChannelID;

        [SerializorProperty("sSD")]
        public DateTime? SubscriptionStartDate
        {
            get { return _subscriptionStartDate; }
            set
            {
                if (_subscriptionStartDate != value)
                {
                    _subscriptionStartDate = value;
                    this.RaisePropertyChanged("SubscriptionStartDate");
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("sED")]
        public DateTime? SubscriptionEndDate
        {
            get { return _subscriptionEndDate; }
            set
            {
                if (_subscriptionEndDate != value)
                {
                    _subscriptionEndDate = value;
                    this.RaisePropertyChanged("SubscriptionEndDate");
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Sealed so every subclass reports the same type name.
        /// </summary>
        public sealed override String TypeName { get { return "Subscription Group"; } }

        /// <summary>
        /// Controls whether the external group ID is required and length-checked in
        /// ValidationIssues.
        /// </summary>
        [SerializorProperty("cNS")]
        public Boolean IsUsingExternalSubscriberGroup
        {
            get { return _isUsingExternalSubscriptionGroup; }
            set
            {
                if (_isUsingExternalSubscriptionGroup != value)
                {
                    _isUsingExternalSubscriptionGroup = value;
                    this.RaisePropertyChanged("IsUsingExternalSubscriberGroup");
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("sCI")]
        public String ExternalSubscriberGroupID
        {
            get { return _externalSubscriberGroupID; }
            set
            {
                if (_externalSubscriberGroupID != value)
                {
                    _externalSubscriberGroupID = value;
                    this.RaisePropertyChanged("ExternalSubscriberGroupID");
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("eSCN")]
        public String ExternalSubscriberGroupName
        {
            get { return _externalSubscriberGroupName; }
            set
            {
                if (_externalSubscriberGroupName != value)
                {
                    _externalSubscriberGroupName = value;
                    this.RaisePropertyChanged("ExternalSubscriberGroupName");
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Changing it does not trigger validation, since no check here reads it.
        /// </summary>
        [SerializorProperty("lCID")]
        public Guid? LinkedChannelID
        {
            get
            {
                return _linkedChannelID;
            }
            set
            {
                if (_linkedChannelID != value)
                {
                    _linkedChannelID = value;
                    this.RaisePropertyChanged("LinkedChannelID");
                }
            }
        }

        /// <summary>
        /// Name lives in the base class, so its change is caught here to re-run validation. Name is
        /// checked by ValidationIssues.
        /// </summary>
        protected override void RaisePropertyChanged(String propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            if (propertyName == "Name")
            {
                this.ValidationStateChanged();
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (String.IsNullOrEmpty(this.Name))
                {
                    issues.Add((String)ValidationIssue.PleaseProvideANameForTheSubscriptionGroup());
                }
                else if (this.Name.Length > 100)
                {
                    issues.Add((String)ValidationIssue.TheNameOfTheSubscriptionGroupCanBeNoMoreThan100CharactersInLength());
                }
                
                // The external checks run only when the flag is on. With the flag off, an ID of
                // any length, or none, raises no issue.
                if (this._isUsingExternalSubscriptionGroup)
                {
                    if (String.IsNullOrEmpty(this._externalSubscriberGroupID))
                    {
                        issues.Add((String)ValidationIssue.NoHasBeenProvided(this.SubscriptionGroupLabel));
                    }
                    else if (this._externalSubscriberGroupID.Length > 50)
                    {
                        issues.Add((String)ValidationIssue.TheIDMustBeNoMoreThan50CharactersInLength(this.SubscriptionGroupLabel));
                    }
                }

                return issues;
            }
        }
    }
}
