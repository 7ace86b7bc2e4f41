/*
 * Turns a channel execution into an exported data file and delivers it to a local or network
 * folder, an FTP server or an external content provider, then records what was delivered as
 * instance assets. Before execution the export template is reloaded from storage, and
 * SetExportSettings decides append mode, sample and summary files and the output resolution. The
 * dedupe overrides tell the base class whether and how to deduplicate on the template's resolution
 * key before offer history is written. FulfillExport runs after the data file exists: it may
 * encrypt and zip it, picks a target, and falls back to the local output folder when a copy fails,
 * unless the channel sets FailOnCopyFailure. The export file name is built from masks and frozen
 * into a serialized field by SetExportFileName, and the relative path gains a per-thread folder
 * once the operational path has set _listenerFolder.
 */
using System.Data;
using System.Diagnostics;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public abstract class ActionInstanceExportBase : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Holds the listener thread ID as text once ExecuteFufillment_OperationalActivity has run;
    /// from then on RelativeExportFilePath adds it as an extra folder level. Nothing shown here
    /// resets it, so later reads of the relative path on this instance keep that folder.
    /// </summary>
    private string? _listenerFolder = null;
    /// <summary>
    /// Backing field for the frozen export file name. While it is null or empty, ExportFileName
    /// builds a fresh name on every read; SetExportFileName or the ExportFileName_Fixed setter
    /// fills it, after which every read returns this value.
    /// </summary>
    private string? _SetExportFileName = null;

    protected ActionInstanceExportBase() : base()
    {
    }

    protected ActionInstanceExportBase(Process.Base.IAction action, Process.Base.ProcessInstance.IProcessInstance processInst) : base(action, processInst)
    {
    }

    /// <summary>
    /// Runs the base initialisation first, then tries to replace the channel's export template with
    /// the copy held in storage, so a template edited after the action was saved is picked up. Any
    /// failure during the reload is only logged, and execution continues with the template already
    /// on the channel.
    /// </summary>
    protected override void PerformPreExecutionInitialisation()
    {
        base.PerformPreExecutionInitialisation();

        // This hard cast sits outside the try block, so an action that is not an
        // ActionChannelExecution throws here instead of being logged as a warning.
        var ch = (ActionChannelExecution)ProcessAction;

        if (ch.Channel != null && ch.Channel is IChannelDataExtract)
        {
            try
            {
                var chda = ch.Channel as IChannelDataExtract;
                // Nothing is reloaded when the channel does not require a template or has none
                // assigned; the dedupe hooks and SetExportSettings then see the channel's current
                // value.
                if (chda!.IsExportTemplateRequired &&
                    chda.ExportTemplate != null)
                {
                    // The context is opened on the operational database's connection string, so
                    // the lookup reads the stored template rather than the one carried by the
                    // action.
                    var ctx = new global::PelneRex.Shared.Storage.StorageDataContext(ProcessInstance.OperationalDatabase.ConnectionString);

                    // The existence check comes first, so a template ID that no longer has a
                    // stored file keeps the in-memory template instead of being replaced with
                    // nothing.
                    if (ctx.Files.Where(file => file.ID == chda.ExportTemplate.ID).Any())
                    {
                        // refresh export template (incase it has been changed)
                        var refreshedExportTemplate = ctx.GetSerializationObject(chda.ExportTemplate.ID);

                        // Replacement happens only when the loaded object is an ExportTemplate
                        // carrying the same ID; a null result, another type or a different ID
                        // leaves the channel's template untouched.
                        if (refreshedExportTemplate != null &&
                            refreshedExportTemplate is Shared.ExportTemplate &&
                            refreshedExportTemplate.ID == chda.ExportTemplate.ID)
                        {
                            chda.ExportTemplate = (Shared.ExportTemplate)refreshedExportTemplate;

                            // cache brand new from DB in session, since it will likely modify itself 
                            // (see Sample File Path settings) and we don't want to record modifications.
                            if (ProcessInstance is IProcessInstanceDataflow)
                            {
                                // Only dataflow instances expose a Session, so for other instance
                                // types the refreshed template is assigned but not pointed at
                                // session objects.
                                UpdateFromSessionWithDynamicDependants((Shared.ExportTemplate)refreshedExportTemplate, (ProcessInstance as IProcessInstanceDataflow)!.Session);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log line carries only the exception message, as a Warning, and the method
                // returns normally, so a storage or cast failure here never stops the run.
                LoggerHelper.Log(String.Format("Error re-loading the export template, {0}", ex.Message), System.Diagnostics.TraceEventType.Warning, "Business Error");
            }
        }
    }

    /// <summary>
    /// Points the template and, recursively, the objects it refers to (its dynamic dependants, such as
    /// data sources held once in session) at the session's instances, without recording the changes.
    /// </summary>
    private static void UpdateFromSessionWithDynamicDependants(Shared.ExportTemplate template, SessionObjects session)
    {
        // All of the work happens inside the template's own UpdateFromSessionObjects; this wrapper
        // adds no behaviour of its own.
        template.UpdateFromSessionObjects(session);
    }

    /// <summary>
    /// Returns true only when every gate passes: the channel is a data extract, it requires a
    /// template, duplicates are not allowed in file exports, the template has a resolution key,
    /// that key's column differs from resolutionColumnName, and the template's data sampler reports
    /// duplicates for the instance's current join list. For example, a template keyed on an email
    /// column checked against a customer-ID resolution with a join that yields duplicates returns
    /// true. Any exception is logged and the method returns false.
    /// </summary>
    protected override bool IsCustomPreOHInsertDedupeRequired(string? resolutionColumnName)
    {
        try {
            var active = (ActionChannelExecution)ProcessAction;

            if (active.Channel != null)
            {
                var channel = active.Channel as Interactions.Channels.IChannelDataExtract;
                if (channel != null)
                {
                    if (channel.IsExportTemplateRequired)
                    {
                        if (!channel.AllowDuplicatesInFileExports)
                        {
                            if (channel.ExportTemplate?.Resolution?.ResolutionKey != null)
                            {
                                // A key on the same column as the caller's resolution ends the
                                // check with false. The string comparison is case-sensitive, so
                                // names differing only in case count as different columns.
                                if (channel.ExportTemplate.Resolution.ResolutionKey.ColumnName != resolutionColumnName)
                                {
                                    // A null DataSampler throws here, and the catch below turns
                                    // that into a false result.
                                    if (channel.ExportTemplate.DataSampler.AreDuplicateValuesCreated(ProcessInstance.QueryGenerator.JoinList))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }

        return false;
    }

    /// <summary>
    /// Uses the same gates as IsCustomPreOHInsertDedupeRequired except the column-name and
    /// duplicate checks, and returns the template's resolution key wrapped as an AttributeColumn.
    /// Null means no custom dedupe attribute: a gate failed or an exception was logged.
    /// </summary>
    protected override PelneRex.Resonance.Attribute.AttributeColumn? GetCustomPreOHInsertDedupeAttribute(Resonance.DatabaseObjects.DatabaseTable tblTempOfferHistory)
    {
        try 
        {
            var active = (ActionChannelExecution)ProcessAction;
    
            if (active.Channel != null)
            {
                var channel = active.Channel as Interactions.Channels.IChannelDataExtract;
                if (channel != null)
                {
                    if (channel.IsExportTemplateRequired)
                    {
                        if (!channel.AllowDuplicatesInFileExports)
                        {
                            if (channel.ExportTemplate?.Resolution?.ResolutionKey != null)
                            {
                                // we have to take DeduplicationRule into account

                                // refresh the column from the temp table so that in-memory join drop off is taken into account
                                // when sorting what to deduplicate
                                Resonance.DatabaseObjects.DatabaseColumn? refreshedSelectedColumn = null;
                                // Only DescendingPriorityField (keep the top attribute) takes the column from the temp table. All
                                // other rules use the template's key as it is.
                                if (channel.ExportTemplate.DeduplicationRule == Resonance.DataSampler.eDeduplicationRule.DescendingPriorityField)
                                {
                                    // GetColumn looks the key up by column name in the temporary
                                    // offer-history table; when that table lacks it, the null
                                    // result makes the fallback below use the template's own key.
                                    refreshedSelectedColumn = tblTempOfferHistory.GetColumn(channel.ExportTemplate.Resolution.ResolutionKey.ColumnName);
                                }

                                // Covers two cases: the rule is not DescendingPriorityField, or
                                // the temp table has no column of that name. For example, with
                                // DescendingPriorityField and a key column missing from the temp
                                // table, the template's key column is returned.
                                if (refreshedSelectedColumn == null)
                                {
                                    refreshedSelectedColumn = channel.ExportTemplate.Resolution.ResolutionKey;
                                }

                                // A new AttributeColumn is built on each call, so callers never
                                // share the wrapper object.
                                return new Resonance.Attribute.AttributeColumn(refreshedSelectedColumn);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }

        return null;
    }

    /// <summary>
    /// A template with no dedupe rule still gets DescendingPriorityField (keep the top attribute), so an export that disallows
    /// duplicates never writes repeated keys. The priority attribute is copied only for explicit
    /// rules.
    /// </summary>
    protected override void SetCustomPreOHInsertDedupeRules(DataSampler.DataSamplerTable dst)
    {
        try {

            // get the data sampler for deduplication purposes from the export template.
            var active = (ActionChannelExecution)ProcessAction;
    
            if (active.Channel != null)
            {
                var channel = active.Channel as Interactions.Channels.IChannelDataExtract;
                if (channel != null)
                {
                    if (channel.IsExportTemplateRequired)
                    {
                        if (!channel.AllowDuplicatesInFileExports)
                        {
                            // With no template on the channel, dst keeps the rule and priority
                            // attribute it already had.
                            if (channel.ExportTemplate != null)
                            {
                                // retrieve the de-duplication rules on the export template
                                if (channel.ExportTemplate.DeduplicationRule == DataSampler.eDeduplicationRule.NoDeduplication)
                                {
                                    // but force at least one to be applied
                                    dst.DeduplicationRule = DataSampler.eDeduplicationRule.DescendingPriorityField;
                                }
                                else
                                {
                                    // The template's rule and priority attribute are copied as a
                                    // pair, so both always come from the same template.
                                    dst.DeduplicationRule = channel.ExportTemplate.DeduplicationRule;
                                    dst.DeduplicationPriorityAttribute = channel.ExportTemplate.DeduplicationPriorityAttribute;
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged; dst keeps whatever it held before the call or the values
            // assigned before the exception.
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// Lets the base class apply its settings first, then overrides them in a fixed order: output
    /// resolution, append mode, sample and summary suppression from the offer and then the channel,
    /// the sample-file flag, and the default sample size. The order matters because later steps
    /// overwrite values set by earlier ones.
    /// </summary>
    protected override void SetExportSettings(Shared.ExportTemplate exportTemplate)
    {
        // Read before the base call so the same action object is used for the offer and channel
        // checks below.
        var active = (ActionChannelExecution)ProcessAction;

        base.SetExportSettings(exportTemplate);

        if (ProcessInstance is IProcessInstanceDataflow)
        {
            var workflowInstance = (ProcessInstance as IProcessInstanceDataflow);

            // set the output resolution level
            var jsi = workflowInstance!.Audience as DataflowTemplate;
            // The resolution mapping applies only when the dataflow's Audience is a
            // DataflowTemplate whose output definition has a resolution level.
            if (jsi != null)
            {
                if (jsi.OutputDefinition != null && jsi.OutputDefinition.ResolutionLevel != null)
                {
                    // map export template to workflow resolution level on same database
                    if (!exportTemplate.IsDocumentDatabase && exportTemplate.Resolution == null)
                    {
                        // A null DatabaseID never matches, so such a template keeps a null
                        // Resolution. A template that already has a resolution, or that targets a
                        // document database, is never changed.
                        if (exportTemplate.DatabaseID != null && exportTemplate.DatabaseID == jsi.OutputDefinition.ResolutionLevel.DatabaseID)
                        {
                            exportTemplate.Resolution = jsi.OutputDefinition.ResolutionLevel;
                        }
                    }
                }
            }
        }

        // Append is always assigned explicitly here, overriding whatever the template carried. For
        // a DataflowInstance, iteration 2 of wave 1 gives true and iteration 1 of wave 1 gives
        // false. Any other instance type appends only from wave 2 on.
        if (ProcessInstance is DataflowInstance)
        {
            // Only append a subsequent iteration when running in the wave data set (DW-939).
            // This is to allow multiple iterations to run in the same Run.
            // Previous iterations will terminate that run.
            if ((((ProcessInstance as DataflowInstance)!.IterationNumber > 1) ||
                ProcessInstance.Wave > 1))
            {
                exportTemplate.ExportSettings.Append = true;
            }
            else
            {
                exportTemplate.ExportSettings.Append = false;
            }
        }
        else if (ProcessInstance.Wave > 1)
        {
            exportTemplate.ExportSettings.Append = true;
        }
        else
        {
            exportTemplate.ExportSettings.Append = false;
        }

        // CreateSampleFile is switched on unconditionally here and switched off again below if any
        // earlier step suppressed the sample.
        var sampleFileOptions = exportTemplate.ExportSettings.SampleFileOptions;
        sampleFileOptions.CreateSampleFile = true;
        if (active.OfferTemplate != null &&
            active.OfferTemplate is DataExtractTemplate)
        {
            var de = (DataExtractTemplate)active.OfferTemplate;
            // suppress at offer level
            exportTemplate.ExportSettings.SuppressSampleFile = de.SuppressSampleFile;
            exportTemplate.ExportSettings.SuppressSummaryFile = de.SuppressSummaryFile;
        }

        if (active.Channel != null &&
            active.Channel is Interactions.Channels.IChannelDataExtract)
        {
            var ch = (Interactions.Channels.IChannelDataExtract)active.Channel;

            // suppress sample file (always) if configured for zip
            if (ch.TargetFileConfiguration.SuppressSampleFile)
            {
                // The channel can only turn suppression on, never off. For example, an offer value
                // of false is still overridden to true when the channel's target configuration
                // suppresses the sample.
                exportTemplate.ExportSettings.SuppressSampleFile = true;
            }

            // suppress summary file (always) if configured for zip
            if (ch.TargetFileConfiguration.SuppressSummaryFile)
            {
                exportTemplate.ExportSettings.SuppressSummaryFile = true;
            }

            // Any location type other than FTP server and external content provider, including the
            // default location, turns on Append when the channel asks to append to existing
            // network files. This overrides the wave and iteration decision above.
            if (ch.TargetFileConfiguration.ExtractLocationType != Interactions.Channels.eExtractLocation.FTPServer &&
                ch.TargetFileConfiguration.ExtractLocationType != Interactions.Channels.eExtractLocation.ExternalContentProvider &&
                ch.TargetFileConfiguration.AppendToExistingNetworkFiles)
            {
                exportTemplate.ExportSettings.Append = true;
            }
        }

        // This check must come after both the offer and channel suppression steps so
        // CreateSampleFile matches the final SuppressSampleFile value.
        if (exportTemplate.ExportSettings.SuppressSampleFile)
        {
            sampleFileOptions.CreateSampleFile = false;
        }

        // No Sample option set
        if(sampleFileOptions.SampleSize <= 0)
        {
            sampleFileOptions.SampleSize = 20;
        }
    }

    /// <summary>
    /// Returns true for every message and for either value of disableRetries, without contacting
    /// any target.
    /// </summary>
    protected override bool TestChannelConnectivity(Process.Interactions.Workflow.OperationalQueue.OperationalTriggerMessages queueMessage, bool disableRetries = false)
    {
        return true;
    }

    /// <summary>
    /// Deletes this action's local export folder, then each recorded asset: local server assets
    /// through the output writer and OtherSecureFTP assets through an SFTP delete command. Assets
    /// of any other location type fall through the switch and are left in place. Each asset failure
    /// is logged on its own so the remaining assets are still tried, and base.Stop runs whatever
    /// happens above.
    /// </summary>
    public override void Stop(bool stopCurrentInstanceOnly)
    {
        try
        {
            LogCurrentActivity("Deleting exported files");
            try
            {
                // Errors are swallowed so that a missing or locked local folder does not stop the
                // asset deletions below.
                ProcessInstance.OutputWriter?.DeleteRelativeDirectory(RelativeExportFilePath, true);
            }
            catch (Exception)
            {
            }

            foreach (var asset in Assets)
            {
                try
                {
                    switch (asset.LocationType)
                    {
                        case Process.Base.ProcessInstance.AssetLocation.ResonanceServer:

                            // 1 - local OS server
                            ProcessInstance.OutputWriter?.DeleteFile(
                                ProcessInstance.OutputWriter?.Combine(
                                    asset.FolderPath,
                                    asset.FileName));
                            break;
                        case Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP:
                            // 2 - other SFTP

                            var filePath = string.Format(
                                "{0}/{1}",
                                asset.FolderPath,
                                asset.FileName);

                            // The stored password is decrypted only to build this command; the
                            // asset keeps its encrypted form.
                            var del = new global::PelneRex.Shared.Commands.DeleteFromSFTPCommand(asset.UseBasicFTP)
                            {
                                UseStandardFTP = asset.UseBasicFTP,
                                Host = asset.FTPHost,
                                UserName = asset.FTPUserName,
                                Password = asset.FTPPassword?.GetDecryptedPassword(),
                                PortNumber = asset.FTPPortNumber,
                                FilesToDelete = new List<string>()
                                    {
                                        filePath
                                    }
                            };
                            // RequestCommand reports failure through the out parameter; rethrowing
                            // sends it to the per-asset catch, which logs it and moves on to the
                            // next asset.
                            ProcessInstance.RequestCommand(del, out Exception? delFtpEx);
                            if (delFtpEx != null)
                            {
                                throw delFtpEx;
                            }
                            break;
                    }
                }
                catch (Exception ex2)
                {
                    LoggerHelper.HandleException(ex2, "Business Error");
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }


        base.Stop(stopCurrentInstanceOnly);
    }

    /// <summary>
    /// Handles a triggered operational run: copies the channel's template for this run, merges the
    /// offer's attributes into the copy, freezes the file name and path, builds one seed row per
    /// send definition for this channel execution, exports those rows, and then delivers the file
    /// through FulfillExport. Any exception is logged and rethrown.
    /// </summary>
    protected override void ExecuteFufillment_OperationalActivity(Process.Interactions.Workflow.OperationalQueue.OperationalTriggerMessages triggerMessages, Process.Interactions.Workflow.OperationalQueue.ListenerChannelExecution channelExecutionArgs)
    {
        try {
            // Must be set before SetExportFileName and CreateExportFilePath, because
            // RelativeExportFilePath reads it, and every file of this run has to land in the
            // thread's own folder.
            _listenerFolder = channelExecutionArgs.ThreadID.ToString();

            var active = (ActionChannelExecution)ProcessAction;
            // Hard casts: a channel that is not a data extract, or a null channel, throws here and
            // is rethrown by the catch.
            var channel = (Interactions.Channels.IChannelDataExtract)active.Channel!;
            DataExtractTemplate? offerExtractTemplate = null;
            if (active.OfferTemplate != null &&
                active.OfferTemplate is DataExtractTemplate)
            {
                offerExtractTemplate = (active.OfferTemplate as DataExtractTemplate)!;
            }

            // get instance version of template (and setup file names for instance)
            Shared.ExportTemplate template = (Shared.ExportTemplate)channel.ExportTemplate.CopySerializorObject(false, true, false)!;
            // Sample and summary files are switched off on this run's copy only; the settings on
            // the channel's template are left as they were.
            template.ExportSettings.SuppressSampleFile = true;
            template.ExportSettings.SuppressSummaryFile = true;

            // Merge Offer level attributes onto the instance version of the export template
            if (offerExtractTemplate != null)
            {
                // Each offer attribute is added unless the template already has an attribute with
                // the same Name (case-sensitive) and duplicates are not allowed. For example, a
                // template with "Email" merged with an offer holding "Email" and "Points" gains
                // only "Points". The offer's attribute objects themselves are added to the list.
                foreach (var attr in offerExtractTemplate.Attributes)
                {
                    if (template.AreDuplicateAttributesAllowed ||
                        !template.Attributes.Where(chA => chA!.Attribute!.Name == attr.Attribute!.Name).Any())
                    {
                        template.Attributes.Add(attr);
                    }
                }
            }

            // Freezing the name before the path and DataExport are built means every later read
            // sees one name, which matters when DisableOfferHistory would otherwise give a new
            // GUID on each read.
            SetExportFileName();
            CreateExportFilePath(template);

            DataExport = new Shared.DataExport(
                template,
                ExportFileName,
                RelativeExportFilePath);

            // process the test send definitions as if they were records from normal processing
            // 1 - create a dummy seed object for each test send definition
            List<Seed> data = new List<Seed>();
            // Produces one seed per send definition returned for this channel execution ID; when
            // there are none, an empty list is still exported and FulfillExport still runs.
            foreach (var sd in triggerMessages.GetSendDefinitionsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
            {
                Seed dr = new Seed();
                foreach (var attr in template.Attributes)
                {
                    if (attr.Attribute != null)
                    {
                        // Matches a preview parameter by attribute name, ignoring case, and takes
                        // the first hit. The second lookup tries the template attribute's
                        // DatabaseColumnName instead, so a parameter named "first_name" still
                        // matches an attribute named "First Name" whose column is "FIRST_NAME".
                        var attrValue = sd.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && pp.Attribute.Name != null && pp.Attribute.Name.Equals(attr.Attribute.Name, StringComparison.InvariantCultureIgnoreCase)).Select(pp => pp.Attribute).FirstOrDefault();
                        if (attrValue == null)
                        {
                            attrValue = sd.PreviewParameters.Parameters.Where(pp => pp.Attribute != null && pp.Attribute.Name != null && pp.Attribute.Name.Equals(attr.Attribute!.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Select(pp => pp.Attribute).FirstOrDefault();
                        }
                        // Attributes with no matching parameter add no value to the seed at all,
                        // not even a type default.
                        if (attrValue != null)
                        {
                            var ver = new SeedAttribute()
                            {
                                Attribute = attr.Attribute
                            };
                            // Only constant parameters carry a value; any other attribute kind
                            // leaves DefaultValue null and gets the type default below.
                            if (attrValue is Resonance.Attribute.AttributeConstant)
                            {
                                var ac = attrValue as Resonance.Attribute.AttributeConstant;

                                // constants may be substituted with parameters or functions
                                if (attr.Attribute is Resonance.Attribute.AttributeParameter &&
                                    (attr.Attribute as Resonance.Attribute.AttributeParameter)!.ApplyFunction)
                                {
                                    // ac is the attribute object from the send definition, so its
                                    // Value is overwritten in place with the function's result. A
                                    // null Value throws at ToString and fails the whole run
                                    // through the outer catch.
                                    var attrParam = (attr.Attribute as Resonance.Attribute.AttributeParameter)!;
                                    ac!.Value = attrParam.EvaluateParameterFunction(ac.Value!.ToString()!, false);
                                }
                                else if (ac!.Value is string)
                                {
                                    // ensure data type is set correctly
                                    // default values can have any value applied in the form (mostly strings), but a 2 will not be added to the in-memory SQLite table if not converted correctly
                                    var msg = ((string)ac.Value);

                                    // Converts string constants to the column's type. A failed
                                    // parse leaves the string unchanged: "2" for an Integer column
                                    // becomes int 2, while "abc" stays "abc". Double and Decimal
                                    // both become double, dates are parsed with the current
                                    // culture, and Bool or text types are not converted.
                                    switch (attr.Attribute.DataType)
                                    {
                                        case Resonance.DatabaseObjects.ColumnDataType.Integer:
                                            if (int.TryParse(msg, out int cbb))
                                            {
                                                ac.Value = cbb;
                                            }
                                            break;
                                        case Resonance.DatabaseObjects.ColumnDataType.BigInteger:
                                            if (long.TryParse(msg, out long cdd))
                                            {
                                                ac.Value = cdd;
                                            }
                                            break;
                                        case Resonance.DatabaseObjects.ColumnDataType.Double:
                                        case Resonance.DatabaseObjects.ColumnDataType.Decimal:
                                            if (double.TryParse(msg, out double cee))
                                            {
                                                ac.Value = cee;
                                            }
                                            break;
                                        case Resonance.DatabaseObjects.ColumnDataType.Date:
                                        case Resonance.DatabaseObjects.ColumnDataType.DateTime:
                                            if (DateTime.TryParse(msg, out DateTime cff))
                                            {
                                                ac.Value = cff;
                                            }
                                            break;
                                        case Resonance.DatabaseObjects.ColumnDataType.Time:
                                            if (TimeSpan.TryParse(msg, out TimeSpan cgg))
                                            {
                                                ac.Value = cgg;
                                            }
                                            break;
                                    }
                                }
                                // ConstantDataType is set to the column type even when the parse
                                // above failed and Value is still a string.
                                ac!.ConstantDataType = attr.Attribute.DataType;
                                ver.DefaultValue = ac.Value;
                            }
                            // Fills a missing value by data type: false for Bool, a fixed DateTime
                            // placeholder for Date, DateTime and Time (Time also gets a DateTime,
                            // not a TimeSpan), int 0 for every numeric type, and an empty string
                            // for anything else.
                            if (ver.DefaultValue == null)
                            {
                                switch (attr.Attribute.DataType)
                                {
                                    case Resonance.DatabaseObjects.ColumnDataType.Bool:
                                        ver.DefaultValue = false;
                                        break;
                                    case Resonance.DatabaseObjects.ColumnDataType.Date:
                                    case Resonance.DatabaseObjects.ColumnDataType.DateTime:
                                    case Resonance.DatabaseObjects.ColumnDataType.Time:
                                        ver.DefaultValue = new DateTime(1900, 1, 1);
                                        break;
                                    case Resonance.DatabaseObjects.ColumnDataType.Double:
                                    case Resonance.DatabaseObjects.ColumnDataType.Decimal:
                                    case Resonance.DatabaseObjects.ColumnDataType.BigInteger:
                                    case Resonance.DatabaseObjects.ColumnDataType.Integer:
                                        ver.DefaultValue = 0;
                                        break;
                                    default:
                                        ver.DefaultValue = string.Empty;
                                        break;
                                }
                            }
                            // CurrentValue starts equal to DefaultValue, so each exported cell is
                            // the parameter value or the type default chosen above.
                            dr.Values.Add(new SeedValue()
                            {
                                Attribute = ver,
                                CurrentValue = ver.DefaultValue
                            });
                        }
                    }
                }
                data.Add(dr);
            }

            // Writes only the built seed rows through the instance's output writer; no query data
            // is read on this path.
            DataExport.ExportSeedsOnly(
                ProcessInstance.OutputWriter,
                data);

            // FulfillExport's return value is ignored here; delivery failures arrive as exceptions
            // and are rethrown by the catch below.
            FulfillExport();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The channel execution is marked Completed only when FulfillExport returns without throwing.
    /// FulfillExport returns true on every path that does not throw, so a returned value is always
    /// true.
    /// </summary>
    protected override bool ExecuteFufillment()
    {
        try {
            var resp = FulfillExport();

            LogCurrentActivity("Extract complete");

            UpdateChannelExecutionStatus(WorkflowInteraction.ChannelExecutionStatus.Completed);

            return resp;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Delivers the finished export file. A database-table target ends at once. Otherwise the file
    /// may be PGP-encrypted in place and then zipped, the target is resolved from the channel or
    /// the system default, and the files are moved, appended, uploaded or left locally. Finally
    /// each delivered file is recorded in Assets along with the FTP connection details it needs.
    /// Any exception is logged and rethrown.
    /// </summary>
    private bool FulfillExport()
    {
        try {
            var channel = ((ActionChannelExecution)ProcessAction).Channel as Interactions.Channels.IChannelDataExtract;

            // For a database-table target nothing is moved and no assets are added; the data is
            // already in the persisted temp table.
            if (channel?.TargetFileConfiguration?.ExtractLocationType == Interactions.Channels.eExtractLocation.DatabaseTable)
            {
                LogCurrentActivity("Export has been output to table " + DataExport?.PersistedTempTableName);
                return true;
            }

            var locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer; // default to Resonance local server
            FTPLocation? ftpLocation = null;
            string? exportPath = null;
            IContentManagementConnector? ecpService = null;
            ContentManagementFileItem? exportFile = null;
            ContentManagementFileItem? sampleFile = null;
            ContentManagementFileItem? summaryFile = null;

            // upFilePath and upFullExportPath always name the file that will actually be
            // delivered. They start as the export file and switch to the zip once zipping
            // succeeds.
            var upFilePath = ExportFileName;
            var upFullExportPath = ExportFilePath;

            string? summaryPath = null;
            string? samplePath = null;

            var absoluteOutputPath = ProcessInstance.OutputWriter;
            // These local file names are what end up in the assets when the files stay in the
            // default folder; the delivery branches below replace them with unique target names.
            if (!string.IsNullOrEmpty(ExportDetails.ExportSummaryFilePath))
            {
                summaryPath = absoluteOutputPath.GetFileName(ExportDetails.ExportSummaryFilePath);
            }
            if (!string.IsNullOrEmpty(ExportDetails.SampleFileOutputPath))
            {
                samplePath = absoluteOutputPath.GetFileName(ExportDetails.SampleFileOutputPath);
            }

            // Executing when the extract is complete and the file is ready to be sent to where it is 
            // has been configured
            if (channel?.TargetFileConfiguration?.IsPGPEncryptionRequired ?? false)
            {
                // generate temp file name
                string tempFileName = "PGPTemp_" + Guid.NewGuid().ToString() + ".txt";

                // construct full file path for temp file
                string tempEncryptedPath = ProcessInstance.OutputWriter.CombineWithBase(RelativeExportFilePath, tempFileName);

                LogCurrentActivity("Encrypting export file, temp file name is " + tempFileName);

                // process the file - encrypt
                ProcessInstance.RequestCommand(new PGPEncryptCommand()
                {
                    OutputWriter = ProcessInstance.OutputWriter,
                    EncryptedFilePath = tempEncryptedPath,
                    FileToEncrypt = upFullExportPath,
                    RawPublicKeyBase64 = channel.TargetFileConfiguration.PGPRawPublicKeyBase64
                }, out Exception? encryptionEx);

                // An encryption failure ends the export before anything is zipped or delivered.
                if (encryptionEx != null)
                {
                    throw encryptionEx;
                }

                // move file back
                // original file will be deleted as temp file is the same name with different extension
                // so it will overwrite original file
                try {
                    ProcessInstance.OutputWriter.MoveFile(tempEncryptedPath, upFullExportPath);
                }
                catch (Exception ex)
                {
                    // If it doesn't, the temp file is removed and the export stops, so the unencrypted file is never delivered
                    LoggerHelper.HandleException(new Exception($"Error deleting file post pgp encryption", ex), "Business Error");
                    try
                    {
                        ProcessInstance.OutputWriter.DeleteFile(tempEncryptedPath);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    // Rethrows the move error after the best-effort cleanup, so the outer catch
                    // logs it again and the export fails.
                    throw;
                }

                LogCurrentActivity("Encryption complete");

            }

            if (channel?.TargetFileConfiguration?.IsZipRequired ?? false)
            {
                // The zip takes the export name without its extension: "Offers.csv" becomes
                // "Offers.zip", placed in the same relative export folder.
                string upZipFileName = Path.GetFileNameWithoutExtension(ExportFileName) + ".zip";
                string upZipPath = ProcessInstance.OutputWriter.CombineWithBase(RelativeExportFilePath, upZipFileName);

                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CompressingFileToWithFormat, upZipFileName));

                // ExportFilePath and upFullExportPath are the same path at this point, because
                // encryption moves its result back onto the original path.
                List<string> itemsToZip = new List<string>()
                {
                    ExportFilePath
                };

                // include sample and summary in zip file
                if (channel.TargetFileConfiguration.AreSampleAndSummaryRequiredInZip)
                {
                    // These checks use the channel's target-file flags, not the template's
                    // ExportSettings, to decide which extra files go into the zip.
                    if (!channel.TargetFileConfiguration.SuppressSampleFile)
                    {
                        itemsToZip.Add(ExportDetails.SampleFileOutputPath!);
                    }
                    if (!channel.TargetFileConfiguration.SuppressSummaryFile)
                    {
                        itemsToZip.Add(ExportDetails.ExportSummaryFilePath!);
                    }
                }

                ProcessInstance.RequestCommand(new ZipCommand()
                {
                    FilesToZip = itemsToZip,
                    ZipPath = upZipPath,
                    OutputWriter = ProcessInstance.OutputWriter,
                    DeleteOriginal = true // don't leave unzipped file behind
                }, out Exception? zipEx);

                if (zipEx != null)
                {
                    throw zipEx;
                }

                LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CompressionComplete);

                // From here on delivery and asset recording use the zip instead of the raw export
                // file.
                upFilePath = upZipFileName;
                upFullExportPath = upZipPath;
            }

            // With no target configuration or a UseDefault target, the system-wide default
            // location is used. An FTP or content-provider default without a configured default
            // target drops back to the local server. Otherwise the remote folder becomes "/Export
            // Files/WFAI<association instance ID>/" plus the relative path with forward slashes;
            // for instance 42 and "Export files\Offer" that gives "/Export Files/WFAI42/Export
            // files/Offer".
            if (channel?.TargetFileConfiguration == null ||
                channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.UseDefault)
            {
                locationType = CampaignOutputHelper.GetDefaultAssetLocation(ProcessInstance.OperationalDatabase.ConnectionString);

                if (locationType == Process.Base.ProcessInstance.AssetLocation.NuvemSecureFTP ||
                    locationType == Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP)
                {
                    ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(ProcessInstance.OperationalDatabase.ConnectionString, false).DefaultFTPLocation!;
                    if (ftpLocation == null)
                    {
                        LogCurrentActivity("No default FTP location has been configured, the file will be exported to the default file output folder path");
                        locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                    }
                    else
                    {
                        var folderName = string.Format("WFAI{0}", ProcessInstance.WorkflowAssociationInstanceID.ToString());
                        exportPath = string.Format("/Export Files/{0}/{1}", folderName, RelativeExportFilePath.Replace("\\", "/"));
                    }
                }
                else if (locationType == Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation)
                {
                    ecpService = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(ProcessInstance.OperationalDatabase.ConnectionString, false).DefaultExportLocation!;
                    if (ecpService == null)
                    {
                        LogCurrentActivity("No default external content provider has been configured, the file will be exported to the default file output folder path");
                        locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                    }
                    else
                    {
                        var folderName = string.Format("WFAI{0}", ProcessInstance.WorkflowAssociationInstanceID.ToString());
                        exportPath = string.Format("/Export Files/{0}/{1}", folderName, RelativeExportFilePath.Replace("\\", "/"));
                    }
                }
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.FTPServer)
            {
                // An explicit FTP target always uses the OtherSecureFTP branch with the channel's
                // own FTP location, and the folder comes from the channel's path mask with
                // backslashes turned into forward slashes.
                locationType = Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP;
                ftpLocation = channel.TargetFileConfiguration.FTPLocation!;
                exportPath = (OutputRelativeExportFilePath).Replace("\\", "/");
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.ExternalContentProvider)
            {
                locationType = Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation;
                ecpService = channel.TargetFileConfiguration.ExternalContentProvider!;
                exportPath = (OutputRelativeExportFilePath).Replace("\\", "/");
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.NetworkPath)
            {
                // A network path is accepted only if ConfigurationHelper approves and resolves it.
                // When it refuses, exportPath stays null and the files remain in the default local
                // output folder.
                locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;

                var p2 = OutputRelativeExportFilePath;
                if (ConfigurationHelper.ProcessServerFileOutputLocation(ProcessInstance.ConnectionStrings, p2, out string? uncPath))
                {
                    exportPath = uncPath;
                }
                else
                {
                    LogCurrentActivity("Absolute export paths are not permitted. The system has been configured to only allow relative folder paths. Files will remain in the default file output folder");
                }
            }

            //Handle different locations
            switch (locationType)
            {
                // 1 - local OS server
                case Process.Base.ProcessInstance.AssetLocation.ResonanceServer:

                    // allow import path to be specified, but verify we have not been able to override it
                    if (!string.IsNullOrEmpty(exportPath))
                    {
                        // The target folder is created only when the writer reports that
                        // directories must be created and the folder is missing.
                        if (absoluteOutputPath.IsDirectoryCreationRequired &&
                            !absoluteOutputPath.DirectoryExists(exportPath))
                        {
                            // ensure directory exists so that the export works inside the file path!
                            absoluteOutputPath.CreateDirectory(exportPath);
                        }

                        // some channels - have not yet been checked, but will be overridden and be the export path
                        var isAppendPossible = false;
                        if (channel?.TargetFileConfiguration != null)
                        {
                            // Appending needs all four conditions: the writer permits network
                            // appends, the channel asks for it, and the file is neither zipped nor
                            // encrypted. With no target configuration it is always false.
                            isAppendPossible =
                                // append mode - must be specifically configured on the channel (or iterating)
                                (ProcessInstance.OutputWriter.IsNetworkAppendPermitted &&
                                channel.TargetFileConfiguration.AppendToExistingNetworkFiles &&
                                !channel.TargetFileConfiguration.IsZipRequired &&
                                !channel.TargetFileConfiguration.IsPGPEncryptionRequired);
                        }

                        // Without append, an existing file of the same name is never overwritten;
                        // for example, an existing "Export.txt" makes this one "Export_1.txt".
                        if (!isAppendPossible)
                        {
                            // calculate / get actual output file name for full file - suffixed with iteration if another file with same name exists
                            upFilePath = GetUniqueFileName(absoluteOutputPath, exportPath, upFilePath);
                        }

                        // export sample file with alternative file name (but same path)
                        if (!ExportDetails.Template!.ExportSettings.SuppressSampleFile)
                        {
                            // The sample file goes to the same folder under its own unique name
                            // and is moved before the main file.
                            samplePath = (absoluteOutputPath).GetFileName(ExportDetails.SampleFileOutputPath);
                            samplePath = GetUniqueFileName(
                                absoluteOutputPath,
                                exportPath,
                                samplePath);

                            MoveFile(ExportDetails.SampleFileOutputPath!, exportPath, samplePath);
                        }

                        // Appending happens only when the target file already exists; otherwise
                        // the file is moved even in append mode. The append uses the channel's
                        // template for encoding and delimiters.
                        if (isAppendPossible && absoluteOutputPath.FileExists(absoluteOutputPath.Combine(exportPath, upFilePath)))
                        {
                            AppendFile(upFullExportPath, exportPath, upFilePath, channel.ExportTemplate);
                        }
                        else
                        {
                            // move main file
                            // Must be after summary calculation as the file is processed at this time
                            MoveFile(upFullExportPath, exportPath, upFilePath);
                        }

                        // export summary file with alternative file name (but same path)
                        if (!ExportDetails.Template!.ExportSettings.SuppressSummaryFile)
                        {
                            // summary file name must be same as export file name
                            summaryPath = (absoluteOutputPath).GetFileName(ExportDetails.ExportSummaryFilePath);
                            // The summary gets its own unique name in the target folder and is
                            // moved after the main file.
                            summaryPath = GetUniqueFileName(
                                absoluteOutputPath,
                                exportPath,
                                summaryPath);

                            MoveFile(ExportDetails.ExportSummaryFilePath!, exportPath, summaryPath);
                        }

                        // now clean up any empty directories at the export root
                        // deletes all empty directories in the given path (but not base path)
                        // doesn't stop if we have a dependency process sending its care packages in (see file triggers)
                        this.ProcessInstance.OutputWriter.DeleteDirectories(
                            this.ProcessInstance.OutputWriter.CombineWithBase(
                                RelativeExportFilePath), new List<string>() { "Audit" });
                    }
                    else
                    {
                        // files remain locally on pelnerex server
                        exportPath = ProcessInstance.OutputWriter.CombineWithBase(
                                RelativeExportFilePath);
                    }
                    // When no target folder was resolved, the files are left where they are and
                    // the asset folder is set to the absolute local export path.
                    break;

                case Process.Base.ProcessInstance.AssetLocation.NuvemSecureFTP:
                // Both secure FTP location types share this branch: it checks the settings,
                // creates the remote folder, then uploads sample, summary and main file, each
                // under a unique remote name.
                case Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP:
                    {
                        // 2 - other SFTP (internal and external)
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CopyingFilesToTheFTPServer);

                        if (ftpLocation == null)
                        {
                            // The host is always required, but a user name and encrypted password
                            // are checked only when the protocol is not NONE.
                            throw DataflowUserException.FTPSettingsHaveNotBeenSet();
                        }
                        if (string.IsNullOrEmpty(ftpLocation.Host))
                        {
                            throw DataflowUserException.NoSFTPHostHasBeenConfigured();
                        }

                        LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.AboutToMoveExportedDataToFTPServerAtWithFormat, ftpLocation.Host));

                        if (ftpLocation.FTPProtocol != FtpProtocolType.NONE)
                        {
                            if (string.IsNullOrEmpty(ftpLocation.UserName))
                            {
                                throw DataflowUserException.NoSFTPUserNameHasBeenConfigured();
                            }
                            if (string.IsNullOrEmpty(ftpLocation.Password.EncryptedPassword))
                            {
                                throw DataflowUserException.NoSFTPPasswordHasBeenConfigured();
                            }
                        }

                        // the FTP library will create the directories specified, but not if they're above the base directory
                        // so create the directories explicitly first
                        var creatCommand = ftpLocation.GetCreatSFTPDirectoryCommand(
                            exportPath,
                            true);

                        // try up to 5 times to create dest dir
                        // there are implicit dependencies on this directory getting created in other processes that may run
                        // concurrently, so we give it a few tries to avoid conflict errors
                        int loopCount = 0;
                        // Folder creation is tried up to 5 times with a 1-second pause after each
                        // failure, the last one included, so a failing server costs about 5
                        // seconds before falling back.
                        bool loopIsFinished = false;
                        Exception? ftpEx = null;

                        while (loopCount < 5 && !loopIsFinished)
                        {
                            loopCount++;
                            ProcessInstance.RequestCommand(
                               creatCommand,
                               out ftpEx);
                            loopIsFinished = (ftpEx == null);
                            if (!loopIsFinished)
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }

                        // When the folder cannot be created, the run fails if the channel sets
                        // FailOnCopyFailure. Otherwise the assets point at the local export folder
                        // and the local files are kept.
                        if (ftpEx != null)
                        {
                            LoggerHelper.HandleException(ftpEx, "Business Error");
                            LogCurrentActivity("An issue was encountered communicating with the sFTP service, files are available in the default file output folder");
                            if (channel.TargetFileConfiguration!.FailOnCopyFailure)
                            {
                                throw ftpEx;
                            }
                            locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                            exportPath = ProcessInstance.OutputWriter.CombineWithBase(
                                RelativeExportFilePath);
                        }
                        else
                        {
                            // The pre-upload name is kept so that a failed upload can record the
                            // file under the name it still has locally.
                            var upFilePathBeforeChanges = upFilePath;

                            // calculate / get actual output file name for full file
                            upFilePath = GetUniqueFTPFileName(
                                ftpLocation,
                                exportPath,
                                upFilePath);

                            // export sample file with alternative file name (but same path)
                            var samplePathBeforeChanges = string.Empty;
                            if (!ExportDetails.Template!.ExportSettings.SuppressSampleFile)
                            {
                                samplePath = (absoluteOutputPath).GetFileName(ExportDetails.SampleFileOutputPath);
                                samplePathBeforeChanges = samplePath;

                                // Remote names are made unique by asking the server; see
                                // GetUniqueFTPFileName for how the suffixes are numbered.
                                samplePath = GetUniqueFTPFileName(
                                    ftpLocation,
                                    exportPath,
                                    samplePath);

                                var smplcommand = ftpLocation.GetSendToSFTPCommand(
                                    ProcessInstance.OutputWriter,
                                    samplePath,
                                    exportPath,
                                    ExportDetails.SampleFileOutputPath,
                                    false,
                                    true);

                                ProcessInstance.RequestCommand(smplcommand, out ftpEx);
                                LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, samplePath, ftpLocation.AddRootFolder(exportPath)));
                            }

                            // export summary file with alternative file name (but same path)
                            var summaryPathBeforeChanges = string.Empty;
                            if (!ExportDetails.Template!.ExportSettings.SuppressSummaryFile)
                            {
                                summaryPath = (absoluteOutputPath).GetFileName(ExportDetails.ExportSummaryFilePath);
                                summaryPathBeforeChanges = summaryPath;

                                summaryPath = GetUniqueFTPFileName(
                                    ftpLocation,
                                    exportPath,
                                    summaryPath);

                                var sumcommand = ftpLocation.GetSendToSFTPCommand(
                                    ProcessInstance.OutputWriter,
                                    summaryPath,
                                    exportPath,
                                    ExportDetails.ExportSummaryFilePath,
                                    false,
                                    true);

                                ProcessInstance.RequestCommand(sumcommand, out ftpEx);
                                LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, summaryPath, ftpLocation.AddRootFolder(exportPath)));
                            }

                            var command = ftpLocation.GetSendToSFTPCommand(
                                ProcessInstance.OutputWriter,
                                upFilePath,
                                exportPath,
                                upFullExportPath,
                                true,
                                true);

                            ProcessInstance.RequestCommand(
                                command,
                                out ftpEx);
                            LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, upFilePath, ftpLocation.AddRootFolder(exportPath)));

                            // On a failed main upload, either rethrow or fall back to the local
                            // folder and restore the original names, since none of the local files
                            // were renamed.
                            if (ftpEx != null)
                            {
                                LoggerHelper.HandleException(ftpEx, "Business Error");
                                LogCurrentActivity(PelneRex.Shared.Globalization.Shared.AnIssueWasEncounteredCommunicatingWithTheFTPServerFilesAreAvailableInTheDefaultFileOutputFolder);
                                if (channel.TargetFileConfiguration!.FailOnCopyFailure)
                                {
                                    throw ftpEx;
                                }
                                locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                                exportPath = ProcessInstance.OutputWriter.CombineWithBase(
                                    RelativeExportFilePath);

                                // reset filenames, since they did not copy to the MIA
                                upFilePath = upFilePathBeforeChanges;
                                samplePath = samplePathBeforeChanges;
                                summaryPath = summaryPathBeforeChanges;
                            }
                            else
                            {
                                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.FilesAreAvailableOnTheFTPServerInTheFolderWithFormat, ftpLocation.AddRootFolder(exportPath)));

                                // clear local files
                                try
                                {
                                    // Local copies are deleted only after a successful main
                                    // upload; errors during the delete are ignored.
                                    ProcessInstance.OutputWriter.DeleteRelativeDirectory(RelativeExportFilePath, true);
                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                            }
                        }
                    }
                    break;
                case Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation:
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CopyingFilesToTheExternalContentLocation);

                        if (ecpService == null)
                        {
                            // Unlike the FTP branch, a missing content provider here always fails
                            // the run, whatever FailOnCopyFailure says.
                            throw DataflowUserException.NoDefaultContentLocationHasBeenConfigured();
                        }
                        LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.AboutToMoveExportedDataToContentProviderWithFormat, ecpService.Name));

                        // the ECP provider will create the directories specified, but not if they're above the base directory
                        // so create the directories explicitly first
                        ContentManagementFolderItem? exportPathFolder = null;

                        bool isCallingSuccessful = false;
                        int callCount = 0;
                        Exception? ecpEx = null;
                        // The folder path is requested up to 10 times. Every failure is logged,
                        // and the first nine are each followed by a 30-second wait, so about 4.5
                        // minutes can pass before giving up.
                        while ((!isCallingSuccessful) && (callCount < 10))
                        {
                            try
                            {
                                callCount++;
                                exportPathFolder = ecpService.CreateFolderPath(
                                    ecpService.DefaultExportRootFolder,
                                    exportPath!);
                                isCallingSuccessful = true;
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                ecpEx = ex;
                                if (callCount < 10)
                                {
                                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.RetryingCallToECPIn30Seconds, true);
                                    System.Threading.Thread.Sleep(30000);
                                }
                            }
                        }

                        // exportPathFolder is also null when CreateFolderPath returns null without
                        // throwing; with FailOnCopyFailure that case raises the generic root-path
                        // exception because no exception was captured.
                        if (exportPathFolder == null)
                        {
                            LogCurrentActivity(PelneRex.Shared.Globalization.Shared.NoRootExportPathAvailableFilesWillRemainInTheDefaultFileOutputFolder);
                            if (channel.TargetFileConfiguration!.FailOnCopyFailure)
                            {
                                if (ecpEx != null)
                                {
                                    throw ecpEx;
                                }
                                else
                                {
                                    throw DataflowException.UnableToCreateExternalRootExportPath();
                                }
                            }
                            locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                            exportPath = ProcessInstance.OutputWriter.CombineWithBase(
                                RelativeExportFilePath);
                        }
                        else
                        {
                            var upFilePathBeforeChanges = upFilePath;

                            // calculate / get actual output file name for
                            try {
                                // If the uniqueness check fails, the name computed so far is kept
                                // and the upload still goes ahead.
                                upFilePath = ecpService.GetUniqueFileName(
                                    exportPathFolder,
                                    upFilePath);
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ECPErrorCheckingFileNameUniqueness);
                            }

                            // export sample file with alternative file name (but same path)
                            var samplePathBeforeChanges = string.Empty;
                            if (!ExportDetails.Template!.ExportSettings.SuppressSampleFile)
                            {
                                // Sample and summary copy failures are logged only; they neither
                                // fail the run nor trigger the local fallback.
                                try {
                                    samplePath = (absoluteOutputPath).GetFileName(ExportDetails.SampleFileOutputPath);
                                    samplePathBeforeChanges = samplePath;

                                    samplePath = ecpService.GetUniqueFileName(
                                        exportPathFolder,
                                        samplePath);

                                    sampleFile = ProcessInstance.OutputWriter.CopyFileToECP(
                                        ecpService,
                                        exportPathFolder,
                                        ExportDetails.SampleFileOutputPath!,
                                        samplePath,
                                        false);

                                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, samplePath, exportPath));
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ECPErrorErrorTransferringSampleFile);
                                }
                            }

                            // export summary file with alternative file name (but same path)
                            var summaryPathBeforeChanges = string.Empty;
                            if (!ExportDetails.Template!.ExportSettings.SuppressSummaryFile)
                            {
                                try {
                                    summaryPath = (absoluteOutputPath).GetFileName(ExportDetails.ExportSummaryFilePath);
                                    summaryPathBeforeChanges = summaryPath;

                                    summaryPath = ecpService.GetUniqueFileName(
                                        exportPathFolder,
                                        summaryPath);

                                    summaryFile = ProcessInstance.OutputWriter.CopyFileToECP(
                                        ecpService,
                                        exportPathFolder,
                                        ExportDetails.ExportSummaryFilePath!,
                                        summaryPath,
                                        false);
                                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, summaryPath, exportPath));
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ECPErrorErrorTransferringSummaryFile);
                                }
                            }

                            // The main file decides the outcome: on success the local folder is
                            // cleared, and on failure the run either rethrows or falls back
                            // locally with the original names.
                            try {
                                exportFile = ProcessInstance.OutputWriter.CopyFileToECP(
                                    ecpService,
                                    exportPathFolder,
                                    upFullExportPath,
                                    upFilePath,
                                    false);
                                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.FilesAreAvailableInTheECPFolderWithFormat, exportPath));

                                // clear local files
                                try
                                {
                                    ProcessInstance.OutputWriter.DeleteRelativeDirectory(RelativeExportFilePath, true);
                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                LogCurrentActivity(PelneRex.Shared.Globalization.Shared.AnIssueWasEncounteredCommunicatingWithTheECPServiceFilesAreAvailableInTheDefaultFileOutputFolder);
                                if (channel.TargetFileConfiguration!.FailOnCopyFailure)
                                {
                                    throw;
                                }
                                locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                                exportPath = ProcessInstance.OutputWriter.CombineWithBase(
                                    RelativeExportFilePath);

                                // reset filenames, since they did not copy to the MIA
                                upFilePath = upFilePathBeforeChanges;
                                samplePath = samplePathBeforeChanges;
                                summaryPath = summaryPathBeforeChanges;
                            }
                            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, upFilePath, exportPath));
                        }
                    }
                    break;
            }

            // The connection fields default to empty or null, so local and content-provider assets
            // carry no FTP details.
            string? assetUrl = string.Empty;
            string? assetUrlFilePass = string.Empty;
            PasswordEncryptor? assetPassword = null;
            bool assetUseBasicFtp = false;
            int? assetFtpPort = null;
            FtpProtocolType assetFtpProtocol = default;
            FtpEncryption assetFtpEncryption = FtpEncryption.None;
            // Only FTP targets with a location fill the connection details, and only then is the
            // server's root folder added to exportPath, so asset folders are full remote paths.
            if (ftpLocation != null)
            {
                if (locationType == Process.Base.ProcessInstance.AssetLocation.NuvemSecureFTP ||
                    locationType == Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP)
                {
                    assetUrl = ftpLocation.Host;
                    assetUrlFilePass = ftpLocation.UserName;
                    assetPassword = ftpLocation.Password;
                    assetUseBasicFtp = ftpLocation.UseBasicFTP;
                    // A port is converted only when one is set; a null port stays null in the
                    // asset.
                    assetFtpPort = ftpLocation.PortNumber == null ? null : Convert.ToInt32(ftpLocation.PortNumber);
                    exportPath = ftpLocation.AddRootFolder(exportPath);
                    assetFtpProtocol = ftpLocation.FTPProtocol;
                    assetFtpEncryption = ftpLocation.EncryptionType;
                }
            }

            // create instance asset
            if (channel?.TargetFileConfiguration?.IsZipRequired == true)
            {
                var folderPath = exportPath;
                Assets.Add(
                    new Process.Base.ProcessInstance.InstanceAsset()
                    {
                        Name = "Full export file",
                        FolderPath = folderPath!,
                        FileName = upFilePath,
                        LocationType = locationType,
                        FTPHost = assetUrl,
                        FTPPassword = assetPassword,
                        FTPUserName = assetUrlFilePass,
                        FTPPortNumber = assetFtpPort,
                        UseBasicFTP = assetUseBasicFtp,
                        ECPFileItem = exportFile,
                        FTPProtocol = assetFtpProtocol,
                        EncryptionType = assetFtpEncryption
                    });
                if ((!ExportDetails.Template!.ExportSettings.SuppressSummaryFile) &&
                    !channel.TargetFileConfiguration.AreSampleAndSummaryRequiredInZip)
                {
                    Assets.Add(
                        new Process.Base.ProcessInstance.InstanceAsset()
                        {
                            Name = "Export summary",
                            FolderPath = exportPath,
                            FileName = summaryPath!,
                            LocationType = locationType,
                            FTPHost = assetUrl,
                            FTPPassword = assetPassword,
                            FTPUserName = assetUrlFilePass,
                            FTPPortNumber = assetFtpPort,
                            UseBasicFTP = assetUseBasicFtp,
                            ECPFileItem = summaryFile,
                            FTPProtocol = assetFtpProtocol,
                            EncryptionType = assetFtpEncryption
                        });
                }
                if ((!ExportDetails.Template!.ExportSettings.SuppressSampleFile) &&
                    !channel.TargetFileConfiguration.AreSampleAndSummaryRequiredInZip)
                {
                    Assets.Add(
                        new Process.Base.ProcessInstance.InstanceAsset()
                        {
                            Name = "Export sample",
                            FolderPath = exportPath,
                            FileName = samplePath!,
                            LocationType = locationType,
                            FTPHost = assetUrl,
                            FTPPassword = assetPassword,
                            FTPUserName = assetUrlFilePass,
                            FTPPortNumber = assetFtpPort,
                            UseBasicFTP = assetUseBasicFtp,
                            ECPFileItem = sampleFile,
                            FTPProtocol = assetFtpProtocol,
                            EncryptionType = assetFtpEncryption
                        });
                }
            }
            else
            {
                // Without zip, the main file is always recorded, and summary and sample are
                // recorded when the template settings did not suppress them.
                Assets.Add(
                    new Process.Base.ProcessInstance.InstanceAsset()
                    {
                        Name = "Full export file",
                        FolderPath = exportPath,
                        FileName = upFilePath,
                        LocationType = locationType,
                        FTPHost = assetUrl,
                        FTPPassword = assetPassword,
                        FTPUserName = assetUrlFilePass,
                        FTPPortNumber = assetFtpPort,
                        UseBasicFTP = assetUseBasicFtp,
                        ECPFileItem = exportFile,
                        FTPProtocol = assetFtpProtocol,
                        EncryptionType = assetFtpEncryption
                    });
                if (!ExportDetails.Template!.ExportSettings.SuppressSummaryFile)
                {
                    Assets.Add(
                        new Process.Base.ProcessInstance.InstanceAsset()
                        {
                            Name = "Export summary",
                            FolderPath = exportPath,
                            FileName = summaryPath!,
                            LocationType = locationType,
                            FTPHost = assetUrl,
                            FTPPassword = assetPassword,
                            FTPUserName = assetUrlFilePass,
                            FTPPortNumber = assetFtpPort,
                            UseBasicFTP = assetUseBasicFtp,
                            ECPFileItem = summaryFile,
                            FTPProtocol = assetFtpProtocol,
                            EncryptionType = assetFtpEncryption
                        });
                }
                if (!ExportDetails.Template!.ExportSettings.SuppressSampleFile)
                {
                    Assets.Add(
                        new Process.Base.ProcessInstance.InstanceAsset()
                        {
                            Name = "Export sample",
                            FolderPath = exportPath,
                            FileName = samplePath!,
                            LocationType = locationType,
                            FTPHost = assetUrl,
                            FTPPassword = assetPassword,
                            FTPUserName = assetUrlFilePass,
                            FTPPortNumber = assetFtpPort,
                            UseBasicFTP = assetUseBasicFtp,
                            ECPFileItem = sampleFile,
                            FTPProtocol = assetFtpProtocol,
                            EncryptionType = assetFtpEncryption
                        });
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Appends the local export file to an existing target file through the output writer.
    /// firstRowIsHeader comes from the delivered template's HeaderRow. hasHeader is true only when
    /// the passed template has ExportSettings and its format is not CSVWaitingForAllColumns, so a
    /// null template gives false. The line separator is empty when there are no settings. Failures
    /// are logged and rethrown.
    /// </summary>
    private void AppendFile(string sourcePath, string outputPath, string fileName, Shared.ExportTemplate? template)
    {
        try {
            var firstRowIsHeader = ExportDetails?.Template?.ExportSettings?.HeaderRow ?? false;
            var hasHeader = (template == null || template!.OutputFormat != Shared.OutputFormat.CSVWaitingForAllColumns) && template?.ExportSettings != null;
            var encoding = Shared.DataExport.GetEndcoding(template);
            var lineSeparator = template?.ExportSettings != null ? Shared.DataExport.GetEndOfLine(template.ExportSettings.LineDelimiter) : string.Empty;
            ProcessInstance.OutputWriter.AppendToFile(
                sourcePath,
                ProcessInstance.OutputWriter.Combine(
                    outputPath,
                    fileName),
                firstRowIsHeader,
                hasHeader,
                encoding,
                lineSeparator
                );

            LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.AppendedToExistFileInFolderWithFormat, fileName, outputPath));
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Moves a file into the target folder, making up to 5 attempts. It waits 10 seconds after the
    /// first failure and 60 seconds after each of the next three, so about 190 seconds in total.
    /// After each wait PerformProgressCheck must return true or the last error is rethrown, and a
    /// fifth failure is always rethrown.
    /// </summary>
    private void MoveFile(string sourcePath, string outputPath, string fileName)
    {
        try
        {
            var success = false;
            var attempts = 0;
            while (!success)
            {
                try
                {
                    attempts++;
                    ProcessInstance.OutputWriter.MoveFile(
                        sourcePath,
                        ProcessInstance.OutputWriter.Combine(
                            outputPath,
                            fileName));
                    success = true;
                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, fileName, outputPath));
                }
                catch (Exception ex)
                {
                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.ErrorMovingFileFromToPathWithFormat, fileName, outputPath, ex.Message, sourcePath));
                    if (attempts < 5)
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.WillRetryShortly, true);
                        if (attempts == 1)
                        {
                            System.Threading.Thread.Sleep(10000);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(60000);
                        }
                        if (!PerformProgressCheck())
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns fileName unchanged when the folder does not exist yet or the name is free. Otherwise
    /// it tries suffixes from _1 upward, placed before the extension: with "Export.csv" and
    /// "Export_1.csv" present it returns "Export_2.csv".
    /// </summary>
    private string GetUniqueFileName(FileOutputWriter outputWriter, string folderPath, string fileName)
    {
        try {
            // save the file with incrementing suffix in the folder name if its already exists.
            if (!outputWriter.DirectoryExists(folderPath))
            {
                return fileName;
            }
            if (!outputWriter.FileExists(outputWriter.Combine(folderPath, fileName)))
            {
                return fileName;
            }

            // append suffix
            var descriptiveName = Path.GetFileNameWithoutExtension(fileName);
            var extension = Path.GetExtension(fileName);
            var iterationNumber = 1;
            var suffixed = String.Format("{0}_{1}{2}", descriptiveName, iterationNumber.ToString(), extension);
            while (outputWriter.FileExists(
                outputWriter.Combine(
                    folderPath,
                    suffixed)))
            {
                iterationNumber++;
                suffixed = String.Format("{0}_{1}{2}", descriptiveName, iterationNumber.ToString(), extension);
            }

            return suffixed;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Asks the FTP server whether each candidate exists. The original name is tried first, and the
    /// counter is raised before the first suffix, so suffixes start at _2: an existing "Export.csv"
    /// gives "Export_2.csv". A command error or a non-bool reply ends the loop and returns the
    /// current candidate unchecked. folderExists actually holds the file-exists answer.
    /// </summary>
    private string GetUniqueFTPFileName(FTPLocation ftpLocation, string folderPath, string fileName)
    {
        try
        {
            // save the file with incrementing suffix in the folder name if its already exists.
            var descriptiveName = Path.GetFileNameWithoutExtension(fileName);
            var iterationNumber = 1;
            var outputFileName = fileName;
            var folderExists = true;
            while (folderExists)
            {
                var fileExistsCommand = ftpLocation.GetFileExistsSFTPCommand(
                    string.Format("{0}/{1}", folderPath, outputFileName),
                    true);

                var resp = ProcessInstance.RequestCommand(
                    fileExistsCommand,
                    out Exception? ex);

                if (ex != null ||
                    !(resp is bool))
                {
                    break;
                }

                // if file does not exist, we can use that name
                folderExists = (bool)resp;
                if (!folderExists)
                {
                    break;
                }

                iterationNumber++;
                outputFileName = String.Format("{0}_{1}{2}", descriptiveName, iterationNumber.ToString(), Path.GetExtension(fileName));
            }

            return outputFileName;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// On a wave that produced no data, works out the target location the same way FulfillExport
    /// does and checks whether the export file already exists there. Only if it does are the
    /// summary, sample and main file added as assets. Nothing is moved or uploaded. Any exception
    /// is logged and rethrown.
    /// </summary>
    protected override void AddAssetsOnNoDataWaves()
    {
        try
        {
            // Hard casts: a non-extract channel throws here and is rethrown by the outer catch.
            var channel = (Interactions.Channels.IChannelDataExtract)((ActionChannelExecution)ProcessAction).Channel!;

            // find the latest file in the output location
            var locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer; // default to Resonance local server
            FTPLocation? ftpLocation = null;
            string? exportPath = null;
            var url = (string?)null;
            var urlUser = (string?)null;
            PasswordEncryptor? urlPass = null;
            var useBasicFtp = false;
            int? port = null;
            var absoluteOutputPath = ProcessInstance.OutputWriter;
            IContentManagementConnector? ecpService = null;
            ContentManagementFileItem? exportFile = null;

            // Executing when the extract is complete and the file is ready to be sent to where it is 
            // has been configured
            if (channel.TargetFileConfiguration == null ||
                channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.UseDefault)
            {
                locationType = CampaignOutputHelper.GetDefaultAssetLocation(ProcessInstance.OperationalDatabase.ConnectionString);

                if (locationType == Process.Base.ProcessInstance.AssetLocation.NuvemSecureFTP ||
                    locationType == Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP)
                {
                    // With no default FTP location or content provider, the location type still
                    // names that target but the switch below finds nothing, so no assets are
                    // added.
                    ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(ProcessInstance.OperationalDatabase.ConnectionString, false).DefaultFTPLocation!;
                    if (ftpLocation != null)
                    {
                        var folderName = string.Format("WFAI{0}", ProcessInstance.WorkflowAssociationInstanceID.ToString());
                        exportPath = string.Format("/Export Files/{0}/{1}", folderName, RelativeExportFilePath.Replace("\\", "/"));
                    }
                }
                else if (locationType == Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation)
                {
                    ecpService = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(ProcessInstance.OperationalDatabase.ConnectionString, false).DefaultExportLocation!;
                    if (ecpService != null)
                    {
                        var folderName = string.Format("WFAI{0}", ProcessInstance.WorkflowAssociationInstanceID.ToString());
                        exportPath = string.Format("/Export Files/{0}/{1}", folderName, RelativeExportFilePath.Replace("\\", "/"));
                    }
                }
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.FTPServer)
            {
                locationType = Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP;
                ftpLocation = channel.TargetFileConfiguration.FTPLocation!;
                exportPath = (OutputRelativeExportFilePath).Replace("\\", "/");
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.ExternalContentProvider)
            {
                locationType = Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation;
                ecpService = channel.TargetFileConfiguration.ExternalContentProvider!;
                exportPath = (OutputRelativeExportFilePath).Replace("\\", "/");
            }
            else if (channel.TargetFileConfiguration.ExtractLocationType == Interactions.Channels.eExtractLocation.NetworkPath)
            {
                locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                var p2 = OutputRelativeExportFilePath;
                if (ConfigurationHelper.ProcessServerFileOutputLocation(ProcessInstance.ConnectionStrings, p2, out string? uncValidatedPath))
                {
                    exportPath = uncValidatedPath;
                }
                else
                {
                    LogCurrentActivity("Absolute export paths are not permitted. The system has been configured to only allow relative folder paths. Files will remain in the default file output folder");
                }
            }

            var fileExists = false;

            switch (locationType)
            {
                // 1 - local OS server
                case Process.Base.ProcessInstance.AssetLocation.ResonanceServer:
                    // With no resolved folder, the check is made in the absolute local export
                    // folder.
                    if (string.IsNullOrEmpty(exportPath))
                    {
                        exportPath = absoluteOutputPath.CombineWithBase(
                            RelativeExportFilePath);
                    }

                    // The check uses ExportFileName, not any suffixed name a previous delivery may
                    // have chosen, so a file renamed to avoid a collision is not found.
                    fileExists = absoluteOutputPath.FileExists(
                        absoluteOutputPath.Combine(
                            exportPath,
                            ExportFileName));
                    break;

                case Process.Base.ProcessInstance.AssetLocation.NuvemSecureFTP:
                case Process.Base.ProcessInstance.AssetLocation.OtherSecureFTP:
                    // 2 - other SFTP (internal and external)
                    if (ftpLocation != null)
                    {
                        url = ftpLocation.Host;
                        urlUser = ftpLocation.UserName;
                        urlPass = ftpLocation.Password;
                        useBasicFtp = ftpLocation.UseBasicFTP;
                        port = ftpLocation.PortNumber == null ? null : Convert.ToInt32(ftpLocation.PortNumber);
                        if (!string.IsNullOrEmpty(url))
                        {
                            // The check needs a host and either basic FTP or both a user name and
                            // a password object; otherwise fileExists stays false.
                            if (useBasicFtp ||
                                (!string.IsNullOrEmpty(urlUser) && urlPass != null))
                            {
                                // have FTP settings

                                var fileExistsCommand = ftpLocation.GetFileExistsSFTPCommand(
                                    string.Format("{0}/{1}", exportPath, ExportFileName),
                                    true);

                                var resp = ProcessInstance.RequestCommand(
                                    fileExistsCommand,
                                    out Exception? ex);

                                // A failed check switches the location type to local but leaves
                                // fileExists false, so no assets are added.
                                if (ex != null)
                                {
                                    // an exception
                                    LoggerHelper.HandleException(ex, "Business Error");
                                    LogCurrentActivity("An issue was encountered communicating with the sFTP service, files are available on the Pelnerex server");
                                    locationType = Process.Base.ProcessInstance.AssetLocation.ResonanceServer;
                                }
                                else if (resp is bool)
                                {
                                    // successfully contacted the FTP service
                                    fileExists = (bool)resp;

                                    // The server's root folder is added only after a successful
                                    // reply, matching the full remote paths FulfillExport records.
                                    exportPath = ftpLocation.AddRootFolder(exportPath);
                                }
                            }
                        }
                    }
                    break;

                case Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation:
                    // 3 - External content management service
                    if (ecpService != null)
                    {
                        try
                        {
                            // CreateFolderPath resolves the folder under the provider's default
                            // export root, and the file is then found by name ignoring case. A
                            // failure is only logged and leaves fileExists false.
                            var exportPathFolder = ecpService.CreateFolderPath(
                                ecpService.DefaultExportRootFolder,
                                exportPath!);
                            exportFile = (ContentManagementFileItem?)ecpService.GetFolderContents(
                                exportPathFolder,
                                true,
                                new List<string>()
                                {
                                })
                                .Where(fc => fc.Name.Equals(ExportFileName, StringComparison.InvariantCultureIgnoreCase))
                                .FirstOrDefault();
                            fileExists = exportFile != null;
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                    break;
            }

            if (fileExists)
            {
                // NOTE: We DO NOT add the main file back in for firing the matching result set event, since the import trigger
                // will find no data and treat that as its no-data response event. Since the file is ALWAYS created in this case
                // this circumstance must return false.

                if ((!ExportDetails.Template!.ExportSettings.SuppressSummaryFile) &&
                    (locationType != Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation) &&
                    !string.IsNullOrEmpty(ExportDetails.ExportSummaryFilePath))
                {
                    Assets.Add(
                        new Process.Base.ProcessInstance.InstanceAsset()
                        {
                            Name = "Export summary",
                            FolderPath = exportPath!,
                            FileName = absoluteOutputPath.GetFileName(ExportDetails.ExportSummaryFilePath),
                            LocationType = locationType,
                            FTPHost = url,
                            FTPPassword = urlPass,
                            FTPUserName = urlUser,
                            FTPPortNumber = port,
                            UseBasicFTP = useBasicFtp
                        });
                }
                if ((!ExportDetails.Template!.ExportSettings.SuppressSampleFile) &&
                    (locationType != Process.Base.ProcessInstance.AssetLocation.ExternalContentLocation) &&
                    !string.IsNullOrEmpty(ExportDetails.SampleFileOutputPath))
                {
                    Assets.Add(
                        new Process.Base.ProcessInstance.InstanceAsset()
                        {
                            Name = "Export sample",
                            FolderPath = exportPath!,
                            FileName = absoluteOutputPath.GetFileName(ExportDetails.SampleFileOutputPath),
                            LocationType = locationType,
                            FTPHost = url,
                            FTPPassword = urlPass,
                            FTPUserName = urlUser,
                            FTPPortNumber = port,
                            UseBasicFTP = useBasicFtp
                        });
                }

                // The main file asset takes its name from ExportFilePath, and only the
                // content-provider case attaches a file item.
                Assets.Add(
                    new Process.Base.ProcessInstance.InstanceAsset()
                    {
                        Name = "Full export file",
                        FolderPath = exportPath!,
                        FileName = absoluteOutputPath.GetFileName(ExportFilePath),
                        LocationType = locationType,
                        FTPHost = url,
                        FTPPassword = urlPass,
                        FTPUserName = urlUser,
                        FTPPortNumber = port,
                        UseBasicFTP = useBasicFtp,
                        ECPFileItem = exportFile
                    });
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Serialized under the short key "sEF", so a frozen name survives serialization of the action
    /// instance.
    /// </summary>
    [PelneRex.Shared.Serialization.SerializorProperty("sEF")] // Short name "Set Export File"
    public string ExportFileName_Fixed
    {
        get
        {
            // Can return null before a name has been frozen, even though the property type is
            // non-nullable.
            return _SetExportFileName!;
        }
        set
        {
            // Setting the same value raises no change notification. SetExportFileName writes the
            // field directly, so freezing the name never raises one either.
            if (_SetExportFileName == value)
            {
                return;
            }
            _SetExportFileName = value;
            this.RaisePropertyChanged("ExportFileName_Fixed");
        }
    }

    protected override void SetExportFileName()
    {
        // Reads ExportFileName while the field is still empty, so the computed name is the one
        // stored. A second call reads back the stored value and changes nothing, unless the name
        // computed the first time was empty.
        _SetExportFileName = ExportFileName;
    }

    /// <summary>
    /// Returns the frozen name once SetExportFileName has run. Until then, each read builds the
    /// name again. Order of precedence: an offer-level mask override, then the channel mask, then
    /// "NORTALIA_Export_&lt;id&gt;.txt".
    /// </summary>
    protected override string ExportFileName
    {
        get
        {
            try {
                if (string.IsNullOrEmpty(_SetExportFileName))
                {
                    var active = (ActionChannelExecution)ProcessAction;
                    var channel = active.Channel as IChannelDataExtract;

                    // file name is not specified - create dynamic name.
                    var cid = String.Empty;
                    // With offer history disabled, each unfrozen read makes a new dashless GUID,
                    // so two reads give two different default names until SetExportFileName runs.
                    if (active.DisableOfferHistory)
                    {
                        Guid newGuid = Guid.NewGuid();
                        cid = newGuid.ToString().Replace("-", "");
                    }
                    else
                    {
                        cid = ChannelExecutionID.ToString();
                    }

                    // Without a target configuration the default name is used, with either the
                    // GUID or the channel execution ID.
                    if (channel?.TargetFileConfiguration == null)
                    {
                        return String.Format("NORTALIA_Export_{0}.txt", cid);
                    }

                    TextBuilder? tbuilder = null;
                    if (channel.TargetFileConfiguration.IsFileNameMaskRequired)
                    {
                        tbuilder = channel.TargetFileConfiguration.FileNameTextBuilder;
                    }
                    // The offer's override wins even when the channel itself does not require a
                    // mask; when neither applies, tbuilder stays null and the default name is
                    // used.
                    if (active.OfferTemplate != null && active.OfferTemplate is DataExtractTemplate e && ((DataExtractTemplate)active.OfferTemplate).IsDefaultFileNameMaskOverridden)
                    {
                        tbuilder = e.FileNameTextBuilder;
                    }

                    if (tbuilder == null)
                    {
                        return String.Format("NORTALIA_Export_{0}.txt", cid);
                    }

                    var text = TranslateMask(tbuilder);

                    // A mask that translates to null, empty or only whitespace (it is trimmed)
                    // falls back to the default name.
                    if (string.IsNullOrEmpty(text))
                    {
                        return String.Format("NORTALIA_Export_{0}.txt", cid);
                    }

                    // The translated mask is passed through the channel's own file-name cleaning
                    // before use.
                    return channel.CleanFileNameForChannel(text);
                }
                else
                {
                    return _SetExportFileName;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }

    /// <summary>
    /// Translates the channel's export path mask; with no target configuration it is an empty
    /// string. The result is used as the remote or network folder for explicit targets.
    /// </summary>
    private string OutputRelativeExportFilePath
    {
        get
        {
            var channel = (IChannelDataExtract)((ActionChannelExecution)ProcessAction).Channel!;

            if (channel.TargetFileConfiguration == null)
            {
                return "";
            }
            else
            {
                return TranslateMask(channel.TargetFileConfiguration.ExportPathTextBuilder);
            }
        }
    }

    /// <summary>
    /// Sets the builder's context from cleaned names (interaction, association, activity, offer,
    /// channel, action), the channel execution, association instance and instance IDs, and a "TEST"
    /// marker for sandbox runs. It returns the trimmed text, or null when the builder's text is
    /// null. The context is set on the passed builder itself, and a non-dataflow instance throws at
    /// the cast; both errors are logged and rethrown.
    /// </summary>
    protected string TranslateMask(TextBuilder textBuilder)
    {
        try {
            var workflowInstance = (IProcessInstanceDataflow)ProcessInstance;
            var active = (ActionChannelExecution)ProcessAction;

            textBuilder.SetContext(ExportTargetFileConfiguration.GetTextContext(
                CleanFolderName(workflowInstance.InteractionName),
                CleanFolderName(workflowInstance.AssociationName),
                CleanFolderName(active.ActivityName),
                CleanFolderName(active.OfferName),
                CleanFolderName(active.Channel!.Name),
                CleanFolderName(active.Name),
                ChannelExecutionID.ToString(),
                ProcessInstance.WorkflowAssociationInstanceID.ToString(),
                ProcessInstance.InstanceID.ToString(),
                workflowInstance.IsSandBox ? "TEST" : string.Empty));

            return textBuilder.Text?.Trim();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Combines the cleaned activity and action names, plus the listener thread folder once one is
    /// set. An action named the same as its activity goes under "Export files" instead: activity
    /// "Mail" with action "Mail" gives "Export files" and "Mail", while action "Weekly" gives
    /// "Mail" and "Weekly". The path is rebuilt on every read.
    /// </summary>
    protected override string RelativeExportFilePath
    {
        get
        {
            var active = (ActionChannelExecution)ProcessAction;

            var activityName = active.ActivityName;
            if (active.Name == active.ActivityName)
            {
                activityName = "Export files";
            }

            string path = ProcessInstance.OutputWriter.Combine(CleanFolderName(activityName), CleanFolderName(active.Name));
            if (!string.IsNullOrEmpty(_listenerFolder))
            {
                path = ProcessInstance.OutputWriter.Combine(path, _listenerFolder);
            }

            return path;
        }
    }
}
