/*
 * Runs server-side client jobs from the client and turns their XML results into typed objects. One
 * method instead fills a parameter attribute's value list from locally held document-database
 * definitions, and another writes a job attachment to disk. Most methods build a job definition
 * and submit it through the session's job service. They then poll the static ClientJobService
 * every 2 seconds until the status leaves WaitingExecution and Executing, fetch results page 1,
 * deserialize them with Deserializor and check their type. Failures are logged through
 * LoggerHelper and rethrown, though some methods rethrow UserException without logging it.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Client = PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    using Client = global::PelneRex.Client.Globalization;
    public static class ClientJobHelper
    {
        /// <summary>
        /// Builds the value list of a document-database parameter attribute from the catalog
        /// element's stored values instead of asking the server. The attribute is located by
        /// definition ID, attribute ID and document path.
        /// </summary>
        public static void UpdateParameterAttributeValues(AttributeParameter attribute)
        {
            // Both IDs are needed to locate the catalog element. When either is null the method
            // returns at once without calling UpdateValues, so the attribute's existing values
            // stay as they are.
            if (attribute.DocumentDefinitionID == null || attribute.DocumentAttributeID == null) return;

            // Collected values are passed to UpdateValues even when none are found. A missing
            // definition or an element without values therefore still results in a call with an
            // empty list.
            var attributes = new List<ValueAttribute>();

            // The definitions collection comes from the current session and is cast directly. A
            // collection of any other type would throw InvalidCastException here.
            var definitions = (DocumentDatabaseDefinitions)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions), false);

            // Reading .Value is valid because the early return above has already ruled out a null
            // DocumentDefinitionID. A definition that isn't found yields null, which the next
            // check handles.
            var definition = definitions.GetObject(attribute.DocumentDefinitionID.Value);
            if (definition != null)
            {
                // The returned element is dereferenced without a null check. GetElement must
                // therefore find an element for this attribute ID and path inside the definition's
                // catalog.
                var element = definition.DocumentCatalog.GetElement(attribute.DocumentAttributeID.Value, attribute.DocumentPath);
                if (element.Values != null)
                {
                    foreach (var item in element.Values)
                    {
                        // Null entries in the element's value collection are skipped. For example,
                        // values [A, null, B] produce two ValueAttribute entries.
                        if (item != null)
                        {
                            // Every value gets zero resolution and table counts and IsNullCount
                            // false. No counts are computed on this path; only the raw value is
                            // carried over.
                            attributes.Add(new ValueAttribute
                            {
                                Attribute = attribute,
                                IsNullCount = false,
                                ResolutionCount = 0,
                                TableCount = 0,
                                Value = item
                            });
                        }
                    }
                }
            }

            // The second argument is always true here, so the built list is handed over marked the
            // same way as a server response with IsFullList set, whatever its length.
            attribute.UpdateValues(attributes, true);
        }

        /// <summary>
        /// Downloads the stored attachment of the given job and writes its bytes to exportFilePath.
        /// The method returns true on success and throws when no attachment comes back, so it never
        /// returns false.
        /// </summary>
        public static bool ExportSelectionRuleWaterfallJob(int jobID, SelectionRuleWaterfallResults results, string exportFilePath)
        {
            var nestedLevels = results.NestedLevels;
            // The attachment is fetched synchronously, so the calling thread waits for the
            // download to finish.
            byte[] file = FileStreamAPIService.GetClientJobAttachment(jobID);
            if (file != null)
            {
                // File.WriteAllBytes creates the file or overwrites an existing one at that path.
                // The folder must already exist, or an IOException-derived exception is thrown.
                File.WriteAllBytes(exportFilePath, file);
                return true;
            }
            else
            {
                throw ExecutionUserException.ResultsCouldNotBeRetrievedFromServer();
            }
        }

        /// <summary>
        /// Marks the attribute as Loading and then takes one of three routes: local values for
        /// database-column parameter attributes, values the service already holds, or a server job
        /// that is polled until it finishes. Any exception on any route puts the load state back to
        /// NotLoaded before it is logged and rethrown.
        /// </summary>
        public static async Task RequestAttributeValuesAsync(IAttribute attribute, bool forceRefresh)
        {
            try
            {
                attribute.ValueListLoadState = eValueListLoadState.Loading;

                // Both conditions must hold. A parameter attribute that isn't a database column
                // goes to the server like any other attribute. The early return leaves the Loading
                // state for UpdateValues or other code to change.
                if (attribute is AttributeParameter attributeParameter && attribute.IsDatabaseColumn)
                {
                    UpdateParameterAttributeValues(attributeParameter);
                    return;
                }

                // The service either returns the values directly or returns the ID of a job that
                // will produce them. forceRefresh is passed through unchanged.
                var requestResults = await AttributeValuesService.GetAttributeValuesAsync(attribute.ID, forceRefresh);
                // Values already available are applied at once with their own IsFullList flag, and
                // no job is polled.
                if (requestResults.AreValuesAvailable)
                {
                    attribute.UpdateValues(requestResults.Values, requestResults.IsFullList);
                }
                else if (requestResults.JobID != null)
                {
                    // Declared outside the loop so the final status stays available after the loop
                    // ends.
                    ClientJobSummary jobSummary;

                    // The delay comes before each status check, so the first check happens after 2
                    // seconds. The loop has no upper bound and ends only when the status is
                    // neither WaitingExecution nor Executing.
                    do
                    {
                        // Wait for job to complete
                        await Task.Delay(2000);
                        jobSummary = await ClientJobService.GetClientJobStatusAsync(requestResults.JobID.Value);
                    }
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution || jobSummary.Status == ClientJobStatus.Executing);

                    // Only Completed leads on to the results. Every other final status goes to the
                    // failure branch with the job's own error message.
                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        if (jobSummary.HasResults)
                        {
                            // Only results page 1 is requested. Everything the attribute needs
                            // must therefore come back in that page.
                            var results = await ClientJobService.GetClientJobResultsAsync(requestResults.JobID.Value, 1);
                            if (results != null)
                            {
                                // The cast to IClientJobResults happens before the type test. A
                                // deserialized object that doesn't implement that interface throws
                                // InvalidCastException, which the catch below handles like any
                                // other failure.
                                var deserializedResults = (IClientJobResults)Deserializor.Deserialize(results);
                                if (deserializedResults is AttributeValueJobResults attributeResults)
                                {
                                    // The job's IsFullList flag is passed on, so a truncated
                                    // server list stays marked as partial on the attribute.
                                    attribute.UpdateValues(attributeResults.Values, attributeResults.IsFullList);
                                    return;
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults();
                                }
                            }
                            else
                            {
                                throw ExecutionPelneRexException.AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults();
                        }
                    }
                    else
                    {
                        // Reached for any final status other than Completed. The server's
                        // ErrorMessage is carried into the exception.
                        throw ExecutionPelneRexException.FailedToRetrieveAttributeValues(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    // The service returned neither values nor a job ID, so there is nothing to
                    // apply and nothing to wait for.
                    throw ExecutionPelneRexException.AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated();
                }
            }
            catch (Exception ex)
            {
                // Restores NotLoaded on every failure path, including the exceptions thrown
                // deliberately above. Without this the attribute would stay in Loading after an
                // error.
                attribute.ValueListLoadState = eValueListLoadState.NotLoaded;
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Sends a SQL expression to the server as a validation job and returns the server's
        /// validation results. Only raw SQL attributes, aggregate attributes and free-query
        /// criteria are accepted; any other object raises an exception before a job is submitted.
        /// </summary>
        public static async Task<ValidateSQLExpressionAttributeResults> ValidateSQLExpressionAsync(ISerializor expressionObject)
        {
            try
            {
                // The three type tests are checked in order, and a match on any one of them is
                // enough. A null expressionObject matches none, so it falls to the final else
                // branch instead of failing on .Name.
                if (expressionObject is AttributeRawSQL ||         // View Managed Attribute
                    expressionObject is AttributeAggregate ||      // Attribute Aggregate
                    expressionObject is CriterionFreeQuery)        // Selection Rule
                {
                    // Create an instance of the ValidateSQLExpressionAttributeDefinition
                    ValidateSQLExpressionAttributeDefinition jobDefinition = new()
                    {
                        Name = Client.Shared.ValidateSqlExpression,
                        Description = string.Format(Client.Shared.ValidatesSqlExpressionFor0WithFormat, expressionObject.Name),
                        ExpressionObject = expressionObject
                    };

                    // Submit the SQL Expression to the WebAPI via the ClientJobService
                    IClientJobViewModel submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                        .SubmitJob(expressionObject.ID, jobDefinition, false, false, null, false, true);

                    // Validate a job was created
                    if (submittedJob != null && submittedJob.JobSummary != null)
                    {
                        // Starts as null but is always assigned inside the do block before the
                        // while condition reads it.
                        ClientJobSummary? jobSummary = null;

                        do
                        {
                            // Delay 2 seconds
                            await Task.Delay(2000);

                            // Check the status of the job
                            jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                        }
                        // Same unbounded 2-second polling as the other job methods. A job that
                        // stays in Executing keeps this task waiting indefinitely.
                        while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                               jobSummary.Status == ClientJobStatus.Executing);

                        // Any final state other than Completed, for example a failed or cancelled
                        // job, leads to FailedToValidateSQL with the server's message.
                        if (jobSummary.Status == ClientJobStatus.Completed)
                        {
                            if (jobSummary.HasResults)
                            {
                                // Get the SQL Expression Validation results
                                XElement? results = await ClientJobService
                                    .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1);

                                // A null payload despite HasResults being true is reported
                                // separately from a job that produced no results.
                                if (results != null)
                                {
                                    // Deserialize the returned Job Results 
                                    var testResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                    // Validation results are returned as-is. Whether the SQL is
                                    // valid is decided by the caller from their content; this
                                    // method only throws on job or transport problems.
                                    if (testResults is ValidateSQLExpressionAttributeResults sqlResults)
                                    {
                                        return sqlResults;
                                    }
                                    else
                                    {
                                        throw ExecutionPelneRexException.SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults();
                                    }
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved();
                                }
                            }
                            else
                            {
                                throw ExecutionPelneRexException.SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.FailedToValidateSQL(jobSummary.ErrorMessage);
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted();
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion();
                }
            }
            catch (Exception ex)
            {
                // Every exception here is logged and rethrown, including the ones this method
                // raises itself, because there is no separate UserException catch.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs a customer search against a customer view as a server job and returns its search
        /// result. The view and the search arguments are both required, and a view holding PII also
        /// requires the "View PII Data" permission.
        /// </summary>
        public static async Task<CustomerViewSearchResult> GetCustomerViewSearchResultAsync(CustomerView? customerView, CustomerViewSearchArgs? customerSearchArgs)
        {
            try
            {
                // Both arguments must be non-null. The job definition and the permission check
                // below depend on each of them.
                if (customerView != null && customerSearchArgs != null)
                {
                    // Create an instance of the CustomerViewSearchDefinition
                    CustomerViewSearchDefinition jobDefinition = new()
                    {
                        Name = Client.Shared.CustomerViewSearch,
                        Description = string.Format(Client.Shared.SearchesForCustomersUsing0ViewWithFormat, customerView.Name),
                        CustomerViewID = customerView.ID,
                        SearchArguments = customerSearchArgs
                    };

                    // Check for PII
                    if (customerView.ContainsPII && !ClientSessionHelper.CurrentSession.CurrentUser.HasPermission("View PII Data"))
                    {
                        // The permission check runs before submission, so no job is created for a
                        // user who lacks it. This UserException is caught by the general catch
                        // below, so it is logged as well as rethrown.
                        throw new UserException("You do not have permission to view PII data");
                    }

                    // Submit the job to the WebAPI via the ClientJobService
                    IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                        .SubmitJob(customerView.ID, jobDefinition, false, false, null, false, true);

                    // Validate a job was created
                    if (submittedJob?.JobSummary != null)
                    {
                        // Left unassigned at declaration because the do loop always assigns it
                        // before the condition is checked.
                        ClientJobSummary? jobSummary;
                        do
                        {
                            // Delay 2 seconds
                            await Task.Delay(2000);

                            // Check the status of the job
                            jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                        }
                        // Polling uses the job ID from the submitted view model's summary and
                        // repeats every 2 seconds with no limit.
                        while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                               jobSummary.Status == ClientJobStatus.Executing);

                        if (jobSummary.Status == ClientJobStatus.Completed)
                        {
                            if (jobSummary.HasResults)
                            {
                                // Get the Customer View Search results
                                XElement? results = await ClientJobService
                                    .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1, true);

                                // Unlike most other methods here, the results are requested with a
                                // third argument of true, and a null result gets its own
                                // exception.
                                if (results != null)
                                {
                                    // Deserialize the returned job results
                                    var searchResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                    // Any other deserialized type is treated as an error rather
                                    // than converted.
                                    if (searchResults is CustomerViewSearchResult customerViewSearchResult)
                                    {
                                        return customerViewSearchResult;
                                    }
                                    else
                                    {
                                        throw ExecutionPelneRexException.CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult();
                                    }
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain();
                                }
                            }

                            else
                            {
                                throw ExecutionPelneRexException.CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.FailedToRetrieveCustomerViewSearchResults(jobSummary.ErrorMessage);
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted();
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided();
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches a single customer's details through a customer view, using a server job keyed by
        /// the view's ID. The customer key must be non-empty.
        /// </summary>
        public static async Task<CustomerViewResult> GetCustomerViewResultAsync(CustomerView? customerView, string? customerKey)
        {
            try
            {
                // string.IsNullOrEmpty rejects null and "" but lets through a key made only of
                // whitespace, such as " ", which is then sent to the server as the key.
                if (customerView != null && !string.IsNullOrEmpty(customerKey))
                {
                    // Create an instance of the CustomerViewJobDefinition
                    CustomerViewJobDefinition jobDefinition = new()
                    {
                        Name = Client.Shared.CustomerView,
                        Description = string.Format(Client.Shared.RetrievesDetailsFor0WithFormat, customerKey),
                        CustomerViewID = customerView.ID,
                        Key = customerKey
                    };

                    // Submit the job to the WebAPI via the ClientJobService
                    IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                        .SubmitJob(customerView.ID, jobDefinition, false, false, null, false, true);

                    // Validate a job was created
                    if (submittedJob?.JobSummary != null)
                    {
                        ClientJobSummary? jobSummary;
                        do
                        {
                            // Delay 2 seconds
                            await Task.Delay(2000);

                            // Check the status of the job
                            jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                        }
                        while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                               jobSummary.Status == ClientJobStatus.Executing);

                        // Failed and other final states surface the server's ErrorMessage through
                        // FailedToRetrieveCustomerViewResults.
                        if (jobSummary.Status == ClientJobStatus.Completed)
                        {
                            if (jobSummary.HasResults)
                            {
                                // Get the Customer View results
                                XElement? results = await ClientJobService
                                    .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1);

                                // Results are requested with only the page argument here, unlike
                                // the customer search method, which adds a third argument of true.
                                if (results != null)
                                {
                                    // Deserialize the returned job results
                                    var customerViewResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                    // The deserialized object must be exactly a CustomerViewResult
                                    // or derive from it; otherwise the method throws instead of
                                    // returning a partial result.
                                    if (customerViewResults is CustomerViewResult customerViewResult)
                                    {
                                        return customerViewResult;
                                    }
                                    else
                                    {
                                        throw ExecutionPelneRexException.CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult();
                                    }
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved();
                                }
                            }

                            else
                            {
                                throw ExecutionPelneRexException.CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.FailedToRetrieveCustomerViewResults(jobSummary.ErrorMessage);
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted();

                    }
                }
                else
                {
                    throw ExecutionPelneRexException.CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided();
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Renders an offer's content for one recipient key as a server job and returns the
        /// rendered result. The audience definition ID is passed through unchecked, and
        /// offerTemplateID may stay null.
        /// </summary>
        public static async Task<RenderOfferContentResult> GetRenderOfferContentResultAsync(Guid audienceDefinitionID, Offer? offer, string? key, Guid? offerTemplateID = null)
        {
            try
            {
                // Only the offer and the key are validated. The key follows the same IsNullOrEmpty
                // rule, so a key of only whitespace is accepted.
                if (offer != null && !string.IsNullOrEmpty(key))
                {
                    // Create an instance of the RenderOfferContentJobDefinition
                    RenderOfferContentJobDefinition jobDefinition = new()
                    {
                        Name = Client.Shared.PreviewOfferByRecipient,
                        Description = string.Format(Client.Shared.PreviewsEmailOfferForKey, offer.Name, key),
                        AudienceDefinitionID = audienceDefinitionID,
                        OfferID = offer.ID,
                        Key = key,
                        OfferTemplateID = offerTemplateID
                    };

                    // Submit the job to the WebAPI via the ClientJobService
                    IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                        .SubmitJob(offer.ID, jobDefinition, false, false, null, false, true);

                    // Validate a job was created
                    if (submittedJob?.JobSummary != null)
                    {
                        // Starts as null and is assigned on the first loop pass, after the initial
                        // 2-second delay.
                        ClientJobSummary? jobSummary = null;
                        do
                        {
                            // Delay 2 seconds
                            await Task.Delay(2000);

                            // Check the status of the job
                            jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                        }
                        while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                               jobSummary.Status == ClientJobStatus.Executing);

                        if (jobSummary.Status == ClientJobStatus.Completed)
                        {
                            // The results are requested with a third argument of true, the same
                            // way as the customer search and data viewer calls.
                            if (jobSummary.HasResults)
                            {
                                // Get the Render Offer results
                                XElement? results = await ClientJobService
                                    .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1, true);

                                if (results != null)
                                {
                                    // Deserialize the returned job results
                                    var offerContentResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                    // A successful render is returned without changes; its content
                                    // is not inspected here.
                                    if (offerContentResults is RenderOfferContentResult renderOfferContentResult)
                                    {
                                        return renderOfferContentResult;
                                    }
                                    else
                                    {
                                        throw ExecutionPelneRexException.RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult();
                                    }
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain();
                                }
                            }
                            else
                            {
                                throw ExecutionPelneRexException.RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.FailedToRetrieveCustomerViewSearchResults(jobSummary.ErrorMessage);
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted();
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided();
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Retrieves a broadcast response feed for a channel execution as a server job. No inputs
        /// are validated, and the job is submitted with Guid.Empty as its object ID, so it is not
        /// tied to a particular stored object.
        /// </summary>
        public static async Task<BroadcastResponseFeedResults> GetBroadcastResponseFeedAsync(int channelExecutionID, string feedType)
        {
            try
            {
                // Create an instance of the BroadcastResponseFeedDefinition
                BroadcastResponseFeedDefinition jobDefinition = new()
                {
                    Name = Client.Shared.RetrieveBroadcastResults,
                    Description = string.Format(Client.Shared.Retrieves0BroadcastResultsWithFormat, feedType),
                    ChannelExecutionID = channelExecutionID,
                    FeedType = feedType
                };

                // Submit the job to the WebAPI via the ClientJobService
                IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                    .SubmitJob(Guid.Empty, jobDefinition, false, false, null, false, true);

                // Validate a job was created
                if (submittedJob?.JobSummary != null)
                {
                    ClientJobSummary? jobSummary = null;
                    do
                    {
                        // Delay 2 seconds
                        await Task.Delay(2000);

                        // Check the status of the job
                        jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                    }
                    // Polling ends only when the job leaves WaitingExecution and Executing. There
                    // is no timeout.
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                           jobSummary.Status == ClientJobStatus.Executing);

                    // Completed is the only status that leads on to reading results. Everything
                    // else raises FailedToRetrieveBroadcastResults with the server's message.
                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        if (jobSummary.HasResults)
                        {
                            // Get the Broadcast Response Feed results
                            XElement? results = await ClientJobService
                                .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1);

                            if (results != null)
                            {
                                // Deserialize the returned job results
                                var broadcastResponseFeedResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                // The returned object must be BroadcastResponseFeedResults; any
                                // other IClientJobResults type raises an exception.
                                if (broadcastResponseFeedResults is BroadcastResponseFeedResults responseFeedResults)
                                {
                                    return responseFeedResults;
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults();
                                }
                            }
                            else
                            {
                                throw ExecutionPelneRexException.BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults();
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.FailedToRetrieveBroadcastResults(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted();
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches a sample of the named table through a server job and returns only the DataTable
        /// held in the result, not the result object itself.
        /// </summary>
        public static async Task<DataTable> GetSampleTableAsync(string tableName)
        {
            try
            {
                // Create an instance of the SampleDataTableDefinition
                SampleDataTableDefinition jobDefinition = new()
                {
                    Name = Client.Shared.RetrieveSampleTable,
                    Description = string.Format(Client.Shared.RetrievesSampleOf0TableWithFormat, tableName),
                    TableName = tableName
                };

                // Submit the job to the WebAPI via the ClientJobService
                IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                    .SubmitJob(Guid.Empty, jobDefinition, false, false, null, false, true);

                // Validate a job was created
                if (submittedJob?.JobSummary != null)
                {
                    ClientJobSummary? jobSummary = null;
                    do
                    {
                        // Delay 2 seconds
                        await Task.Delay(2000);

                        // Check the status of the job
                        jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                    }
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                           jobSummary.Status == ClientJobStatus.Executing);

                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        if (jobSummary.HasResults)
                        {
                            // Get the Sample Data Table results
                            XElement? results = await ClientJobService
                                .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1);

                            if (results != null)
                            {
                                // Deserialize the returned job results
                                var sampleDataTableResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                // The pattern variable's name is used as declared; it holds the
                                // SampleDataTableResult whose TableSample is returned.
                                if (sampleDataTableResults is SampleDataTableResult restuls)
                                {
                                    // TableSample is returned as-is, so a null DataTable inside a
                                    // valid result reaches the caller unchanged.
                                    return restuls.TableSample;
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult();
                                }
                            }
                            else
                            {
                                throw ExecutionPelneRexException.RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults();
                        }
                    }
                    else
                    {
                        throw ExecutionPelneRexException.FailedToRetrieveSampleDataTable(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs a data viewer query and returns the rows as a CustomerViewSearchResult. The export
        /// template decides the columns, the filter decides the rows, and applyTestParameters is
        /// passed on to the rule.
        /// </summary>
        public static async Task<CustomerViewSearchResult> GetDataVisualizationAsync(ExportTemplate attributeTemplate, IDatabaseRule filter, bool applyTestParameters)
        {
            try
            {
                // Create an instance of the DataVisualizationDefinition
                DataVisualizationDefinition jobDefinition = new()
                {
                    Name = Client.Shared.RetrieveDataViewerResults,
                    Description = Client.Shared.RetrievesResultsForDataViewer,
                    AttributeTemplate = attributeTemplate,
                    Filter = filter,
                    ApplyRuleTestParameters = applyTestParameters
                };

                // Submit the job to the WebAPI via the ClientJobService
                IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                    .SubmitJob(filter.ID, jobDefinition, false, false, null, false, true);

                // Validate a job was created
                if (submittedJob?.JobSummary != null)
                {
                    ClientJobSummary? jobSummary;
                    do
                    {
                        // Delay 2 seconds
                        await Task.Delay(2000);

                        // Check the status of the job
                        jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                    }
                    // Same unbounded 2-second polling as the other methods.
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                           jobSummary.Status == ClientJobStatus.Executing);

                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        if (jobSummary.HasResults)
                        {
                            // Get the Data Viewer results
                            XElement? results = await ClientJobService
                                .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1, true);

                            if (results != null)
                            {
                                // Deserialize the returned job results
                                var dataVisualizationResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                if (dataVisualizationResults is CustomerViewSearchResult searchResult)
                                {
                                    return searchResult;
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult();
                                }
                            }
                            else
                            {
                                // A null payload is raised as a user exception here, not as an
                                // internal one.
                                throw ExecutionUserException.JobResultsHaveAlreadyBeenRetrieved();
                            }
                        }

                        else
                        {
                            throw ExecutionPelneRexException.RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults();
                        }
                    }
                    else
                    {
                        // A failed job also surfaces as a user exception that carries the server's
                        // message.
                        throw ExecutionUserException.FailedToRetrieveDataViewerResults(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the catalog of a document-database collection through a server job keyed by the
        /// database ID. The result is returned unchanged for the caller to interpret.
        /// </summary>
        public static async Task<DocumentDatabaseCatalogJobResult> GetDocumentDatabaseCatalog(Guid databaseID, string collectionName)
        {
            try
            {
                // Create an instance of the DocumentDatabaseCatalogJobDefinition
                DocumentDatabaseCatalogJobDefinition jobDefinition = new()
                {
                    Name = Client.Shared.RetrieveDocumentDatabaseCatalogJobDefinition,
                    Description = Client.Shared.RetrievesCatalogFromDocumentDatabase,
                    DatabaseID = databaseID,
                    CollectionName = collectionName
                };

                // Submit the job to the WebAPI via the ClientJobService
                IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                    .SubmitJob(databaseID, jobDefinition, false, false, null, false, true);

                // Validate a job was created
                if (submittedJob?.JobSummary != null)
                {
                    ClientJobSummary? jobSummary;
                    do
                    {
                        // Delay 2 seconds
                        await Task.Delay(2000);

                        // Check the status of the job
                        jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                    }
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                           jobSummary.Status == ClientJobStatus.Executing);

                    // A non-completed job is turned into a user exception built directly from the
                    // server's ErrorMessage.
                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        if (jobSummary.HasResults)
                        {
                            // Get the Document Database Catalog results
                            XElement? results = await ClientJobService
                                .GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1);

                            if (results != null)
                            {
                                // Deserialize the returned job results
                                var databaseDefinitionResults = ((IClientJobResults)Deserializor.Deserialize(results));
                                // The result must be a DocumentDatabaseCatalogJobResult; anything
                                // else raises an exception and is logged.
                                if (databaseDefinitionResults is DocumentDatabaseCatalogJobResult catalogResult)
                                {
                                    return catalogResult;
                                }
                                else
                                {
                                    throw ExecutionPelneRexException.RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult();
                                }
                            }
                            else
                            {
                                throw ExecutionUserException.NoDocumentDatabaseCatalogResultsWereReturned();
                            }
                        }

                        else
                        {
                            throw ExecutionPelneRexException.RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults();
                        }
                    }
                    else
                    {
                        throw ExecutionUserException.WithMessage(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the deserialized results without checking their concrete type, so callers must
        /// test for the type they expect. runAsForeground is used both for submission and for fetching the
        /// results.
        /// </summary>
        public static async Task<IClientJobResults> GetAnalysisResults(Guid objectID, AnalyzeDefinition definition, bool runAsForeground)
        {
            // The definition is submitted exactly as given. The method adds no name or description
            // of its own, unlike the other job methods.
            try
            {
                IClientJobViewModel? submittedJob = ClientSessionHelper.CurrentSession.ClientJobService
                    .SubmitJob(objectID, definition, false, false, null, runAsForeground, true);

                // A null view model or a missing summary means no job ID to poll, so the method
                // throws before waiting.
                if (submittedJob?.JobSummary != null)
                {
                    ClientJobSummary jobSummary;
                    do
                    {
                        await Task.Delay(2000);
                        jobSummary = await ClientJobService.GetClientJobStatusAsync(submittedJob.JobSummary.JobID);
                    }
                    // The loop keeps polling with no timeout while the job is waiting or
                    // executing.
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                           jobSummary.Status == ClientJobStatus.Executing);

                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        // Retrieve the job's results
                        if (jobSummary.HasResults)
                        {
                            // Results are fetched with the same runAsForeground flag that was used when
                            // the job was submitted.
                            XElement? results = await ClientJobService.GetClientJobResultsAsync(submittedJob.JobSummary.JobID, 1, runAsForeground);

                            if (results != null)
                            {
                                // The only type check is the cast to IClientJobResults. An object
                                // that doesn't implement it throws InvalidCastException, which is
                                // logged by the general catch.
                                return (IClientJobResults)Deserializor.Deserialize(results);
                            }
                            else
                            {
                                throw ExecutionPelneRexException.AnalyzeDefinitionJobCompletedButReturnValueWasNull();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.AnalyzeDefinitionJobCompletedButNoResultsWereReturned();
                        }
                    }
                    else
                    {
                        // Failed jobs surface as user exceptions with the server's message. These
                        // skip logging through the UserException catch.
                        throw ExecutionUserException.WithMessage(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.AnalyzeDefinitionJobCouldNotBeSubmitted();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Synchronous counterpart for count-widget jobs. It uses the passed session instead of the
        /// current one and blocks the calling thread while it waits. The sixth and seventh
        /// submission arguments are true and false here, the reverse of the async methods.
        /// </summary>
        public static CountResultsPersistedCollection GetCountWidgetJobResults(ClientSession currentSession, Guid objectID,
            CountWidgetRuleVisualizationDefinition definition)
        {
            try
            {
                IClientJobViewModel? submittedJob = currentSession.ClientJobService
                    .SubmitJob(objectID, definition, false, false, null, true, false);

                if (submittedJob?.JobSummary != null)
                {
                    ClientJobSummary jobSummary;
                    do
                    {
                        // Thread.Sleep blocks the calling thread for each 2-second interval, so a
                        // long job blocks that thread until it finishes.
                        Thread.Sleep(2000);
                        // The synchronous GetClientJobStatus is used to match the blocking loop,
                        // rather than the async version.
                        jobSummary = ClientJobService.GetClientJobStatus(submittedJob.JobSummary.JobID);
                    }
                    while (jobSummary.Status == ClientJobStatus.WaitingExecution ||
                           jobSummary.Status == ClientJobStatus.Executing);

                    if (jobSummary.Status == ClientJobStatus.Completed)
                    {
                        // Retrieve the job's results
                        if (jobSummary.HasResults)
                        {
                            // Results are fetched synchronously with a third argument of true.
                            XElement? results = ClientJobService.GetClientJobResults(submittedJob.JobSummary.JobID, 1, true);

                            if (results != null)
                            {
                                // The result is cast directly to CountResultsPersistedCollection.
                                // Any other type throws InvalidCastException, which is logged and
                                // rethrown by the general catch.
                                return (CountResultsPersistedCollection)Deserializor.Deserialize(results);
                            }
                            else
                            {
                                throw ExecutionPelneRexException.CountWidgetJobCompletedButReturnValueWasNull();
                            }
                        }
                        else
                        {
                            throw ExecutionPelneRexException.CountWidgetJobCompletedButNoResultsWereReturned();
                        }
                    }
                    else
                    {
                        // Non-completed jobs become user exceptions that skip logging.
                        throw ExecutionUserException.WithMessage(jobSummary.ErrorMessage);
                    }
                }
                else
                {
                    throw ExecutionPelneRexException.CountWidgetJobCouldNotBeSubmitted();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This should only be called from the AttributeValueStorageService or sub-services where isSystem will be determined appropriately
        /// otherwise use the AttributeValueStorageService. When isSystem is true the values will be automatically be added to a value list unless a sessionOverride is used
        /// session override will take priority against using the current session. If isSystem false and sessionOverride is null then
        /// the results will have to manually be added to a storage service. 
        /// </summary>
        public static void RefreshManagedLists(List<ICustomList> listsToRefresh, Guid objectID, ClientSession? sessionOverride = null, bool forceRefresh = false, bool isSystem = true)
        {
            // A null list does nothing at all: no job is submitted and no load state changes.
            if (listsToRefresh != null)
            {
                // Lists that aren't IManagedList are ignored. When none are managed, the method
                // returns without submitting anything.
                if (listsToRefresh.Where(l => l is IManagedList).Any())
                {
                    // All managed lists are refreshed by one shared job. The database ID comes
                    // from the first list only, so every list passed in is expected to belong to
                    // that database.
                    var managedLists = listsToRefresh.Where(l => l is IManagedList).Select(l => l as IManagedList).ToList();

                    // Create an instance of the ManagedListJobDefinition
                    ManagedListJobDefinition jobDefinition = new()
                    {
                        ListIDs = managedLists.Select(list => list.ID).ToList(),
                        DatabaseID = managedLists.First().DatabaseID,
                        RefreshFromDatabase = forceRefresh
                    };

                    // With one list the job name includes that list's name; with several it
                    // includes only their number. For example, 3 managed lists among 5 inputs give
                    // a name formatted with 3.
                    if (managedLists.Count == 1)
                    {
                        jobDefinition.Name = string.Format(Client.Shared.RefreshFormatValueList, managedLists.First()!.Name);
                        jobDefinition.Description = Client.Shared.RefreshesTheValuesInTheValueList;
                    }
                    else
                    {
                        jobDefinition.Name = string.Format(Client.Shared.RefreshFormatValueLists, managedLists.Count);
                        jobDefinition.Description = Client.Shared.RefreshesTheValuesInTheValueList;
                    }

                    // Each managed list is marked LoadRequested before the job is submitted. This
                    // happens outside any try block, so if submission throws, the lists keep that
                    // state.
                    foreach (var list in managedLists)
                    {
                        list.LoadStatus = ListState.LoadRequested;
                    }

                    // Submit the job to the WebAPI via the ClientJobService
                    IClientJobViewModel? submittedJob;

                    // The override session takes precedence when given; otherwise the current
                    // session submits the job. Both calls pass true as the fourth argument, unlike
                    // the other methods here, and pass isSystem in the sixth position.
                    if (sessionOverride == null)
                    {
                        submittedJob = ClientSessionHelper.CurrentSession.ClientJobService.SubmitJob(objectID, jobDefinition, false, true, null, isSystem, true);
                    }
                    else
                    {
                        submittedJob = sessionOverride.ClientJobService.SubmitJob(objectID, jobDefinition, false, true, null, isSystem, true);
                    }

                    // The managed lists are attached to the returned view model only when it is a
                    // ManagedListJobViewModel. The method does not wait for the job and returns as
                    // soon as it is submitted.
                    if (submittedJob is ManagedListJobViewModel refreshManagedListJobViewModel)
                    {
                        refreshManagedListJobViewModel.ManagedLists = managedLists;
                    }
                }
            }
        }

        /// <summary>
        /// Runs an offline configuration operation as a server job and blocks until it completes,
        /// fails or passes a 24-hour limit. It returns the typed results or throws a
        /// PelneRexException whose text includes the optional context name.
        /// </summary>
        public static OfflineConfigurationResults PerformOfflineConfiguration(ClientSession clientSession, Guid id, string operationType, string arguments, string contextName = "")
        {
            try
            {
                // Wraps a non-blank context name in quotes with a trailing space. "Email" becomes
                // "'Email' ", which gives "Perform offline 'Email' configuration"; a blank name
                // gives "Perform offline configuration".
                contextName = string.IsNullOrWhiteSpace(contextName) ? string.Empty : "'" + contextName + "' ";
                var definition = new OfflineConfigurationJobDefinition
                {
                    Name = "Perform offline " + contextName + "configuration",
                    Description = "Perform offline " + contextName + "configuration",
                    Id = id,
                    OperationType = operationType,
                    Arguments = arguments
                };

                // Submit the job to the WebAPI via the ClientJobService
                IClientJobViewModel? submittedJob = clientSession.ClientJobService
                    .SubmitJob(Guid.Empty, definition, false, false, null, false, false);

                // Validate a job was created
                if (submittedJob?.JobSummary == null)
                {
                    // A missing summary leaves no job ID to poll, so the method stops before
                    // waiting.
                    throw new PelneRexException("Offline " + contextName + "configuration results could not be retrieved as the job could not be submitted");
                }

                // Poll the job status until complete or timeout
                var endTime = DateTime.Now.AddHours(24);
                // The first status check runs straight away with no initial delay, so a job that
                // is already finished needs no sleep.
                ClientJobSummary? jobSummary = ClientJobService.GetClientJobStatus(submittedJob.JobSummary.JobID);
                // Both conditions must hold to keep waiting. The loop ends when the job reaches a
                // final status or when DateTime.Now passes the deadline set 24 hours after
                // submission.
                while ((jobSummary.Status == ClientJobStatus.WaitingExecution || jobSummary.Status == ClientJobStatus.Executing) && DateTime.Now < endTime)
                {
                    // Blocks the calling thread for 2 seconds between checks. A job that runs the
                    // full limit keeps the thread busy for up to 24 hours.
                    Thread.Sleep(2000);
                    jobSummary = ClientJobService.GetClientJobStatus(submittedJob.JobSummary.JobID);
                }

                if (jobSummary.Status != ClientJobStatus.Completed)
                {
                    // The deadline is compared again to tell a timeout from a real failure. A job
                    // still running after the limit gets the timeout message; any other
                    // non-completed status gets the server's ErrorMessage.
                    if (DateTime.Now > endTime)
                    {
                        throw new PelneRexException("Retrieving Offline '" + contextName + "configuration results has timed out");
                    }
                    else
                    {
                        throw new PelneRexException("Failed to retrieve Offline channel " + contextName + "configuration results: " + jobSummary.ErrorMessage);
                    }
                }

                // Retrieve the results content
                if (!jobSummary.HasResults)
                {
                    throw new PelneRexException("Offline " + contextName + "configuration job completed but the job does not contain results");
                }

                // Results page 1 is fetched synchronously with a third argument of false.
                var results = ClientJobService.GetClientJobResults(submittedJob.JobSummary.JobID, 1, false);
                if (results == null)
                {
                    throw new PelneRexException("Offline " + contextName + "configuration job completed but the job results could be retrieve");
                }

                var deserializedResults = (IClientJobResults)Deserializor.Deserialize(results);
                // Only OfflineConfigurationResults is accepted; any other result type raises an
                // exception.
                if (deserializedResults is OfflineConfigurationResults offlineConfigurationResults)
                {
                    return offlineConfigurationResults;
                }
                else
                {
                    throw new PelneRexException("Offline " + contextName + "configuration job completed but the job results are not type of Offline configuration job results");
                }
            }
            catch (Exception ex)
            {
                // All exceptions, including the PelneRexExceptions thrown above, are logged under
                // "Business Error" and then rethrown with their original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
