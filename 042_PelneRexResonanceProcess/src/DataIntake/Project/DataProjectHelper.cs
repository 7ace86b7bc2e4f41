/*
 * Works out where a data project stands from the history of its "Analyze file" and "Validate and
 * load file" client jobs, and reads back the results those jobs stored. GetLatestDataProjectStatus
 * builds a DataProjectStatusSummary, which the Can* checks then use to decide which action is
 * allowed next. The remaining methods read deserialized job results, validation records from the
 * audit database, and the first lines of an uploaded file for preview.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs.DataProjects;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Exceptions;
using System.Diagnostics;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    public static class DataProjectHelper
    {
        /// <summary>
        /// Looks up the ValidationResult whose ValidationInstanceID equals the project Guid in its
        /// default string form. Any exception is swallowed, so a null result can mean either no
        /// match or a failed query.
        /// </summary>
        public static ValidationResult GetDMValidationResult(string auditConnectionString, Guid projectID)
        {
            try
            {
                using (var context = PelneRex.Shared.DataModels.ContextHelper.GetClientAuditContext(auditConnectionString))
                {
                    var validationResult = context.ValidationResult.Where(result => result.ValidationInstanceID == projectID.ToString()).FirstOrDefault();
                    return validationResult;
                }
            }
            catch
            {
                return null;
            }


        }

        /// <summary>
        /// Upload data for the first time by using this method
        /// If process fails due to issues with data, you could call CanReanalyzeData on status update.
        /// </summary>
        public static bool CanUploadData(DataProjectStatusSummary statusSummary, DataProject project)
        {

            // Allowed only for the first instance of a project that is either new or has just been
            // analyzed. The project is checked for null and nothing more.
            if (statusSummary != null && project != null)
            {
                if (statusSummary.IsFirstInstance && (statusSummary.Status == DataProjectStatus.NewProject || statusSummary.Status == DataProjectStatus.FileAnalyzed))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Used after a first load has finished (IsFirstInstance false). It requires a project
        /// still in the Added persistence state, and the last outcome must be a load, a validation
        /// failure or a load failure.
        /// </summary>
        public static bool CanUploadDataForSubsequentInstance(DataProjectStatusSummary statusSummary, DataProject project)
        {
            if (statusSummary != null && project != null && project.PersistanceState == ePersistanceState.Added)
            {
                if (!statusSummary.IsFirstInstance && (statusSummary.Status == DataProjectStatus.FileLoaded || statusSummary.Status == DataProjectStatus.ValidateFailed || statusSummary.Status == DataProjectStatus.LoadFailed))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CanReanalyzeData(DataProjectStatusSummary statusSummary, DataProject project)
        {
            // Re-analysis stays open for a first instance in the Added state after analysis, after
            // any failure, or after an analysis failure. AnalyzeFailed is accepted here but not by
            // CanValidateAndLoadData.
            if (statusSummary != null && project != null && statusSummary.IsFirstInstance && project.PersistanceState == ePersistanceState.Added)
            {
                if (statusSummary.Status == DataProjectStatus.FileAnalyzed ||
                    statusSummary.Status == DataProjectStatus.ValidateFailed ||
                    statusSummary.Status == DataProjectStatus.LoadFailed ||
                    statusSummary.Status == DataProjectStatus.AnalyzeFailed)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CanValidateAndLoadData(DataProjectStatusSummary statusSummary, DataProject project)
        {
            // Unlike CanReanalyzeData, this also requires project.IsValid, ignores the persistence
            // state, and excludes AnalyzeFailed.
            return (statusSummary != null && project != null &&
                    project.IsValid && statusSummary.IsFirstInstance &&
                    (statusSummary.Status == DataProjectStatus.FileAnalyzed ||
                    statusSummary.Status == DataProjectStatus.ValidateFailed ||
                    statusSummary.Status == DataProjectStatus.LoadFailed));
        }

        public static bool IsTextFile(string fileExtension)
        {
            // The extension is compared lower-cased and with its leading dot, so ".CSV" matches
            // but "csv" does not. A null argument throws on ToLower.
            string extension = fileExtension.ToLower();
            // Add in any other extensions that we would consider text files.
            if (extension.Equals(".txt") ||
                extension.Equals(".dat") ||
                extension.Equals(".csv"))
            {
                return true;
            }
            return false;
        }

        public static bool IsExcelFile(string fileExtension)
        {
            string extension = fileExtension.ToLower();
            // Add in any other extensions that we would consider Excel files.
            if (extension.Equals(".xls") ||
                extension.Equals(".xlsx") ||
                extension.Equals(".xlt") ||
                extension.Equals(".xlsb") ||
                extension.Equals(".xlsm") ||
                extension.Equals(".xltx"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves the client's operation database connection string from clientID, then does the
        /// same work as the overload that takes that connection string directly.
        /// </summary>
        public static string GetFilePreview(string fileName, string serverFolderName, Guid clientID)
        {
            // Get the client details
            DatabaseConnectionDetails dataBaseConnectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientID, allowSystemConnection: false);
            // Get the file that we are reading the text from
            FileInfo file = DataProjectExecutionHelper.GetProcessingFileInfo(dataBaseConnectionDetails.ConnectionStrings.OperationDatabase, fileName, serverFolderName);
            if (!file.Exists)
            {
                throw DataIntakeUserException.File0DoesNotExist(fileName);
            }

            // The row count comes from the NumberOfPreviewRows setting, and int.Parse throws if
            // the setting is not an integer. A value of 0 or less produces an empty preview.
            int rowCount = int.Parse(ConfigurationHelper.GetValue(dataBaseConnectionDetails.ConnectionStrings.OperationDatabase, "NumberOfPreviewRows", false).Value.ToString());
            TextReader rd = new StreamReader(file.FullName);
            try
            {
                StringBuilder data = new StringBuilder();
                // Reading stops at rowCount lines or at end of file. For example, rowCount 5 on a
                // 3-line file returns those 3 lines, each ending with Environment.NewLine.
                for (int i = 0; i < rowCount; i++)
                {
                    string line = rd.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    data.AppendLine(line);
                }
                rd.Close();
                return data.ToString();
            }
            catch (Exception)
            {
                // The reader is closed on the failure path as well. A failure while closing is
                // only traced, so the original exception is the one rethrown.
                try
                {
                    rd.Close();
                }
                catch (Exception closeException)
                {
                    Trace.TraceError(typeof(DataProjectHelper).FullName + Environment.NewLine + closeException.ToString());
                }
                throw;
            }
        }

        public static string GetFilePreview(string fileName, string sourceFolderName, string opsConnectionString)
        {
            FileInfo file = DataProjectExecutionHelper.GetProcessingFileInfo(opsConnectionString, fileName, sourceFolderName);
            if (!file.Exists)
            {
                throw DataIntakeUserException.File0DoesNotExist(fileName);
            }

            // Same preview logic, with the setting read from the supplied operations connection
            // string.
            int rowCount = int.Parse(ConfigurationHelper.GetValue(opsConnectionString, "NumberOfPreviewRows", false).Value.ToString());
            TextReader rd = new StreamReader(file.FullName);
            try
            {
                StringBuilder data = new StringBuilder();
                for (int i = 0; i < rowCount; i++)
                {
                    string line = rd.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    data.AppendLine(line);
                }
                rd.Close();
                return data.ToString();
            }
            catch (Exception)
            {
                try
                {
                    rd.Close();
                }
                catch (Exception closeException)
                {
                    Trace.TraceError(typeof(DataProjectHelper).FullName + Environment.NewLine + closeException.ToString());
                }
                throw;
            }
        }

        public static DataProjectStatusSummary GetLatestDataProjectStatus(Guid projectID, DateTime? lastUpdated, string opsConnectionString)
        {
            // Starts from the answer used when there is no job history: a new project on its first
            // instance.
            DataProjectStatusSummary result = new DataProjectStatusSummary() { IsFirstInstance = true, Status = DataProjectStatus.NewProject };

            var jobsDC = new ClientJobsDataContext(opsConnectionString);
            var jobs = jobsDC.GetJobSummaries(projectID);
            // Only analysis and load jobs count. Sorting ascending by LastEvent makes Last() the
            // most recent one.
            jobs = jobs.Where(js => js.JobType.Equals("Analyze file") || js.JobType.Equals("Validate and load file")).OrderBy(js => js.LastEvent).ToList();
            

            if (jobs.Count == 0)
            {
                return result;
            }

                ClientJobSummary latestJob = jobs.Last();
                result.StatusTimestamp = latestJob.LastEvent;
                // Returning null signals that nothing happened after lastUpdated, and callers must
                // handle that. For example, with lastUpdated 10:00 and a latest event at 10:00,
                // the result is null.
                if (lastUpdated.HasValue && latestJob.LastEvent <= lastUpdated.GetValueOrDefault())
                {
                    return null;
                }

                // A completed load whose last message is exactly "Load complete" marks the project
                // as no longer a first instance. Its submitted and last-event times become the
                // load dates, taken from the latest such job.
                ClientJobSummary firstLoadJob = jobs.Where(
                    js => js.JobType.Equals("Validate and load file") &&
                          js.Status == ClientJobStatus.Completed &&
                          js.LastStatusMessage == "Load complete").LastOrDefault();
                if (firstLoadJob != null)
                {
                    result.IsFirstInstance = false;
                    result.Status = DataProjectStatus.FileLoaded;
                    result.DateLoadStarted = firstLoadJob.Submitted;
                    result.DateLoadedCompleted = firstLoadJob.LastEvent;
                }
                else
                {
                    // With no successful load, a completed analysis moves the baseline status to
                    // FileAnalyzed.
                    ClientJobSummary completedJob = jobs.Where(js =>
                     {
                         return js.JobType.Equals("Analyze file") && js.Status == ClientJobStatus.Completed;
                     }).LastOrDefault();
                    if (completedJob != null)
                    {
                        result.Status = DataProjectStatus.FileAnalyzed;
                    }
                }

                // The latest job's state then overrides the baseline status. If that state is none
                // of waiting, running, failed or completed, the baseline stands. IsFirstInstance
                // is never reset here, so a project that loaded once stays a subsequent instance
                // even after a later failure.
                if (latestJob.Status == ClientJobStatus.WaitingExecution ||
                    latestJob.Status == ClientJobStatus.Running)
                {
                    if (latestJob.JobType.Equals("Analyze file"))
                    {
                        result.Status = DataProjectStatus.WaitingForAnalysis;
                    }
                    if (latestJob.JobType.Equals("Validate and load file"))
                    {
                        result.Status = DataProjectStatus.WaitingForLoad;
                    }
                    result.ErrorMessage = latestJob.ErrorMessage;
                }
                else if (latestJob.Status == ClientJobStatus.Failed)
                {
                    if (latestJob.JobType.Equals("Analyze file"))
                    {
                        result.Status = DataProjectStatus.AnalyzeFailed;
                    }
                    if (latestJob.JobType.Equals("Validate and load file"))
                    {
                        result.Status = DataProjectStatus.LoadFailed;
                    }
                }
                else if (latestJob.Status == ClientJobStatus.Completed)
                {
                    if (latestJob.JobType.Equals("Analyze file"))
                    {
                        result.Status = DataProjectStatus.FileAnalyzed;
                    }
                    if (latestJob.JobType.Equals("Validate and load file"))
                    {
                        // A completed load job can still have failed inside, so its stored result
                        // decides. If validation passed but the load did not, the status is
                        // LoadFailed. If the load succeeded, it is FileLoaded. Anything else is
                        // ValidateFailed.
                        LoadDataProjectJobResult success = GetLatestDataProjectLoadResult(projectID, opsConnectionString);
                        if (success.IsValidationSuccessful && !success.IsLoadSuccessful)
                        {
                            result.Status = DataProjectStatus.LoadFailed;
                        }
                        else if (success.IsLoadSuccessful)
                        {
                            result.Status = DataProjectStatus.FileLoaded;
                        }
                        else
                        {
                            result.Status = DataProjectStatus.ValidateFailed;
                        }
                    }
                }
            return result;
        }

        /// <summary>
        /// Collects stored results of completed load jobs, newest submission first. It returns
        /// null, not an empty list, when there are no load jobs or none has completed.
        /// </summary>
        public static List<LoadDataProjectJobResult> GetDataProjectHistory(Guid projectID, string opsConnectionString)
        {
            List<LoadDataProjectJobResult> jobResults = new List<LoadDataProjectJobResult>();

            var jobsDC = new ClientJobsDataContext(opsConnectionString);
            var jobs = jobsDC.GetJobSummaries(projectID, "Validate and load file");

            if (jobs == null || jobs.Count == 0)
            {
                return null;
            }

            jobs = jobs.Where(js => js.Status == ClientJobStatus.Completed).OrderByDescending(js => js.Submitted).ToList();

            if (jobs.Count == 0)
            {
                return null;
            }
            else
            {
                // Jobs whose results come back null are skipped, so the list can be shorter than
                // the job count. Each kept result is a copy made by CopySerializorObject and cast
                // to LoadDataProjectJobResult.
                foreach (ClientJobSummary job in jobs)
                {
                    ClientJobsDataContext resultContext = new ClientJobsDataContext(opsConnectionString);
                    IClientJobResults results = resultContext.GetResults(opsConnectionString, job.JobID, 0, false);
                    if (results != null)
                    {
                        jobResults.Add((LoadDataProjectJobResult)results.CopySerializorObject(true, true));
                    }
                }
            }

            return jobResults;
        }

        /// <summary>
        /// Takes the project from the most recent completed analysis or load job, whichever has the
        /// later LastEvent. It returns null if neither kind has completed.
        /// </summary>
        public static DataProject GetLatestDataProject(Guid projectID, string opsConnectionString)
        {
            var jobsDC = new ClientJobsDataContext(opsConnectionString);
            var jobs = jobsDC.GetJobSummaries(projectID);
            ClientJobSummary completedJob = jobs.Where(js => js.Status == ClientJobStatus.Completed && (js.JobType == "Analyze file" || js.JobType == "Validate and load file")).OrderByDescending(js => js.LastEvent).FirstOrDefault();
            if (completedJob == null)
            {
                return null;
            }

            ClientJobsDataContext resultContext = new ClientJobsDataContext(opsConnectionString);
            IClientJobResults results = resultContext.GetResults(opsConnectionString, completedJob.JobID, 0, false);
            if (results != null)
            {
                XElement resultXml = results.GetXML();
                // The stored XML is deserialized to the result type that matches the job type. If
                // the result has no project or no instance, an exception is thrown rather than
                // null returned.
                if (completedJob.JobType == "Analyze file")
                {
                    AnalysisRequestJobResult analysisResult = (AnalysisRequestJobResult)Deserializor.Deserialize(resultXml);
                    if (analysisResult?.Project?.Instance != null)
                    {
                        return analysisResult.Project;
                    }
                    throw DataIntakeException.LatestProjectFileInstanceIsNullForProjectID(projectID);
                }

                LoadDataProjectJobResult loadResult = (LoadDataProjectJobResult)Deserializor.Deserialize(resultXml);
                if (loadResult?.Project?.Instance != null)
                {
                    return loadResult.Project;
                }
                throw DataIntakeException.LatestProjectFileInstanceIsNullForProjectID(projectID);
            }
            else
            {
                // A completed job with no stored results counts as an error here, unlike the
                // no-job case.
                throw DataIntakeException.FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID(projectID);
            }
        }

        /// <summary>
        /// Returns the deserialized result of the most recent completed load job, or null when
        /// there is none. It throws if that job has no stored results.
        /// </summary>
        public static LoadDataProjectJobResult GetLatestDataProjectLoadResult(Guid projectID, string opsConnectionString)
        {
            var jobsDC = new ClientJobsDataContext(opsConnectionString);
            var jobs = jobsDC.GetJobSummaries(projectID, "Validate and load file");
            ClientJobSummary completedJob = jobs.Where(js => js.Status == ClientJobStatus.Completed).OrderByDescending(js => js.LastEvent).FirstOrDefault();
            if (completedJob != null)
            {
                ClientJobsDataContext resultContext = new ClientJobsDataContext(opsConnectionString);
                IClientJobResults results = resultContext.GetResults(opsConnectionString, completedJob.JobID, 0, false);
                if (results != null)
                {
                    XElement resultXml = results.GetXML();
                    LoadDataProjectJobResult result = (LoadDataProjectJobResult)Deserializor.Deserialize(resultXml);
                    return result;
                }
                else
                {
                    throw DataIntakeException.FailedToRetrieveLatestDataProjectLoadResultsForProjectID(projectID);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Pages are 1-based with 50 rows each. Page 1 skips 0 rows, and page 3 skips 100 and
        /// returns rows 101 to 150. Ordering by RowNumber and then ID keeps page boundaries stable
        /// when rows share a number. Unlike GetDMValidationResult, failures are logged through the
        /// named policy and rethrown.
        /// </summary>
        public static List<ValidationDetail> GetValidationResults(string connectionString, string validationInstanceID, int page)
        {
            try
            {
                using (var context = PelneRex.Shared.DataModels.ContextHelper.GetClientAuditContext(connectionString))
                {
                    return context.ValidationDetail.Where(vr => vr.ValidationInstanceID == validationInstanceID).OrderBy(vr => vr.RowNumber).ThenBy(vr => vr.ID).Skip((page - 1) * 50).Take(50).ToList();
                }
            }
            catch (Exception e)
            {
                PelneRex.Shared.LoggerHelper.HandleException(e, "Business Exception Policy");
                throw;
            }
        }
    }
}
