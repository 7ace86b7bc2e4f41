/*
 * Declares what an email channel adds to a dataflow channel: the attribute holding each
 * recipient's address, an external content-management folder with its root and display name, link
 * rewriting, a request timeout, blind-copy settings and a default offer purpose. It also declares
 * a call that cleans attributes from a URL, given the operational connection and client ID.
 * Implementations hold all of this state, and the interface fixes no call order.
 */
using System;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Configuration;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public interface IChannelEmail : IChannelDataflow
    {
        IAttribute EmailAddressField { get; set; }
        ContentManagementFolderSerializor ExternalFolder { get; set; }

        ContentManagementConnectorRoot ExternalRootFolder { get; set; }

        string ExternalRootFolderID { get; set; }

        string ExternalFolderFormattedName { get; set; }

        bool URLRewriteLWithHashtagEnabled { get; set; }

        int RequestTimeout { get; set; }

        /// <summary>
        /// Read-only, so blind-copy support is fixed by the implementing channel, while BCCEmail
        /// stays settable.
        /// </summary>
        bool IsBCCSupported { get; }

        string BCCEmail { get; set; }

        MessageType DefaultOfferPurpose { get; set; }

        string CleanURLAttributes(string opsConnection, string URL, Guid clientID);
    }
}
