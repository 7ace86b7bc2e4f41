using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// The channel execution contract members that the other pieces call: the hooks a channel
/// overrides (pulse message, pre-execution initialisation, operational fulfilment, completion
/// wait, send confirmation, asset clean-up), test and embedded play, the select attributes of the
/// execution and the offer history join overrides.
/// </summary>
public abstract partial class ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Set by Play_TestFulfillment: whether the assets shared with other executions of the offer
    /// are to be kept when this test send is cleaned up.
    /// </summary>
    protected bool MaintainSharedOfferAssets { get; private set; }

    /// <summary>
    /// Override to supply the feed notice text posted after a successful execution; null posts
    /// nothing.
    /// </summary>
    protected virtual string GetPulseMessage()
    {
        return null;
    }

    /// <summary>
    /// Hook run after the execution record is created and before the offer is reloaded, for
    /// channels that refresh their settings first. It does nothing by default.
    /// </summary>
    protected virtual void PerformPreExecutionInitialisation()
    {
    }

    /// <summary>
    /// Fulfils the operational trigger messages of one channel execution. Only channels that
    /// support operational activities implement it.
    /// </summary>
    protected virtual void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
    {
        throw PelneRexException.NotImplementedException(nameof(ExecuteFufillment_OperationalActivity));
    }

    /// <summary>
    /// Channels that send asynchronously wait here for their send to finish; the default send
    /// completes within Play, so nothing is left to wait for.
    /// </summary>
    public virtual void WaitForCompletion(QueueMessage message)
    {
    }

    /// <summary>
    /// Hook for channels that keep a send confirmation; it does nothing by default.
    /// </summary>
    public virtual void InvalidateSendConfirmation()
    {
    }

    /// <summary>
    /// Hook for channels that create assets outside the platform (uploaded images, lists,
    /// templates) to remove them; the default execution creates none.
    /// </summary>
    public virtual void CleanUpAssets(bool persistOfferAssets)
    {
    }

    /// <summary>
    /// Shares the offer template instance of a completed earlier execution of the same offer, so
    /// its assets are scheduled for deletion once. An earlier execution without one takes this
    /// execution's.
    /// </summary>
    public virtual void CloneSharedOfferAssets(IActionInstanceChannelExecution previousActionInstance)
    {
        try
        {
            if (previousActionInstance == null || previousActionInstance.CurrentState != ProcessState.Completed)
            {
                return;
            }

            if (previousActionInstance.OfferTemplateInstanceID != 0)
            {
                this.OfferTemplateInstanceID = previousActionInstance.OfferTemplateInstanceID;
            }
            else if (this.OfferTemplateInstanceID != 0)
            {
                previousActionInstance.OfferTemplateInstanceID = this.OfferTemplateInstanceID;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Plays an action embedded in the parent's offer. The parent has set the channel execution ID
    /// and timestamp, so no execution record of its own is created.
    /// </summary>
    public virtual void PlayEmbeddedInstance()
    {
        try
        {
            this.RegisterTaskComplete("CreateEx");
            this.Play();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Sends the offer to the test definition's addresses with its preview parameters in place of
    /// audience records.
    /// </summary>
    public virtual void Play_TestFulfillment(TestSendDefinition testSendDefinition, string opsConnection, bool maintainSharedOfferAssets)
    {
        try
        {
            this.MaintainSharedOfferAssets = maintainSharedOfferAssets;
            var previewParameters = testSendDefinition.PreviewParameters?.Parameters ?? new List<Interactions.Offers.PreviewParameter>();
            var addresses = testSendDefinition.SendAddresses ?? new List<string>();
            this.ExecuteTestFulfillment(previewParameters, addresses, opsConnection);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The select that reads this execution's records: its export attributes over the offer
    /// filter, with the offer history joins overridden. Document database channels supply their
    /// own.
    /// </summary>
    public virtual IDatabaseSampler GetSelectAttributes()
    {
        if (this.IsDocumentDatabase)
        {
            throw PelneRexException.NotImplementedException(nameof(GetSelectAttributes));
        }

        return new OfferDataSamplerWithMaps(this).GetSelectAttributes();
    }

    /// <summary>
    /// The attributes the channel exports for this action: the channel's own, then the offer's
    /// content attributes, as the channel's file export template arranges them.
    /// </summary>
    public virtual List<ExportAttribute> GetExecutionAttributeList(IChannelDataflow channel, ActionChannelExecution action, IDatabaseResolution resolution, IAudienceDefinition audienceDefinition)
        => GetSelectAttributeList(channel, action, resolution, audienceDefinition);

    /// <summary>
    /// The attribute list behind <see cref="GetExecutionAttributeList"/>; a channel's action instance adds its own
    /// columns by overriding it.
    /// </summary>
    protected virtual List<ExportAttribute> GetSelectAttributeList(IChannelDataflow channel, ActionChannelExecution action, IDatabaseResolution resolution, IAudienceDefinition audienceDefinition)
    {
        try
        {
            var contentAttributes = action.OfferTemplate == null
                ? new OrderedCollection<ExportAttribute>()
                : action.OfferTemplate.GetContentAttributeList(resolution, audienceDefinition, this.ProcessInstance.QueryGenerator);

            return channel.GetFileExportTemplate(
                this.ProcessInstance.OperationalDatabase.ConnectionString,
                audienceDefinition,
                this.ProcessInstance.QueryGenerator?.JoinList,
                contentAttributes,
                this._attrRPContactID,
                action.ExecutionContext,
                this.InstanceContactKey,
                false).Attributes.ToList();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Join from the dataflow's resolution table to the offer history table on the resolution's
    /// primary key (or its resolution key), one resolution row to many history rows. Null when
    /// either table is missing or they are the same table.
    /// </summary>
    public virtual TableJoinSimple GetOfferHistoryOverrideJoin(ResolutionLevel dataflowResolution, DatabaseTable offerHistoryTable)
    {
        var resTable = dataflowResolution?.DefaultTable;
        if (resTable == null || offerHistoryTable == null ||
            resTable.TableName.Equals(offerHistoryTable.TableName, StringComparison.InvariantCultureIgnoreCase))
        {
            return null;
        }

        var keyName = string.IsNullOrEmpty(resTable.PrimaryKey)
            ? dataflowResolution.ResolutionKey.ColumnName
            : resTable.PrimaryKey;
        var resColumn = resTable.GetColumn(keyName);
        var historyColumn = offerHistoryTable.GetColumn(keyName);
        if (resColumn == null || historyColumn == null)
        {
            return null;
        }

        var join = new TableJoinSimple(resTable, offerHistoryTable);
        join.AddJoinKeyPair(resColumn, historyColumn);
        join.Cardinality = JoinCardinality.OneToMany;
        return join;
    }

    /// <summary>
    /// Join from the dataflow's resolution table through this audience's offer history table to
    /// its offer history metadata table (history to metadata on the sample ID field). Null when
    /// the audience has no metadata table or no history join can be made.
    /// </summary>
    public virtual TableJoinMultiple GetOfferHistoryMetaOverrideJoin(ResolutionLevel dataflowResolution)
    {
        var outputDefinition = ((ProcessInstance as IProcessInstanceDataflow)?.Audience as DataflowTemplate)?.OutputDefinition;
        var historyTable = outputDefinition?.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);
        var metaTable = outputDefinition?.MetaDataTable;
        if (historyTable == null || metaTable == null)
        {
            return null;
        }

        var historyJoin = GetOfferHistoryOverrideJoin(dataflowResolution, historyTable);
        var historyColumn = historyTable.GetColumn(outputDefinition.SampleIDField);
        var metaColumn = metaTable.GetColumn(outputDefinition.SampleIDField);
        if (historyJoin == null || historyColumn == null || metaColumn == null)
        {
            return null;
        }

        var metaJoin = new TableJoinSimple(historyTable, metaTable);
        metaJoin.AddJoinKeyPair(historyColumn, metaColumn);
        metaJoin.Cardinality = JoinCardinality.ManyToOne;

        var join = new TableJoinMultiple(dataflowResolution.DefaultTable, metaTable);
        join.AddTableJoin(historyJoin);
        join.AddTableJoin(metaJoin);
        return join;
    }

    /// <summary>
    /// Adds the attribute to the columns the document reader selects, once per column name.
    /// </summary>
    public virtual void AddSelectAttribute(DataReaderOptions dss, IAttribute expAttr)
    {
        if (dss == null || expAttr == null)
        {
            return;
        }

        if (!dss.Attributes.Any(a => a == expAttr ||
            (a.DatabaseColumnName != null && a.DatabaseColumnName.Equals(expAttr.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))))
        {
            dss.Attributes.Add(expAttr);
        }
    }

    /// <summary>
    /// An XML attribute whose XML the query generator can build in SQL (all of its attributes on
    /// the audience's database) is left to the query. One that needs values from other databases
    /// cannot be built by this execution.
    /// </summary>
    public virtual void ProcessAttributeXML(ExportAttribute expAttr, DataflowTemplate dataflow, SelectionRule offerFilter)
    {
        if (expAttr?.Attribute is not AttributeXML xmlAttribute || xmlAttribute.OverrideColumn != null)
        {
            return;
        }

        if (this.ProcessInstance.QueryGenerator.IsAttributeXMLSQLSupported && !xmlAttribute.HasCrossDBAttributes(dataflow.AudienceDatabaseID))
        {
            return;
        }

        throw DataflowException.WithMessage($"The XML attribute '{xmlAttribute.Name}' needs values from other databases, which this channel execution cannot combine");
    }

    /// <summary>
    /// Saves the progress made so far and then honours a pause or stop request: the instance and the
    /// run are marked paused (or stopped) and false tells the caller to return before the next stage.
    /// Completed stages are registered, so a resumed instance starts after them.
    /// </summary>
    protected bool PerformProgressCheck()
    {
        this.ProcessInstance.ProcessStageComplete(false);

        if (this.ProcessInstance.PauseRequested)
        {
            this.LogCurrentActivity("Pause requested during action " + this.ProcessAction?.Name);
            this.CurrentState = ProcessState.Paused;
            this.ProcessInstance.CurrentState = ProcessState.Paused;
            return false;
        }

        if (this.ProcessInstance.StopRequested && this.ProcessInstance.CanStop)
        {
            this.LogCurrentActivity("Stop requested during action " + this.ProcessAction?.Name);
            this.CurrentState = ProcessState.Stopped;
            this.ProcessInstance.CurrentState = ProcessState.Stopping;
            return false;
        }

        return true;
    }

    /// <summary>
    /// The reader of this execution's records, one row of attribute values at a time.
    /// </summary>
    protected virtual OfferDataSampler GetOfferDataSampler()
    {
        return new OfferDataSampler(this);
    }

    /// <summary>
    /// For an export at another resolution level than the audience's: the join from the export's
    /// level through the audience's level to the offer history table, or null when none is needed.
    /// </summary>
    protected ITableJoin GetCrossResolutionContactJoinOverride(ResolutionLevel samplerResolution, DatabaseTable offerHistoryTable)
    {
        var audience = (ProcessInstance as IProcessInstanceDataflow)?.Audience as DataflowTemplate;
        return CampaignOutputHelper.GetCrossResolutionContactJoin(
            this.ProcessInstance.QueryGenerator?.JoinList,
            audience?.DefaultResolutionLevel,
            samplerResolution,
            offerHistoryTable);
    }

    /// <summary>
    /// Logs the entry to the instance log. forceFlush, or flushOnOutputOperation (set by callers on
    /// large outputs), has listeners write the log out at once; so does logToOperationDB, which has the
    /// entry reach the operational database's log now; showDiagnostics also writes the entry to the
    /// system log's diagnostics category.
    /// </summary>
    protected void LogCurrentActivity(string message, bool showDiagnostics = false, bool forceFlush = false, bool flushOnOutputOperation = false, bool logToOperationDB = false)
    {
        // Through the interface: by name within this class the (message, flag) call binds to this method itself.
        ((IInstance)this).LogCurrentActivity(message, forceFlush || flushOnOutputOperation || logToOperationDB);
        if (showDiagnostics)
        {
            LoggerHelper.Log(message, System.Diagnostics.TraceEventType.Verbose, "Diagnostics");
        }
    }
}
