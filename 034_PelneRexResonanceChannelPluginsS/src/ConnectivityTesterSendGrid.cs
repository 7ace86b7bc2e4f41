/*
 * Runs a set of connectivity checks for a SendGrid channel and returns one result item per check.
 * PerformConnectivityTest casts the channel given to the base constructor, always tests the
 * SendGrid account and the personalize content queue, adds an SMTP check only when SMTP is
 * enabled, and adds callback service checks unless a plugin setting turns them off. Each private
 * test starts its item as SUCCESS and switches it to FAIL with a message on a negative result or
 * an exception, so one failing check does not stop the others. The overall result is FAIL when any
 * item failed.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

using Shared = PelneRex.Plugins.Globalization.Shared;

public class ConnectivityTesterSendGrid : ConnectivityTesterBase
{
    public ConnectivityTesterSendGrid(ISendGridChannel channel) : base(channel)
    {
    }

    /// <summary>
    /// Items come back in a fixed order: account, optional SMTP, queue, then the callback item and
    /// any sub-item it adds. overallResult is set to SUCCESS before any work so the out parameter
    /// is assigned on every normal return.
    /// </summary>
    public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
    {
        overallResult = eConnectivityResult.SUCCESS;
        try
        {
            var result = new List<ConnectivityTestItem>();
            // The cast expects the connection object held by the base class to be a
            // ChannelSendGrid; any other type throws InvalidCastException, which the catch below
            // logs and rethrows.
            var channel = (ChannelSendGrid)_connectionObject;
            result.Add(TestSendGridAccount(channel));
            if (channel.IsSmtpEnabled)
            {
                result.Add(TestSmtpServer(channel));
            }
            result.Add(TestPersonalizeContentQueue(channel, operationConnectionString));
            if (!AppSettingsConfig.Plugins.SendGrid.DisableCallbackServiceCheck)
            {
                result.AddRange(TestCallbackService(channel));
            }

            // Only FAIL items change the overall result; for example three SUCCESS items and one
            // FAIL item give FAIL.
            if (result.Any(e => e.Result == eConnectivityResult.FAIL))
            {
                overallResult = eConnectivityResult.FAIL;
            }
            return result;
        }
        catch (Exception exception)
        {
            // Exceptions that escape the individual checks are logged and rethrown with their
            // original stack trace, so the caller gets no partial list.
            LoggerHelper.HandleException(exception);
            throw;
        }
    }

    private static ConnectivityTestItem TestSendGridAccount(ChannelSendGrid channel)
    {
        var item = new ConnectivityTestItem { Name = Shared.ConnectToSendGridWebService, Result = eConnectivityResult.SUCCESS };
        try
        {
            // A false return becomes a FAIL item carrying the helper's message; an exception
            // becomes a FAIL item whose message is built from the exception with a fallback text.
            if (!SendGridHelper.TestSendGridAccount(channel, out string message))
            {
                item.Result = eConnectivityResult.FAIL;
                item.Message = message;
            }
        }
        catch (Exception exception)
        {
            item.Message = SendGridHelper.GetFriendlyErrorMessage(exception, Shared.ConnectivityFailed);
            item.Result = eConnectivityResult.FAIL;
        }
        return item;
    }

    private static ConnectivityTestItem TestSmtpServer(ISendGridChannel channel)
    {
        var item = new ConnectivityTestItem
        {
            Name = Shared.ConnectToSendGridSMTPServer,
            Result = eConnectivityResult.SUCCESS
        };

        try
        {
            // Only the channel's server and port are passed to the helper; failures are reported
            // the same way as in the account check.
            if (!SendGridHelper.TestSmtpServer(channel.SMTPServer, channel.SMTPPort, out string message))
            {
                item.Result = eConnectivityResult.FAIL;
                item.Message = message;
            }
        }
        catch (Exception ex)
        {
            item.Message = SendGridHelper.GetFriendlyErrorMessage(ex, Shared.ConnectivityFailed);
            item.Result = eConnectivityResult.FAIL;
        }

        return item;
    }

    /// <summary>
    /// Checks the queue by sending a test message and then reading one through the connector the
    /// channel names.
    /// </summary>
    private static ConnectivityTestItem TestPersonalizeContentQueue(IChannelDataflow channel, string opsConnectionString)
    {
        var item = new ConnectivityTestItem { Name = "Connect to personalize content queue", Result = eConnectivityResult.SUCCESS };
        try
        {
            var queueConnectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(opsConnectionString);
            // Connectors are matched by name; if the channel has no connector, the compared name
            // is null and only a connector whose name is null would match.
            var queueConnector = queueConnectors.Where(q => q.Name == channel.PersonalizeContentSendQueueConnector?.Name).FirstOrDefault();
            if (queueConnector == null)
            {
                item.Message = "Personalize content queue provider not found";
                item.Result = eConnectivityResult.FAIL;
                // Returns early because without a connector there is no queue to send to or read
                // from.
                return item;
            }
            // Declared outside the send block so the read and close steps can reuse it; it stays
            // null if GetInstance throws, and the null-conditional calls below then do nothing.
            IQueueInstance queueInstance = null;
            try
            {
                queueInstance = queueConnector.GetInstance(channel.PersonalizeContentSendQueuePath, QueueFunction.Send);
                queueInstance.SendMessage("test", 0, "Personalize content queue");
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                item.Message = "Error sending test message to personalize content queue";
                item.Result = eConnectivityResult.FAIL;
            }
            // The read still runs after a failed send if an instance was created, and a read
            // failure replaces the send failure message.
            try
            {
                queueInstance?.ReadNext();
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                item.Message = "Error reading test message from personalize content queue";
                item.Result = eConnectivityResult.FAIL;
            }
            finally
            {
                try
                {
                    // Exceptions from closing are ignored so they cannot change the item's result.
                    queueInstance?.Close();
                }
                catch (Exception) { }
            }

        }
        catch (Exception exception)
        {
            // Failures outside the send and read steps, such as loading the connector collection,
            // are reported here.
            item.Message = SendGridHelper.GetFriendlyErrorMessage(exception, Shared.ConnectivityFailed);
            item.Result = eConnectivityResult.FAIL;
        }
        return item;
    }

    /// <summary>
    /// Returns the main callback item first, plus at most one extra item for either the callback
    /// queue or the external content provider.
    /// </summary>
    private static List<ConnectivityTestItem> TestCallbackService(ChannelSendGrid channel)
    {
        var item = new ConnectivityTestItem { Name = Shared.ConnectToCallbackService, Result = eConnectivityResult.SUCCESS };
        var items = new List<ConnectivityTestItem> { item };
        try
        {
            TestCallbackServiceResult? result = SendGridHelper.TestCallbackService(channel, out string message);
            // A non-blank message from the helper takes precedence over the returned result, even
            // when that result is not null.
            if (!string.IsNullOrWhiteSpace(message))
            {
                item.Result = eConnectivityResult.FAIL;
                item.Message = message;
            }
            else if (result == null)
            {
                item.Result = eConnectivityResult.FAIL;
                item.Message = "Unable to retrieve callback service test result";
            }
            else if (result.QueueEnabled)
            {
                // The external content branch is not reached when the queue is enabled, so with
                // both enabled only the queue item is added.
                ConnectivityTestItem queueItem = new ConnectivityTestItem { Name = "Connect to callback service queue", Result = eConnectivityResult.SUCCESS };
                if (!string.IsNullOrWhiteSpace(result.QueueErrorMessage))
                {
                    queueItem.Result = eConnectivityResult.FAIL;
                    queueItem.Message = result.QueueErrorMessage;
                }
                items.Add(queueItem);
            }
            else if (result.ExternalContentEnabled)
            {
                ConnectivityTestItem externalItem = new ConnectivityTestItem { Name = "Connect to external content provider", Result = eConnectivityResult.SUCCESS };
                if (!string.IsNullOrWhiteSpace(result.ExternalContentErrorMessage))
                {
                    externalItem.Result = eConnectivityResult.FAIL;
                    externalItem.Message = result.ExternalContentErrorMessage;
                }
                items.Add(externalItem);
            }
            else
            {
                // With neither the queue nor external content enabled, the main item is marked
                // FAIL.
                item.Result = eConnectivityResult.FAIL;
                item.Message = "Either callback service queue nor  external content provider not configured";
            }
        }
        catch (Exception exception)
        {
            // An exception marks only the main item as FAIL; the list keeps whatever items were
            // added before it.
            item.Message = SendGridHelper.GetFriendlyErrorMessage(exception, Shared.ConnectivityFailed);
            item.Result = eConnectivityResult.FAIL;
        }
        return items;
    }
}
