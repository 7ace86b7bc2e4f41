/*
 * Runs a connectivity test for a Marigold channel and returns one result item per check. Required
 * channel settings are validated first, and if any check fails, only those validation items are
 * returned and no network call is made. Otherwise an API provider built from the channel and the
 * operation connection string is probed: first for database entity names, then for the opt-out
 * message's unsubscribe symbol when an id is set. After that, the selected FTP location is listed
 * through the channel's SFTP retry manager, which is handed this tester. Each failing check sets
 * overallResult to Failed but does not stop the later checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.BackoffRetry;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.SessionStorage;
using Renci.SshNet.Common;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// implement ChannelPlugins.Marigold Connectivity test.
/// </summary>
public class ConnectivityTesterMarigold : ConnectivityTesterBase
{
    /// <summary>
    /// implement Constructor.
    /// </summary>
    /// <param name="connectionObject"></param>
    public ConnectivityTesterMarigold(IChannelConnection connectionObject)
        : base(connectionObject)
    {
    }

    /// <summary>
    /// Verify the connectivity.
    /// </summary>
    /// <param name="operationConnectionString">Supplementary connection string.</param>
    /// <param name="overallResult">Overall result.</param>
    /// <returns>Returns the list of connectivity results.</returns>
    public override List<ConnectivityTestItem> PerformConnectivityTest(
        string operationConnectionString,
        out eConnectivityResult overallResult)
    {
        // Starts as Successful, and the checks below can only lower it to Failed.
        overallResult = eConnectivityResult.Successful;

        // Any exception not handled by an inner catch is logged and rethrown, so the caller gets
        // no list, and overallResult keeps whatever value it had reached.
        try
        {
            var list = new List<ConnectivityTestItem>();
            // The cast throws if the connection is not a ChannelMarigold; the outer handler logs
            // that exception and rethrows it.
            var mainChannel = (ChannelMarigold)_connectionObject;

            // Both items start as Successful and are switched to Failed only when their call
            // throws.
            var checkServiceName = new ConnectivityTestItem { Name = Plugins.Globalization.Shared.ConnectToMarigoldService, Result = eConnectivityResult.Successful };
            var checkOptOutMessageId = new ConnectivityTestItem { Name = Plugins.Globalization.Shared.ValidateOptOutMessageID, Result = eConnectivityResult.Successful };

            // The validation list always holds at least seven items, so in practice hasError alone
            // decides whether the test stops here.
            var parameterValidationResult = ValidateMarigoldRequiredParameters(mainChannel, out var hasError);
            if (hasError && parameterValidationResult.Count > 0)
            {
                overallResult = eConnectivityResult.Failed;
                return parameterValidationResult;
            }

            var marigoldApiProvider = MarigoldApiProvider.Create(mainChannel, operationConnectionString);
            try
            {
                // The returned names are discarded, because the call only shows that the service
                // answers. Only RetryableHttpClientPelneRexException is caught here; any other
                // exception goes to the outer handler and aborts the whole test.
                marigoldApiProvider.GetDatabaseEntityNames();
            }
            catch (RetryableHttpClientPelneRexException error)
            {
                // Only the Message of the converted error is kept, and nothing is thrown here.
                checkServiceName.Message = MarigoldHelper.ReThrowError(error).Message;
                checkServiceName.Result = eConnectivityResult.Failed;
                overallResult = eConnectivityResult.Failed;
            }

            try
            {
                // A blank id skips the call, and the item is also left out of the result list
                // further down.
                if (!string.IsNullOrWhiteSpace(mainChannel.OptOutMessageId))
                {
                    _ = marigoldApiProvider.GetUnsubMergeSymbol(mainChannel.OptOutMessageId);
                }
            }
            catch (RetryableHttpClientPelneRexException error)
            {
                checkOptOutMessageId.Message = MarigoldHelper.ReThrowError(error).Message;
                checkOptOutMessageId.Result = eConnectivityResult.Failed;
                overallResult = eConnectivityResult.Failed;
            }

            var checkServiceFtpSftp = new ConnectivityTestItem { Name = Plugins.Globalization.Shared.ConnectToSFTPFTPService, Result = eConnectivityResult.Successful };

            try
            {
                // Both a missing selection and a selection that cannot be found throw the same
                // exception, which the general catch below records on the FTP item.
                if (mainChannel.SelectedFtpLocation is null)
                {
                    throw MarigoldPelneRexException.CouldNotResolveSelectedFtpLocation();
                }

                var ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(operationConnectionString, false).GetObject(mainChannel.SelectedFtpLocation);
                if (ftpLocation is null)
                {
                    throw MarigoldPelneRexException.CouldNotResolveSelectedFtpLocation();
                }

                var listCommand = ftpLocation.RootFolder;
                if (string.IsNullOrEmpty(listCommand))
                {
                    listCommand = "/";
                }
                listCommand = listCommand.TrimEnd('/') + "/*.txt";

                // When the channel has no retry manager, nothing is listed and the FTP check stays
                // Successful.
                mainChannel.SftpRetryManager?.FtpListFiles(this, ftpLocation, listCommand);
            }
            catch (MarigoldPelneRexException ex) when (ex.InnerException is SshException || ex.InnerException is SocketException || ex.InnerException is TimeoutException)
            {
                // Failures whose inner exception is an SSH, socket or timeout error overwrite the
                // item's Name, not its Message, with the root-cause text followed by the retry
                // manager's details. The manager can't be null here, because the exception came
                // from its call.
                checkServiceFtpSftp.Name = ex.GetBaseException().Message + Environment.NewLine + mainChannel.SftpRetryManager.RetryMessageDetails;
                checkServiceFtpSftp.Result = eConnectivityResult.Failed;
                overallResult = eConnectivityResult.Failed;
            }
            catch (Exception ex)
            {
                // This catch takes every other failure, including the unresolved-location
                // exceptions above, since those carry none of the filtered inner types.
                checkServiceFtpSftp.Message = ex.Message;
                checkServiceFtpSftp.Result = eConnectivityResult.Failed;
                overallResult = eConnectivityResult.Failed;
            }

            // Add in all the result at the end of the function correctly.
            list.Add(checkServiceName);

            // The output order is the service check, then the opt-out check when an id is set,
            // then the FTP check.
            if (!string.IsNullOrWhiteSpace(mainChannel.OptOutMessageId))
            {
                list.Add(checkOptOutMessageId);
            }

            list.Add(checkServiceFtpSftp);

            return list;
        }
        catch (Exception ex)
        {
            // The bare throw keeps the original stack trace after logging.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Always builds seven items that start as Successful and fails each one whose setting is
    /// missing. The contact-key and duplicate-mapping items are added only when auto-mapping is
    /// off. hasError is true when any item in the list failed.
    /// </summary>
    private static List<ConnectivityTestItem> ValidateMarigoldRequiredParameters(ChannelMarigold channel, out bool hasError)
    {
        hasError = false;
        var validations = new List<ConnectivityTestItem>();

        var entityValidation = new ConnectivityTestItem { Name = "Database Entity Validation", Result = eConnectivityResult.Successful };
        var lookupValidation = new ConnectivityTestItem { Name = "Lookup Table Validation", Result = eConnectivityResult.Successful };
        var propertyMapValidation = new ConnectivityTestItem { Name = "Property Map Validation", Result = eConnectivityResult.Successful };
        var dataMapValidation = new ConnectivityTestItem { Name = "Data Map Validation", Result = eConnectivityResult.Successful };
        var batchImportValidation = new ConnectivityTestItem { Name = "Batch Import Folder Validation", Result = eConnectivityResult.Successful };
        var hostedFolderValidation = new ConnectivityTestItem { Name = "Hosted Folder Validation", Result = eConnectivityResult.Successful };
        var dataFieldMappingValidation = new ConnectivityTestItem { Name = "Data Field Mapping Validation", Result = eConnectivityResult.Successful };

        validations.Add(entityValidation);
        validations.Add(lookupValidation);
        validations.Add(propertyMapValidation);
        validations.Add(dataMapValidation);
        validations.Add(batchImportValidation);
        validations.Add(hostedFolderValidation);
        validations.Add(dataFieldMappingValidation);

        if (channel.SelectedDatabaseEntity is null)
        {
            entityValidation.Message = PluginValidationIssue.PleaseProvideDatabaseEntity();
            entityValidation.Result = eConnectivityResult.Failed;
        }

        if (channel.SelectedLookupTable is null)
        {
            lookupValidation.Message = PluginValidationIssue.PleaseProvideLookupTable();
            lookupValidation.Result = eConnectivityResult.Failed;
        }

        if (channel.SelectedPropertyMapInfo is null)
        {
            propertyMapValidation.Message = PluginValidationIssue.PleaseProvidePropertyMap();
            propertyMapValidation.Result = eConnectivityResult.Failed;
        }

        if (channel.SelectedDataMap is null)
        {
            dataMapValidation.Message = PluginValidationIssue.PleaseSelectValidPropertyMapAsCustomerIDIsRequired();
            dataMapValidation.Result = eConnectivityResult.Failed;
        }

        if (channel.SelectedBatchImportFolderInfo is null)
        {
            batchImportValidation.Message = PluginValidationIssue.PleaseProvideFolderForBatchImport();
            batchImportValidation.Result = eConnectivityResult.Failed;
        }

        if (channel.SelectedHostedFolder is null)
        {
            hostedFolderValidation.Message = PluginValidationIssue.PleaseProvideImageFolder();
            hostedFolderValidation.Result = eConnectivityResult.Failed;
        }

        // A null or empty DataFields fails the mapping check only when auto-mapping is disabled.
        if (channel.DataFields is null || !channel.DataFields.Any())
        {
            if (!channel.IsAutoMapDataFieldsEnabled)
            {
                dataFieldMappingValidation.Message = PluginValidationIssue.PleaseProvideDataFieldMapping();
                dataFieldMappingValidation.Result = eConnectivityResult.Failed;
            }
        }

        var invalidDataField = new List<string>();
        var validateResult = new StringBuilder(100);

        // ValidateContactKeyMapping fills invalidDataField, and each entry becomes one line of the
        // item's message, so an empty list leaves the item Successful.
        if (channel.ContactKey is not null && !channel.IsAutoMapDataFieldsEnabled)
        {
            var contactFieldValidation = new ConnectivityTestItem { Name = "Contact Key Mapping Validation", Result = eConnectivityResult.Successful };
            validations.Add(contactFieldValidation);
            MarigoldHelper.ValidateContactKeyMapping(channel, channel.ContactKey, invalidDataField);
            foreach (var item in invalidDataField)
            {
                _ = validateResult.AppendLine(item);
            }

            if (validateResult.Length > 0)
            {
                contactFieldValidation.Message = validateResult.ToString();
                contactFieldValidation.Result = eConnectivityResult.Failed;
            }
        }
        // This count includes the contact-key item, but not the duplicate item added below, which
        // is why that block sets hasError itself.
        hasError = validations.Where(v => v.Result == eConnectivityResult.Failed).Any();
        if (!channel.IsAutoMapDataFieldsEnabled)
        {
            var duplicateDataFieldValidation = new ConnectivityTestItem { Name = "Duplicate DataField Mapping Validation", Result = eConnectivityResult.Successful };
            validations.Add(duplicateDataFieldValidation);
            // A new list and builder are used so that contact-key problems are not repeated in the
            // duplicate-mapping message.
            invalidDataField = new List<string>();
            validateResult = new StringBuilder(100);

            MarigoldHelper.ValidateDuplicateDataFieldMapping(channel, invalidDataField);
            foreach (var item in invalidDataField)
            {
                _ = validateResult.AppendLine(item);
            }

            if (validateResult.Length > 0)
            {
                // Needed because the duplicate item was added after hasError was computed at the
                // Where/Any step.
                hasError = true;
                duplicateDataFieldValidation.Message = validateResult.ToString();
                duplicateDataFieldValidation.Result = eConnectivityResult.Failed;
            }
        }

        return validations;
    }

    /// <summary>
    /// Runs the FTP list command and wraps the listed files in a result for the exponential backoff retry handler.
    /// </summary>
    private IExecutionMethodResult? ExecuteFTPListCommandInternal(IExecutionMethodParam args)
    {
        // Parameters of any other type yield a null result instead of an exception.
        if (args is not ListCommandMethodParam casted)
        {
            return null;
        }
        // RequestCommand reports failure through its out argument. The result becomes null if it
        // is not a List<string>.
        var result = RequestCommand(casted.ListCommand, out var ex) as List<string>;
        if (ex != null)
        {
            // Turns the reported error into a thrown exception, so a failed listing never comes
            // back as a normal result.
            throw MarigoldPelneRexException.SFTPFTPErrorFailedToListFiles(ex);
        }

        // The result can still hold a null list when no error was reported but the command
        // returned another type.
        return new ListCommandResult { List = result };
    }

    /// <summary>
    /// Exposes the private list method as a delegate in the Func&lt;IExecutionMethodParam,
    /// IExecutionMethodResult?&gt; shape that the backoff retry code takes.
    /// </summary>
    public Func<IExecutionMethodParam, IExecutionMethodResult?> GetFTPListCommandHandler()
    {
        return ExecuteFTPListCommandInternal;
    }
}
