using System;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// The stages of Play that no other piece held: refreshing the channel and the offer, the execution
/// ID of runs without a stored record, the contact ID attribute, the selected count, the sandbox
/// test of the selection queries and the typing of listener attribute values.
/// </summary>
public abstract partial class ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Replaces the action's channel with the one now configured under the same ID, so the run uses
    /// the channel settings saved since the workflow was. A channel no longer configured is kept.
    /// </summary>
    protected void ReloadChannel()
    {
        try
        {
            var action = this.ProcessAction as ActionChannelExecution;
            if (action?.Channel == null)
            {
                return;
            }

            var channels = CollectionPersistence.GetObjectCollection<Channels>(this.ProcessInstance.OperationalDatabase.ConnectionString, false);
            if (channels?.GetObject(action.Channel.ID) is IChannelDataflow current)
            {
                action.Channel = current;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Loads the action's offer, its latest approved version when offers need approval (else its
    /// latest saved version), and takes its template for the channel's delivery method. False when
    /// the offer has no such version or no template for the channel; an action without an offer
    /// keeps its template and returns true.
    /// </summary>
    protected bool ReLoadOfferTemplate()
    {
        try
        {
            var action = (ActionChannelExecution)this.ProcessAction;
            if (!action.OfferID.HasValue)
            {
                return true;
            }

            var operational = this.ProcessInstance.OperationalDatabase.ConnectionString;
            var storage = new StorageDataContext(operational);
            var approvers = CollectionPersistence.GetObjectCollection<FileTypeApprovers>(operational, false);
            var stored = approvers != null && approvers.IsApprovalEnabled("Offer")
                ? storage.GetLatestApprovedSerializorObject(action.OfferID.Value)
                : storage.GetSerializationObject(action.OfferID.Value, true);
            if (stored is not Offer offer)
            {
                return false;
            }

            var template = offer.GetFirstTemplate(action.Channel?.DeliveryMethod);
            if (template == null)
            {
                return false;
            }

            action.OfferTemplate = template;
            return true;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// An activity without offer history keeps no execution record: it runs under execution ID 0.
    /// </summary>
    protected void InititializeNonOHActivitity()
    {
        this.ChannelExecutionID = 0;
        this.IsFirstExecutionID = true;
        this.LogCurrentActivity("Offer history is disabled for this activity, no execution record is kept");
    }

    /// <summary>
    /// A sandbox run stores no execution record; its offer history rows carry execution ID 0.
    /// </summary>
    protected void SetSandboxExecutionID()
    {
        this.ChannelExecutionID = 0;
        this.IsFirstExecutionID = false;
    }

    /// <summary>
    /// The contact ID exported with each record: the contact ID column of the audience's offer
    /// history table.
    /// </summary>
    protected void SetContactIDAttribute()
    {
        var template = (this.ProcessInstance as IProcessInstanceDataflow)?.Audience as DataflowTemplate;
        var definition = template?.OutputDefinition;
        if (definition == null)
        {
            return;
        }

        var historyTable = definition.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
        var column = historyTable?.GetColumn(definition.ContactIDField);
        if (column != null)
        {
            this._attrRPContactID = new AttributeColumn(column);
        }
    }

    /// <summary>
    /// Counts the records this execution selected. True when the count is over the channel's
    /// targeted warning limit, so the run pauses for the count to be confirmed.
    /// </summary>
    protected bool SetSelectedCount(IProcessInstanceDataflow processInstance, ActionChannelExecution action)
    {
        try
        {
            if (this.IsDocumentDatabase)
            {
                var context = processInstance.GetDocumentDatabaseExecutionContext();
                context.AddFilterRule(this.GetOfferFilter_DocDB());
                this._SelectedCount = context.GetCount();
            }
            else
            {
                var filter = this.GetOfferFilter();
                this._SelectedCount = this.ProcessInstance.MainDatabase.GetCount(this.ProcessInstance.QueryGenerator.GetCountQueryString(filter, true));
            }

            this.LogCurrentActivity($"{this._SelectedCount} record(s) selected for channel '{action.Channel?.Name}'");

            var limit = action.Channel?.TargetedWarningLimit;
            if (limit.HasValue && limit.Value > 0 && this._SelectedCount > limit.Value)
            {
                this.LogCurrentActivity($"The selected count is over the channel's targeted warning limit of {limit.Value}; the activity is paused");
                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Sandbox check of the selection the channel would read: the select is built and opened and its
    /// first row read, so query errors show without a send.
    /// </summary>
    protected void TestFulfillmentQueries()
    {
        var reader = this.GetOfferDataSampler();
        reader.IsExportAllRequired = false;
        reader.NumberOfRecordsToRead = 1;
        try
        {
            if (reader.OpenReader())
            {
                reader.ReadNextRow();
            }
            this.LogCurrentActivity("Fulfillment selection queries tested");
        }
        finally
        {
            reader.CloseReader();
        }
    }

    /// <summary>
    /// The listener value as a constant of the attribute's type, named after its column; null when
    /// the value cannot be read as that type (the attribute is then not written for the message).
    /// </summary>
    protected AttributeConstant? ParseListenerAttribute(IAttribute attribute, string value)
    {
        if (attribute == null)
        {
            return null;
        }

        object? typed = null;
        switch (attribute.DataType)
        {
            case ColumnDataType.Integer:
                if (int.TryParse(value, out var i)) typed = i;
                break;
            case ColumnDataType.BigInteger:
                if (long.TryParse(value, out var l)) typed = l;
                break;
            case ColumnDataType.Decimal:
            case ColumnDataType.Money:
                if (decimal.TryParse(value, out var d)) typed = d;
                break;
            case ColumnDataType.Date:
            case ColumnDataType.DateTime:
            case ColumnDataType.Time:
                if (DateTime.TryParse(value, out var dt)) typed = dt;
                break;
            case ColumnDataType.Bool:
                if (bool.TryParse(value, out var b)) typed = b;
                else if (value == "1" || value == "0") typed = value == "1";
                break;
            case ColumnDataType.GUID:
                if (Guid.TryParse(value, out var g)) typed = g;
                break;
            default:
                typed = value ?? string.Empty;
                break;
        }

        if (typed == null)
        {
            return null;
        }

        return new AttributeConstant(attribute.DatabaseColumnName ?? attribute.Name, typed, attribute.DataType);
    }
}
