/*
 * Runs a clustering model job from start to finish. It looks up the training set in the session's
 * dataflow template definitions and exports the selected rule's records to a CSV training file
 * through a nested SelectionRuleExportJob. It passes that file to AIStudioConnector to build
 * clusters with a decision tree, then saves the resulting ModelProject as a file. It then builds
 * or reuses a DataflowTemplate whose filter block feeds a modelling block with one output band per
 * cluster, saves it, starts it as an audience test workflow and polls its status for up to 30
 * minutes. Progress text builds up in the shared _logs builder, and AddLogMessage pushes it to the
 * job log at each stage.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Client job whose Definition must be set before Execute is called. Execute returns
    /// ModelProjectJobResults, or null when the export produces no rows. Any failure is logged and
    /// then rethrown.
    /// </summary>
    public class ModelProjectJob : ClientJobBase
    {
        /// <summary>
        /// Running log for the whole job, including the nested export job's log and the connector's
        /// output. AddLogMessage sends its full text on every update, so it only grows during a
        /// run.
        /// </summary>
        private readonly StringBuilder                               _logs = new StringBuilder();
        /// <summary>
        /// Supplies the audience definition and training set IDs, the selection rule ID, optional
        /// attribute overrides, the project name and the cluster count bounds. Execute fills in
        /// ModelProjectName when it is blank.
        /// </summary>
        public           ModelProjectJobDefinition                   Definition   { get; set; }

        /// <summary>
        /// The stages run in a fixed order because each feeds the next. The export file is the
        /// training input, the saved model file ID goes into the dataflow's viz metadata, and the
        /// saved dataflow ID is written back into the model project.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // An exception from any stage reaches the outer catch, which logs it to the job and to
            // the error handler and then rethrows it unchanged.
            try
            {
                // Retrieve the dataflow
                var dataflowDefinitions = Session.GetSerializationCollection(typeof(DataflowTemplateDefinitions)) as DataflowTemplateDefinitions;
                // The null-conditional below makes a missing audience definition produce the same
                // "not found" error as a missing training set.
                var audianceDefinition = dataflowDefinitions
                    .GetObject(Definition.AudienceDefinitionID);
                var trainingSet = audianceDefinition
                    ?.TrainingSets
                    .FirstOrDefault(t => t.ID == Definition.ModelTrainingSetID);
                if (trainingSet is null)
                {
                    throw PelneRexException.WithMessage("Audience definition training set not found");
                }
                // The folder ID is required because the new model project and new dataflow files
                // are both saved into this folder.
                if (trainingSet.ModelProjectFolderID.HasValue == false)
                {
                    throw PelneRexException.WithMessage("Model project configuration does not have a folder selected");
                }

                // Retrieve the selection and export templates
                var exportDefinition = trainingSet.ExportTemplate;
                if (exportDefinition is null)
                {
                    throw PelneRexException.WithMessage("No export template has been configured");
                }
                // The rule and the stored copy of the export template are loaded from the
                // operations database. The stored template replaces the training set's copy only
                // when it loads as an ExportTemplate; otherwise the training set's own copy is
                // kept.
                Resonance.SelectionRules.IDatabaseRule selection;
                using (var ctx = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    selection = ctx.GetSerializationObject(Definition.RuleID, true) as Resonance.SelectionRules.IDatabaseRule;
                    var result = ctx.GetSerializationObject(exportDefinition.ID, true);
                    if (result is not null)
                    {
                        if (result is ExportTemplate et)
                        {
                            exportDefinition = et;
                        }
                    }
                }
                // Both loaded objects are refreshed from the current session before they are used
                // in the export.
                selection.UpdateFromSessionObjects(Session);
                exportDefinition.UpdateFromSessionObjects(Session);

                // Generate the training file
                exportDefinition.OutputFormat = OutputFormat.CSV;
                exportDefinition.ExportSettings.ColumnDelimiter = ColumnDelimiter.Comma;
                exportDefinition.ExportSettings.HeaderRow = true;
                exportDefinition.ExportSettings.DelimiterTextQualifier = TextQualifier.None;
                exportDefinition.ExportSettings.WrapAllFieldsInQuotes = false;
                exportDefinition.Encoding = TextEncoding.UTF_8;
                exportDefinition.ReplaceSpacesInHeader = true;
                // This assignment runs after the earlier one set None, so Quotes is the text
                // qualifier the export uses.
                exportDefinition.ExportSettings.DelimiterTextQualifier = TextQualifier.Quotes;

                // Replace all attributes with the attributes that exist in the training set definition, 
                // since we know that all of them existed in the original export
                if (Definition.AttributeOverrides?.Count > 1)
                {
                    // Applies only when there are at least two overrides. With zero or one
                    // override the template keeps its own attributes. Each override is marked
                    // dynamic before it is added in place of the cleared list.
                    exportDefinition.Attributes.Clear();
                    foreach (var attr in Definition.AttributeOverrides)
                    {
                        attr.IsDynamic = true;
                        exportDefinition.AddAttribute(attr, false);
                    }
                }

                // Takes the top rows by volume, capped at the training set's TrainingDatasetCap,
                // into a file named with a new Guid. The new Guid keeps repeated runs from sharing
                // a file name.
                var selectionRuleConfig = new SelectionRuleExportDefinition
                {
                    Selection = selection,
                    FileName = "AML_" + Guid.NewGuid().ToString() + ".csv",
                    ExportTemplate = exportDefinition,
                    SampleMode = Resonance.DataSampler.eSamplingRule.Top,
                    SamplePercentVolume = Resonance.DataSampler.ePercentVolume.Volume,
                    TotalSample = trainingSet.TrainingDatasetCap,
                    DisableCopy = true,
                };

                // Determine if we need to override the connection to be for the other database
                var exportConnection = connectionDetails;
                // A rule that targets a different database gets connection details built for that
                // database, with the connection context cloned for it. A rule with no DatabaseID,
                // or the same one, uses the job's own connection. Only the export uses
                // exportConnection; every later step uses the original operations database.
                if (selection.DatabaseID.HasValue &&
                    selection.DatabaseID.Value != connectionDetails.DatabaseObjects.DatabaseID)
                {
                    exportConnection = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                        connectionDetails.ConnectionStrings.ClientID,
                        selection.DatabaseID.Value,
                        false,
                        connectionDetails?.ConnectionContext?.Clone(selection.DatabaseID.Value));
                }

                // The output writer comes from the original connection strings even when
                // exportConnection points at another database.
                var exportJob = new SelectionRuleExportJob
                {
                    DatabaseID = selection.DatabaseID,
                    Session = Session,
                    Definition = selectionRuleConfig,
                    OutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter(),
                };

                AddLogMessage(connectionDetails.ConnectionStrings.OperationDatabase, "Preparing to export the training set", jobID);
                SelectionRuleExportResults exportResults = null;

                try
                {
                    // While the export runs, command requests raised by the nested job are
                    // forwarded to this job's RequestCommand. The finally block detaches the
                    // handler even when Execute throws.
                    exportJob.OnCommandRequest += ExportJob_OnCommandRequest;
                    exportResults = (SelectionRuleExportResults)exportJob.Execute(exportConnection, userName, jobID);
                }
                finally
                {
                    exportJob.OnCommandRequest -= ExportJob_OnCommandRequest;
                }

                // Merges the nested job's log into this job's log so the final text covers both.
                _logs.Append(exportJob.Log);
                _logs.AppendLine(string.Empty);
                // Zero exported rows end the job with a null result, and no model project is
                // created.
                if (exportResults.ExportCount <= 0)
                {
                    AddLogMessage(connectionDetails.ConnectionStrings.OperationDatabase, "Exported 0 records", jobID);
                    return null;
                }

                // Find where we have placed the export, then submit that export file to the AI Studio
                var exportFile = exportResults.Assets
                    .FirstOrDefault(a => a.Name == "Full export file");
                // The training file is found by the asset's display name. Without that asset there
                // is nothing to train on, so the job stops here.
                if (exportFile is null)
                {
                    throw PelneRexException.WithMessage("Export file details are missing");
                }

                // Check to see if there was an existing file for this job. If there was, and reuse is enabled, try to reload
                // the prior file and keep the file ID and other properties as static.
                ModelProject existingAIProject = null;
                // Reuse needs both the training set flag and a version control ID on the rule,
                // because that ID is the value matched against the linkedRuleID file metadata.
                if (trainingSet.ReuseFileAssets == true)
                {
                    if (selection.VersionControlID.HasValue)
                    {
                        // Search for file
                        var modelProject = new SearchRequest
                        {
                            ResultsOrder = SearchOrderBy.DateModified,
                        };
                        // Searches model project files whose linkedRuleID equals the rule's
                        // version ID, ordered by date modified. Only the first result is loaded.
                        modelProject.TypeFilters.Add("Model Project");
                        modelProject.FileMetaSearchCriteria.Add(new SearchCriteria
                        {
                            Field = new SearchField
                            {
                                FieldName = "linkedRuleID",
                                Name = "linkedRuleID",
                                FieldDataType = FieldDataType.Guid
                            },
                            Operator = ExpressionOperator.EqualTo,
                            Value = selection.VersionControlID.Value
                        });
                        var search = FileSearchHelper.PerformSearch(connectionDetails.ConnectionStrings.OperationDatabase, modelProject, 10, userName, null);
                        var first = search.Results.FirstOrDefault();
                        if (first is not null)
                        {
                            // A failure loading the earlier project is logged and swallowed, and
                            // an object that is not a ModelProject also leaves existingAIProject
                            // null. In both cases the job falls back to creating a new model
                            // project file.
                            try
                            {
                                using (var ctx = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                                {
                                    existingAIProject = ctx.GetSerializationObject(first.ID, true) as ModelProject;
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                // Ignore any errors here.
                            }
                        }
                    }
                }

                AddLogMessage(connectionDetails.ConnectionStrings.OperationDatabase, "Training the model", jobID);
                // A blank name is built from the rule name plus " Clusters", with the rule name
                // cut to 95 characters first. For example, a 120-character rule name gives 95 + 9
                // = 104 characters. A null rule name gives just " Clusters".
                if (string.IsNullOrWhiteSpace(Definition.ModelProjectName))
                {
                    if (selection.Name != null && selection.Name.Length > 95)
                    {
                        Definition.ModelProjectName = selection.Name.Substring(0, 95) + " Clusters";
                    }
                    else
                    {
                        Definition.ModelProjectName = selection.Name + " Clusters";
                    }
                }

                // Trains on the exported file, whose path is made by combining the asset's folder
                // and file name, within the minimum and maximum cluster counts. The connector
                // appends its progress to _logs, and the returned project's OutputBands shape the
                // dataflow below.
                var aiProject = new AIStudioConnector()
                    .CreateClusterWithDecisionTree(
                        connectionDetails.ConnectionStrings,
                        OutputWriter,
                        OutputWriter.Combine(exportFile.FolderPath, exportFile.FileName),
                        exportDefinition,
                        Definition.ModelProjectName,
                        Definition.MinimumNumberOfClusters,
                        Definition.MaxNumberOfClusters,
                        userName,
                        _logs);

                // Set the linked rule ID if it exists, and the resusability of the project is enabled
                if (trainingSet.ReuseFileAssets == true)
                {
                    // Stores the rule's version ID on the project so that a later run's metadata
                    // search can find it.
                    if (selection.VersionControlID.HasValue)
                    {
                        aiProject.LinkedRuleID = selection.VersionControlID.Value;
                    }
                }

                FileStorageItem modelFile = null;
                IAudience existingDataflow = null;
                using (var ctx = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    // When an earlier project exists, the new one takes over its ID, name, storage
                    // item, version ID and audience link, then overwrites that file. The model
                    // project file therefore keeps the same identity across runs.
                    if (existingAIProject != null)
                    {
                        aiProject.ID = existingAIProject.ID;
                        aiProject.Name = existingAIProject.Name;
                        aiProject.StorageItem = existingAIProject.StorageItem;
                        aiProject.VersionControlID = existingAIProject.VersionControlID;
                        aiProject.AudienceResultsFileID = existingAIProject.AudienceResultsFileID;

                        // Writes the new project content into the earlier file. GetFileItem
                        // returns the item whose ID and name are used from here on.
                        var f = ctx.SaveExistingFile(ctx.GetFile(existingAIProject.ID, false, false), aiProject, userName, null);
                        ctx.SubmitChanges();
                        modelFile = ctx.GetFileItem(f);

                        // Also, try to fetch the audience too, and adjust that details too. If we have subsequent successful runs,
                        // it should no longer be required to manually hook up the audience.
                        if (existingAIProject.AudienceResultsFileID.HasValue)
                        {
                            // Loads the newest version of the audience linked on the earlier run.
                            // Anything that is not an IAudience leaves existingDataflow null, so a
                            // new dataflow is created instead.
                            var existingDataflowItem = ctx.GetLatest(existingAIProject.AudienceResultsFileID.Value, false, false);
                            if (existingDataflowItem is not null)
                            {
                                existingDataflow = ctx.GetSerializationObject(existingDataflowItem.ID, true) as IAudience;
                            }
                        }
                    }
                    else
                    {
                        // Create file
                        modelFile = new FileStorageItem(aiProject);
                        // Inserts a space before each uppercase letter that follows a lowercase
                        // one, so "SalesClusters" becomes "Sales Clusters". The name is then cut
                        // to 100 characters.
                        modelFile.Name = Regex.Replace(modelFile.Name, @"(?<=[a-z])([A-Z])", " $1", RegexOptions.Compiled).Trim();
                        if (modelFile.Name.Length > 100)
                        {
                            modelFile.Name = modelFile.Name.Substring(0, 100);
                        }
                        // New files go into the training set's model project folder, which was
                        // checked at the start.
                        modelFile = ctx.SaveNewFile(modelFile, userName, trainingSet.ModelProjectFolderID!.Value);
                        ctx.SubmitChanges();
                    }
                }
                // These in-memory changes reach storage through the later save that links the
                // audience to the project.
                aiProject.IsDynamic = true;
                aiProject.PropogateSaveStatus();
                _logs.AppendLine($"Saved model project '{modelFile.Name}'");

                AddLogMessage(connectionDetails.ConnectionStrings.OperationDatabase, "Generating the model results", jobID);
                // The result starts with only the model file ID. The audience, widget and workflow
                // IDs are added as later steps succeed.
                var finalResult = new ModelProjectJobResults
                {
                    ModelProjectFileID = modelFile.ID,
                };
                var dataflow = default(IAudience);

                // audianceDefinition cannot be null here, because the training set was found
                // through it. So this block runs for every job that gets this far.
                if (audianceDefinition is not null)
                {

                    if (audianceDefinition is not null)
                    {
                        var def = audianceDefinition;

                        // Create a dataflow template using the selected rule and the cluster
                        DataflowTemplate model;
                        // A reused template keeps its ID and other settings, but its initial
                        // blocks are cleared so the rebuilt chain replaces the old one instead of
                        // being added next to it.
                        if (existingDataflow is not null && existingDataflow is DataflowTemplate)
                        {
                            model = existingDataflow as DataflowTemplate;
                            model.IntialProcessBlocks.Clear();
                            model.VisualizationWidgetOverride = trainingSet.VisualizationWidget;
                        }
                        else
                        {
                            // A new template takes the saved model file's name and is built from
                            // the audience definition.
                            model = new DataflowTemplate(modelFile.Name, def)
                            {
                                Description = "Auto generated audience to target AML-determined segments",
                                VisualizationWidgetOverride = trainingSet.VisualizationWidget,
                            };
                        }
                        // Builds the chain as a filter on the selection rule, then a modelling
                        // block holding the trained project, then one output processing block per
                        // output band. Each band gets its own processing block.
                        var filter = new BlockFilter(selection, selection.Name);
                        model.IntialProcessBlocks.Add(filter);
                        var modelProj = new BlockModellingProject(modelFile.Name) { ModelProjectDetails = aiProject };
                        filter.AddChild(modelProj);
                        foreach (var outputBand in aiProject.OutputBands)
                        {
                            modelProj.Bands.Add(new BlockOutputDataProcessing(outputBand.Name, modelProj)
                            {
                                OutputBands = new OrderedCollection<Attribute.IAttributeBand>
                                {
                                    outputBand
                                },
                            });
                        }
                        // The widget is taken from the training set first, then the audience
                        // definition, then the session's root definitions. If none of them has
                        // one, neither the result nor the project gets a widget.
                        if (trainingSet.VisualizationWidget is not null)
                        {
                            finalResult.VizualizationWidgetFileID = trainingSet.VisualizationWidget.ID;
                            aiProject.VisualizationWidget = trainingSet.VisualizationWidget;
                        }
                        else if (def.VisualizationWidget is not null)
                        {
                            finalResult.VizualizationWidgetFileID = def.VisualizationWidget.ID;
                            aiProject.VisualizationWidget = def.VisualizationWidget;
                        }
                        else
                        {
                            var defRoot = Session.GetSerializationCollection(typeof(DataflowTemplateDefinitions)) as DataflowTemplateDefinitions;
                            if (defRoot?.VisualizationWidget is not null)
                            {
                                finalResult.VizualizationWidgetFileID = defRoot.VisualizationWidget.ID;
                                aiProject.VisualizationWidget = defRoot.VisualizationWidget;
                            }
                        }

                        dataflow = model;
                    }

                    // Create audience based on who is in the cluster
                    if (dataflow is not null)
                    {
                        // The designer diagram is set before saving so that it is stored in the
                        // dataflow file.
                        SetDiagramFromDataflow(dataflow);

                        FileStorageItem dataflowItem = null;
                        using (var ctx = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                        {
                            // A dataflow reused from an earlier run overwrites its existing file
                            // by ID. A new one gets a spaced-out name, without the 100-character
                            // cut, and is saved into the model project folder.
                            if (existingDataflow is null)
                            {
                                // Create file
                                dataflowItem = new FileStorageItem(dataflow);
                                dataflowItem.Name = Regex.Replace(dataflowItem.Name, @"(?<=[a-z])([A-Z])", " $1", RegexOptions.Compiled).Trim();
                                dataflowItem = ctx.SaveNewFile(dataflowItem, userName, trainingSet.ModelProjectFolderID!.Value);
                                ctx.SubmitChanges();
                            }
                            else
                            {
                                var f = ctx.SaveExistingFile(ctx.GetFile(dataflow.ID, false, false), dataflow, userName, null);
                                ctx.SubmitChanges();
                                dataflowItem = ctx.GetFileItem(f);
                            }

                            finalResult.AudienceID = dataflowItem.ID;
                            _logs.AppendLine($"Saved audience '{dataflowItem.Name}'");
                        }

                        // Sampling keeps its defaults unless the training set sets a test limit,
                        // which is then applied as a volume limit. Convert.ToInt32 throws for
                        // values outside the int range, and that error reaches the outer catch.
                        var testConfig = new DataflowSampleParameters();
                        if (trainingSet.InitialAudienceTestLimit != null)
                        {
                            testConfig.IsEnabled = true;
                            testConfig.SampleMode = Resonance.DataSampler.ePercentVolume.Volume;
                            testConfig.Value = Convert.ToInt32(trainingSet.InitialAudienceTestLimit);
                        }

                        // Metadata passed to the test workflow. The model project file ID is
                        // included as a non-display Guid value, and the status message appears
                        // only when it is not blank.
                        var vizArguments = new List<VizMeta>
                        {
                            new VizMeta { Name = "AML Project Name", Value = aiProject.ProjectName },
                            new VizMeta { Name = "Training Status", Value = aiProject.ModelStatus },
                        };
                        if (string.IsNullOrWhiteSpace(aiProject.StatusMessage) == false)
                        {
                            vizArguments.Add(new VizMeta { Name = "Status Message", Value = aiProject.StatusMessage });
                        }
                        vizArguments.Add(new VizMeta { Name = "Fitness Score", Value = aiProject.ModelFitScore.ToString() });
                        vizArguments.Add(new VizMeta { Name = "ModelProjectID", GuidValue = finalResult.ModelProjectFileID, IsNonDisplayProperty = true });

                        var dataflowTestParams = dataflow.GetDataflowAssociation(testConfig, vizArguments);
                        // Starts the dataflow as an "Audience Test" workflow, using an API context
                        // built for the job's user. The returned instance ID and status drive the
                        // polling loop below.
                        var testWorkflowResults = APIExecutionHelper.ActivateWorkflowAssociation(
                            GetAPIContext(connectionDetails.ConnectionStrings, userName),
                            connectionDetails.ConnectionStrings,
                            new WorkflowActivationArguments(dataflow.ID, dataflow.Name, dataflowTestParams, "Audience Test"));

                        // The instance ID is recorded before polling, so the result carries it
                        // even if the test later fails or times out.
                        finalResult.ResultsWorkflowAssociationInstanceID = testWorkflowResults.workflowAssociationInstanceID;

                        // Update the model project with a link to the audience
                        using (var ctx = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                        {
                            // The project file is saved again with the audience file ID and
                            // workflow instance ID. A later reuse run relies on
                            // AudienceResultsFileID to find the audience.
                            aiProject.AudienceResultsFileID = dataflowItem.ID;
                            aiProject.AudienceResultsWorkflowAssociationInstanceID = testWorkflowResults.workflowAssociationInstanceID;
                            ctx.SaveExistingFile(
                                ctx.GetFile(aiProject.ID, false, false),
                                aiProject,
                                userName,
                                null);
                            ctx.SubmitChanges();
                        }

                        AddLogMessage(connectionDetails.ConnectionStrings.OperationDatabase, $"Test audience is running, ID: {testWorkflowResults.workflowAssociationInstanceID}", jobID);
                        // Polls every five seconds, with a fresh operations context each time,
                        // until the workflow reaches a completed, failed, stopped or terminated
                        // status, or 30 minutes pass. The job thread is blocked for the whole
                        // wait.
                        var startTestRun = DateTime.Now;
                        while (testWorkflowResults.Status != WorkflowInstanceStatus.TestCompleted &&
                            testWorkflowResults.Status != WorkflowInstanceStatus.Completed &&
                            testWorkflowResults.Status != WorkflowInstanceStatus.TestFailed &&
                            testWorkflowResults.Status != WorkflowInstanceStatus.Failed &&
                            testWorkflowResults.Status != WorkflowInstanceStatus.Stopped &&
                            testWorkflowResults.Status != WorkflowInstanceStatus.Terminated &&
                            DateTime.Now.Subtract(startTestRun).TotalMinutes < 30)
                        {
                            Thread.Sleep(5000);
                            using (var ctx = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase, false, false))
                            {
                                testWorkflowResults = WorkflowHelper.GetWorkflowInstanceStatus(
                                    connectionDetails.ConnectionStrings.ClientAccess,
                                    ctx,
                                    connectionDetails.ConnectionStrings.ClientID,
                                    testWorkflowResults.workflowAssociationInstanceID);
                            }
                        }
                        // The outcome is only logged. A failed or timed-out test still returns the
                        // result, including its workflow instance ID.
                        if (testWorkflowResults.Status == WorkflowInstanceStatus.Completed ||
                            testWorkflowResults.Status == WorkflowInstanceStatus.TestCompleted)
                        {
                            _logs.AppendLine("Audience completed successfully");
                        }
                        else if (testWorkflowResults.Status == WorkflowInstanceStatus.Failed ||
                            testWorkflowResults.Status == WorkflowInstanceStatus.TestFailed ||
                            testWorkflowResults.Status == WorkflowInstanceStatus.Stopped ||
                            testWorkflowResults.Status == WorkflowInstanceStatus.Terminated)
                        {
                            _logs.AppendLine($"Audience execution finished unexpectedly with a status of {testWorkflowResults.Status.ToString()}");
                        }
                        else
                        {
                            _logs.AppendLine($"Audience execution timed out");
                        }
                    }
                }

                return finalResult;
            }
            catch (Exception ex)
            {
                // Logging the failure is best effort, so an error while logging cannot replace the
                // original exception. The original exception is then rethrown with its stack
                // intact.
                try
                {
                    AddLogMessage(connectionDetails.ConnectionStrings.OperationDatabase, $"Job failed, {ex.Message}", jobID);
                }
                catch
                {
                }
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends the message to _logs and sends both the full accumulated text and the latest
        /// message to UpdateLog. Any error is swallowed so that logging never stops the job.
        /// </summary>
        private void AddLogMessage(string opsConnection, string message, int jobID)
        {
            try
            {
                _logs.AppendLine(message);
                UpdateLog(opsConnection, jobID, _logs.ToString(), message);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lays out a designer diagram with one element for the dataflow's initial block and one
        /// for its first child, joined by a single connection. Blocks deeper in the chain get no
        /// element.
        /// </summary>
        private void SetDiagramFromDataflow(IAudience dataflow)
        {
            try
            {
                var diagram = new DesignerDiagram
                {
                    ZoomLevel = 1d,
                };

                var firstBlock = dataflow.IntialProcessBlock;
                // A dataflow with no initial block keeps whatever diagram it already has.
                if (firstBlock is null)
                {
                    return;
                }

                var secondBlock = firstBlock.Children.FirstOrDefault();

                diagram.Elements.Add(
                    new DesignerDiagramElement
                    {
                        AssemblyName = "PelneRex.Resonance.Client",
                        ObjectTypeName = GetDiagramObjectType(firstBlock),
                        Left = 135d,
                        Top = 120d,
                        Width = 270d,
                        Height = 120d,
                        IsCollapsed = false,
                        ExpandedHeight = 0d,
                        ZIndex = 0,
                        ImageSource = string.Empty,
                        Text = string.Empty,
                        ObjectID = firstBlock.ID,
                        ExtraData = string.Empty,
                    }
                    );

                // Both elements are 270 wide and sit at left 135 and 570, which leaves a gap of
                // 570 - 405 = 165. With no child, only the first element is placed and no
                // connection is added.
                if (secondBlock is not null)
                {
                    diagram.Elements.Add(
                        new DesignerDiagramElement
                        {
                            AssemblyName = "PelneRex.Resonance.Client",
                            ObjectTypeName = GetDiagramObjectType(secondBlock),
                            Left = 570d,
                            Top = 120d,
                            Width = 270d,
                            Height = 270d,
                            IsCollapsed = false,
                            ExpandedHeight = 0d,
                            ZIndex = 0,
                            ImageSource = string.Empty,
                            Text = string.Empty,
                            ObjectID = secondBlock.ID,
                            ExtraData = string.Empty,
                        }
                        );

                    diagram.Connections.Add(
                        new DesignerDiagramConnection
                        {
                            SourceID = firstBlock.ID,
                            SinkID = secondBlock.ID,
                        }
                        );
                }

                dataflow.Diagram = diagram;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Maps a block to the client panel type name used by the designer. Modelling and document
        /// block types get their own panels; every other type falls back to the filter panel.
        /// </summary>
        private string GetDiagramObjectType(IBlock block)
        {
            var objectTypeName = "PelneRex.Resonance.Client.DataflowDesigner.ProcessFilterPanel";
            if (block is BlockModellingProject)
            {
                objectTypeName = "PelneRex.Resonance.Client.DataflowDesigner.ProcessModelScoringPanel";
            }
            else if (block is BlockDocFilter)
            {
                objectTypeName = "PelneRex.Resonance.Client.DataflowDesigner.ProcessDocFilterPanel";
            }
            else if (block is BlockDocModellingProject)
            {
                objectTypeName = "PelneRex.Resonance.Client.DataflowDesigner.ProcessDocModelScoringPanel";
            }
            return objectTypeName;
        }

        /// <summary>
        /// Builds the context for the workflow activation call: the client access connection, the
        /// job's user name with an empty user ID, and auditing turned off.
        /// </summary>
        private APIContext GetAPIContext(
            ConnectionStrings connStrings,
            string userName)
        {
            return new APIContext
            {
                ClusterConnectionString = connStrings.ClientAccess,
                UserID = Guid.Empty,
                UserName=userName,
                ClientID = connStrings.ClientID,
                SupportsAuditing = false,
            };
        }

        /// <summary>
        /// Relays a command request from the nested export job through this job's RequestCommand,
        /// passing back both the result and the error.
        /// </summary>
        private void ExportJob_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            args.Result = RequestCommand(args.Command, out var error);
            args.Error = error;
        }
    }
}
