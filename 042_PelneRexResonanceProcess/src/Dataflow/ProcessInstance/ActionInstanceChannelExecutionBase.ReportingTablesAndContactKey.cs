/*
 * Builds the contact key, suppression filter and offer-history filters that a channel execution
 * action uses when it selects contacts. InstanceContactKey chooses the key in this order: the
 * imported column, then the offer's override, then the channel's key. ImportInstanceContactKey
 * copies a key held in an auxiliary database into a sampler table, then SetContactKeyJoins adds
 * temporary query joins so the copied column can be reached. DefaultSuppressionFilter builds
 * either a document-database decision or a relational selection rule from that key and the
 * channel's suppression table. GetOfferFilter_DocDB either combines that filter with the input,
 * offer and channel filters, or matches offer history by selection ID.
 * GetOfferHistoryActivityConstant reads and seeds a per-instance lookup kept in the process
 * instance results.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using global::Microsoft.Extensions.Options;
using PelneRex.Resonance.SelectionRules.Criterion;
using global::Microsoft.Extensions.Primitives;

/// <summary>
/// A base type for action instances that are executing channels.
/// </summary>
public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
{
    /// <summary>
    /// Looks up lookupKey in the "Offer History Field Names" result set and returns the row's first
    /// additional value. If the set, row or value is missing, it stores defaultValue in the gap and
    /// returns it. Example: a first call with ("X", "k") creates row k holding ["X"] and returns
    /// "X"; a later call with ("Y", "k") returns "X". The first stored value wins for each key.
    /// </summary>
    private string GetOfferHistoryActivityConstant(string defaultValue, string lookupKey)
    {
        try
        {
            // Results is created lazily so that GetResultSet below always has an object to query.
            if (this.ProcessInstance.Results == null)
            {
                this.ProcessInstance.Results = new InstanceResults();
            }
            var resultSet = this.ProcessInstance.Results.GetResultSet("Offer History Field Names");
            if (resultSet != null)
            {
                var resultRow = resultSet.GetRow(lookupKey);
                if (resultRow != null)
                {
                    // With a null list the null-conditional Count gives null, and null > 0 is
                    // false, so a null list falls through to the seeding branch.
                    if(resultRow.AdditionalRowValues?.Count > 0)
                    {
                        return resultRow.AdditionalRowValues[0];
                    }
                    else
                    {
                        // The row exists but holds no value: seed it so later calls return
                        // defaultValue instead of seeding again.
                        if(resultRow.AdditionalRowValues == null)
                        {
                            resultRow.AdditionalRowValues = new List<string>();
                        }
                        resultRow.AdditionalRowValues.Add(defaultValue);
                    }
                }
                else
                {
                    // The row is missing: add it with defaultValue as its only additional value.
                    resultSet.AddRow(lookupKey, 0, new List<string>
                    {
                        defaultValue
                    });
                }
            }
            else
            {
                // The result set itself is missing: create it, then add the row, so the next
                // lookup for this key is answered from the set.
                resultSet = this.ProcessInstance.Results.AddResultSet("Offer History Field Names", "ID", "NA");
                resultSet.AddRow(lookupKey, 0, new List<string>
                {
                    defaultValue
                });
            }
            // Reached only on the seeding paths; a stored value has already been returned above.
            return defaultValue;
        }
        catch (Exception ex)
        {
            // Any failure is logged and swallowed, and the caller still gets defaultValue.
            LoggerHelper.HandleException(ex, "Business Error");
            //handles the old behavior
            return defaultValue;
        }
    }

    /// <summary>
    /// Export and test-mode switches all default to false here; derived types override them to turn
    /// the behaviour on.
    /// </summary>
    public virtual bool IsOverrideChannelExportSettingsEnabled => false;

    public virtual bool IsFileExportRequired_ChannelOverride => false;

    protected virtual bool IsExportRequiredInTestMode => false;

    protected virtual bool IsExecuteFulfillmentRequiredInTestMode => false;

    /// <summary>
    /// Tells us whether the selection count needs to be collected.
    /// </summary>
    public virtual bool IsSelectedCountRequired
    {
        get
        {
            // True only when the action is an ActionChannelExecution whose channel has a
            // TargetedWarningLimit above zero. Example: a null limit or a limit of 0 gives false,
            // a limit of 5 gives true.
            var ca = this.ProcessAction as ActionChannelExecution;
            if (ca != null && ca.Channel != null)
            {
                if (ca.Channel.TargetedWarningLimit.HasValue)
                {
                    return (double)ca.Channel.TargetedWarningLimit.Value > 0;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Reports on the associated rows that the action instance generated in the workflow activity.
    /// </summary>
    /// <param name="repActivity">The workflow activity to report in.</param>
    public virtual void PopulateReportingTables(rep_WorkflowActivity repActivity)
    {
    }

    /// <summary>
    /// Gets the default suppression filter for this action.
    /// </summary>
    protected virtual IDatabaseRule DefaultSuppressionFilter
    {
        get
        {
            // The action is cast with "as" and then dereferenced, so this getter expects an
            // ActionChannelExecution that has a Channel.
            var ip = this.ProcessInstance as IProcessInstanceDataflow;
            var action = this.ProcessAction as ActionChannelExecution;
            var channel = action.Channel;
            // Without a suppression table, or when the database type and audience match neither
            // branch below, the result is null.
            if (channel.HasSuppressionTable)
            {
                var suppressionTable = channel.SuppressionTableName(this.ProcessInstance.OperationalDatabase.ConnectionString);
                // Document-database branch: decisions are built against the audience's offer
                // history document definition.
                if (this.IsDocumentDatabase && ip.Audience is DocumentAudience)
                {
                    var doca = ip.Audience as DocumentAudience;
                    DocumentDatabaseDecision sf = null;
                    // With a contact key, the decision requires that key to be not equal to an
                    // empty string.
                    if (this.InstanceContactKey != null)
                    {
                        sf = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = doca.OfferHistoryDefinition.DocumentDefinition
                        };
                        // AttributeParameter keys use the parameter overload; other attributes are
                        // matched by their database column name.
                        if (this.InstanceContactKey is AttributeParameter)
                        {
                            sf.AddDecisionItem(this.InstanceContactKey as AttributeParameter, string.Empty, DecisionAttributeNumericOperator.IsNotEqualTo);
                        }
                        else
                        {
                            sf.AddDecisionItem(this.InstanceContactKey.DatabaseColumnName, null, string.Empty, DecisionAttributeNumericOperator.IsNotEqualTo);
                        }
                    }

                    // Auto-suppression adds a nested decision that matches suppression documents
                    // whose name equals the suppression table name. It is attached as
                    // RuleIsNotPassed, so contacts that match it are left out.
                    if (channel.IsAutoSuppressionEnabledForOffer(action.OfferTemplate))
                    {
                        // With no contact key, sf is still null here, so it is created now to hold
                        // the suppression association.
                        if (sf == null)
                        {
                            sf = new DocumentDatabaseDecision
                            {
                                DocumentDefinition = doca.OfferHistoryDefinition.DocumentDefinition
                            };
                        }
                        var dtodc = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = doca.OfferHistoryDefinition.DocumentDefinition,
                            ObjectID = DocumentDatabaseCatalogHelper.Doc_Suppression_ID
                        };
                        sf.DecisionItems.Add(new DecisionRuleAssociation
                        {
                            DecisionRule = dtodc,
                            EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                        });
                        dtodc.DecisionItems.Add(new DecisionAttributeString
                        {
                            Name = DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name,
                            ParameterID = DocumentDatabaseCatalogHelper.Elem_Suppression_Name_ID,
                            Values = new ObservableCollection<DecisionStringValue>
                            {
                                new DecisionStringValue { Value = suppressionTable }
                            },
                            Operator = DecisionAttributeStringOperator.IsEqualTo
                        });
                    }
                    // Null when there is neither a contact key nor auto-suppression.
                    return sf;
                }
                else if (!this.IsDocumentDatabase && ip.Audience is DataflowTemplate)
                {
                    // Relational branch: the suppression table is placed in the write schema under
                    // the standardized offer-history table name.
                    var dfld = ip.Audience as DataflowTemplate;
                    var supTable = new DatabaseTable
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        Schema = this.ProcessInstance.QueryGenerator.WriteSchema,
                        TableName = this.ProcessInstance.QueryGenerator.StandardizeOfferHistoryTableName(suppressionTable)
                    };
                    // crit tracks which criteria node receives the suppression check. It starts at
                    // the top-level rule.
                    var sf = new SelectionRule("Channel suppression", dfld.OutputDefinition.ResolutionLevel);
                    ICriteria crit = sf;
                    if (this.InstanceContactKey != null)
                    {
                        if (this.InstanceContactKey is AttributeParameter)
                        {
                            // A key from a document database cannot be joined relationally, so it
                            // is rejected with a UserException.
                            if ((this.InstanceContactKey as AttributeParameter).DocumentDatabaseID != null)
                            {
                                throw new UserException("An auxiliary database attribute from a document database cannot be used as the address key");
                            }
                        }

                        // The contact key list excludes rows whose key is null and keeps only keys
                        // not equal to "".
                        var csf = new CriteriaList("", this.InstanceContactKey.DatabaseTable);
                        sf.Add(csf);
                        var ecsf = csf.Add(new CriterionNullSelection(this.InstanceContactKey));
                        ecsf.InclusionRule = InclusionRule.Exclude;
                        csf.Add(new CriterionAttributeComparison(this.InstanceContactKey, new AttributeConstant(""), CriterionOperator.NotEqualTo));

                        // The suppression check is now attached under the contact key's table
                        // rather than the rule root.
                        crit = csf;
                    }
                    if (channel.IsAutoSuppressionEnabledForOffer(action.OfferTemplate))
                    {
                        // The code falls back to the top-level rule when the key list has no table
                        // or the join list has no join between its table and the suppression
                        // table. The exists check needs that join path.
                        if (crit.DatabaseTable == null || !this.ProcessInstance.QueryGenerator.JoinList.JoinExists(crit.DatabaseTable.TableName, supTable.TableName))
                        {

                            crit = sf;
                        }
                        // Wrapping the exists criterion in an excluded association drops every row
                        // that has a match in the suppression table.
                        var csasf = new CriterionAssociation(new CriterionExists(new AttributeExists(crit.DatabaseTable, supTable)))
                        {
                            InclusionRule = InclusionRule.Exclude
                        };
                        crit.Add(csasf);
                    }

                    return sf;
                }
            }
            return null;
        }
    }

    #region ActionTimestamp ctor param

    /// <summary>
    /// Serialized under "aTS". The setter raises the change notification only when the value
    /// actually differs.
    /// </summary>
    [SerializorProperty("aTS")]
    public DateTime ActionTimestamp
    {
        get
        {
            return this._actionTimestamp;
        }
        set
        {
            if (this._actionTimestamp == value)
            {
                return;
            }
            this._actionTimestamp = value;
            this.RaisePropertyChanged("ActionTimestamp");
        }
    }

    #endregion

    /// <summary>
    /// Acts only when there is a contact key, the database is relational and the key lives outside
    /// the main database. Otherwise the method does nothing.
    /// </summary>
    public void ImportInstanceContactKey()
    {
        try
        {
            var key = this.InstanceContactKey;
            if (key != null && this.IsDocumentDatabase == false && (key.DatabaseID != DatabaseAdapterFactory.MainDatabaseID))
            {
                var context = this.ProcessInstance;
                var ip = ((IProcessInstanceDataflow)context);
                var dfld = ((DataflowTemplate)ip.Audience).OutputDefinition;

                // The sampler selects the audience resolution key together with the contact key,
                // so the copied table can be joined back on the resolution key.
                var selectAll = new AttributeGroup(dfld.ResolutionLevel)
                {
                    new AttributeColumn(dfld.ResolutionLevel.ResolutionKey),
                    key
                };
                // The table name includes _ChannelExecutionID, and sampling and deduplication are
                // off so every filtered row is copied.
                var sTable = new DataSamplerTable(selectAll, $"NORTALIA_OH_CK_{this._ChannelExecutionID}", false)
                {
                    SamplingRule = eSamplingRule.NoSampling,
                    DeduplicationRule = eDeduplicationRule.NoDeduplication,
                };
                // Only rows that pass this action's input filter are imported.
                sTable.Filters.Add((SelectionRule)this.GetInputFilter().CopySerializorObject());
                var cmdContext = this.ProcessInstance.GetCommandInvokerContext();
                var context2 = new DataSamplerContext(this.ProcessInstance.ConnectionStrings, this.ProcessInstance.DatabaseObjects, sTable, new DocumentAudienceDefinitionLoader(this.ProcessInstance.ConnectionStrings.OperationDatabase), dfld.ResolutionLevel.ResolutionKey, cmdContext);
                try
                {
                    this.LogCurrentActivity("Importing contact key from the aux db", true);
                    // The logging handler is attached only for this run. The finally block
                    // detaches it and releases the command invoker context even when Execute
                    // throws.
                    context2.OnLoggingMessage += Context_OnLoggingMessage;
                    context2.Execute();
                }
                finally
                {
                    context2.OnLoggingMessage -= Context_OnLoggingMessage;

                    if (cmdContext != null)
                    {
                        this.ProcessInstance.ReleaseCommandInvokerContext(cmdContext);
                    }
                }

                // The key column is looked up in the table the sampler produced. If it is missing,
                // only a log entry is written and no imported column is set.
                var cc = sTable.GetDatabaseTable(ip.QueryGenerator).GetColumn(key.DatabaseColumnName);
                if (cc == null)
                {
                    this.LogCurrentActivity("No contact key has been imported");
                }
                else
                {
                    // The imported column must be set before SetContactKeyJoins, which reads it
                    // and does nothing while it is null.
                    this.ImportedContactKeyColumn = new AttributeColumn(cc);

                    this.SetContactKeyJoins();
                }
            }
        }
        catch (Exception ex)
        {
            // Failures are logged and rethrown, so the caller still sees the exception.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Registers temporary joins from the audience default table, the virtual offer history table
    /// and, if present, the channel suppression table to the imported key table. Later queries can
    /// then reach the imported key column.
    /// </summary>
    private void SetContactKeyJoins()
    {
        try
        {
            if (this.ImportedContactKeyColumn != null)
            {
                var context = this.ProcessInstance;
                var ip = ((IProcessInstanceDataflow)context);
                var dfld = ((DataflowTemplate)ip.Audience).OutputDefinition;

                var oldKeyTable = this.ImportedContactKeyColumn.DatabaseTable;
                var tj = new TableJoinSimple(dfld.ResolutionLevel.DefaultTable, oldKeyTable);
                // The resolution key column is added to the imported table's definition when
                // missing, so the join pair has a target column.
                var newKeyColumn = oldKeyTable.GetColumn(dfld.ResolutionLevel.ResolutionKey.ColumnName);
                if (newKeyColumn == null)
                {
                    newKeyColumn = oldKeyTable.AddColumn(dfld.ResolutionLevel.ResolutionKey.ColumnName, dfld.ResolutionLevel.ResolutionKey.DataType, dfld.ResolutionLevel.ResolutionKey.Length);
                }
                tj.AddJoinKeyPair(dfld.ResolutionLevel.ResolutionKey, newKeyColumn);
                ip.QueryGenerator.AddTemporaryJoin(tj);

                //Join back the oh as an aux db table if there is one
                var offerHistoryTr = dfld.GetVirtualOfferHistoryTable(this.ProcessInstance.QueryGenerator);

                // Offer history is joined on the resolution key, matched against the same column
                // in the imported table.
                var offerHistJoin = new TableJoinSimple(offerHistoryTr, oldKeyTable);
                offerHistJoin.AddJoinKeyPair(offerHistoryTr.GetColumn(dfld.ResolutionLevel.ResolutionKey.ColumnName), newKeyColumn);
                ip.QueryGenerator.AddTemporaryJoin(offerHistJoin);


                //Add the channel suppression table as a join as well
                var channel = ((ActionChannelExecution)this.ProcessAction).Channel;
                if (channel.HasSuppressionTable)
                {
                    var suppressionTableName = channel.SuppressionTableName(this.ProcessInstance.OperationalDatabase.ConnectionString);
                    var supTable = new DatabaseTable
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        Schema = ip.QueryGenerator.WriteSchema,
                        TableName = this.ProcessInstance.QueryGenerator.StandardizeOfferHistoryTableName(suppressionTableName)
                    };
                    // The suppression key column takes the channel contact key's type, and a
                    // length of 500 when the key's length is 0 or less. Example: length 0 gives
                    // 500, length 64 gives 64.
                    var oldSupKeyColumn = supTable.AddColumn(
                        channel.SuppressionTableKey,
                        channel.ContactKey.DataType,
                        channel.ContactKey.Length > 0 ? channel.ContactKey.Length : 500);
                    // The suppression table is joined on the imported contact key value, not on
                    // the resolution key.
                    var supKeyJoin = new TableJoinSimple(oldKeyTable, supTable);
                    supKeyJoin.AddJoinKeyPair(this.ImportedContactKeyColumn.Column, oldSupKeyColumn);
                    ip.QueryGenerator.AddTemporaryJoin(supKeyJoin);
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
    /// Returns the contact key to use, one of the following:
    /// 1. Contact key override not null -> contact key override on the offer template (_ImportedContactKeyColumn == added junction resolution ID, base dataset resolution key)
    /// 2. Contact key override null and the contact key from the connected channel is not null -> contact key from the connected channel. (_ImportedContactKeyColumn == the imported value from
    ///    the contact key overridden in the channel, channel contact key from the channel)
    /// </summary>
    protected IAttribute InstanceContactKey
    {
        // Precedence: the imported column, then the offer template's override, then the channel's
        // contact key, otherwise null. Both branches test the override first, so the channel key
        // is used only when there is no override. Example: a channel key and an override together
        // give the override.
        get
        {
            if (this._ImportedContactKeyColumn != null)
            {
                return this._ImportedContactKeyColumn;
            }
            var ca = (ActionChannelExecution)this.ProcessAction;
            var c = ca.Channel;
            var o = ca.OfferTemplate;
            if (c.ContactKey != null)
            {
                if (o != null && o.ContactKeyOverride != null)
                {
                    return o.ContactKeyOverride;
                }
                else
                {
                    return c.ContactKey;
                }
            }
            else
            {
                if (o != null && o.ContactKeyOverride != null)
                {
                    return o.ContactKeyOverride;
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public DocumentDatabaseDecision GetOfferFilter_DocDB()
    {
        // The audience is cast with "as" and then dereferenced, so this method expects a
        // DocumentAudience.
        var action = (ActionChannelExecution)this.ProcessAction;
        var doca = ((IProcessInstanceDataflow)this.ProcessInstance).Audience as DocumentAudience;
        // With offer history disabled, each available filter is attached as a RuleIsPassed
        // association on one offer-history decision.
        if (action.DisableOfferHistory)
        {
            var offerFilter = new DocumentDatabaseDecision
            {
                DocumentDefinition = doca.OfferHistoryDefinition.DocumentDefinition
            };
            var inputFilter = this.GetDocumentDatabaseInputFilter();
            if (inputFilter != null)
            {
                offerFilter.DecisionItems.Add(new DecisionRuleAssociation
                {
                    DecisionRule = inputFilter,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                });
            }
            // Only filters that are DocumentDatabaseDecision instances are attached; any other
            // filter type is skipped.
            if (action.OfferFilter != null || (action.Channel != null && action.Channel.DefaultFilter != null))
            {
                if (action.OfferFilter != null && action.OfferFilter is DocumentDatabaseDecision)
                {
                    offerFilter.DecisionItems.Add(new DecisionRuleAssociation
                    {
                        DecisionRule = (DocumentDatabaseDecision)action.OfferFilter,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                    });
                }
                if (action.Channel != null && action.Channel.DefaultFilter != null && action.Channel.DefaultFilter is DocumentDatabaseDecision)
                {
                    offerFilter.DecisionItems.Add(new DecisionRuleAssociation
                    {
                        DecisionRule = (DocumentDatabaseDecision)action.Channel.DefaultFilter,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                    });
                }
            }
            // The suppression decision is attached as passed; its own inner RuleIsNotPassed
            // association is what excludes suppressed contacts.
            var defSupFilter = this.DefaultSuppressionFilter;
            if (defSupFilter != null && defSupFilter is DocumentDatabaseDecision)
            {
                offerFilter.DecisionItems.Add(new DecisionRuleAssociation
                {
                    DecisionRule = (DocumentDatabaseDecision)defSupFilter,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                });
            }
            return offerFilter;
        }
        else
        {
            // With offer history enabled, the filter keeps channel execution records carrying this
            // instance's _selectionID that are flagged as selected. The input, offer and channel
            // filters are not added on this path.
            var offerFilter = new DocumentDatabaseDecision
            {
                DocumentDefinition = doca.OfferHistoryDefinition.DocumentDefinition
            };
            var channelFilter = new DocumentDatabaseDecision
            {
                DocumentDefinition = doca.OfferHistoryDefinition.DocumentDefinition,
                ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexChannelExecution
            };
            offerFilter.DecisionItems.Add(new DecisionRuleAssociation
            {
                DecisionRule = channelFilter,
                EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
            });
            channelFilter.DecisionItems.Add(new DecisionAttributeString
            {
                Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID_Name,
                ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionSelID,
                Values = new ObservableCollection<DecisionStringValue>
                {
                    new DecisionStringValue { Value = this._selectionID }
                },
                Operator = DecisionAttributeStringOperator.IsEqualTo
            });
            channelFilter.DecisionItems.Add(new DecisionAttributeBoolean
            {
                Name = DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected_Name,
                ParameterID = DocumentDatabaseCatalogHelper.ElemChannelExecutionIsSelected,
                IsChecked = true
            });
            return offerFilter;
        }
    }
}
