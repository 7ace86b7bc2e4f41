namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Members have no explicit values, so each number follows declaration order. Inserting or
    /// reordering members changes the numbers of every member after that point.
    /// </summary>
    public enum InteractionActivityType
    {
        TriggerManual,
        TriggerScheduled,
        TriggerRecurring,
        TriggerActivityState,
        TriggerOperational,
        DataFlowBatch,
        DataFlowInteractive,
        WorkflowDelay,
        WorkflowWaitForTrigger,
        WorkflowStop,
        Export,
        Offer,
        Control,
        Transpromo,
        Broadcast,
        SubscriptionGroup,
        DesignerNote,
        Decision,
        MessageList,
        EngagementActivityOnDemand,
        EngagementActivityOnEvent,
        EngagementActivityScheduled,
        Operational,
		DataManagementProject,
		DataTransfer,

		// Activity kinds of the designer's icon and result switches with no counterpart above (added at the end).
		Query,
		QueryCached,
		QueryRefreshed,
		QueryAppend,
		QueryPaused,
		QueryPausedAndRefreshed,
		QueryStopped,
		Trigger,
		TriggerCancel,
		TriggerFlood,
		BatchTask,
		Subprocess,
		FulfillmentInvoiceUpdate,
		FulfillmentList,
		Link,
		OfferDecision,
		OfferOperational,
		JourneyReloadActivity,
		JourneyCachedActivity,
		JourneyRefreshActivity,
		JourneyTriggerActivity,
		EngagementRecurring,
		Rollback,
		QueueListener,
		SendOfferMessages,
		AttachOfferToMessages,
		// The queue activity that sends an offer for each package its queue listener receives.
		Queue,
		// The activity kinds whose names the interaction AI model records for its attributes.
		Audience,
		AttachedOffer,
		ExportTemplate,
	}
}
