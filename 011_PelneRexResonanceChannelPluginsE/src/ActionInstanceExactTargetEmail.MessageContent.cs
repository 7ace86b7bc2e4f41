/*
 * Turns a channel's text content into email markup, and holds the serialized state of one email
 * send. BuildMessageContent collects variable names from preview parameters, the contact ID, the
 * region language code, export or test field names, hoisted conditional blocks and link
 * parameters. It then puts a %%[ ... ]%% block in front of the content that declares and sets
 * those variables. GetPersonalizedLink rewrites a link as a RedirectTo(URLEncode(CONCAT(...)))
 * expression and records column-backed names in _personalizeLinkParameters, which
 * BuildMessageContent reads. The properties skip equal values and raise change notifications;
 * UploadedImage tracks one image.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

public partial class ActionInstanceExactTargetEmail : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Returns an empty string for missing or empty content. Otherwise it returns the variable
    /// block (when there are any names) followed by the content text. The attributes list keeps
    /// insertion order, and that order is the order of the Var declarations and Set lines.
    /// </summary>
    private string BuildMessageContent(
        ChannelExecution chExecution,
        ChannelExactTargetEmail channel,
        ITextContent? textContent,
        bool isTestFulfillment)
    {
        try
        {
            var result = new StringBuilder(128);

            if (String.IsNullOrEmpty(textContent?.Content))
            {
                return string.Empty;
            }

            var ppList = textContent.GetPreviewParameters(null, null, !isTestFulfillment);
            // Distinct removes repeats so that no variable is declared twice. Every later addition
            // checks Contains first, so the list stays unique.
            var attributes = ppList
                .Select(pp => ReformatAttributeName(pp.Attribute))
                .Distinct()
                .ToList();

            // The name is added literally as "RPContactID", not through ReformatAttributeName. It
            // is added only when the contact ID attribute is a column.
            if (_attrRPContactID is AttributeColumn &&
                !attributes.Contains("RPContactID"))
            {
                attributes.Add("RPContactID");
            }

            if (channel.RegionLanguageCodeAttribute != null &&
                !attributes.Contains(ReformatAttributeName(channel.RegionLanguageCodeAttribute)))
            {
                attributes.Add(ReformatAttributeName(channel.RegionLanguageCodeAttribute));
            }

            // Outside test fulfillment, the web adaptor export attributes are gathered into a
            // temporary collection. Entries whose Attribute is null are skipped.
            if (!isTestFulfillment)
            {
                var csAttributes = new OrderedCollection<ExportAttribute>();

                channel.AddWebAdaptorExportAttributes(
                    ProcessInstance.OperationalDatabase.ConnectionString,
                    csAttributes,
                    _attrRPContactID,
                    ((ActionChannelExecution)ProcessAction).ExecutionContext);

                foreach (var csAttribute in csAttributes)
                {
                    if (csAttribute.Attribute != null &&
                        !attributes.Contains(ReformatAttributeName(csAttribute.Attribute)))
                    {
                        attributes.Add(ReformatAttributeName(csAttribute.Attribute));
                    }
                }
            }

            // In test fulfillment, the test data extension field names are added as they stand,
            // without reformatting.
            if (isTestFulfillment &&
                _testDataExtensionFieldNames != null)
            {
                foreach (var fieldName in _testDataExtensionFieldNames.Values)
                {
                    if (!attributes.Contains(fieldName))
                    {
                        attributes.Add(fieldName);
                    }
                }
            }

            string content = GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);

            // The returned content replaces the original. Each conditional entry supplies a
            // variable name (Item1) and a script line (Item2), both emitted in the block below.
            content = ExactTargetHelper.HoistConditionalBlocksFromAttributes(content, out var conditionalAttributes);

            // This runs after GetTextContentForChannel, so any keys recorded in
            // _personalizeLinkParameters during that call are declared too. Only the keys are used
            // here; the stored default values are not.
            if (_personalizeLinkParameters?.Any() == true)
            {
                foreach (var kv in _personalizeLinkParameters)
                {
                    if (!attributes.Contains(ReformatAttributeName(kv.Key)))
                    {
                        attributes.Add(ReformatAttributeName(kv.Key));
                    }
                }
            }

            // When there are no names at all, no block is written and the content is returned
            // unchanged.
            if (attributes.Count > 0 || conditionalAttributes.Count > 0)
            {
                StringBuilder varCode = new StringBuilder(128);
                varCode.Append("%%[/* 101 */ Var ");
                bool first = true;

                foreach (var attr in attributes)
                {
                    // The first flag is shared by both loops, so only the very first name has no
                    // leading comma.
                    varCode.AppendFormat(first ? "@{0}" : ", @{0}", attr);
                    first = false;
                }

                foreach (var attr in conditionalAttributes)
                {
                    varCode.AppendFormat(first ? "@{0}" : ", @{0}", attr.Item1);
                    first = false;
                }

                // Attach RS's.
                List<AttributeXML> xmlAttrs = ppList
                    .Where(pp => pp.Attribute is AttributeXML)
                    .Select(pp => ((AttributeXML)pp.Attribute!))
                    .ToList();
                // Each XML attribute also gets an @<column>RS variable, always written with a
                // leading comma. At least one name is already written at this point, because every
                // XML parameter also contributed to attributes.
                foreach (var xmlAttr in xmlAttrs)
                {
                    varCode.AppendFormat(", @{0}RS", xmlAttr.DatabaseColumnName);
                }
                result.AppendLine(varCode.ToString());

                foreach (var attr in attributes)
                {
                    // Each variable is read from the attribute of the same name, for example "Set
                    // @FirstName = AttributeValue('FirstName')".
                    result.AppendFormat("Set @{0} = AttributeValue('{0}')", attr).AppendLine();
                }

                foreach (var attr in xmlAttrs)
                {
                    // These lines come after the attribute Set lines. BuildRowSetFromXML parses
                    // @<column> into a rowset using the //V path.
                    result.AppendFormat("Set @{0}RS = BuildRowSetFromXML(@{0},\"//V\",1)", attr.DatabaseColumnName).AppendLine();
                }

                foreach (var attr in conditionalAttributes)
                {
                    // Each conditional script line is written verbatim on its own line, after all
                    // the Set lines.
                    result.AppendLine(attr.Item2);
                }

                // AppendLine puts the content on the line after the closing marker.
                result.AppendLine("/* 101 */]%%");
            }

            result.Append(content);

            return result.ToString();
        }
        catch (Exception ex)
        {
            // The exception is logged and rethrown with throw;, so the caller sees the original
            // stack trace.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
    {
        try
        {
            // Extract the query string parameter names.
            var uri = new Uri(link.Address);
            var parameters = new List<string>();
            // uri.Query includes the leading '?'. ParseQueryString can return a null key for a
            // part with no '=', which is why the comparison below checks for null.
            if (!String.IsNullOrEmpty(uri.Query))
            {
                parameters = HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();
            }
            // Decides whether the next added parameter starts with '?' or '&'. If the address
            // already has a query, every added parameter uses '&'.
            bool isFirst = parameters.Count == 0;

            // The base literal is OriginalAddress, while the duplicate check uses the query of
            // Address.
            List<string> values = new List<string>(new[] { $"'{link.OriginalAddress}'" });

            foreach (var urlAttribute in urlAttributes)
            {
                // If the parameter already exists in the Uri, skip it.
                if (!parameters.Where(qk => qk != null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    // Append the paramater and value to the Uri formatter.
                    values.Add(isFirst ? $"'?{EscapeSingleQuoteValue(urlAttribute.ParameterName)}='" : $"'&{EscapeSingleQuoteValue(urlAttribute.ParameterName)}='");
                }
                else
                {
                    // A parameter that already exists (compared case-insensitively) adds nothing
                    // and leaves isFirst unchanged.
                    continue;
                }

                // Append the attribute.
                var attribute = urlAttribute.Attribute;
                // A parameter or constant that is not a database column becomes a single-quoted
                // literal with its quotes doubled.
                if (attribute is AttributeParameter param &&
                    !param.IsDatabaseColumn)
                {
                    // For static parameters, always treat integers and dates as strings when appending to a URL, because there's never a time when you want to use
                    // the value of an integer attribute in the URL as a non-string value, since this is processed outside the process.
                    values.Add($"'{EscapeSingleQuoteValue($"{param.Value}")}'");
                }
                else if (attribute is AttributeConstant constant &&
                         !constant.IsDatabaseColumn)
                {
                    // For static constants, always treat integers and dates as strings when appending to a URL, because there's never a time when you want to use
                    // the value of an integer attribute in the URL as a non-string value, since this is processed outside the process.
                    values.Add($"'{EscapeSingleQuoteValue($"{constant.Value}")}'");
                }
                else if (attribute != null)
                {
                    // single quote escaping will happen in the CONCAT
                    var reformattedAttributeName = ReformatAttributeName(attribute);
                    // A column-backed attribute becomes a variable lookup. Its name and default
                    // value are stored in _personalizeLinkParameters, overwriting any earlier
                    // default for that name, so BuildMessageContent declares and sets the
                    // variable.
                    values.Add($"v(@{reformattedAttributeName})");
                    _personalizeLinkParameters[reformattedAttributeName] = urlAttribute.DatabaseColumnDefaultValue;
                }
                else
                {
                    // With no attribute, the name fragment added above stays in values and isFirst
                    // is not cleared.
                    continue;
                }

                // Since we've now had at least one URL attribute, this is no longer the first parameter.
                isFirst = false;
            }

            // The values are joined with commas inside CONCAT. The base address is always the
            // first argument.
            var result = new StringBuilder("%%=RedirectTo(URLEncode(CONCAT(");
            var first = true;
            foreach (var value in values)
            {
                result.Append(first ? value : ("," + value));
                first = false;
            }
            result.Append(")))=%%");

            return result.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the address unchanged when it is null or empty, when discoveredLinks is an empty
    /// list, or when discoveredLinks is null. Otherwise the first discovered link found in the
    /// address has every occurrence replaced by its quote-doubled form, and the method returns at
    /// once, so later links are not processed.
    /// </summary>
    protected override string SanitizePersonalizedLink(string linkAddress, IReadOnlyList<string> discoveredLinks)
    {
        try
        {
            if ((discoveredLinks != null && !discoveredLinks.Any()) ||
                string.IsNullOrEmpty(linkAddress))
            {
                return linkAddress;
            }

            if (discoveredLinks != null)
            {
                foreach (var link in discoveredLinks)
                {
                    var newLinkAddress = linkAddress;
                    var oldLink = link;
                    // The original occurrences are swapped for a fresh GUID, which is then swapped
                    // for the escaped text. For example, a link containing it's becomes it''s.
                    var guid = Guid.NewGuid().ToString();

                    if (newLinkAddress.Contains(link))
                    {
                        newLinkAddress = newLinkAddress.Replace(oldLink, guid);
                        oldLink = EscapeSingleQuoteValue(oldLink);
                        newLinkAddress = newLinkAddress.Replace(guid, oldLink);
                        return newLinkAddress;
                    }
                }
            }

            return linkAddress;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Doubling ' is how a quote is written inside a single-quoted script literal. Null, empty or
    /// whitespace-only values are returned unchanged.
    /// </summary>
    private static string EscapeSingleQuoteValue(string value)
    {
        if (!string.IsNullOrWhiteSpace(value))
        {
            return value.Replace("'", "''");
        }
        return value;
    }

    /// <summary>
    /// Reads a public property by name through reflection. It returns null when the property does
    /// not exist or its value is null, and an empty string when the lookup or the read throws.
    /// </summary>
    public static string? GetObjectPropertyValue(ISerializor obj, string property)
    {
        try
        {
            var objectProperty = obj.GetType().GetProperty(property);
            if (objectProperty != null)
            {
                var value = objectProperty.GetValue(obj, null);
                if (value != null)
                {
                    return value.ToString();
                }
            }

            return null;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Each setter below ignores a value equal to the current one, so RaisePropertyChanged fires
    /// only on a real change. nameof keeps the notified name in step with the property name.
    /// </summary>
    [SerializorProperty("sID")]
    public string SendID
    {
        get => _sendID;
        set
        {
            if (_sendID == value)
            {
                return;
            }

            _sendID = value;
            RaisePropertyChanged(nameof(SendID));
        }
    }

    [SerializorProperty("deK")]
    public string DataExtensionKey
    {
        get => _dataExtensionKey;
        set
        {
            if (_dataExtensionKey == value)
            {
                return;
            }

            _dataExtensionKey = value;
            RaisePropertyChanged(nameof(DataExtensionKey));
        }
    }

    [SerializorProperty("deOI")]
    public string DataExtensionObjectID
    {
        // The backing field is nullable and the ! only silences the warning, so this getter can
        // still return null.
        get => _dataExtensionObjectID!;
        set
        {
            if (_dataExtensionObjectID == value)
            {
                return;
            }

            _dataExtensionObjectID = value;
            RaisePropertyChanged(nameof(DataExtensionObjectID));
        }
    }

    [SerializorProperty("eK")]
    public string EmailKey
    {
        get => _emailKey;
        set
        {
            if (_emailKey == value)
            {
                return;
            }

            _emailKey = value;
            RaisePropertyChanged(nameof(EmailKey));
        }
    }

    [SerializorProperty("esdK")]
    public string EmailSendDefinitionKey
    {
        get => _emailSendDefinitionKey;
        set
        {
            if (_emailSendDefinitionKey == value)
            {
                return;
            }

            _emailSendDefinitionKey = value;
            RaisePropertyChanged(nameof(EmailSendDefinitionKey));
        }
    }

    [SerializorProperty("idK")]
    public string ImportDefinitionKey
    {
        get => _importDefinitionKey!;
        set
        {
            if (_importDefinitionKey == value)
            {
                return;
            }

            _importDefinitionKey = value;
            RaisePropertyChanged(nameof(ImportDefinitionKey));
        }
    }

    [SerializorProperty("schD")]
    public DateTime? ScheduledDate
    {
        get => _scheduledDate;
        set
        {
            if (_scheduledDate == value)
            {
                return;
            }

            _scheduledDate = value;
            RaisePropertyChanged(nameof(ScheduledDate));
        }
    }

    #region HtmlNodeManipulation
    /// <summary>
    /// Used internally and to keep track of data related to uploaded images.
    /// </summary>
    [SerializorProperty("uImg")]
    public List<UploadedImage> UploadedImages
    {
        // Unlike the other properties, this setter raises no notification. The list comparison is
        // by reference, and a null field always accepts the new value.
        get => _uploadedImages;
        set
        {
            if (_uploadedImages != null &&
                _uploadedImages == value)
            {
                return;
            }

            _uploadedImages = value;
        }
    }

    [SerializorProperty("cUF")]
    public List<string> CleanUpFiles
    {
        get => _cleanUpFiles;
        set
        {
            // Lists are compared by reference, so a different list with the same items still
            // replaces the field and notifies.
            if (_cleanUpFiles == value)
            {
                return;
            }

            _cleanUpFiles = value;
            RaisePropertyChanged(nameof(CleanUpFiles));
        }
    }

    [SerializorProperty("cUIF")]
    public List<string> CleanUpImageFiles
    {
        get => _cleanUpImageFiles;
        set
        {
            if (_cleanUpImageFiles == value)
            {
                return;
            }

            _cleanUpImageFiles = value;
            RaisePropertyChanged(nameof(CleanUpImageFiles));
        }
    }
    #endregion

    /// <summary>
    /// Records one image's ID, external key, upload flag, URL and format for serialization. Only
    /// URL and Format raise change notifications.
    /// </summary>
    public class UploadedImage : SerializorBase
    {
        private Guid _imageID;
        private string? _imageExternalKey;
        private bool _isUploaded;
        private string? _url;
        private ImageContentFormat _format;

        [SerializorProperty("iID")]
        public Guid ImageID
        {
            get
            {
                return _imageID;
            }
            set
            {
                if (_imageID.Equals(value))
                {
                    return;
                }
                _imageID = value;
            }
        }

        [SerializorProperty("iEK")]
        public string? ImageExternalKey
        {
            get
            {
                return _imageExternalKey;
            }
            set
            {
                // When the current key is null, the assignment always runs, even when the new
                // value is also null.
                if (_imageExternalKey != null &&
                    _imageExternalKey == value)
                {
                    return;
                }
                _imageExternalKey = value;
            }
        }

        [SerializorProperty("iUL")]
        public bool IsUploaded
        {
            get
            {
                return _isUploaded;
            }
            set
            {
                if (_isUploaded.Equals(value))
                {
                    return;
                }
                _isUploaded = value;
            }
        }

        [SerializorProperty("url")]
        public string? URL
        {
            get
            {
                return _url;
            }
            set
            {
                if (_url == value)
                {
                    return;
                }
                _url = value;
                RaisePropertyChanged(nameof(URL));
            }
        }

        [SerializorProperty("frm")]
        public ImageContentFormat Format
        {
            get
            {
                return _format;
            }
            set
            {
                if (_format == value)
                {
                    return;
                }
                _format = value;
                RaisePropertyChanged(nameof(Format));
            }
        }
    }
}
