/*
 * Rolls back a channel-execution activity and maintains its row in the offer history details
 * table, keyed throughout by _ChannelExecutionID. Stop undoes the run: it clears task state,
 * uncommits offer history, deletes the channel statistics rows on a full stop, deletes the export
 * directory, and finally flags the details row as rolled back. UpdateDetailsRecords either
 * refreshes an existing details row or inserts a new one, then may write a backfill export
 * carrying the same values. IsTaskRequired must run before RegisterTaskComplete, because only
 * IsTaskRequired creates the completed-task list. SendPulse and PublishDetailsToWeb report outward
 * and absorb their own failures.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Shared;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using PelneRex.Resonance.Shared.Seeds;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using PelneRex.Shared.Commands;
    using PelneRex.Shared.Audit;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Shared;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Resonance.Process.WorkflowInteraction;

    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution, IActionInstance, IInstance, ISerializor, IValidation, IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, IFileMetaAssociation, IExportAttributeProcessor
    {
        /// <summary>
        /// Undoes everything this execution produced. Each cleanup step except the opening calls
        /// has its own empty catch, so a failure in one step does not stop the later steps or the
        /// final rollback flag from running. The flag is written last, through
        /// UpdateDetailsRecords_RegisterStop, which also swallows its own errors.
        /// </summary>
        public override void Stop(bool stopCurrentInstanceOnly)
        {
            this.TidyUp(stopCurrentInstanceOnly);
            // The cached expected count is cleared as part of resetting the instance before the
            // base stop runs.
            this._expectedCount = null;
            base.Stop(stopCurrentInstanceOnly);

            // CompletedTasks can still be null if no task check ever ran. Emptying it means later
            // task checks start from no recorded completions.
            if (this.CompletedTasks != null)
                this.CompletedTasks.Clear();
            this.IsFirstExecutionID = true;

            // For campaigns, roll back should remove any outputs in the OfferHistory and OfferHistoryDetail tables.
            // this is a core function triggered in many scenarios when an executed activity spans the stop of the current due to any errors/exceptions etc
            try
            {
                // Offer history rows from this run are removed first. A failure here is ignored so
                // the statistics, export file and rollback-flag steps below still run.
                this.UnCommitOfferHistory(stopCurrentInstanceOnly);
            }
            catch (Exception)
            {
            }

            // Removed previously generated details
            if (!stopCurrentInstanceOnly)
            {
                // Statistics rows are only deleted on a full stop, not when stopping just the
                // current instance. The data context is opened on the operational database and
                // disposed when the using block ends.
                try
                {
                    // Because the full stop occurs after the stop current
                    using (InteractionWorkflowDataContext channelStatsDataContext = new InteractionWorkflowDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString!))
                    {
                        // Both the historic and the current result tables are filtered on this
                        // instance's channel execution ID, so rows belonging to other executions
                        // are kept.
                        channelStatsDataContext.ChannelExecutionHistoricResults.RemoveRange(channelStatsDataContext.ChannelExecutionHistoricResults.Where(res => res.ChannelExecutionID == this._ChannelExecutionID));
                        channelStatsDataContext.ChannelExecutionResults.RemoveRange(channelStatsDataContext.ChannelExecutionResults.Where(res => res.ChannelExecutionID == this._ChannelExecutionID));
                        // The removals from both tables are submitted together in one
                        // SubmitChanges call.
                        channelStatsDataContext.SubmitChanges();
                    }
                }
                catch (Exception)
                {
                }
            }

            // Remove the export file
            try
            {
                // The existence check avoids a delete call on a directory that was never written.
                // A recursive delete removes the whole export folder, and any IO error is ignored.
                if (this.ProcessInstance.OutputWriter.RelativeDirectoryExists(this.RelativeExportFilePath))
                {
                    this.ProcessInstance.OutputWriter.DeleteRelativeDirectory(
                        this.RelativeExportFilePath,
                        recursive: true);
                }
            }
            catch (Exception)
            {
            }

            // Record that the execution stopped (if there is a details table that has been populated)...
            this.UpdateDetailsRecords_RegisterStop();
        }

        /// <summary>
        /// Posts a system-generated, non-private activity message. Nothing is sent when
        /// GetPulseMessage returns null or empty, or when running in sandbox. Any exception,
        /// including a failed cast below, goes to the catch, so a pulse failure never escapes this
        /// method.
        /// </summary>
        protected void SendPulse()
        {
            try
            {
                var messageText = this.GetPulseMessage();
                if (string.IsNullOrEmpty(messageText))
                {
                    return;
                }

                // The code assumes a dataflow process instance. If the cast yields null, the
                // dereference below throws and the catch handles it.
                IProcessInstanceDataflow? output = this.ProcessInstance as IProcessInstanceDataflow;
                // A direct cast, so a process action of another type throws InvalidCastException,
                // which the catch also handles.
                ActionChannelExecution action = (ActionChannelExecution)this.ProcessAction;
                
                if (output!.IsSandBox == false) // Do not log when testing.
                {
                    var newPulseMessage = new PulseMessage()
                    {
                        IsPrivate = false,
                        IsReply = false,
                        IsSystemGenerated = true,
                        Message = messageText,
                        SenderUserName = this.ProcessInstance.UserName
                    };

                    // The interaction ID is always attached. The offer ID is added only when the
                    // action has one, so a message carries one or two attachments.
                    newPulseMessage.PulseAttachments.Add(new()
                    {
                        ObjectID = output.InteractionID
                    });

                    if (action.OfferID != null)
                    {
                        newPulseMessage.PulseAttachments.Add(new()
                        {                            
                            ObjectID = action.OfferID.Value
                        });
                    }

                    // The message is posted with the instance's connection strings, under the
                    // instance user's name as sender.
                    PulseMessageHelper.PostPulseMessage(
                        this.ProcessInstance.ConnectionDetails.ConnectionStrings!,
                        newPulseMessage);
                }

            }
            catch (Exception ex)
            {
                // Don't fail out the offer instance because of inability to process log, audit or statistical information
                ex.HandleException("Business Error");
            }
        }

        /// <summary>
        /// Reports whether a named task still has to run. On the very first call the list is
        /// created and true is returned for any name. After that the answer is true unless the
        /// exact name, matched case-sensitively by List.Contains, was registered. For example,
        /// after RegisterTaskComplete("Export"), IsTaskRequired("Export") is false and
        /// IsTaskRequired("Upload") is true.
        /// </summary>
        protected bool IsTaskRequired(string taskName)
        {
            if (this._CompletedTasks == null)
            {
                this._CompletedTasks = new List<string>();
                return true;
            }
            return !this._CompletedTasks.Contains(taskName);
        }

        /// <summary>
        /// Precondition: IsTaskRequired has run at least once, since it is the only code here that
        /// creates the list. The null-forgiving operator only silences the compiler, so calling
        /// this first throws NullReferenceException. Registering the same name twice adds a
        /// duplicate but does not change the Contains result.
        /// </summary>
        protected void RegisterTaskComplete(string taskName)
        {
            this._CompletedTasks!.Add(taskName);
        }

        /// <summary>
        /// Looks up the content URL of an uploaded image by its ID. Returns null when nothing has
        /// been uploaded or the ID is not a key.
        /// </summary>
        protected string? GetEmbeddedImageContentUrl(Guid imageId)
        {
            // A null or empty dictionary returns null before any key is built.
            if (this._uploadedImageContents == null || !this._uploadedImageContents.Any())
            {
                return null;
            }

            // Keys are GUIDs in default format with hyphens removed. For example,
            // 0f8fad5b-d9cb-469f-a165-70867728950e becomes the 32-character key
            // 0f8fad5bd9cb469fa16570867728950e. Guid.ToString gives lowercase hex, so a key stored
            // in another case matches only if the dictionary's comparer ignores case.
            var idString = imageId.ToString().Replace("-", string.Empty);
            if (this._uploadedImageContents!.ContainsKey(idString))
            {
                return this._uploadedImageContents[idString];
            }

            return null;
        }

        /// <summary>
        /// Logs activity and requests a flush only for large outputs. With the default threshold of
        /// 1000, a selected count of 999 logs without flushing and 1000 flushes, and nothing ever
        /// flushes when the selected count is not required.
        /// </summary>
        protected void LogCurrentActivity_FlushOnLargeOutput(string logMessage, int flushThreshold = 1000)
        {
            this.LogCurrentActivity(
                logMessage,
                flushOnOutputOperation: this.IsSelectedCountRequired && this._SelectedCount >= flushThreshold);
        }

        /// <summary>
        /// Builds the SQL reference to an offer history table. A synonym is referenced by its full
        /// database name. Any other table is qualified with the write schema, quoted by the query
        /// generator, followed by a dot and the table's short name.
        /// </summary>
        private static string GetOfferHistoryTableReference(DatabaseTable table, IQueryGenerator queryGenerator)
        {
            if (table.IsSynonym)
            {
                return table.FullDBName(queryGenerator);
            }
            
            return $"{queryGenerator.GetDatabaseObjectIndentifier(queryGenerator.WriteSchema)}.{table.ShortDBName(queryGenerator)}";
        }

        /// <summary>
        /// Writes or refreshes the details row for this channel execution, then optionally exports
        /// a backfill file with the same values. Nothing is written in sandbox without the sandbox
        /// details table, when offer history is disabled, on a document database, or when the
        /// audience is not a dataflow template. Failures of the main write are logged and rethrown,
        /// unlike the backfill export, whose errors are absorbed.
        /// </summary>
        private void UpdateDetailsRecords()
        {
            try
            {
                // Labels the SQL issued here for logging. The outer finally resets the label to
                // empty on every exit, including the early returns.
                this.SetSQLLoggingContext("Update offer history details");

                IProcessInstanceDataflow output = (this.ProcessInstance as IProcessInstanceDataflow)!;
                // Production runs always continue. Sandbox runs continue only when
                // SandboxDetailsTableEnabled is true.
                if (output.IsSandBox 
                    && output.SandboxDetailsTableEnabled == false)
                {
                    return;
                }

                ActionChannelExecution action = (this.ProcessAction as ActionChannelExecution)!;
                if (action.DisableOfferHistory)
                {
                    return;
                }

                if (this.IsDocumentDatabase)
                {
                    return;
                }

                // Only a dataflow template audience has an output definition describing the
                // details table. Other audiences fall through and nothing is written.
                if (output.Audience is DataflowTemplate dataflowTemplate)
                {
                    // Write record to the details table (if it exists)
                    DataflowTemplateDefinition definition = dataflowTemplate.OutputDefinition!;
                    DatabaseTable table = CampaignOutputHelper.GetOfferDetailTable(definition, this.ProcessInstance.QueryGenerator.WriteSchema, this.ProcessInstance.QueryGenerator);

                    // Adjust the name for the output if it is testmode with temp tables.
                    if(output.IsSandBox && definition.OfferTable!.TableName.EndsWith("_Sandbox", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Sandbox offer tables end in "_Sandbox", which is eight characters, so
                        // [..^8] strips exactly that suffix. For example, "Promo_Sandbox" becomes
                        // "Promo_Details_SandBox". The EndsWith test ignores case, so
                        // "Promo_SANDBOX" is renamed the same way.
                        table.TableName = definition.OfferTable.TableName[..^8] + "_Details_SandBox";
                    }

                    // The table is keyed on the channel execution ID field before any query or
                    // backfill resolution is generated from it.
                    table.PrimaryKey = definition.ChannelExecutionIDField;

                    // Find the total number of people we targeted
                    var totalCount = this.Results.GetResultSet("Offer counts");
                    // The target count stays 0 when the "Offer counts" result set is missing or
                    // has no rows. Otherwise it is the value of the first row.
                    long targetedCount = 0;
                    if (totalCount != null && totalCount.Rows.Count > 0)
                    {
                        targetedCount = totalCount.Rows[0].Value;
                    }

                    // Find the number of people that belong to our channel execution with details.
                    var rule = table.GetAsEmptySelection(string.Empty);
                    // The same rule, channel execution ID column equal to this instance's ID, is
                    // used both to count existing rows and to restrict the update below.
                    var criterion = new SelectionRules.Criterion.CriterionAttributeComparison(
                        new PelneRex.Resonance.Attribute.AttributeColumn(table.GetColumn(definition.ChannelExecutionIDField!)),
                        new PelneRex.Resonance.Attribute.AttributeConstant(definition.ChannelExecutionIDField!, this._ChannelExecutionID, ColumnDataType.Integer));
                    rule.AddCriterion(criterion);

                    var countString = this.ProcessInstance.QueryGenerator.GetCountQueryString(rule);
                    // This defaults to true, so if the count query throws, the code takes the
                    // update path instead of inserting. An update that matches no row simply
                    // changes nothing.
                    bool alreadyExists = true;
                    try
                    {
                        alreadyExists = this.ProcessInstance.MainDatabase.GetCount(countString) > 0;
                    }
                    catch (Exception ex)
                    {
                        ex.HandleException("Business Error");
                    }

                    // If backfill export is setup.
                    ExportTemplate? backfillTemplate = null;
                    var backfillSeedsList = new List<Seed>();
                    // A backfill template is built only when the definition requires one and
                    // supplies a template. In sandbox it also needs IsBackfillAppliedToTestMode;
                    // otherwise backfillTemplate stays null and all backfill work below is
                    // skipped.
                    if (definition.IsBackfillExportRequired
                        && definition.BackfillExportTemplate != null)
                    {
                        // If it is not sandbox mode or it is sandbox mode but sandbox mode is enabled.
                        if (!output.IsSandBox || definition.IsBackfillAppliedToTestMode)
                        {
                            // Copy the template since we are going to modify it.
                            backfillTemplate = (ExportTemplate)definition.BackfillExportTemplate
                                .CopySerializorObject(false, true, false);

                            // Remove values that came with the template because this will be it's own id
                            backfillTemplate.Attributes.Clear();
                            // With the attributes and ordering cleared, the export carries only
                            // the values added further down, at one row per channel execution.
                            backfillTemplate.OrderByAttributes.Clear();

                            // We need to customize the backfill export because we are still setting up the values for the backfill and saving them.
                            backfillTemplate.Resolution = table.GetAsDefaultResolutionLevel(definition.ChannelExecutionIDField);
                        }
                    }
                            
                    // Allow the modification of the templates now... 
                    List<string> queryStrings = new List<string>();
                    // The update and insert paths each queue their statements into queryStrings.
                    // Nothing runs until the single Execute call that follows both paths.
                    if (alreadyExists)
                    {
                        // A rerun refreshes four columns. IsRolledBack is set back to false, which
                        // clears a rolled-back flag set by an earlier stop.
                        List<string> columns = new List<string>()
                        {
                            "LastExecutionDate",
                            "OfferName",
                            "IsRolledBack",
                            "TargetCount"
                        };

                        List<PelneRex.Resonance.Attribute.IAttribute> columnsValues = new List<PelneRex.Resonance.Attribute.IAttribute>()
                        {
                            new PelneRex.Resonance.Attribute.AttributeConstant("LastExecutionDate", this.ActionTimestamp, PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime),
                            new PelneRex.Resonance.Attribute.AttributeConstant("OfferName", action.OfferName, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String),
                            new PelneRex.Resonance.Attribute.AttributeConstant("IsRolledBack", false, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool),
                            new PelneRex.Resonance.Attribute.AttributeConstant("TargetCount", targetedCount, PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger)                            
                        };

                        // Appends UPDATE statements for the four columns, restricted by the
                        // channel execution rule.
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumns(queryStrings, table, columns, columnsValues, rule);

                        // Set up the values of the export template.. The export template will be used write to file or contact an external program.
                        if (backfillTemplate != null)
                        {
                            // One seed describes the refreshed row: the channel execution ID
                            // first, then each updated value. Each seed value starts with its
                            // current value equal to its default.
                            Seed backfillSeed = new Seed();
                            // Must add the channel execution id to the exports to be able to identify it.
                            PelneRex.Resonance.Attribute.AttributeConstant channelExecutionAtt = new PelneRex.Resonance.Attribute.AttributeConstant(
                                    definition.ChannelExecutionIDField!,
                                    this._ChannelExecutionID,
                                    ColumnDataType.Integer);
                            backfillTemplate.AddAttribute(channelExecutionAtt, isVisibleOnlyFromChild: false);
                            backfillSeed.Values.Add(new SeedValue
                            {
                                Attribute = new SeedAttribute
                                {
                                    Attribute = channelExecutionAtt,
                                    DefaultValue = channelExecutionAtt.Value
                                },
                                CurrentValue = channelExecutionAtt.Value
                            });

                            // All four values here are AttributeConstant. The type test only
                            // matters if a different kind of attribute is added to the list, since
                            // such an entry would be skipped.
                            foreach (var attribute in columnsValues)
                            {
                                if (attribute is PelneRex.Resonance.Attribute.AttributeConstant attributeConstant)
                                {
                                    // This was modified to prevent error as seen in Jira CBR-673. This can be a simple null or column
                                    // generated attribute
                                    backfillTemplate.AddAttribute(attribute, isVisibleOnlyFromChild: false);

                                    backfillSeed.Values.Add(new SeedValue
                                    {
                                        Attribute = new SeedAttribute
                                        {
                                            Attribute = attributeConstant,
                                            DefaultValue = attributeConstant.Value
                                        },
                                        CurrentValue = attributeConstant.Value
                                    });
                                }
                            }

                            // backfillChangedValues contains seed values of columns that would be updated in backfill export.
                            backfillSeedsList.Add(backfillSeed);
                        }
                    }
                    else
                    {
                        // Set the seed counts
                        try
                        {
                            // Seed counting runs only when the channel supports seeds and seed
                            // groups are set. Any failure is ignored, and SeedCount keeps whatever
                            // value it already had.
                            if (action.Channel?.SupportsSeeds == true && action.SeedGroups != null)
                            {
                                this.SeedCount = SeedsHelper.GetLatestSeeds(ProcessInstance.OperationalDatabase.ConnectionString!, action.SeedGroups).Count;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Create the new details record...
                        var columns = new List<PelneRex.Resonance.Attribute.AttributeConstant>()
                        {
                            new PelneRex.Resonance.Attribute.AttributeConstant(definition.ChannelExecutionIDField!, this._ChannelExecutionID, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer),
                            new PelneRex.Resonance.Attribute.AttributeConstant("FirstExecutionDate", this.ActionTimestamp, PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime),
                            new PelneRex.Resonance.Attribute.AttributeConstant("LastExecutionDate", this.ActionTimestamp, PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime),
                            new PelneRex.Resonance.Attribute.AttributeConstant("ActivityName", action.ActivityName, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String),
                            new PelneRex.Resonance.Attribute.AttributeConstant("ActivitySubName", action.Name, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String),
                            new PelneRex.Resonance.Attribute.AttributeConstant("InteractionName", output.InteractionName, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String),
                            new PelneRex.Resonance.Attribute.AttributeConstant("OfferName", action.OfferName, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String),
                            new PelneRex.Resonance.Attribute.AttributeConstant("IsRolledBack", false, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool),
                            new PelneRex.Resonance.Attribute.AttributeConstant("TargetCount", targetedCount, PelneRex.Resonance.DatabaseObjects.ColumnDataType.BigInteger),
                            new PelneRex.Resonance.Attribute.AttributeConstant("SeedCount", this.SeedCount, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer),
                            new PelneRex.Resonance.Attribute.AttributeConstant("TriggerExecutionID", output.TriggerExecutionID, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer)
                        };

                        // The version control ID is written only when the details table passes the
                        // schema check and the ID is neither null nor Guid.Empty. It is stored as
                        // a string column.
                        if (this.CheckOfferHistoryDetailsSchema(table.TableName))
                        {
                            // Assign version control ID
                            if (this.OfferVersionControlID != null && this.OfferVersionControlID != Guid.Empty)
                            {
                                columns.Add(
                                    new PelneRex.Resonance.Attribute.AttributeConstant(
                                        "OfferVersionControlID",
                                        this.OfferVersionControlID,
                                        ColumnDataType.String));
                            }
                        }

                        // The offer execution ID is added only when it is positive, so 0 or a
                        // negative value leaves the column out of the insert.
                        if (this.OfferExecutionID > 0)
                        {
                            columns.Add(new PelneRex.Resonance.Attribute.AttributeConstant("OfferExecutionID", this.OfferExecutionID, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer));
                        }

                        if (!string.IsNullOrEmpty(this.ExportFilePath))
                        {
                            // SetExportFileName runs before the name is read, and only the file
                            // name part of ExportFilePath is stored. For example, a path ending in
                            // out\file.csv stores file.csv.
                            this.SetExportFileName();
                            columns.Add(new PelneRex.Resonance.Attribute.AttributeConstant("ExportFileName", Path.GetFileName(this.ExportFilePath), PelneRex.Resonance.DatabaseObjects.ColumnDataType.String));
                        }

                        // Channel name and delivery method are added only when a channel is set.
                        if (action.Channel != null)
                        {
                            columns.Add(new PelneRex.Resonance.Attribute.AttributeConstant("ChannelName", action.Channel!.Name, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String));
                            columns.Add(new PelneRex.Resonance.Attribute.AttributeConstant("DeliveryMethod", action.Channel.DeliveryMethod, PelneRex.Resonance.DatabaseObjects.ColumnDataType.String));
                        }

                        // The new row is written with one INSERT that includes every collected
                        // column.
                        queryStrings.Add(this.ProcessInstance.QueryGenerator.GetQueryString_InsertValueRow(table, columns));

                        if (backfillTemplate != null)
                        {
                            Seed backfillSeed = new Seed();
                            // On the insert path every inserted column, including the channel
                            // execution ID, becomes both a template attribute and a seed value, so
                            // no separate ID attribute is added.
                            foreach (var column in columns)
                            {
                                backfillTemplate.AddAttribute(column, isVisibleOnlyFromChild: false);

                                backfillSeed.Values.Add(new SeedValue
                                {
                                    Attribute = new SeedAttribute
                                    {
                                        Attribute = column,
                                        DefaultValue = column.Value,
                                    },
                                    CurrentValue = column.Value,
                                });
                            }

                            backfillSeedsList.Add(backfillSeed);
                        }
                    }

                    // Runs all queued statements. A failure here reaches the outer catch and is
                    // rethrown, and the backfill export below is skipped.
                    this.ProcessInstance.MainDatabase.Execute(queryStrings);

                    // Export backfill file related tasks.
                    if (backfillTemplate != null)
                    {
                        // The command invoker context is released in the finally only if it was
                        // obtained.
                        CommandInvokerContext? context = null;
                        try
                        {
                            context = output.GetCommandInvokerContext();
                            BackfillProperties backfillProperties = new BackfillProperties()
                            {
                                IsSandbox = output.IsSandBox,
                                ProcessOwnerDirectory = output.BaseProcessOwnerDirectory!
                            };

                            // A null owner directory ends the method with no export. The finally
                            // blocks still release the context and reset the logging label.
                            if (backfillProperties.ProcessOwnerDirectory == null)
                            {
                                return;
                            }

                            // backfillTemplateAvailable follows alreadyExists: it is true for a
                            // refreshed row and false for a new insert.
                            CampaignOutputHelper.ExportBackfill(
                                this.ProcessInstance.OutputWriter!,
                                backfillTemplate!,
                                definition,
                                originalRule: null,
                                backfillProperties,
                                this,
                                wasTransactional: false,
                                context,
                                output.ConnectionDetails,
                                null,
                                backfillSeedsList,
                                backfillTemplateAvailable: alreadyExists,
                                invalidSpecialChars: "_"); //GetDetails function uses -1 for display purposes. By using "_" instead of the default "-", details backfill files can be easily differentiated.)
                        }
                        catch (Exception ex)
                        {
                            // Backfill failures are handled but not rethrown, so the details row
                            // stays written even if the export fails.
                            ex.HandleException("Business Error");
                        }
                        finally
                        {
                            this.SetSQLLoggingContext(string.Empty);

                            if (context != null)
                                output.ReleaseCommandInvokerContext(context);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The error message is logged into the activity log before the exception is
                // handled and rethrown, so the caller sees the failure.
                this.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AnErrorWasEncounteredWritingTheOfferDetailRecordWithFormat, ex.Message));
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                this.SetSQLLoggingContext(string.Empty);
            }
        }

        /// <summary>
        /// Marks this execution's details row as rolled back, with the current local time. When
        /// realtime output is enabled, it also sets RollbackRequested in the realtime control
        /// table, and it may export a backfill file of the rollback values. Errors are logged and
        /// handled but never rethrown, so Stop always finishes.
        /// </summary>
        private void UpdateDetailsRecords_RegisterStop()
        {
            try
            {
                this.SetSQLLoggingContext("Update offer history details");

                // Write record to the details table (if it exists)
                IProcessInstanceDataflow output = (this.ProcessInstance as IProcessInstanceDataflow)!;
                // Sandbox runs are never flagged here, even though UpdateDetailsRecords may have
                // written a sandbox details row.
                if (output.IsSandBox)
                {
                    return;
                }

                if (this.IsDocumentDatabase)
                {
                    return;
                }

                if (output.Audience is not DataflowTemplate)
                    return;

                // After the type test above, this cast cannot produce null.
                DataflowTemplateDefinition definition = ((output.Audience as DataflowTemplate)!.OutputDefinition)!;
                DatabaseTable table = CampaignOutputHelper.GetOfferDetailTable(definition, this.ProcessInstance.QueryGenerator.WriteSchema, this.ProcessInstance.QueryGenerator);
                table.PrimaryKey = definition.ChannelExecutionIDField;

                List<string> columns = new List<string>()
                {
                    "IsRolledBack",
                    "RolledBackDate"
                };

                // The rolled-back flag is passed as 1 with a Bool column type. RolledBackDate uses
                // local time from DateTime.Now.
                List<PelneRex.Resonance.Attribute.IAttribute> columnsValues = new List<PelneRex.Resonance.Attribute.IAttribute>()
                {
                    new PelneRex.Resonance.Attribute.AttributeConstant("IsRolledBack", 1, PelneRex.Resonance.DatabaseObjects.ColumnDataType.Bool),
                    new PelneRex.Resonance.Attribute.AttributeConstant("RolledBackDate", DateTime.Now, PelneRex.Resonance.DatabaseObjects.ColumnDataType.DateTime)
                };

                // Restricts the update to rows whose channel execution ID column equals this
                // instance's ID, the same rule UpdateDetailsRecords uses.
                var rule = table.GetAsEmptySelection(string.Empty);
                var criterion = new SelectionRules.Criterion.CriterionAttributeComparison(
                    new PelneRex.Resonance.Attribute.AttributeColumn(table.GetColumn(definition.ChannelExecutionIDField!)),
                    new PelneRex.Resonance.Attribute.AttributeConstant(definition.ChannelExecutionIDField!, this._ChannelExecutionID, ColumnDataType.Integer));
                rule.AddCriterion(criterion);

                List<string> queryStrings = new List<string>();
                this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumns(queryStrings, table, columns, columnsValues, rule);

                // Check realtime output only in production mode.
                if ((this.ProcessInstance as IProcessInstanceDataflow) is { IsSandBox: false } and { Audience: DataflowTemplate audience })
                {
                    // Sandbox has already returned, so this pattern mainly captures the template
                    // audience. The control table is updated only when its output definition
                    // enables realtime output.
                    if (audience.OutputDefinition?.IsRealtimeOutputEnabled == true)
                    {
                        // Write to rollback control table (if it exists).
                        var rollbackTable = CampaignOutputHelper.GetOfferHistoryRealtimeControlTable(definition, this.ProcessInstance.QueryGenerator);
                        // The control table is keyed on ProcessID, but the rows it updates are
                        // still chosen by the channel execution ID field.
                        rollbackTable.PrimaryKey = "ProcessID";

                        List<string> rollbackColumns = new List<string>()
                        {
                            "RollbackRequested",
                        };

                        List<PelneRex.Resonance.Attribute.IAttribute> rollbackColumnValues = new List<PelneRex.Resonance.Attribute.IAttribute>()
                        {
                            new PelneRex.Resonance.Attribute.AttributeConstant("RollbackRequested", 1, ColumnDataType.Bool),
                        };

                        var rollbackRule = rollbackTable.GetAsEmptySelection(string.Empty);
                        var rollbackCriterion = new SelectionRules.Criterion.CriterionAttributeComparison(
                            new PelneRex.Resonance.Attribute.AttributeColumn(rollbackTable.GetColumn(definition.ChannelExecutionIDField!)),
                            new PelneRex.Resonance.Attribute.AttributeConstant(definition.ChannelExecutionIDField!, this._ChannelExecutionID, ColumnDataType.Integer));
                        rollbackRule.AddCriterion(rollbackCriterion);

                        // The control-table update is appended to the same list, so both updates
                        // run in one Execute call.
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumns(queryStrings, rollbackTable, rollbackColumns, rollbackColumnValues, rollbackRule);
                    }
                }


                // Execute the query.
                this.ProcessInstance.MainDatabase.Execute(queryStrings);

                // Sandbox returned earlier, so IsSandBox is always false here. In practice only
                // the two definition checks decide whether a backfill is exported.
                if (definition.IsBackfillExportRequired
                    && definition.BackfillExportTemplate != null)
                {
                    // If it is not sandbox mode or it is sandbox mode but sandbox mode is enabled.
                    if (!output.IsSandBox || definition.IsBackfillAppliedToTestMode)
                    {
                        // Unlike UpdateDetailsRecords, this template is built only after the
                        // rollback update has executed.
                        List<Seed> backfillSeedsList = new List<Seed>();
                        // Copy the template since we are going to modify it.
                        ExportTemplate backfillTemplate = (ExportTemplate)definition.BackfillExportTemplate
                            .CopySerializorObject(false, true, false);

                        // Remove values that came with the template because this will be it's own id
                        backfillTemplate.Attributes.Clear();
                        backfillTemplate.OrderByAttributes.Clear();

                        // We need to customize the backfill export because we are still setting up the values for the backfill and saving them.
                        backfillTemplate.Resolution = table.GetAsDefaultResolutionLevel(definition.ChannelExecutionIDField);
                        // Though it should not register as an error as the file is pretty small. There is no need to do partial building of the backfill file
                        Seed backfillSeed = new Seed();

                        // Must add the channel execution id to the exports to be able to identify it.
                        PelneRex.Resonance.Attribute.AttributeConstant channelExecutionAtt = new PelneRex.Resonance.Attribute.AttributeConstant(
                                definition.ChannelExecutionIDField!,
                                this._ChannelExecutionID,
                                ColumnDataType.Integer);
                        // The seed carries the channel execution ID, then IsRolledBack and
                        // RolledBackDate, matching the columns just updated.
                        backfillTemplate.AddAttribute(channelExecutionAtt, isVisibleOnlyFromChild: false);
                        backfillSeed.Values.Add(new SeedValue
                        {
                            Attribute = new SeedAttribute
                            {
                                Attribute = channelExecutionAtt,
                                DefaultValue = channelExecutionAtt.Value,
                            },
                            CurrentValue = channelExecutionAtt.Value
                        });

                        foreach (var attribute in columnsValues)
                        {
                            // Both rollback values are AttributeConstant, so both reach the
                            // template and the seed.
                            if (attribute is PelneRex.Resonance.Attribute.AttributeConstant attributeConstant)
                            {
                                // This was modified to prevent error as seen in Jira CBR-673. This can be a simple null or column
                                // generated attribute
                                backfillTemplate.AddAttribute(attribute, isVisibleOnlyFromChild: false);

                                backfillSeed.Values.Add(new SeedValue
                                {
                                    Attribute = new SeedAttribute
                                    {
                                        Attribute = attributeConstant,
                                        DefaultValue = attributeConstant.Value
                                    },
                                    CurrentValue = attributeConstant.Value
                                });
                            }
                        }

                        // backfillChangedValues contains seed values of columns that would be updated in backfill export.
                        backfillSeedsList.Add(backfillSeed);

                        CommandInvokerContext? context = null;
                        try
                        {
                            context = output.GetCommandInvokerContext();
                            BackfillProperties backfillProperties = new BackfillProperties()
                            {
                                IsSandbox = output.IsSandBox,
                                ProcessOwnerDirectory = output.BaseProcessOwnerDirectory!
                            };

                            // Returning here still runs the finally, which releases the context
                            // and clears the logging label.
                            if (backfillProperties.ProcessOwnerDirectory == null)
                            {
                                return;
                            }

                            // backfillTemplateAvailable is always true here, since a stop only
                            // flags a row that UpdateDetailsRecords is expected to have created.
                            CampaignOutputHelper.ExportBackfill(
                                output.OutputWriter!,
                                backfillTemplate,
                                definition,
                                originalRule: null,
                                backfillProperties,
                                this,
                                wasTransactional: false,
                                context,
                                output.ConnectionDetails,
                                null,
                                backfillSeedsList,
                                backfillTemplateAvailable: true,
                                invalidSpecialChars: "_"); //GetDetails function uses -1 for display purposes. By using "_" instead of the default "-", details backfill files can be easily differentiated.)
                        }
                        catch (Exception ex)
                        {
                            ex.HandleException("Business Error");
                        }
                        finally
                        {
                            this.SetSQLLoggingContext(string.Empty);

                            if (context != null)
                                output.ReleaseCommandInvokerContext(context);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // No rethrow here, so a failed rollback flag never interrupts the stop.
                this.LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AnErrorWasEncounteredWritingTheOfferDetailRecordWithFormat, ex.Message));
                ex.HandleException("Business Error");
            }
            finally
            {
                this.SetSQLLoggingContext(string.Empty);
            }
        }

        /// <summary>
        /// Publishes the offer details to the web for this channel execution. It runs only for a
        /// dataflow process instance that has a client ID, and any failure, including a failed
        /// action cast, is handled here.
        /// </summary>
        private void PublishDetailsToWeb()
        {
            try
            {
                var output = this.ProcessInstance as IProcessInstanceDataflow;
                if (output != null)
                {
                    if (output.ClientID.HasValue)
                    {
                        var action = (ActionChannelExecution)this.ProcessAction;
                        // The call passes the interaction, channel, offer and activity names
                        // together with the channel execution ID, the client ID and the realtime
                        // API details.
                        PublishRequestHelper.PublishOfferDetailsToWeb(
                            this.ProcessInstance.OperationalDatabase.ConnectionString!,
                            ((IProcessInstanceDataflow)this.ProcessInstance).InteractionName!,
                            action.Channel,
                            action.OfferName!,
                            action.ActivityName!,
                            this._ChannelExecutionID,
                            output.ClientID.Value,
                            output.RealtimeAPIDetails);
                    }
                }
            }
            catch(Exception ex)
            {
                ex.HandleException("Business Error");
            }
        }
    }
}
