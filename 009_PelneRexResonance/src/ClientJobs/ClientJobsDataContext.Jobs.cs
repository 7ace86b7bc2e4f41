/*
 * Creates, reads, updates and searches client job rows through the partial class's op_ClientJobs
 * set and SubmitChanges. A job is inserted in the WaitingExecution state, moved to Executing by
 * GetJobForExecuting, and finished with MarkJobAsCompleted or MarkJobAsFailed. In between,
 * UpdateLog and UpdateResults record progress, while SubmitClientSideOnlyJob runs the whole cycle
 * inline. State is stored as the ClientJobStatus name and parsed back when a ClientJobSummary is
 * built, and Submitted and LastEvent are written as UTC. Most public methods log any exception
 * through LoggerHelper and rethrow it.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Housekeeping;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientJobs
{
    public partial class ClientJobsDataContext
    {
        /// <summary>
        /// Inserts a job waiting for execution and returns its summary, built from the saved
        /// entity. Names over 100 characters are cut to their first 100, and a null name passes
        /// through. HousekeepingDate is set daysLifetime days ahead of the current local time; for
        /// example, 30 makes the row eligible for the housekeeper's delete a month after
        /// submission.
        /// </summary>
        public ClientJobSummary SubmitJob(Guid objectID, XElement definitionSerialized, string jobType, string jobName, string jobDescription, string userName, int daysLifetime, bool isSystem = false)
        {
            try
            {
                if (jobName != null && jobName.Length > 100)
                {
                    jobName = jobName.Substring(0, 100);
                }

                op_ClientJob job = new op_ClientJob();
                job.ObjectID = objectID;
                job.Definition = ContextHelper.ConvertXMLtoString(definitionSerialized);
                job.Submitted = DateTime.UtcNow;
                job.LastEvent = DateTime.UtcNow;
                job.State = ClientJobStatus.WaitingExecution.ToString();
                job.JobType = jobType;
                job.JobName = jobName;
                job.HasAttachment = false;
                job.UserName = userName;
                job.Description = jobDescription;
                job.HasLog = false;
                job.HousekeepingDate = DateTime.Now.AddDays(daysLifetime);
                job.IsSystem = isSystem;

                op_ClientJobs.Add(job);
                // The summary is built from the entity after the save, so it reflects whatever the
                // save wrote back to the entity, including the JobID.
                SubmitChanges();
                return GetJobSummary(job);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Performs the same insert as SubmitJob, but with a 255-character name limit and the
        /// attachment bytes stored on the row. HasAttachment ends true only when an attachment was
        /// given, and the system flag is not set here.
        /// </summary>
        public ClientJobSummary SubmitJobWithAttachment(Guid objectID, XElement definitionSerialized, string jobType, string jobName, string jobDescription, string userName, int daysLifetime, byte[] attachment)
        {
            try
            {
                if (jobName != null && jobName.Length > 255)
                {
                    jobName = jobName.Substring(0, 255);
                }

                op_ClientJob job = new op_ClientJob();
                job.ObjectID = objectID;
                job.Definition = ContextHelper.ConvertXMLtoString(definitionSerialized);
                job.Submitted = DateTime.UtcNow;
                job.LastEvent = DateTime.UtcNow;
                job.State = ClientJobStatus.WaitingExecution.ToString();
                job.JobType = jobType;
                job.JobName = jobName;
                job.HasAttachment = false;
                job.UserName = userName;
                job.Description = jobDescription;
                job.HasLog = false;
                job.HousekeepingDate = DateTime.Now.AddDays(daysLifetime);

                job.FileAttachment = attachment;
                job.HasAttachment = attachment != null;

                op_ClientJobs.Add(job);
                SubmitChanges();
                return GetJobSummary(job);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records a job and runs it at once within this call instead of leaving it for later
        /// execution. The row is first saved as Executing, then the definition's job runs with the
        /// connection details, user and JobID. On success, any results are stored as XML and the
        /// state becomes Completed in a second save.
        /// </summary>
        public ClientJobSummary SubmitClientSideOnlyJob(Guid objectID, IClientJobDefinition definition, string jobType, string jobName, string jobDescription, string userName, DatabaseConnectionDetails connectionDetails)
        {
            try
            {
                if (jobName != null && jobName.Length > 100)
                {
                    jobName = jobName.Substring(0, 100);
                }

                op_ClientJob job = new op_ClientJob();
                job.ObjectID = objectID;
                // Unlike the other submit methods, this one serializes the definition from the
                // definition object itself, and the object's own DaysLifetime sets the
                // housekeeping date.
                job.Definition = definition.GetXML().ToString(SaveOptions.None);
                job.Submitted = DateTime.UtcNow;
                job.LastEvent = DateTime.UtcNow;
                job.State = ClientJobStatus.Executing.ToString();
                job.JobType = jobType;
                job.JobName = jobName;
                job.HasAttachment = false;
                job.UserName = userName;
                job.Description = jobDescription;
                job.HasLog = false;
                job.HousekeepingDate = DateTime.Now.AddDays(definition.DaysLifetime);

                op_ClientJobs.Add(job);
                SubmitChanges();

                ISerializor results;
                try
                {
                    results = definition.CreateJob().Execute(connectionDetails, userName, job.JobID);
                }
                catch (Exception execEx)
                {
                    // A failed run is recorded on the row before the rethrow; the outer catch then
                    // logs the same exception again.
                    MarkJobAsFailed(job.JobID, execEx.Message, null);
                    throw;
                }
                // With no results, Results stays null and the summary reports HasResults as false.
                if (results != null)
                {
                    job.Results = ContextHelper.ConvertXMLtoString(results.GetXML());
                }

                job.State = ClientJobStatus.Completed.ToString();
                SubmitChanges();

                return GetJobSummary(job);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns null for an unknown ID instead of throwing.
        /// </summary>
        public ClientJobSummary GetJobSummary(int jobID)
        {
            op_ClientJob job = GetJob(jobID, false, false);

            if (job != null)
            {
                return GetJobSummary(job);
            }

            return null;
        }

        /// <summary>
        /// Status parsing expects State to hold a ClientJobStatus name, which is how every method
        /// in this file writes it; any other text makes Enum.Parse throw. HasResults only tests
        /// Results for null.
        /// </summary>
        private ClientJobSummary GetJobSummary(op_ClientJob job)
        {
            return new ClientJobSummary
            {
                JobID = job.JobID,
                SubmittedUniversalTime = job.Submitted,
                LastEventUniversalTime = job.LastEvent,
                ErrorMessage = job.ErrorMessage,
                ObjectID = job.ObjectID,
                JobType = job.JobType,
                Name = job.JobName,
                Status = (ClientJobStatus)Enum.Parse(typeof(ClientJobStatus), job.State),
                HasResults = job.Results != null,
                HasAttachment = job.HasAttachment,
                UserName = job.UserName,
                Description = job.Description,
                HasLog = job.HasLog,
                LastStatusMessage = job.LastStatusMessage,
                IsSystem = job.IsSystem
            };
        }

        public List<ClientJobSummary> GetJobSummaries(Guid objectID)
        {
            return GetJobSummaries(objectID, null);
        }

        /// <summary>
        /// A null or empty jobType matches every type, and results come newest first by JobID.
        /// </summary>
        public List<ClientJobSummary> GetJobSummaries(Guid objectID, string jobType)
        {
            try
            {
                List<ClientJobSummary> jobs = new List<ClientJobSummary>();
                foreach (op_ClientJob job in op_ClientJobs.Where(jb => jb.ObjectID == objectID && (String.IsNullOrEmpty(jobType) || jb.JobType == jobType)).OrderByDescending(jb => jb.JobID))
                {
                    jobs.Add(GetJobSummary(job));
                }
                return jobs;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks up a job by ID and returns null when none matches; SingleOrDefault throws if more
        /// than one row shares the ID.
        /// </summary>
        public op_ClientJob GetJob(int jobID, bool loadAttachment, bool loadLog)
        {
            try
            {
                return (op_ClientJobs.Where(j => j.JobID == jobID).SingleOrDefault());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns null when the job is missing. Otherwise the state is set to Executing and saved
        /// before the entity is returned, whatever state the job was in.
        /// </summary>
        public op_ClientJob GetJobForExecuting(int jobID)
        {
            try
            {
                op_ClientJob job = op_ClientJobs.Where(j => j.JobID == jobID).SingleOrDefault();

                if (job != null)
                {
                    // update the state to Executing, in order to flag that this job is now being executed
                    job.State = ClientJobStatus.Executing.ToString();
                    job.LastEvent = DateTime.UtcNow;
                    SubmitChanges();
                }

                return job;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns null when the job or its stored results are missing. The stored XML is
        /// deserialized first, so deleteOnRead can clear the column and still return the data; a
        /// failure to save that clearing is logged and ignored.
        /// </summary>
        public IClientJobResults GetResults(string opsConnection, int jobID, int pageNumber, bool deleteOnRead)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, false);

                if (job == null || job.Results == null)
                {
                    return null;
                }

                IClientJobResults results = (IClientJobResults)Deserializor.Deserialize(ContextHelper.ConvertStringtoXML(job.Results));

                try
                {
                    if (deleteOnRead)
                    {
                        job.Results = null;
                        SubmitChanges();
                    }
                }
                catch (Exception innerEx)
                {
                    LoggerHelper.HandleException(innerEx, "Business Error");
                }

                // return paged results, if supported
                if (results.IsPagingSupported)
                {
                    // Page numbers of zero or below are read as the first page; for example, -3
                    // asks for page 1.
                    if (pageNumber <= 0)
                    {
                        pageNumber = 1;
                    }

                    return results.GetResultsForPage(opsConnection, pageNumber);
                }
                else
                {
                    return results;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the attachment as a new stream over a copy of the stored bytes, or null when the
        /// job has none.
        /// </summary>
        public MemoryStream GetAttachment(int jobID)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, true, false);

                if (job.FileAttachment == null)
                {
                    return null;
                }

                // return a shallow copy of local reference
                return new MemoryStream(job.FileAttachment.ToArray());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike GetAttachment, this returns the byte array held by the entity itself, not a copy.
        /// </summary>
        public byte[] GetAttachmentBinary(int jobID)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, true, false);

                if (job.FileAttachment == null)
                {
                    return null;
                }

                return job.FileAttachment;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public string GetJobLog(int jobID)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, true);
                return job.Log;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Throws JobNotFound for an unknown ID, unlike the lookup methods that return null.
        /// </summary>
        public IClientJobDefinition LoadDefinition(int jobID)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, false);
                if (job == null)
                {
                    throw QueryComponentException.JobNotFound(jobID);
                }

                return LoadDefinition(job);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deserializes the stored definition XML and requires the result to implement
        /// IClientJobDefinition, throwing InvalidJobDefinitionForJob otherwise.
        /// </summary>
        public IClientJobDefinition LoadDefinition(op_ClientJob job)
        {
            try
            {
                ISerializor def = Deserializor.Deserialize(ContextHelper.ConvertStringtoXML(job.Definition));
                if (!(def is IClientJobDefinition))
                {
                    throw QueryComponentException.InvalidJobDefinitionForJob(job.JobID);
                }
                return def as IClientJobDefinition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Null results leave the stored results as they were, but LastEvent still moves to now, so
        /// the call also serves as a progress stamp.
        /// </summary>
        public void UpdateResults(int jobID, ISerializor results)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, false);
                if (results != null)
                {
                    job.Results = ContextHelper.ConvertXMLtoString(results.GetXML());
                }
                job.LastEvent = DateTime.UtcNow;

                SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the job to Completed with the given status message, which replaces the previous one
        /// even when null. Results, log and attachment are written only when supplied, so an empty
        /// log or null attachment keeps whatever the row already held. The attachment is stored as
        /// a copy of the passed array.
        /// </summary>
        public void MarkJobAsCompleted(int jobID, ISerializor results, byte[] attachment, string log, string lastStatusMessage)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, false);

                if (results != null)
                {
                    job.Results = results.GetXML().ToString(SaveOptions.None);
                }

                job.State = ClientJobStatus.Completed.ToString();
                job.LastEvent = DateTime.UtcNow;
                job.LastStatusMessage = lastStatusMessage;

                if (!string.IsNullOrEmpty(log))
                {
                    job.Log = log;
                    job.HasLog = true;
                }

                if (attachment != null)
                {
                    job.HasAttachment = true;
                    job.FileAttachment = attachment.ToArray();
                }

                SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records progress without changing state. LastEvent and the status message are always
        /// overwritten, but the log only when it is non-empty.
        /// </summary>
        public void UpdateLog(int jobID, string log, string lastStatusMessage)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, false);

                job.LastEvent = DateTime.UtcNow;
                job.LastStatusMessage = lastStatusMessage;

                if (!string.IsNullOrEmpty(log))
                {
                    job.Log = log;
                    job.HasLog = true;
                }

                SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// ErrorMessage keeps the whole message with the current correlation ID appended, while
        /// LastStatusMessage gets at most the first 1000 characters. For example, a 1500-character
        /// message is stored in full in ErrorMessage and cut to 1000 in LastStatusMessage. A null
        /// message gives a null status message.
        /// </summary>
        public void MarkJobAsFailed(int jobID, string errorMessage, string log)
        {
            try
            {
                op_ClientJob job = GetJob(jobID, false, false);

                job.State = ClientJobStatus.Failed.ToString();
                job.LastEvent = DateTime.UtcNow;
                job.ErrorMessage = errorMessage + $"\n\rCorrelationId: {PelneRex.Shared.Logging.Correlation.CorrelationIdContext.GetCorrelationId()}";
                if (!string.IsNullOrEmpty(errorMessage) && errorMessage.Length > 1000)
                {
                    job.LastStatusMessage = errorMessage.Substring(0, 1000);
                } else
                {
                    job.LastStatusMessage = errorMessage;
                }

                if (!String.IsNullOrEmpty(log))
                {
                    job.Log = log;
                    job.HasLog = true;
                }

                SubmitChanges();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds one query from the search filters, each applied only when set, and orders it
        /// newest submission first. The date range always applies and is compared against
        /// LastEvent, with the parameters' local times converted back to UTC. A non-empty userName
        /// restricts the query to that user's jobs. The result then goes down one of three paths:
        /// latest job per type, a single page, or every match.
        /// </summary>
        public ClientJobSearchResults SearchClientJobs(ClientJobSearchParameters searchParameters, int recordsPerPage, string userName)
        {
            try
            {
                var qry = from j in op_ClientJobs
                          where j.LastEvent >= searchParameters.StartDate.ToUniversalTime() && j.LastEvent <= searchParameters.EndDate.ToUniversalTime()
                          select j;

                if (searchParameters.JobStatus != null)
                {
                    qry = from j in qry
                          where j.State == searchParameters.JobStatus.Value.ToString()
                          select j;
                }

                if (searchParameters.ObjectID != null)
                {
                    qry = from j in qry
                          where j.ObjectID == searchParameters.ObjectID.Value
                          select j;
                }

                if (!string.IsNullOrEmpty(userName))
                {
                    qry = from j in qry
                          where j.UserName == userName
                          select j;
                }

                if (!searchParameters.IncludeSystemJobs)
                {
                    qry = from j in qry
                          where !j.IsSystem
                          select j;
                }

                // A null or empty JobTypes list means no type filter. Both branches end with the
                // same ordering, which the latest-per-type path depends on.
                if (searchParameters.JobTypes != null && searchParameters.JobTypes.Count > 0)
                {
                    qry = from c in qry
                          where searchParameters.JobTypes.Contains(c.JobType)
                          orderby c.Submitted descending
                          select c;
                }
                else
                {
                    qry = from c in qry
                          orderby c.Submitted descending
                          select c;
                }

                ClientJobSearchResults searchResult = new ClientJobSearchResults();
                searchResult.PageNumber = searchParameters.PageNumber;
                // TotalNumberOfPages stays 1 unless paging runs below.
                searchResult.TotalNumberOfPages = 1;

                // Because the query is ordered by Submitted descending, the first job met for each
                // type is its newest. Each type is taken once, and the loop stops when none
                // remain; paging is ignored on this path. For example, jobs A (new), B, A (old)
                // give summaries for A (new) and B.
                if(searchParameters.ReturnLatestResultsOnly)
                {
                    var uniqueJobTypes = qry.Select(j => j.JobType).Distinct().ToList();
                    foreach (var job in qry)
                    {
                        if(uniqueJobTypes.Contains(job.JobType))
                        {
                            searchResult.JobsResults.Add(GetJobSummary(job));
                            uniqueJobTypes.Remove(job.JobType);
                        }

                        if(!uniqueJobTypes.Any())
                        {
                            break;
                        }
                    }

                    return searchResult;
                }

                // A PageNumber of zero or less skips paging and returns every match. Otherwise
                // pages are counted by rounding up: 45 matches at 20 per page give ceil(2.25) = 3
                // pages, and page 3 skips 40 rows and takes the remaining 5.
                if (searchParameters.PageNumber > 0)
                {
                    var numRecords = qry.Count();
                    searchResult.TotalNumberOfPages = (int)Math.Ceiling(numRecords / (double)recordsPerPage);

                    if (searchParameters.PageNumber > 1)
                    {
                        qry = qry.Skip((searchParameters.PageNumber - 1) * recordsPerPage);
                    }

                    qry = qry.Take(recordsPerPage);
                }

                foreach (op_ClientJob job in qry.ToList())
                {
                    searchResult.JobsResults.Add(GetJobSummary(job));
                }

                return searchResult;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
