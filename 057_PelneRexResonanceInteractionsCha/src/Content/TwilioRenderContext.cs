/*
 * Bundles everything one Twilio SMS render needs into an immutable record: the template, web
 * adaptors, database connection details and identifiers, plus callbacks that hand tag generation,
 * link rendering and dynamic image URLs back to the caller. Every member except Log is a required
 * init property, so it must be set when the record is created.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content
{
    /// <summary>
    /// Encapsulates all dependencies easily obtained in workflow activities prior to the render operation and 
    /// provided to the <see cref="TwilioChannelContentRenderer"/> as an implementation.
    /// </summary>
    internal sealed record TwilioRenderContext
    {
        public required SMSTemplate Template { get; init; }

        public required Boolean IsUrlShortenerWebAdaptorSupported { get; init; }

        public required IReadOnlyList<IWebAdaptor> WebAdaptors { get; init; }

        public required Boolean IsDocumentDatabase { get; init; }

        public required IQueryGenerator QueryGenerator { get; init; }

        public required String OperationalDatabaseConnectionString { get; init; }

        public required String OpsDatabaseConnectionString { get; init; }

        public required Guid ClientId { get; init; }

        public required Int32 ChannelExecutionId { get; init; }

        public required IAttribute InstanceContactKey { get; init; }

        public required Boolean IsTestFulfillmentInstance { get; init; }

        /// <summary>
        /// Takes a serializer, two flags and a content format, and returns the generated tag text.
        /// </summary>
        public required Func<ISerializor, Boolean, Boolean, IContentFormat, String> BaseGenerateContentTag { get; init; }

        /// <summary>
        /// Takes a personalized link and a flag, and returns the rendered link text.
        /// </summary>
        public required Func<PersonalizedLink, Boolean, String> RenderLinkChannelContent { get; init; }

        public required Func<IWebDynamicContent, IContentFormat, String> GetRealtimeDynamicImageURL { get; init; }

        /// <summary>
        /// This is the only optional member, so it may be null and callers must check it before
        /// logging.
        /// </summary>
        public Action<String>? Log { get; init; }
    }
}
