/*
 * Runs a model-prediction block in a document audience. It restricts records to those that pass
 * the parent and exclusion filters, and has the project's model connector write predictions for
 * them under a newly generated sample ID. It then applies the block's sampling rule over those
 * results to form its output. The connector's log messages are relayed into the block log only
 * while the prediction call runs. AddBlockFilter later lets downstream blocks select records from
 * that sample, by port if named. Because each run produces new predictions, TidyUp removes this
 * run's model-score entries.
 */
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using PelneRex.Resonance.Decisions;
using Microsoft.Data.SqlClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    /// <summary>
    /// Performs the instance process of a model predict block.
    /// </summary>
    public class BlockDocModellingInstance : BlockDocumentInstanceBase
    {
        public BlockDocModellingInstance()
            : base()
        {
        }

        public BlockDocModellingInstance(BlockDocModellingProject block, DocumentAudienceInstance procInst)
            : base(block, procInst)
        {
        }

        protected override void Execute_Block()
        {
            try
            {
                var procInst = (DocumentAudienceInstance)ProcessInstance;
                var block = (BlockDocModellingProject)ProcessBlock;
                var audience = (DocumentAudience)ProcessBlock.Process;

                // Missing configuration is logged and the block returns without executing, so
                // HasExecuted stays false and TidyUp removes nothing.
                if (block.ModelProjectDetails == null)
                {
                    LogCurrentActivity("No model project configured");
                    return;
                }

                if (block.ModelProjectDetails.ModelConnector == null)
                {
                    LogCurrentActivity("No model connector configured");
                    return;
                }

                // Pull all parent block query results into a document from which we can apply a top-N targeting
                // rule.
                var documentContext = procInst.GetDocumentDatabaseExecutionContext();
                // Parent filters and exclusions, with an empty output name, restrict the context
                // to the records reaching this block before prediction.
                AddParentFilters(documentContext);
                AddExclusionFilters(documentContext, "");

                var attributeList = new DataReaderOptions();
                // The offer-history unique key is requested first so that each prediction can be
                // tied back to its record.
                attributeList.AttributeList.Add(audience.OfferHistoryDefinition.UniqueKey);

                // all base contact attributes are used in the modelling pull
                foreach (var field in block.ModelProjectDetails.AttributeMaps)
                {
                    // Attribute maps without an attribute are skipped.
                    if (field.Attribute != null)
                        attributeList.AttributeList.Add(field.Attribute);
                }

                LogCurrentActivity($"Running model prediction {block.ModelProjectDetails.Name}");

                // The sample definition is created before prediction because its SampleID is
                // passed as the table name that PredictToTable writes to. The same ID later
                // identifies this run's results.
                var sampleDefinitions = new DocDBSampleDefinitions()
                {
                    SamplingRule = block.SamplingRule,
                    MaxVolumeCap = block.MaxVolumeCap,

                    EntryName = DocumentDatabaseCatalogHelper.Doc_AudienceSplit_Name,
                    EntryID = DocumentDatabaseCatalogHelper.Doc_AudienceSplit_ID
                };

                var assetDetails = new List<Shared.Modelling.RecommenderAssetFieldWithRank>();
                var modelScoreColumn = block.ModelProjectDetails.ModelConnector.ModelScoreFieldName;
                var modelScoreDataType = ColumnDataType.Decimal;
                // Recommender models are scored from a rank-specific asset field holding strings,
                // instead of the connector's decimal score field. A rank of 1 or less becomes 1,
                // so ranks 0 and -2 both select rank 1, while rank 3 stays 3.
                if (block.ModelProjectDetails.ModelType == Shared.Modelling.ModelProjectType.Recommender)
                {
                    var recommenderAssetDetail = new Shared.Modelling.RecommenderAssetFieldWithRank()
                    {
                        IsScoreField = true,
                        Rank = (block.RecommendationRank <= 1) ? 1 : block.RecommendationRank
                    };
                    modelScoreColumn = recommenderAssetDetail.ColumnName;
                    assetDetails.Add(recommenderAssetDetail);
                    modelScoreDataType = ColumnDataType.String;
                }

                var predictArgs = new Shared.Modelling.PredictModelArgs()
                {
                    Connections = ProcessInstance.ConnectionStrings,
                    DatabaseObjects = ProcessInstance.DatabaseObjects,
                    DBSampler = attributeList,
                    Project = block.ModelProjectDetails,
                    DocumentDBContext = documentContext,
                    UniqueKeyDoc = audience.OfferHistoryDefinition.UniqueKey,
                    TableName = sampleDefinitions.SampleID,
                    RecommenderAssetFields = assetDetails
                };

                // The handler is attached only for the prediction and removed in finally, so a
                // failing prediction does not leave this instance subscribed to the connector.
                block.ModelProjectDetails.ModelConnector.OnLoggingMessage += ModelConnector_OnLoggingMessage;
                try
                {
                    block.ModelProjectDetails.ModelConnector.PredictToTable(predictArgs);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    block.ModelProjectDetails.ModelConnector.OnLoggingMessage -= ModelConnector_OnLoggingMessage;
                }

                LogCurrentActivity($"Model prediction finished");
                // Storing the sample ID and setting HasExecuted marks that predictions exist,
                // which TidyUp and AddBlockFilter depend on.
                _BlockDocInstanceID = sampleDefinitions.SampleID;
                HasExecuted = true;

                // Preparation done. Move to applying the selected selection rule over the collection in the destination
                // table.
                var documentInResultSet = GetDocumentElements(null, _BlockDocInstanceID);

                // The change is written to the block object itself, so its SamplingRule stays Top
                // after this run.
                if(block.SamplingRule == DataSampler.eSamplingRule.Percent)
                {
                    // prevent error below if the 'Percent' option is retained but not configured by the user
                    block.SamplingRule = DataSampler.eSamplingRule.Top;
                }

                // The sample definitions are built on the offer-history document from the score
                // column and its data type, which is decimal, or string for recommenders.
                sampleDefinitions.SampleDefinitions = block.GetSampleDefinitions(audience.OfferHistoryDefinition.DocumentDefinition, modelScoreColumn, _BlockDocInstanceID, modelScoreDataType);

                // Priority sampling orders records by score. Each record keeps its scores in a
                // model-score array, so that array is unwound and filtered to entries whose sample
                // ID equals this run's. This keeps scores from other runs out of the ordering.
                if(block.SamplingRule == DataSampler.eSamplingRule.PriorityFieldDescending || block.SamplingRule == DataSampler.eSamplingRule.PriorityFieldAscending)
                {
                    // order by the score of this prediction, held in the unwound model score array
                    var scoreAttribute = new AttributeParameter()
                    {
                        DocumentAttributeID = DocumentDatabaseCatalogHelper.Elem_ModelScore_ID,
                        Name = modelScoreColumn,
                        DocumentPath = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name + "." + modelScoreColumn
                    };

                    sampleDefinitions.UnwindConfig = new UnwindOptions()
                    {
                        ArrayObject = new DocumentDatabaseObject()
                        {
                            Id = DocumentDatabaseCatalogHelper.Doc_ModelScore_ID,
                            Name = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name,
                            PathName = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name
                        },
                        DocumentDefinitionID = audience.OfferHistoryDefinition.DocumentDefinition.ID,
                        FilterElement = new DocumentElement()
                        {
                            Name = DocDBSampleDefinitions.SampleIDName,
                            PathName = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name + "." + DocDBSampleDefinitions.SampleIDName,
                            ElementType = DocumentElementType.Field,
                            DataType = ColumnDataType.String
                        },
                        Operator = DecisionAttributeNumericOperator.IsEqualTo,
                        Value = _BlockDocInstanceID
                    };

                    // The order direction comes from the block's OrderByDirection setting.
                    sampleDefinitions.OrderAttributes.Add(new OrderByAttribute()
                    {
                        Attribute = scoreAttribute,
                        OrderDirection = block.OrderByDirection
                    });
                }

                LogCurrentActivity($"{PelneRex.Shared.Globalization.Shared.SplitExecutionAboutToBegin}");

                // The selection is applied over the fetched elements before the context is tidied
                // and the execution is marked complete.
                documentContext.ApplySampleDefinitions(sampleDefinitions, documentInResultSet);
                documentContext.TidyUp();
                CompleteExecution();
            }
            catch(Exception ex)
            {
                // The exception is logged and then rethrown so that the process sees the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Catch SDK logging messages and pass into process scope log.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModelConnector_OnLoggingMessage(object sender, AuxFilterLogMessageArgs e)
        {
            // Relay logging from the connector into the block log
            LogCurrentActivity(e.Message);
        }

        /// <summary>
        /// Whereas other instance blocks produce no changes when executed more than once (i.e. are idempotent) this block
        /// will always produce a new result. Therefore on re-entrancy remove any 'left-over' predict results at the end of the process.
        /// </summary>
        /// <param name="tidyUpCurrentInstancesOnly"></param>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                // Base tidy-up runs first; predictions are removed only if this instance executed
                // and holds a sample ID.
                base.TidyUp(tidyUpCurrentInstancesOnly);

                // If a result was inserted into the predict results collection, remove it here as the result
                // set will always have changed since only the very latest results are being represented.
                if (HasExecuted && !string.IsNullOrWhiteSpace(_BlockDocInstanceID))
                    ((DocumentAudienceInstance)ProcessInstance).GetDocumentDatabaseExecutionContext().PullDocument(DocumentDatabaseCatalogHelper.Doc_ModelScore_ID, GetModellingFilter());
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, and the SQL logging context is cleared
                // either way.
                LoggerHelper.Log($"Error encountered while tidying up activity {e.Message}", TraceEventType.Error, "Business Error");
            }
            finally
            {
                SetSQLLoggingContext(string.Empty);
            }
        }

        /// <summary>
        /// Builds a decision that matches model-score entries whose sample ID string equals this
        /// run's, and TidyUp passes it to PullDocument to remove them.
        /// </summary>
        private DocumentDatabaseDecision GetModellingFilter()
        {
            var filter = new DocumentDatabaseDecision()
            {
                ObjectID = DocumentDatabaseCatalogHelper.Doc_ModelScore_ID,
                ObjectPathName = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name,
            };
            filter.DecisionItems.Add(new DecisionAttributeString()
            {
                Name = DocDBSampleDefinitions.SampleIDName,
                Values = new System.Collections.ObjectModel.ObservableCollection<DecisionStringValue>()
                {
                    new DecisionStringValue()
                    {
                        Value = _BlockDocInstanceID,
                    }
                },
                Operator = DecisionAttributeStringOperator.IsEqualTo,
            });
            return filter;
        }

        #region Implementation of IBlockInstance

        protected override bool IsFilterOnlyBlock
        {
            get
            {
                // The block produces its own result set rather than only contributing a filter to
                // its parent's query.
                return false;
            }
        }

        public override bool IsPendingJoinOperation
        {
            get
            {
                // No pending join is reported, whatever the parents report.
                return false;
            }
        }

        protected override bool CanContinue
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Support methods

        protected override void AddBlockFilter(IExecutionContext executionContext, string outputName)
        {
            try
            {
                var thisPortOutput = ProcessBlock;

                // If this instance block is performing multiple output creation, then we should be looking for
                // the 'the port' rather than the pattern that represents the whole block instance output.
                // The port being requested is transformed back to a common output compatible datatype, which is
                // then joined and applies the restriction.
                DocumentDatabaseDecision filter = null;
                if (string.IsNullOrWhiteSpace(outputName))
                    filter = DocDBSampleDefinitions.GetSelectionFilter(_BlockDocInstanceID, null);
                else
                    filter = DocDBSampleDefinitions.GetSelectionFilter(_BlockDocInstanceID, outputName);

                DocumentDatabaseDecision newFilter = new DocumentDatabaseDecision();
                // The selection filter is wrapped in a rule association on the audience-split
                // object of the offer-history document and evaluated as passed. As a result, only
                // records in this block's sample, or in the named port, reach downstream blocks.
                newFilter.DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition;

                newFilter.DecisionItems.Add(new DecisionRuleAssociation()
                {
                    Name = DocumentDatabaseCatalogHelper.Doc_AudienceSplit_Name,
                    DecisionRule = filter,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                });

                executionContext.AddFilterRule(newFilter);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // The exception is logged and then rethrown.
                throw;
            }
        }

        #endregion
    }
}
