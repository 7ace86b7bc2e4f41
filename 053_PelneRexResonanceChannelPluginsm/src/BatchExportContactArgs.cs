using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Represents the configuration arguments for exporting contact data in batch, including preview offers, batch
    /// upload sizes, and optional connection details.
    /// </summary>
    /// <remarks>This record is used to encapsulate all parameters required for a batch export operation,
    /// ensuring consistent configuration across export workflows. All properties are immutable except for those marked
    /// with set, allowing for controlled modifications after initialization. Use this type to specify export limits, preview
    /// options, and connection strings as needed for batch processing scenarios.</remarks>
    internal record BatchExportContactArgs
    {
        /// <summary>
        /// Gets the sampler that provides the offer data for the export.
        /// </summary>
        [NotNull]
        public required OfferDataSampler OfferSampler { get; init; }

        /// <summary>
        /// Gets the maximum number of Contacts per batch that are written to the uploaded data.
        /// </summary>
        public int MaxListUploadBatchSize { get; init; }

        /// <summary>
        /// Gets the maximum number of events per batch that are written to the events file.
        /// </summary>
        public int MaxEventUploadBatchSize { get; init; }

        /// <summary>
        /// Gets the templates which will be evaluated for each contact.
        /// </summary>
        public List<PersonalizeContentTemplate>? Templates { get; set; }

        /// <summary>
        /// Gets or sets the connection string of the operational database.
        /// </summary>
        public string? OperationalConnectionString { get; set; }
    }
}
