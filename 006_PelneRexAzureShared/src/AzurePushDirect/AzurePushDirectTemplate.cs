/*
 * Offer template for direct push notifications. It holds the message text and a send-as-JSON flag,
 * and it relays edits and validation status from the message to the template. It reports
 * validation issues for the message and the objects embedded in it, and it adds the message's
 * embedded attributes to the exported attribute list. Validation walks each embedded object,
 * recursing through nested dynamic content, and rejects non-text assets and attribute columns of
 * date, time, boolean or decimal type.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using System.Runtime.CompilerServices;

namespace PelneRex.Azure.Shared.AzurePushDirect;

public class AzurePushDirectTemplate : OfferTemplateBase
{
    /// <summary>
    /// Raised with the original sender and arguments whenever the current MessageContent raises its
    /// own OnContentChange.
    /// </summary>
    public event EventHandler OnContentChange;

    private TextContent _messageContent;
    private bool _sendAsJSON;

    public override string DeliveryMethod => PelneRex.Plugins.Globalization.Shared.AzurePushDirectNotification;

    public override DeliveryTypes DeliveryType => DeliveryTypes.PushNotification;

    [SerializorProperty("apMC", PropogateSaveStatus = true, IsDynamic = true)]
    public TextContent MessageContent
    {
        get
        {
            return this._messageContent;
        }
        set
        {
            // Handlers move from the old content to the new one, so a replaced TextContent stops
            // feeding edit status, validation status and content changes into this template;
            // without the unhook the old object would still raise events here.
            if (this._messageContent != value)
            {
                if (this._messageContent != null)
                {
                    base.UnmonitorChildObjectEditStatusEvents(this._messageContent);
                    base.UnmonitorChildObjectValidationStatusEvents(this._messageContent);
                    this._messageContent.OnContentChange -= this._Content_OnContentChange;
                }
                this._messageContent = value;
                if (this._messageContent != null)
                {
                    base.MonitorChildObjectEditStatusEvents(this._messageContent);
                    base.MonitorChildObjectValidationStatusEvents(this._messageContent);
                    this._messageContent.OnContentChange += this._Content_OnContentChange;
                }
                // Property change and validation notifications are raised only when the value
                // actually changes, including a change to or from null.
                RaisePropertyChanged("MessageContent");
                ValidationStateChanged();
            }
        }
    }

    [SerializorProperty("sAj")]
    public bool SendAsJSON
    {
        get
        {
            return this._sendAsJSON;
        }
        set
        {
            if (this._sendAsJSON != value)
            {
                this._sendAsJSON = value;
                RaisePropertyChanged("SendAsJSON");
                ValidationStateChanged();
            }
        }
    }

    public override List<string> ValidationIssues
    {
        get
        {
            var issues = base.ValidationIssues;
            // A template whose MessageContent is not set yet has no embedded objects and reports
            // the missing message.
            var embeddedObjects = this.MessageContent?.GetAllEmbeddedObjects() ?? new List<EmbeddedObject>();
            // Null or empty message content adds the missing-message issue; checking of embedded
            // objects still runs afterwards.
            if (string.IsNullOrEmpty(MessageContent?.Content))
            {
                issues.Add(PluginValidationIssue.NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided());
            }
            if (!embeddedObjects.Any())
            {
                return issues;
            }
            // Each embedded object adds at most one issue, the first failure found in it.
            foreach (var embeddedObject in embeddedObjects)
            {
                ValidateMessageContent(embeddedObject.LinkedObject, out bool isValid, out string message);
                if (!isValid)
                {
                    issues.Add(message);
                }
            }
            return issues;
        }
    }

    public override OrderedCollection<ExportAttribute> GetContentAttributeList(
        IDatabaseResolution defaultResolutionLevel,
        IAudienceDefinition dataFlowTemplate,
        IQueryGenerator queryGenerator)
    {
        try
        {
            // Starts from the base template's attributes and merges in the attributes embedded in
            // the message for the given resolution level; with no message the base list is
            // returned unchanged. Errors are logged and rethrown.
            var attributesList = base.GetContentAttributeList(defaultResolutionLevel, dataFlowTemplate,
                queryGenerator);
            if (this.MessageContent != null)
            {
                ExportTemplate.AddNewExportAttributes(attributesList, this.MessageContent.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
            }
            return attributesList;
        }
        catch (Exception exp)
        {
            LoggerHelper.HandleException(exp, "Business Error");
            throw;
        }
    }

    private void _Content_OnContentChange(object sender, EventArgs e)
    {
        this.OnContentChange?.Invoke(sender, e);
    }

    /// <summary>
    /// Starts as valid with an empty message and sets both outputs on the first failure. Items that
    /// are TextContent pass, nested DynamicContent is checked recursively and its result is
    /// returned on failure, and any other item type stops the loop with the text-only message.
    /// </summary>
    private static void ValidateMessageContent(ISerializor embeddedObject, out bool isValid, out string message)
    {
        message = string.Empty;
        isValid = true;
        var dynamicContent = embeddedObject as DynamicContent;
        if (dynamicContent != null)
        {
            var dynamicContentList = dynamicContent.ContentList;
            if (dynamicContentList != null)
            {
                foreach (var item in dynamicContentList)
                {
                    if (item.Content is DynamicContent)
                    {
                        ValidateMessageContent(item.Content, out isValid, out message);
                        if (!isValid)
                        {
                            return;
                        }
                    }
                    else if (!(item.Content is TextContent))
                    {
                        message = PelneRex.Plugins.Globalization.Shared.OnlyTextBasedAssetIsAllowed;
                        isValid = false;
                        break;
                    }
                }
            }
        }
        // Only attribute columns get the type check; every other object keeps the result already
        // set.
        if (embeddedObject is not AttributeColumn attributeColumn)
        {
            return;
        }
        // For example a Decimal column named Balance produces the not-supported message formatted
        // with 'Balance' and 'Decimal'.
        if (attributeColumn.DataType == ColumnDataType.DateTimeOffset
            || attributeColumn.DataType == ColumnDataType.Bool
            || attributeColumn.DataType == ColumnDataType.DateTime
            || attributeColumn.DataType == ColumnDataType.Decimal)
        {
            message = string.Format(PelneRex.Plugins.Globalization.Shared.AttributeIsOfTypeAndIsNotSupportedYetWithinContent, attributeColumn.Name, attributeColumn.DataType);
            isValid = false;
        }
    }
}
