/*
 * Names how a channel reaches its external service: a SOAP web service, an HTTP post, EVBEBEX, or
 * Direct. The numbers 0 to 3 are set explicitly, so any stored or serialized value keeps its
 * meaning. New members should take new numbers rather than renumber the existing ones.
 */
using System.Data.Common;
using PelneRex.Shared.Logging;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Queues;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public enum ServiceType
    {
        SoapWebService = 0,
        HttpPost = 1,
        EVBEBEX = 2,
        // Set by a channel that sends to its service itself (Firebase direct push), not through a call after the execution.
        Direct = 3
    }
}
