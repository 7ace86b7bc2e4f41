/*
 * Declares what a subscription broadcast channel must provide: where subscriber data lives (table
 * name, field lists and table definition), how subscription groups are checked, listed and
 * created, and how a per-group channel instance is set up from connection strings and from group,
 * activity, workflow, interaction, user and client identifiers. Validation comes in two forms: a
 * design-time check that returns one message, and a runtime check that returns a list.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Logging;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public interface IChannelSubscription : IChannelBroadcast
    {
        bool IsImportSubscriberDataEnabled { get; set; }
        string SubscriberTableName { get; set; }

        /// <summary>
        /// AllSubscriberFields is read-only, while CustomSubscriberFields is an
        /// ObservableCollection, so changes to the custom set can raise collection-changed events.
        /// </summary>
        List<SubscriberField> AllSubscriberFields { get; }

        System.Collections.ObjectModel.ObservableCollection<SubscriberField> CustomSubscriberFields { get; set; }

        bool ValidateSubsciptionGroup(ISubscriptionGroup subscriptionGroup, out string message);
        
        List<SubscriptionGroupSummary> GetActiveSubscriptionGroups();

        ISubscriptionGroup CreateEmptySubscriptionGroup();

        /// <summary>
        /// Called by numerous components to create a new channel subscription instance on a per subscription group basis.
        /// </summary>
        IChannelSubscriptionInstance InialiseSubscipriptionGroupInstance(ConnectionStrings connectionStrings, Guid subscriptionGroupID, string subscriptionGroupName, Guid activityID, string activityName, int workflowAssociationInstanceID, Guid interactionID, string userName, Guid clientID);

        void OnSubscriberFieldDBChange();
        DatabaseTable GetSubscriberTable(string defaultSchema, IQueryGenerator queryGenerator);
        string SubscribersMetricName { get; }
        List<string> PerformRuntimeSubscriptionGroupValidation(ISubscriptionGroup subscritionGroup);
    }
}
