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
	}
}
