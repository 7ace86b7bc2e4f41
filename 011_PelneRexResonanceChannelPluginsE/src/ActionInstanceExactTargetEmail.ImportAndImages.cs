/*
 * Runs two steps of sending an email through Salesforce Marketing Cloud. ImportDataToExtension
 * starts an import definition, then polls its ImportResultsSummary until the status is
 * "completed", "error" or the time limit passes, logs the counts and fails if no row got in.
 * UploadImagesToPortfolio takes the images embedded in the template HTML and reuses Portfolio
 * entries that match by key and display name. Other images go by SFTP to /Import and are created
 * as Portfolio objects in one batch, then polled until uploaded. The method fills _uploadedImages
 * with each image's key and URL and appends remote paths to _cleanUpImageFiles; both methods log
 * any exception and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Storage;
using System.IO;
using PelneRex.Shared.Commands;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public partial class ActionInstanceExactTargetEmail : Process.Dataflow.ProcessInstance.ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Blocks the calling thread until the import ends, so it can take up to the channel's
        /// import timeout in minutes.
        /// </summary>
        public void ImportDataToExtension(SoapClient client, ImportDefinition importDefinition, DataExtension dataExtension, ChannelExactTargetEmail channel)
        {
            try
            {
                LogCurrentActivity(Plugins.Globalization.Shared.StartingDataImportJob);

                // Asks the service to "start" the import definition, with one attempt and the
                // channel's retry period; the request ID is not used afterwards.
                var results = ExactTargetHelper.PerformTaskStartRequest(this, client, new APIObject[] { importDefinition }, "start", 1, channel.APICallRetryPeriod, false, out var errorCode, out var msg, out var requestID);

                // Checks the returned error code and results before any task data is read from
                // them.
                ExactTargetHelper.HandleExactTargetError(errorCode, results, Plugins.Globalization.Shared.ImportingData, msg);

                // Only the first result's task is used; an empty or null result list leaves task
                // null and ends in the exception below.
                TaskResult task = null;
                if (results != null && results.Any())
                {
                    task = results[0].Task;
                }

                if (task == null)
                {
                    throw ExactTargetPelneRexException.NoDataImportTaskDetailsHaveBeenReceivedFromSalesforceMarketingCloud();
                }

                var taskId = task.ID;

                // Filtering on the TaskResultID from the start call limits the summary to this run
                // of the import, not earlier runs of the same definition.
                var filter = new SimpleFilterPart()
                {
                    Property = "TaskResultID",
                    SimpleOperator = SimpleOperators.equals,
                    Value = new[] { taskId }
                };

                var requestObj = new RetrieveRequest()
                {
                    ObjectType = "ImportResultsSummary",
                    Filter = filter,
                    Properties = new[]{
                        "ImportDefinitionCustomerKey",
                        "ImportType",
                        "ImportStatus",
                        "ID",
                        "ObjectID",
                        "NumberDuplicated",
                        "NumberErrors",
                        "NumberSuccessful",
                        "DestinationID",
                        "TaskResultID"
                    }
                };

                var status = Plugins.Globalization.Shared.Starting;

                var startTime = DateTime.Now;

                // Timeout is in minutes, since it feeds AddMinutes below. A channel value of 0 or
                // less falls back to 60; a value of 15 gives a 15 minute limit.
                var timeout = 60;
                if (channel.ExactTargetImportTimeout > 0)
                {
                    timeout = channel.ExactTargetImportTimeout;
                }

                ImportResultsSummary resultSummary = null;

                // Each pass fetches the summary, throws on "error", sleeps if not yet "completed",
                // then checks elapsed time; all status comparisons ignore case.
                while (!string.Equals(status, "completed", StringComparison.InvariantCultureIgnoreCase))
                {
                    // One attempt per pass; the outer loop supplies the repetition.
                    ExactTargetHelper.PerformRetrieveRequest(this, client, requestObj, 1, channel.APICallRetryPeriod, Plugins.Globalization.Shared.ImportResultsSummary, out var status2);
                    if (status2 != null && status2.Any())
                    {
                        // If the first item is not an ImportResultsSummary, status keeps its
                        // previous value and polling continues.
                        resultSummary = status2[0] as ImportResultsSummary;
                        if (resultSummary != null)
                        {
                            // A null ImportStatus becomes empty, which is neither "error" nor
                            // "completed", so the loop keeps waiting.
                            status = resultSummary.ImportStatus ?? string.Empty;
                        }
                    }
                    else
                    {
                        // An empty response fails at once instead of waiting for the summary to
                        // appear.
                        throw ExactTargetPelneRexException.NoImportResultsFound(importDefinition.Name, dataExtension.Name);
                    }

                    if (status != null && string.Equals(status, "error", StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw ExactTargetPelneRexException.ErrorImportingData(importDefinition.Name, dataExtension.Name);
                    }
                    if (status == null || !string.Equals(status, "completed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Ten second wait between polls; with the default 60 minutes this allows
                        // about 360 polls.
                        Thread.Sleep(10000);
                    }

                    // Elapsed time is measured from before the first poll and checked after the
                    // sleep.
                    if (DateTime.Now > startTime.AddMinutes(timeout))
                    {
                        throw ExactTargetPelneRexException.ImportTimedOut(importDefinition.Name, dataExtension.Name);
                    }
                }

                // Guards the reads below, since resultSummary is only set when a typed summary
                // came back.
                if (resultSummary == null)
                {
                    throw ExactTargetPelneRexException.NoImportSummaryRetrievedFromSalesforceMarketingCloud();
                }

                var sb = new StringBuilder(128);
                sb.AppendLine($"ImportStatus: {resultSummary.ImportStatus}");
                sb.AppendLine($"NumberDuplicated: {resultSummary.NumberDuplicated}");
                sb.AppendLine($"NumberErrors: {resultSummary.NumberErrors}");
                sb.AppendLine($"NumberSuccessful: {resultSummary.NumberSuccessful}");
                sb.AppendLine($"DestinationID: {resultSummary.DestinationID}");
                sb.AppendLine($"TaskResultID: {resultSummary.TaskResultID}");

                LogCurrentActivity(sb.ToString());
                LogCurrentActivity(Plugins.Globalization.Shared.DataImportComplete);

                // Fails only when every row failed. For example, 5 errors and 0 successes throws,
                // 5 errors and 1 success passes, and 0 errors with 0 successes also passes.
                if (resultSummary.NumberErrors > 0 && resultSummary.NumberSuccessful == 0)
                {
                    throw ExactTargetPelneRexException.NoRecordsWereImportedSuccessfullyToTheDataExtension(dataExtension.Name);
                }
            }
            catch (Exception ex)
            {
                // Logs under "Business Error" and rethrows with the original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each embedded image ends up as one entry in _uploadedImages with a Portfolio key and a
        /// URL, except publicly accessible external files, which are skipped. Later code can read
        /// those URLs from the list.
        /// </summary>
        private void UploadImagesToPortfolio(
            SoapClient client,
            EmailTemplate template,
            ChannelExactTargetEmail channel,
            string opsConnectionString)
        {
            try
            {
                // Reset on every call, so a template with no HTML or no images leaves an empty
                // list instead of entries from an earlier run.
                _uploadedImages = new List<UploadedImage>();

                if (template.HTMLContent == null)
                {
                    return;
                }

                var embeddedImages = template.HTMLContent.GetEmbeddedImageContent();

                if (embeddedImages.Count == 0)
                {
                    return;
                }

                LogCurrentActivity(Plugins.Globalization.Shared.UploadingImages);

                // False only when the instance is a dataflow instance with IsSandBox false and the
                // process has approval enabled for "Offer"; any other case, a null
                // ProcessAction.Process included, gives true. The flag only changes how
                // GetImageStream reads the image.
                bool isSqlTemplate = !((this.ProcessInstance as IProcessInstanceDataflow)?.IsSandBox ==
                                     false) || !(ProcessAction.Process?.Approvers?.IsApprovalEnabled("Offer") ?? false);

                var portfolioApiObjects = new List<APIObject>();

                foreach (var embeddedImage in embeddedImages)
                {
                    if (embeddedImage.ImageFile != null)
                    {
                        // By default the Portfolio customer key is the image file's ID, so the
                        // same file maps to the same Portfolio entry across runs.
                        var imageKey = embeddedImage.ImageFile.ID.ToString();

                        if (embeddedImage.ImageFile is ImageContentConfig contentConfig)
                        {
                            // Images backed by a configuration setting take their value from the
                            // operational database, and that value can change the key.
                            var configValue =
                                ConfigurationHelper.GetValue(this.ProcessInstance.OperationalDatabase.ConnectionString,
                                        contentConfig.ConfigSetting,
                                        false)
                                    ?.RawValue;

                            // Keying on the latest stored version's ID means a newer version of
                            // the file gets a new key and is uploaded again.
                            if (configValue is FileStorageItem fileStorageItem)
                            {
                                var dataContext =
                                    new StorageDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString);
                                var file = dataContext.GetLatest(fileStorageItem.ID);
                                if (file != null)
                                {
                                    imageKey = file.ID.ToString();
                                }
                            }
                            else if (configValue is ExternalFileObject fileObject)
                            {
                                if (fileObject.IsPubliclyAccessible)
                                {
                                    // Publicly accessible external files are left out entirely: no
                                    // upload and no _uploadedImages entry.
                                    continue;
                                }

                                // Other external files get a fresh GUID, which never matches an
                                // existing Portfolio, so they are uploaded on every run.
                                imageKey = Guid.NewGuid().ToString();
                            }
                        }

                        var imageFormat = embeddedImage.ImageFormat;

                        // Images resized with an override height and width also get a fresh GUID,
                        // so a resized copy never reuses the entry for the original file.
                        if (imageFormat != null && imageFormat.ImageSizeMode == ImageSizeOptions.Override && imageFormat.Height.HasValue && imageFormat.Width.HasValue)
                        {
                            imageKey = Guid.NewGuid().ToString();
                        }

                        var imageName = embeddedImage.ImageName;

                        // Alt text, when present, becomes the Portfolio display name. The reuse
                        // check compares against that name, while UploadedImage.Name keeps
                        // ImageName.
                        if (!string.IsNullOrWhiteSpace(embeddedImage.ImageFormat?.AltText))
                        {
                            imageName = embeddedImage.ImageFormat.AltText;
                        }

                        // Looks for an existing Portfolio entry whose CustomerKey equals the
                        // chosen key.
                        var requestObj = new RetrieveRequest()
                        {
                            ObjectType = "Portfolio",
                            Properties = new[]{
                                "CustomerKey",
                                "ObjectID",
                                "DisplayName",
                                "FileURL"
                            },
                            Filter = new SimpleFilterPart()
                            {
                                Property = "CustomerKey",
                                SimpleOperator = SimpleOperators.equals,
                                Value = new[] { imageKey }
                            }
                        };

                        APIObject outputObject = null;

                        ExactTargetHelper.PerformRetrieveRequest(
                            this,
                            client,
                            requestObj,
                            1,
                            channel.APICallRetryPeriod,
                            Plugins.Globalization.Shared.RetrievePortfolio, out var resultObjects);
                        if (resultObjects != null && resultObjects.Any())
                        {
                            outputObject = resultObjects.First();
                        }

                        var portfolioObject = outputObject as Portfolio;

                        // Reuse needs both the key and the display name to match; the entry is
                        // recorded as already uploaded with its existing URL and nothing is sent.
                        if (portfolioObject != null && portfolioObject.DisplayName == imageName)
                        {
                            _uploadedImages.Add(new UploadedImage
                            {
                                ImageID = embeddedImage.ImageFile.ID,
                                ImageExternalKey = imageKey,
                                Name = embeddedImage.ImageName,
                                URL = portfolioObject.FileURL,
                                IsUploaded = true,
                                Format = embeddedImage.ImageFormat
                            });
                            continue;
                        }

                        // The key is taken but the name differs, so a new GUID is used to avoid
                        // creating a second object with the same customer key.
                        if (outputObject != null)
                        {
                            imageKey = Guid.NewGuid().ToString();
                        }

                        var portfolio = new UploadedImage
                        {
                            ImageID = embeddedImage.ImageFile.ID,
                            ImageExternalKey = imageKey,
                            Name = embeddedImage.ImageName,
                            IsUploaded = false,
                            Format = embeddedImage.ImageFormat
                        };

                        // Image bytes come from the operational database path; a missing image
                        // stops the whole upload with an exception.
                        var imageBytes = ContentHelper.GetImageStream(opsConnectionString, embeddedImage, isSqlTemplate,
                            out var retrievedFormat);

                        if (imageBytes == null)
                        {
                            throw ExactTargetPelneRexException.EmailTemplateImageNotFound();
                        }

                        // Random file name so uploads never collide in /Import; the extension
                        // follows the retrieved format, with ".jpg" as the fallback.
                        var fileName = Guid.NewGuid() + ContentHelper.GetExtension(retrievedFormat, ".jpg");

                        using (var stream = new MemoryStream(imageBytes))
                        {
                            // The file goes to the channel's SFTP host under /Import, using the
                            // decrypted channel password, through a workflow command.
                            var cmd = new SendToSFTPCommand(false, stream);
                            cmd.Host = channel.SecureFTPHost;
                            cmd.UserName = channel.SecureFTPUserName;
                            cmd.Password = channel.SecureFTPPassword.GetDecryptedPassword();
                            cmd.DestinationFolder = "/Import";
                            cmd.DestinationFileName = fileName;

                            ExactTargetHelper.RequestWorkflowCommand(this, this.ProcessInstance, cmd, ExactTargetHelper.RetryAttemptStart, out _);
                        }

                        // Created on first use and appended to, so paths from earlier calls stay
                        // in the list alongside this call's files.
                        if (_cleanUpImageFiles == null)
                        {
                            _cleanUpImageFiles = new List<string>();
                        }
                        _cleanUpImageFiles.Add($"/Import/{fileName}");

                        var portObject = new Portfolio
                        {
                            DisplayName = imageName,
                            FileName = fileName,
                            CustomerKey = portfolio.ImageExternalKey,
                            Source = new ResourceSpecification()
                        };

                        if (!string.IsNullOrEmpty(embeddedImage.ImageFile.Description))
                        {
                            portObject.Description = embeddedImage.ImageFile.Description;
                        }

                        // The Portfolio source points at the file just placed in the FTP Import
                        // folder, which the service picks up from there.
                        portObject.Source.URN = $"File://ETFTP/Import/{fileName}";

                        if (embeddedImage.ImageFile is IImageContent content2)
                        {
                            // Pixel sizes are sent only when both height and width are known, each
                            // with its Specified flag so the SOAP serializer includes it.
                            if (content2.PixelHeight != null && content2.PixelWidth != null)
                            {
                                portObject.FileHeightPX = content2.PixelHeight.Value;
                                portObject.FileHeightPXSpecified = true;
                                portObject.FileWidthPX = content2.PixelWidth.Value;
                                portObject.FileWidthPXSpecified = true;
                            }
                        }

                        // New Portfolio objects are collected and created in a single request
                        // after the loop.
                        portfolioApiObjects.Add(portObject);
                        this._uploadedImages.Add(portfolio);
                    }
                }

                // Skipped when every image was reused or skipped. With asynchronous processing on,
                // the request ID is monitored until the service confirms the create.
                if (portfolioApiObjects.Any())
                {
                    var results =
                            ExactTargetHelper
                                .PerformCreateRequest(
                                    this,
                                    client,
                                    portfolioApiObjects.ToArray(),
                                    1, channel.APICallRetryPeriod, channel.EnableAsynchronousProcessing, out var errorCode,
                                    out var requestId);

                    ExactTargetHelper.HandleExactTargetError(errorCode, results, Plugins.Globalization.Shared.CreatingPortfolioObject);

                    if (channel.EnableAsynchronousProcessing)
                    {
                        ExactTargetHelper.MonitorAsyncRequest(requestId, this, client, ExactTargetHelper.RetryAttemptStart, channel.APICallRetryPeriod, channel.AsynchronousCallPollingTimeout, "Portfolio object");
                    }
                }

                // Waits up to one hour for the service to report IsUploaded, polling first after
                // 0.5 s and then every 3 s.
                var timeoutDate = DateTime.Now.AddHours(1);
                var done = false;
                var firstAttempt = true;
                while (DateTime.Now <= timeoutDate && !done)
                {
                    if (firstAttempt)
                    {
                        Thread.Sleep(500);
                    }
                    else
                    {
                        Thread.Sleep(3000);
                    }

                    firstAttempt = false;

                    var allUploaded = true;
                    // Only entries not yet uploaded are queried; when all are reused or the list
                    // is empty, the first pass sets done and the loop ends.
                    foreach (var img in _uploadedImages)
                    {
                        if (!img.IsUploaded)
                        {
                            var requestObj = new RetrieveRequest
                            {
                                ObjectType = "Portfolio",
                                Properties = new[]
                                {
                                    "ObjectID",
                                    "Description",
                                    "DisplayName",
                                    "CustomerKey",
                                    "IsUploaded",
                                    "FileURL"
                                },

                                Filter = new SimpleFilterPart
                                {
                                    Property = "CustomerKey",
                                    SimpleOperator = SimpleOperators.equals,
                                    Value = new[] { img.ImageExternalKey }
                                }
                            };

                            ExactTargetHelper.PerformRetrieveRequest(
                                this,
                                client,
                                requestObj,
                                1,
                                channel.APICallRetryPeriod,
                                "Portfolio",
                                out var portObj);

                            Portfolio pObject = null;
                            if (portObj != null && portObj.Any())
                            {
                                pObject = portObj.First() as Portfolio;
                            }

                            // If no Portfolio comes back, the image stays pending and is queried
                            // again on the next pass.
                            if (pObject != null)
                            {
                                img.IsUploaded = pObject.IsUploaded;
                                if (img.IsUploaded)
                                {
                                    // The URL is taken only once the service reports the file as
                                    // uploaded.
                                    img.URL = pObject.FileURL;
                                }
                            }

                            if (!img.IsUploaded)
                            {
                                allUploaded = false;
                            }
                        }
                    }

                    done = allUploaded;
                }

                // Reached when the hour ends with at least one image still pending.
                if (!done)
                {
                    throw ExactTargetPelneRexException.TimedoutWaitingForImagesToUpload();
                }

                LogCurrentActivity(Plugins.Globalization.Shared.ImagesUploaded);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
