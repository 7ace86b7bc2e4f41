/*
 * A workflow activity that takes dataflow inputs, holds fulfillment activities and produces action
 * dataflows through BuildActions. It reports pause, stop and no-input support and lists child
 * activities for the UI. It also writes its embedded actions into a reporting table for a given
 * dataflow instance.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Validation;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System;
using System.Collections.Generic;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public interface IActionActivity : IDataflowInputs, IFulfillmentActivityContainer, IInteractionActivity
    {
        List<IActionDataflow> BuildActions();
        void PopulateEmbeddedActionReportingTable(rep_WorkflowAssociation repWflow, IProcessInstanceDataflow dflowInstance);

        bool CanPause { get; }
        bool CanStop { get; }
        bool SupportsNoInputs { get; }
        List<Guid> UIChildActivities { get; set; }
        ProcessInteractionAction Process { get; }

        MetaItems MetadataOverides { get; set; }
    }
}
