using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Configuration;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Shared;
using Newtonsoft.Json;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Web;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Export contract for a data extract channel, adding export template, target file naming and
    /// file name cleaning to the dataflow contract.
    /// </summary>
    public interface IChannelDataExtract : IChannelDataflow, IPerformOfflineConfiguration
    {
        /// <summary>
        /// The template to use to export files.  This controls what attributes get exported.
        /// </summary>
        ExportTemplate ExportTemplate { get; set; }

        /// <summary>
        /// Wether or not the export template is required.
        /// </summary>
        bool IsExportTemplateRequired { get; set; }

        /// <summary>
        /// Configuration pertaining to target file naming.
        /// </summary>
        ExportTargetFileConfiguration TargetFileConfiguration { get; set; }

        /// <summary>
        /// Clean a file name for use as a file name according to the channel configuration.
        /// </summary>
        string CleanFileNameForChannel(string filename);
    }
}
