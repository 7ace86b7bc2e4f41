/*
 * Defines the exception type for XAML-to-HTML parsing, built like the other client exception
 * types. Constructors preset the XamlToHtmlParser file, the Client group, the DynamicMessage key
 * and the generic code, and static factories return AddMetadata results. AssertionError formats an
 * object into its template. GetnextcharacterMethodCalledAtEndOfStream takes no arguments and
 * attaches no inner exception.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// <para>Exceptions parsing XAML to HTML.</para>
///
/// <para>Client-XamlToHtmlParser</para>
/// </summary>
public class XamlToHtmlParserPelneRexException : PelneRexException
{
    /// <summary>
    /// These overwrite the base constructor's tagging. The same four values appear in all three
    /// constructors.
    /// </summary>
    public XamlToHtmlParserPelneRexException()
    : base()
    {
        ResourceFileName = "XamlToHtmlParser";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-XamlToHtmlParser-0000000";
    }

    public XamlToHtmlParserPelneRexException(string message)
    : base(message)
    {
        ResourceFileName = "XamlToHtmlParser";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-XamlToHtmlParser-0000000";
    }

    public XamlToHtmlParserPelneRexException(string message, Exception inner)
    : base(message, inner)
    {
        ResourceFileName = "XamlToHtmlParser";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-XamlToHtmlParser-0000000";
    }

    /// <summary>
    /// Client-XamlToHtmlParser-0000000
    /// </summary>
    [ExceptionDisplay("Client-XamlToHtmlParser-0000000", "0000000", "Client", "XamlToHtmlParser", "WithMessage", nameof(XamlToHtmlParserPelneRexException))]
    public static XamlToHtmlParserPelneRexException WithMessage(string message)
    {
        // Caller text stays under the generic code and DynamicMessage key.
        return new XamlToHtmlParserPelneRexException(message).AddMetadata();
    }

    public static XamlToHtmlParserPelneRexException WithMessage(string message, Exception exception)
    {
        return new XamlToHtmlParserPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    ///   Assertion error: {0}
    ///
    /// Client-XamlToHtmlParser-EFE05780
    /// </summary>
    [ExceptionDisplay("Client-XamlToHtmlParser-EFE05780", "EFE05780", "Client", "XamlToHtmlParser", "AssertionError", nameof(XamlToHtmlParserPelneRexException))]
    public static XamlToHtmlParserPelneRexException AssertionError(object arg0)
    {
        // arg0 fills {0} in the localized template; for arg0 "depth < 0" the text reads "Assertion
        // error: depth < 0". The initializer then replaces the generic code with the EFE05780 one.
        var ex = new XamlToHtmlParserPelneRexException(string.Format(Globalization.PelneRexExceptions.XamlToHtmlParser.AssertionError, arg0)) {
            ExceptionCode = "Client-XamlToHtmlParser-EFE05780", ResourceKey = "AssertionError", ResourceFileName = "XamlToHtmlParser", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.XamlToHtmlParser.Culture.IsInvariantUICulture())
        {
            // Formats the same arg0 into the invariant-culture template, so both messages show the
            // same detail.
            ex.InvariantMessage = string.Format(Globalization.PelneRexExceptions.XamlToHtmlParser.ResourceManager.GetString("AssertionError", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    /// <summary>
    ///   GetNextCharacter method called at end of stream.
    ///
    /// Client-XamlToHtmlParser-EA1BED3B
    /// </summary>
    [ExceptionDisplay("Client-XamlToHtmlParser-EA1BED3B", "EA1BED3B", "Client", "XamlToHtmlParser", "GetnextcharacterMethodCalledAtEndOfStream", nameof(XamlToHtmlParserPelneRexException))]
    public static XamlToHtmlParserPelneRexException GetnextcharacterMethodCalledAtEndOfStream()
    {
        // The message comes straight from the resource with no formatting, since the template has
        // no placeholder.
        var ex = new XamlToHtmlParserPelneRexException(Globalization.PelneRexExceptions.XamlToHtmlParser.GetnextcharacterMethodCalledAtEndOfStream) {
            ExceptionCode = "Client-XamlToHtmlParser-EA1BED3B", ResourceKey = "GetnextcharacterMethodCalledAtEndOfStream", ResourceFileName = "XamlToHtmlParser", ResourceGroupName = "Client"
        };
        if (!Globalization.PelneRexExceptions.XamlToHtmlParser.Culture.IsInvariantUICulture())
        {
            // The invariant text is a plain lookup, stored only when the resource culture is not
            // invariant.
            ex.InvariantMessage = Globalization.PelneRexExceptions.XamlToHtmlParser.ResourceManager.GetString("GetnextcharacterMethodCalledAtEndOfStream", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
}
