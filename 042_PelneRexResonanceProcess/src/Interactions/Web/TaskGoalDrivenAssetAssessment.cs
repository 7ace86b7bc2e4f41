/*
 * Runs a scheduled assessment of goal-driven published assets. It first switches off active
 * records past their expiry date. It then collects the active records whose test phase has ended
 * and whose next assessment is due, and builds one run per page-history and publish pair, with
 * conversion figures read from the published results. Each run is assessed either by A/B
 * significance testing against a base group or by training and uploading a machine-learning model,
 * chosen by the record's optimization type. The resulting XML is written back to the record with
 * the assessment date, and the record is either rescheduled or deactivated.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using System.Linq;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.ModelService;
using System.IO;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Tasks;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.DatabaseMapping;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// PerformTask is the entry point; the private methods below are called from it, first to
    /// collect conversions per record, then to assess each queued run.
    /// </summary>
    public class TaskGoalDrivenAssetAssessment : TaskProcessorDataWarehouseBase
    {

        /// <summary>
        /// Uses one data context to read, expire and queue records, then a new context per run for
        /// the write-back, so one run that fails to save does not discard what other runs saved.
        /// </summary>
        public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                XElement taskDetails = ContextHelper.ConvertStringtoXML(task.TaskDetails);
                if (taskDetails != null && taskDetails.Attribute("lastUpdate") != null)
                {
                    DateTime lastUpdate;
                    DateTime.TryParse(taskDetails.Attribute("lastUpdate").Value, out lastUpdate);
                }

                // now is captured at the start and written into the closing task details, so the
                // recorded lastUpdate is when this pass began, not when it finished.
                DateTime now = DateTime.Now;
                XElement newTask = new XElement("Task");
                newTask.SetAttributeValue("lastUpdate", DateTime.Now.ToString("s"));
                // If an exception escapes later, this element remains the task's details.
                task.TaskDetails = newTask.ToString();


                // runPageList holds one run per PageHistoryID and PublishID pair;
                // storedDetailsByRun maps each run object to the Details XML saved by the previous
                // assessment.
                List<GoalAssetModelRun> runPageList = new List<GoalAssetModelRun>();
                Dictionary<GoalAssetModelRun, XElement> storedDetailsByRun = new Dictionary<GoalAssetModelRun, XElement>();

                using (WebPublishingDataContext datacontext = new WebPublishingDataContext(connectionStrings.OperationDatabase))
                {
                    // Expired records are deactivated and saved before the due-record query runs,
                    // so they are not assessed in this pass.
                    List<op_PublishGoalDrivenAsset> expiredGoals = datacontext.op_PublishGoalDrivenAssets
                        .Where(details => details.IsActive && details.ExpiryDate < DateTime.UtcNow).ToList();

                    if (expiredGoals.Any())
                    {
                        foreach (op_PublishGoalDrivenAsset goal in expiredGoals)
                        {
                            goal.IsActive = false;
                        }
                        datacontext.SubmitChanges();
                    }

                    // A record is due when it is active, its test phase ended before now (UTC),
                    // and it has either never been scheduled or its next assessment time has
                    // passed.
                    foreach (op_PublishGoalDrivenAsset gaDetail in datacontext.op_PublishGoalDrivenAssets.Where(details => details.IsActive && details.EndTestPhaseDate < DateTime.UtcNow
                    && (!details.NextGoalAssessmentDate.HasValue || details.NextGoalAssessmentDate < DateTime.UtcNow)).ToList())
                    {
                        // newModelDetails is a fresh goalConversions element with one
                        // conversionResult child per parsed index; it becomes the run's Details
                        // and, after assessment, the stored Details.
                        List<ConversionResult> convDetails = GetConversionDetails(datacontext, gaDetail, out XElement newModelDetails, out DateTime lastUpdate);
                        GoalDrivenAssetMode mode = GoalDrivenAssetMode.ABTesting;
                        // On a failed parse, Enum.TryParse sets mode to the enum's zero value,
                        // replacing the ABTesting initialiser.
                        Enum.TryParse(gaDetail.OptimizationType, out mode);

                        // Only the first record in query order for a given PageHistoryID and
                        // PublishID is queued; later duplicates are skipped.
                        if (!runPageList.Any(toRun => toRun.PublishedInstanceID == gaDetail.PageHistoryID && toRun.PublishID == gaDetail.PublishID))
                        {
                            runPageList.Add(new GoalAssetModelRun
                            {
                                PublishID = gaDetail.PublishID,
                                ObjectID = gaDetail.ObjectID,
                                PublishedInstanceID = gaDetail.PageHistoryID,
                                Mode = mode,
                                Details = newModelDetails,
                                DataProfileDetails = gaDetail.ModelProfile,
                                IsDirectContentPublish = gaDetail.IsDirectPublish,
                                IsContentCached = gaDetail.IsContentCached,
                                ConversionResults = convDetails
                            });
                            // The previous Details is kept beside the run because the run's own
                            // Details is the new goalConversions element that will replace it.
                            storedDetailsByRun[runPageList[runPageList.Count - 1]] = ContextHelper.ConvertStringtoXML(gaDetail.Details);
                        }

                    }
                }

                if (clientID == null)
                {
                    // Replaces a null client so the later .Value call in the A/B branch does not
                    // throw.
                    clientID = Guid.Empty;
                }


                foreach (GoalAssetModelRun goalAsset in runPageList)
                {

                    try
                    {
                        // A missing entry gives null, which the A/B assessment treats as having no
                        // earlier winner.
                        XElement goalAssetDetails = storedDetailsByRun.TryGetValue(goalAsset, out XElement storedDetails) ? storedDetails : null;
                        // recordGoalRun defaults to true, so a mode matching neither case still
                        // reschedules; isModelReady stays false unless the ML path reaches its
                        // upload.
                        bool recordGoalRun = true;
                        bool isModelReady = false;
                        switch (goalAsset.Mode)
                        {
                            case GoalDrivenAssetMode.ABTesting:
                                // goalAssetDetails is the details stored by the previous run, so a
                                // winningIndex chosen earlier is carried forward here.
                                recordGoalRun = this.PerformABTestExecution(connectionStrings.OperationDatabase, goalAssetDetails, goalAsset, clientID.Value);
                                break;
                            case GoalDrivenAssetMode.MachineLearning:
                                recordGoalRun = this.PerformMLTestExecution(connectionStrings, goalAsset, out isModelReady);
                                break;
                        }

                        using (WebPublishingDataContext datacontext = new WebPublishingDataContext(connectionStrings.OperationDatabase))
                        {
                            // The record is re-read in a fresh context; if it no longer exists
                            // nothing is changed, though SubmitChanges still runs.
                            op_PublishGoalDrivenAsset updateRun = datacontext.op_PublishGoalDrivenAssets.Where(details => details.PageHistoryID == goalAsset.PublishedInstanceID && details.PublishID == goalAsset.PublishID).FirstOrDefault();

                            if (updateRun != null)
                            {
                                // The saved XML carries whatever state, details, winningIndex and
                                // per-result attributes the assessment added, and is read back as
                                // the previous details next pass.
                                updateRun.Details = ContextHelper.ConvertXMLtoString(goalAsset.Details);
                                updateRun.LastGoalAssessmentDate = DateTime.UtcNow;
                                updateRun.IsMLModelReady = isModelReady;
                                if (recordGoalRun)
                                {
                                    // AssementInterval is in hours: a value of 24 sets the next
                                    // assessment one day after this one.
                                    updateRun.NextGoalAssessmentDate = DateTime.UtcNow.AddHours(updateRun.AssementInterval);
                                }
                                else
                                {
                                    // A false result only comes from the A/B path when a winner
                                    // was chosen and continuous testing is 0 or less; the record
                                    // then stops being assessed.
                                    updateRun.NextGoalAssessmentDate = null;
                                    updateRun.IsActive = false;
                                }
                            }

                            datacontext.SubmitChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-run failures are logged and swallowed so the other runs still
                        // proceed; the failed record keeps its old dates and so stays due for the
                        // next pass.
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                }

                XElement taskEnd = new XElement("task");
                taskEnd.SetAttributeValue("lastUpdate", now.ToString("s"));
                task.TaskDetails = taskEnd.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Failures outside the per-run loop, such as in collection or expiry, are logged
                // and then propagated to the caller.
                throw;
            }
        }

        /// <summary>
        /// Builds the per-index conversion list and its XML mirror from the published results of
        /// the history the record refers to. Direct publishes use PageHistoryID as the history ID,
        /// while others go through the page/content lookup to reach the content history. When no
        /// history is found, it returns an empty list, an empty goalConversions element and
        /// lastUpdate set to now.
        /// </summary>
        private List<ConversionResult> GetConversionDetails(WebPublishingDataContext datacontext, op_PublishGoalDrivenAsset goalAsset, out XElement newModelDetails, out DateTime lastUpdate)
        {
            try
            {
                List<ConversionResult> conversions = new List<ConversionResult>();
                newModelDetails = new XElement("goalConversions");
                lastUpdate = DateTime.Now;
                op_PublishHistory? dsHistory = null;
                if (goalAsset.IsDirectPublish)
                {
                    dsHistory = datacontext.op_PublishHistories
                        .Include(h => h.op_PublishResults)
                        .FirstOrDefault(history => history.HistoryID == goalAsset.PageHistoryID);
                }
                else
                {
                    var lkup = datacontext.op_PublishPageContentLookups
                        .Where(lkUp => lkUp.WebPageHistoryID == goalAsset.PageHistoryID && lkUp.ContentPublishID == goalAsset.PublishID)
                        .FirstOrDefault();
                    if (lkup != null)
                    {
                        dsHistory = datacontext.op_PublishHistories
                        .Include(h => h.op_PublishResults)
                        .FirstOrDefault(history => history.HistoryID == lkup.ContentHistoryID);
                    }
                }
                if (dsHistory == null)
                {
                    return conversions;
                }
                // The instance is rebuilt from the history with empty result containers, and its
                // totals are reset before any summary is read.
                PublishedInstance dsInstance = WebPublishingHelper.GetPublishedInstance(datacontext, dsHistory, new PublishedResults(), new PublishedResults(), null, null, null);

                dsInstance.ResultSummary.ResetTotalCounts();
                // Prefers a result named after the goal and flagged as a goal, then falls back to
                // any result with that name.
                PublishedResultSummary? instanceResultGoalSummary = dsInstance.ResultSummary.Results.Where(instanceRes => instanceRes.Name == goalAsset.GoalName && instanceRes.IsGoal).FirstOrDefault();

                if (instanceResultGoalSummary == null)
                {
                    instanceResultGoalSummary = dsInstance.ResultSummary.Results.Where(instanceRes => instanceRes.Name == goalAsset.GoalName).FirstOrDefault();
                }

                if (instanceResultGoalSummary != null)
                {
                    lastUpdate = instanceResultGoalSummary.LastUpdateDate;
                    // Breakdowns are ordered by name as strings, so "10" sorts before "2"; this
                    // order is the order of the list and of the XML children.
                    foreach (PublishedResultBreakdownItem res in instanceResultGoalSummary.ResultItems.OrderBy(res => res.BreakdownName))
                    {
                        // Only breakdowns whose name parses as an integer and that have a goal
                        // universe count are taken; the integer becomes the result's Index.
                        if (res.TotalGoalUniverse.HasValue && Int32.TryParse(res.BreakdownName, out var index))
                        {
                            // Total is the goal universe and GoalCount the goal value; for
                            // example, universe 400 and value 20 give a rate of 0.05.
                            ConversionResult conversion = new ConversionResult()
                            {
                                Index = index,
                                Total = (Int32)res.TotalGoalUniverse.Value,
                                GoalCount = (Int32)res.TotalValue
                            };
                            conversions.Add(conversion);

                            XElement conversionElements = new XElement("conversionResult");
                            conversionElements.SetAttributeValue("index", conversion.Index);
                            conversionElements.SetAttributeValue("total", conversion.Total);
                            conversionElements.SetAttributeValue("conversion", conversion.GoalCount);
                            conversionElements.SetAttributeValue("rate", conversion.ConversionRate.ToString());
                            newModelDetails.Add(conversionElements);

                            // The same XElement is kept on the result so the A/B pass can add
                            // IsBase and zScore attributes that then appear in the saved Details.
                            conversion.Details = conversionElements;
                        }

                    }
                }

                // A second summary, matched by ResultTypeID equal to PublishID, adds indices that
                // the goal summary lacked, using its value as Total and zero conversions, so those
                // groups still take part with rate 0.
                instanceResultGoalSummary = dsInstance.ResultSummary.Results.Where(instanceRes => instanceRes.ResultTypeID == goalAsset.PublishID).FirstOrDefault();

                if (instanceResultGoalSummary != null)
                {
                    foreach (PublishedResultBreakdownItem res in instanceResultGoalSummary.ResultItems.OrderBy(res => res.BreakdownName))
                    {
                        if (Int32.TryParse(res.BreakdownName, out var index) && !conversions.Where(res => res.Index == index).Any())
                        {
                            ConversionResult conversion = new ConversionResult()
                            {
                                Index = index,
                                Total = (Int32)res.TotalValue,
                                GoalCount = 0
                            };
                            conversions.Add(conversion);

                            XElement conversionElements = new XElement("conversionResult");
                            conversionElements.SetAttributeValue("index", conversion.Index);
                            conversionElements.SetAttributeValue("total", conversion.Total);
                            conversionElements.SetAttributeValue("conversion", conversion.GoalCount);
                            conversionElements.SetAttributeValue("rate", conversion.ConversionRate.ToString());
                            newModelDetails.Add(conversionElements);

                            conversion.Details = conversionElements;
                        }

                    }
                }
                return conversions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Trains and uploads a model for one run. Each failed precondition (no profile, unreadable
        /// profile, no export path, missing export or goal CSV, upload directory that can't be
        /// created, no service address, unhealthy service) writes state "No Model Available" and a
        /// reason into run.Details and returns true, so the record is rescheduled. isMLModelReady
        /// is set true only once the training output exists, just before upload. Every path either
        /// returns true or throws.
        /// </summary>
        private bool PerformMLTestExecution(ConnectionStrings connectionStrings, GoalAssetModelRun run, out bool isMLModelReady)
        {
            try
            {
                // This is the same element as run.Details, so attributes set here are what
                // PerformTask saves.
                XElement goalAssetDetails = run.Details;
                isMLModelReady = false;

                if (string.IsNullOrWhiteSpace(run.DataProfileDetails))
                {
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", "Data profile not yet created");
                    return true;
                }

                ModelDataProfile? dataProfiles = null;
                try
                {
                    dataProfiles = JsonConvert.DeserializeObject<ModelDataProfile>(run.DataProfileDetails);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", "Error deserializing data profile");
                    return true;
                }

                if (string.IsNullOrWhiteSpace(dataProfiles.ExportPath))
                {
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", "Export file path not found");
                    return true;
                }

                string exportFile = string.Empty;

                // Direct publishes name files by PublishID alone, others by PublishID and
                // instance; for example, publish 12 with instance 7 gives 12_7.csv and
                // 12_7_goal.csv.
                if (run.IsDirectContentPublish)
                {
                    exportFile = System.IO.Path.Combine(dataProfiles.ExportPath, String.Format("{0}.csv", run.PublishID));
                }
                else
                {
                    exportFile = System.IO.Path.Combine(dataProfiles.ExportPath, String.Format("{0}_{1}.csv", run.PublishID, run.PublishedInstanceID));
                }

                if (!System.IO.File.Exists(exportFile))
                {
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", "Export file not found");
                    return true;
                }

                string goalFile = string.Empty;
                if (run.IsDirectContentPublish)
                {
                    goalFile = Path.Combine(dataProfiles.ExportPath, String.Format("{0}_goal.csv", run.PublishID));
                }
                else
                {
                    goalFile = Path.Combine(dataProfiles.ExportPath, String.Format("{0}_{1}_goal.csv", run.PublishID, run.PublishedInstanceID));
                }

                if (!System.IO.File.Exists(goalFile))
                {
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", "Export goal file not found");
                    return true;
                }

                // The indexer lookups below throw if the upload directory key is absent; that
                // exception reaches the outer catch and is rethrown.
                IDictionary<string, object> projectSettings = ConfigurationHelper.GetValues(connectionStrings.OperationDatabase, new List<string>() { "DataManagementDataConnection", "DataManagementUploadDirectory" });

                if (!Directory.Exists((String)projectSettings["DataManagementUploadDirectory"]))
                {
                    try
                    {
                        Directory.CreateDirectory((String)projectSettings["DataManagementUploadDirectory"]);

                    }
                    catch (Exception ex)
                    {
                        goalAssetDetails.SetAttributeValue("state", "No Model Available");
                        goalAssetDetails.SetAttributeValue("details", "Unable to create data managment upload directory");

                        LoggerHelper.Log(String.Format("Unable to create data managment upload directory '{0}'. {1}", (string)projectSettings["DataManagementUploadDirectory"], ex.Message), System.Diagnostics.TraceEventType.Error, "Business Error");
                        return true;
                    }
                }

                string username = PelneRex.Shared.AppSettingsConfig.MercurySettings?.Username;
                string password = PelneRex.Shared.AppSettingsConfig.MercurySettings?.Password;

                string deploymentID = connectionStrings.MercuryClientID.ToString();
                // The deployment ID passed to the model service is the MercuryClientID from the
                // connection strings.
                ModelServiceClient modelService = new ModelServiceClient(PelneRex.Shared.AppSettingsConfig.MercurySettings?.Address, username, password, deploymentID);

                if (String.IsNullOrWhiteSpace(modelService.ServiceAddress))
                {
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", "Goal smart asset web service address has not been configured");
                    return true;
                }

                PelneRex.Resonance.Web.Shared.ModelService.Models.MercuryHealthCheck healthCheck = modelService.GetHealthCheck();
                if (!healthCheck.Connectivity || !healthCheck.ServiceAvailability)
                {
                    goalAssetDetails.SetAttributeValue("state", "No Model Available");
                    goalAssetDetails.SetAttributeValue("details", healthCheck.ErrorMessage);
                    return true;
                }

                // The training project runs immediately through a data management command, with
                // the output, profile and goal paths passed as project parameters.
                RunDataManagementJobCommand command = DataManagementCommandHelper.GetDMRunCommand(connectionStrings.OperationDatabase);
                command.ProjectPath = "/PelneRex/Interaction/Machine Learning/GoalDrivenAssetModelTraining";
                command.Location = Location.Immediate;

                string outputExtension = string.Empty;

                if (run.IsDirectContentPublish)
                {
                    // The output file name mirrors the export naming: the PublishID alone for
                    // direct publishes, otherwise PublishID_instance.
                    outputExtension = run.PublishID.ToString();
                }
                else
                {
                    outputExtension = run.PublishID.ToString() + "_" + run.PublishedInstanceID.ToString();
                }

                var outputFile = outputExtension;
                var outputFilePath = Path.Combine((string)projectSettings["DataManagementUploadDirectory"], outputFile);

                command.ProjectParameters.Add("outputfile", outputFilePath);
                // Path.Combine returns its second argument unchanged when that argument is rooted,
                // so an absolute export or goal path is passed through as is.
                command.ProjectParameters.Add("profilefile", Path.Combine((string)projectSettings["DataManagementUploadDirectory"], exportFile));
                command.ProjectParameters.Add("goalfile", Path.Combine((string)projectSettings["DataManagementUploadDirectory"], goalFile));
                // RequestCommand reports failure through handledException instead of throwing;
                // rethrowing it sends it through the outer catch to PerformTask's per-run handler.
                RequestCommand(command, out var handledException);

                if (handledException != null)
                {
                    throw handledException;
                }


                // Without an output file there are no weights to upload; the record is still
                // rescheduled.
                if (!System.IO.File.Exists(outputFilePath))
                {

                    goalAssetDetails.SetAttributeValue("state", "Model not viable");
                    goalAssetDetails.SetAttributeValue("details", "Output weights not available");
                    return true;
                }

                isMLModelReady = true;

                var path = Path.Combine((string)projectSettings["DataManagementUploadDirectory"], outputFile);
                modelService.UploadModel(path, outputExtension);


                if (run.IsDirectContentPublish)
                {
                    // Direct publishes pass 0 as the instance ID.
                    InteractionAPIService.SetMLModelStatus(connectionStrings.OperationDatabase, connectionStrings.ClientID, 0, run.PublishID, run.IsContentCached, run.DataProfileDetails);
                }
                else
                {
                    InteractionAPIService.SetMLModelStatus(connectionStrings.OperationDatabase, connectionStrings.ClientID, run.PublishedInstanceID, run.PublishID, run.IsContentCached, run.DataProfileDetails);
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
        /// Chooses a base group, computes each other group's z-score against it, and publishes a
        /// winner when one clears the threshold for the asset's significance level. lastDetails is
        /// the Details saved by the previous assessment; its winningIndex, when it matches a
        /// current result, becomes both the base and the fallback winner. The method returns false
        /// only after a winner is chosen and the asset's continuous-test value is 0 or less.
        /// </summary>
        private bool PerformABTestExecution(string opsConnection, XElement lastDetails, GoalAssetModelRun run, Guid clientID)
        {
            try
            {
                XElement goalAssetDetails = run.Details;

                List<ConversionResult> convDetails = run.ConversionResults;

                bool recordGoalRun = true;

                // Fewer than two indexed results leave nothing to compare; the record is
                // rescheduled.
                if (convDetails.Count < 2)
                {
                    goalAssetDetails.SetAttributeValue("state", "No Winner");
                    goalAssetDetails.SetAttributeValue("details", "At least two sets of conversion results are required");
                    return recordGoalRun;
                }

                ConversionResult? lastWinner = null;
                ConversionResult? currentWinner = null;


                if (lastDetails != null && lastDetails.Attribute("winningIndex") != null)
                {
                    // The saved winningIndex is matched to a current Index as a string; if none
                    // matches, both stay null and a new base is picked below.
                    currentWinner = convDetails.Where(conv => conv.Index.ToString().Equals(lastDetails.Attribute("winningIndex").Value, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    lastWinner = currentWinner;
                }

                if (lastWinner == null)
                {
                    // Base pick: with totals A 1000, B 500, C 800 and A also having the top rate,
                    // A is excluded and C, the next largest total, is the base; otherwise the
                    // largest-total group is the base. Ties go to the earlier item in list order.
                    ConversionResult highestUniverse = convDetails.OrderByDescending(c => c.Total).First();
                    ConversionResult highestConversion = convDetails.OrderByDescending(c => c.ConversionRate).First();
                    if (highestUniverse == highestConversion)
                    {
                        lastWinner = convDetails.Where(res => res.Index != highestConversion.Index).OrderByDescending(res => res.Total).First();
                    }
                    else
                    {
                        lastWinner = highestUniverse;
                    }                    
                }

                // A zero-total base would give a 0/0 variance term, so the pass ends with no
                // winner.
                if (lastWinner.Total == 0)
                {
                    goalAssetDetails.SetAttributeValue("state", "No Winner");
                    goalAssetDetails.SetAttributeValue("details", "Zero records for base comparison group");
                    return recordGoalRun;
                }
                // These defaults apply when the stored asset can't be loaded or isn't a
                // GoalDrivenAsset; load errors are logged and swallowed.
                GoalAssetSignificanceLevel significanceLevel = GoalAssetSignificanceLevel.Percent75;
                int continousTest = 10;
                try
                {
                    ISerializor serializationObject = new StorageDataContext(opsConnection).GetSerializationObject(run.ObjectID);


                    if (serializationObject is GoalDrivenAsset)
                    {
                        significanceLevel = (serializationObject as GoalDrivenAsset).SignificanceThreshold;
                        continousTest = (serializationObject as GoalDrivenAsset).PercentContinousTest;
                    }

                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }



                // Each value is the one-sided standard normal critical z for the named level, such
                // as 1.644 for 95%; unlisted levels use the 75% value.
                double zTarget = 0;
                switch (significanceLevel)
                {
                    case GoalAssetSignificanceLevel.Percent75:
                        zTarget = 0.675;
                        break;
                    case GoalAssetSignificanceLevel.Percent80:
                        zTarget = 0.841;
                        break;
                    case GoalAssetSignificanceLevel.Percent85:
                        zTarget = 1.036;
                        break;
                    case GoalAssetSignificanceLevel.Percent90:
                        zTarget = 1.281;
                        break;
                    case GoalAssetSignificanceLevel.Percent95:
                        zTarget = 1.644;
                        break;
                    case GoalAssetSignificanceLevel.Percent99:
                        zTarget = 2.326;
                        break;
                    default:
                        zTarget = 0.675;
                        break;
                }

                ConversionResult? winner = null;

                foreach (var result in convDetails)
                {
                    if (result == lastWinner)
                    {
                        result.Details.SetAttributeValue("IsBase", "1");
                    }
                    else
                    {
                        result.Details.SetAttributeValue("IsBase", "0");
                        double zScore = 0;

                        // A group with Total 0 keeps a z of 0 and cannot clear any of the positive
                        // thresholds.
                        if (result.Total > 0)
                        {
                            // Two-proportion z-test: with a base rate of 0.10 over 1000 and a
                            // group rate of 0.13 over 1000, the variances are 0.0001131 and
                            // 0.00009, their sum's root is about 0.01425, and z is about 2.105,
                            // which clears 95% but not 99%.
                            double rateDifference = result.ConversionRate - lastWinner.ConversionRate;
                            double variantVariance = result.ConversionRate * (1 - result.ConversionRate) / result.Total;
                            double baseVariance = lastWinner.ConversionRate * (1 - lastWinner.ConversionRate) / lastWinner.Total;
                            zScore = rateDifference / (Math.Sqrt(variantVariance + baseVariance));
                        }

                        result.Details.SetAttributeValue("zScore", zScore.ToString());
                        result.ZScore = zScore;

                        // The first group above zTarget becomes the winner, and any later group
                        // with a higher z replaces it (that z is above zTarget too); the base is
                        // never a candidate.
                        if (winner != null && winner.ZScore < zScore)
                        {
                            winner = result;
                        }
                        else if (winner == null && zScore > zTarget)
                        {
                            winner = result;
                        }
                    }
                }


                // When no group clears the threshold but the previous winner was matched, that
                // winner is kept and republished; with neither, the record is rescheduled with no
                // winner.
                if (winner == null && currentWinner == null)
                {
                    goalAssetDetails.SetAttributeValue("state", "No Winner");
                    goalAssetDetails.SetAttributeValue("details", "No significant winner found");
                    return recordGoalRun;
                }
                else if (winner == null)
                {
                    winner = currentWinner;
                }

                goalAssetDetails.SetAttributeValue("state", "Winner Selected");
                goalAssetDetails.SetAttributeValue("details", "Winning content has been selected as significantly better than alternatives");

                // winningIndex is read back as lastDetails in the next pass, which makes this
                // winner the base there.
                goalAssetDetails.SetAttributeValue("winningIndex", winner.Index);

                // A positive continuous-test value keeps the record scheduled after a win; 0 or
                // less deactivates it in PerformTask.
                recordGoalRun = continousTest > 0;
                
                
                if (run.IsDirectContentPublish)
                {
                    // Direct publishes pass 0 as the instance ID.
                    InteractionAPIService.SetPageGoalWinner(opsConnection, clientID, 0, run.PublishID, winner.Index, run.IsContentCached);
                }
                else
                {
                    InteractionAPIService.SetPageGoalWinner(opsConnection, clientID, run.PublishedInstanceID, run.PublishID, winner.Index, run.IsContentCached);
                }

                return recordGoalRun;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            
        }
    }
}
