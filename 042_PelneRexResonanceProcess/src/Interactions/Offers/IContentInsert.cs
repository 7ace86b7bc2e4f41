using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Logging;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// An object which can be inserted into a content document and optionally inserts content seamlessly.
    /// </summary>
    public interface IContentInsert : ISerializor
    {
        /// <summary>
        /// The content behind this content insert.
        /// </summary>
        ITextContent Content { get; set; }

        /// <summary>
        /// When inserted into a content container, the tag it should use to represent this object.
        /// </summary>
        string EmbeddedTag { get; }

        /// <summary>
        /// Determines if this insert supports inserting content into HTML.
        /// </summary>
        bool IsHTMLGenerationSupported { get; }

        /// <summary>
        /// If the inserted content should seamlessly insert into the HTML, this generates the HTML for it.
        /// Not called if IsHTMLGenerationSupported is false.
        /// </summary>
        HTMLContent GenerateHTML();

        /// <summary>
        /// If the inserted content should seamlessly insert into the HTML, this generates the HTML representation to
        /// Show in the previewer for the inserted content.  You need to wrap whatever HTML you're going to return
        /// in a single <div$gt; tag of your own making.
        /// Not called if IsHTMLGenerationSupported is false.
        /// </summary>
        HTMLContent GeneratePreviewHTML();

        /// <summary>
        /// Determines if this insert supports inserting content into text.
        /// </summary>
        bool IsTextGenerationSupported { get; }

        /// <summary>
        /// If the inserted content should seamlessly insert into the text content, this generates the text for it.
        /// Not called if IsTextGenerationSupported is false.
        /// </summary>
        TextContent GenerateText();

        /// <summary>
        /// If this inserted object has resources (like images), the asset responsible for managing those resources.
        /// </summary>
        IDigitalContent ImageResource { get; }

        /// <summary>
        /// Sets the insert's form object.
        /// </summary>
        void SetCell(ContentLayout layout);

        /// <summary>
        /// True if this insert is a Share Content Button.
        /// </summary>
        bool IsShareContentButton { get; }

        /// <summary>
        /// Determines if these share buttons share the entire content page, or a sub-element of the page.
        /// </summary>
        bool IsEntireContentShared { get; set; }

        /// <summary>
        /// Whether or not this content insert type can be used in an email message.
        /// </summary>
        bool IsValidInEmail { get; }

        /// <summary>
        /// Whether or not this content insert type can be used in a web page.
        /// </summary>
        bool IsValidInWebPage { get; }

        /// <summary>
        /// Whether or not this content insert type can be used in an SMS message.
        /// </summary>
        bool IsValidInSms { get; }

        /// <summary>
        /// If IsValidInWebPage is true, this defines whether or not this content insert type is allowed multiple times on the same web page.
        /// </summary>
        bool AreMultiplePerWebPagePermitted { get; }

        /// <summary>
        /// Generate the code insert to use when the content containing this content insert is being used on a web page.
        /// </summary>
        IWebPageCodeInsert GetWebPageCodeInsert();

        /// <summary>
        /// Whether or not this content insert type has Marketing Ops adapter support.
        /// </summary>
        bool IsOutboundWebAdapterSupported { get; }

        /// <summary>
        /// Actualizes the settings for the insert object from the assets that store data 
        /// about the relation between the webpage and offers or content assets and allowed object 
        /// for the Data Connector AddAttributes task
        /// </summary>
        void AddOutboundWebAdapter(OfferContext context);

        /// <summary>
        /// Whether or not to persionalize content.
        /// </summary>
        bool IsDynamicContentSupported { get; }

        /// <summary>
        /// Whether dynamic content is activve.
        /// </summary>
        bool IsDynamicContentActivated { get; set; }

        /// <summary>
        /// Set while the insert is being published.
        /// </summary>
        bool IsInPublishMode { get; set; }

        /// <summary>
        /// When true, GeneratePersonalizeDataContent is expected to be usable.
        /// </summary>
        bool IsPersonalizeDataContentSupported { get; }

        /// <summary>
        /// Builds personalised content for one channel execution from a row of named values.
        /// </summary>
        string GeneratePersonalizeDataContent(int channelExecutionID, string opsConnectionString, Dictionary<string, object> data);

        /// <summary>
        /// Attributes this insert needs in order to generate its content.
        /// </summary>
        List<IAttribute> GetContentInsertAttributeList();

        /// <summary>
        /// Generates a random unique string text-box for the user to be able to find in the content and run Insert Text Query query against.
        /// </summary>
        /// <returns></returns>
        string GenerateAttributeName();
    }
}
