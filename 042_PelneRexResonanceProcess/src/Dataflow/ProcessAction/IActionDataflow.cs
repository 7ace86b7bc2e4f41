/*
 * Contract for a dataflow action: it takes input samples and metadata inputs, is tied to an
 * activity by name and ID, and exposes its own parameters.
 */
using System.Collections.ObjectModel;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Interactions.Workflow;
using System;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    public interface IActionDataflow : IAction, IValidateDatabaseObjects
    {
        ObservableCollection<DataflowInput> InputSamples { get; set; }
        ObservableCollection<MetadataInput> InputMeta { get; set; }
        String ActivityName { get; set; }
        Guid ActivityID { get; set; }
        String OriginalActivityName { get; set; }
        ParameterList<IParameter> Parameters { get; }
    }
}
