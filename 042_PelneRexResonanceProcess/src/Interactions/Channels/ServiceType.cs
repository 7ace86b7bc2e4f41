using System.Data.Common;
using PelneRex.Shared.Logging;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseMapping.Mapping.Integration;
using PelneRex.Resonance.DatabaseMapping.Mapping.DynamisTSQL;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.SqlServer;
using PelneRex.Resonance.DatabaseMapping.Database;
using PelneRex.Resonance.Configuration;
using PelneRex.Shared.Queues;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.TSQL;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping.IQuery;
using PelneRex.Resonance.Process.Base.ActionView.SelectionRules;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization.Manager;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Base.ProcessInterconnection;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.DatabaseMapping.Database.Schema;
using PelneRex.Resonance.Process.Web.Exchange;
using PelneRex.Resonance.DatabaseMapping.Database.CrudOps.Merge;
using PelneRex.Resonance.DatabaseMapping.Database.CrudOps.Update;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Interactions.Offers.Push;
using PelneRex.Resonance.DatabaseMapping.Database.CrudOps.Insert;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Numbers are explicit, so stored values survive reordering; zero, the default, is
    /// SoapWebService.
    /// </summary>
    public enum ServiceType
    {
        SoapWebService = 0,
        HttpPost = 1,
        EVBEBEX = 2
    }
}
