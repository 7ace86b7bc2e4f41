/*
 * Runs two independent connectivity checks for a ChannelAzurePushDirect and returns both result
 * items. The first asks the push service returned by AzurePushDirectHelper to test its connection.
 * The second sends to and then reads from the personalize content queue configured on the channel.
 * Each helper catches its own failures and returns a failed item with a message, so one failing
 * check never prevents the other. overallResult starts as OK and becomes failed if either item
 * failed.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared;
using System;
using System.Linq;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Azure.Shared.AzurePushDirect
{
    public class ConnectivityTesterAzurePushDirect : ConnectivityTesterBase
    {
        public ConnectivityTesterAzurePushDirect(IChannelAzurePushDirect channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                overallResult = eConnectivityResult.CONNECTIVITY_OK;

                List<ConnectivityTestItem> results = [];
                // The constructor takes IChannelAzurePushDirect, but this cast needs the concrete
                // ChannelAzurePushDirect. Any other implementation throws here, and the outer
                // catch logs and rethrows it.
                ChannelAzurePushDirect channel = (ChannelAzurePushDirect)_connectionObject;

                // Both tests always run, in this order, before their results are combined.
                ConnectivityTestItem testAzurePushDirectService = TestAzurePushDirectService(channel);
                ConnectivityTestItem testPersonalizeContentQueue = TestPersonalizeContentQueue(channel, operationConnectionString);

                results.Add(testAzurePushDirectService);
                results.Add(testPersonalizeContentQueue);
                
                // One failed item is enough to fail the overall result; for example, a reachable
                // service with an unreachable queue yields failed.
                if (results.Where(e => e.Result == eConnectivityResult.CONNECTIVITY_FAILED).Any())
                {
                    overallResult = eConnectivityResult.CONNECTIVITY_FAILED;
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        static ConnectivityTestItem TestAzurePushDirectService(ChannelAzurePushDirect channel)
        {
            ConnectivityTestItem connectAzurePushDirectService = new ConnectivityTestItem
            {
                Name = PelneRex.Plugins.Globalization.Shared.ConnectToAzurePushDirectNotificationService,
                Result = eConnectivityResult.CONNECTIVITY_OK
            };

            try
            {
                // Blocks on the async test. GetAwaiter().GetResult() rethrows the original
                // exception, which the catch below turns into a failed item.
                string result = AzurePushDirectHelper.GetAzurePushDirectService(channel).TestConnectionAsync(channel).ConfigureAwait(false).GetAwaiter().GetResult();

                // Uses the same rule as the notification hub tester: the reply passes only if it
                // contains the localized active-registrations text.
                if (result.Contains(PelneRex.Plugins.Globalization.Shared.ActiveRegistrationsFoundOnAzureNotificationHub))
                {
                    connectAzurePushDirectService.Message = result;
                    connectAzurePushDirectService.Result = eConnectivityResult.CONNECTIVITY_OK;
                }
                else
                {
                    connectAzurePushDirectService.Message = result;
                    connectAzurePushDirectService.Result = eConnectivityResult.CONNECTIVITY_FAILED;
                }
            }
            catch (Exception ex)
            {
                // Unlike the outer catch of PerformConnectivityTest, this one logs and then
                // swallows the error, keeping ex.Message as the item's message.
                LoggerHelper.HandleException(ex, "Business Error");
                connectAzurePushDirectService.Message = ex.Message;
                connectAzurePushDirectService.Result = eConnectivityResult.CONNECTIVITY_FAILED;
            }

            return connectAzurePushDirectService;
        }

        /// <summary>
        /// Takes IChannelDataflow because only the channel's personalize content queue connector
        /// and path are needed.
        /// </summary>
        static ConnectivityTestItem TestPersonalizeContentQueue(IChannelDataflow channel, string opsConnectionString)
        {
            ConnectivityTestItem testPersonalizeContentQueue = new ConnectivityTestItem
            {
                Name = "Connect to personalize content queue",
                Result = eConnectivityResult.CONNECTIVITY_OK
            };

            try
            {
                // Loads the stored queue connectors from the operation database and picks the one
                // whose ID matches the channel's configured connector. When no stored connector
                // matches, FirstOrDefault yields null, which leads to the not-found result.
                IQueueConnector? queueConnector = CollectionPersistence.GetObjectCollection<QueueConnectors>(opsConnectionString, false).Where(q => q.ID == channel.PersonalizeContentSendQueueConnector?.ID).FirstOrDefault();
                if (queueConnector == null)
                {
                    testPersonalizeContentQueue.Message = "Personalize content queue provider not found";
                    testPersonalizeContentQueue.Result = eConnectivityResult.CONNECTIVITY_FAILED;
                }
                else
                {
                    PelneRex.Resonance.Web.Shared.Queues.IQueueInstance? instance = null;
                    try
                    {
                        // The send step opens a Send-mode instance and posts a test message. A
                        // failure marks the item failed with a fixed message.
                        instance = queueConnector.GetInstance(channel.PersonalizeContentSendQueuePath, PelneRex.Resonance.Web.Shared.Queues.QueueFunction.Send);
                        instance.SendMessage("test", 0, "Personalize content queue");
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        testPersonalizeContentQueue.Message = "Error sending test message to personalize content queue";
                        testPersonalizeContentQueue.Result = eConnectivityResult.CONNECTIVITY_FAILED;
                    }
                    finally
                    {
                        // Close errors are ignored, so a failing close cannot replace the outcome
                        // recorded by the send step.
                        try
                        {
                            instance?.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The read step reuses the variable for a new Read-mode instance and runs even
                    // if sending failed. A read failure overwrites any send-failure message, so
                    // only the last error text remains.
                    try
                    {
                        instance = queueConnector.GetInstance(channel.PersonalizeContentSendQueuePath, PelneRex.Resonance.Web.Shared.Queues.QueueFunction.Read);
                        instance.ReadNext(0);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        testPersonalizeContentQueue.Message = "Error reading test message from personalize content queue";
                        testPersonalizeContentQueue.Result = eConnectivityResult.CONNECTIVITY_FAILED;
                    }
                    finally
                    {
                        // As with the send step, close errors are ignored, so the read outcome
                        // stands.
                        try
                        {
                            instance?.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the send and read steps, such as loading the connector
                // collection. These are recorded on the item without logging.
                testPersonalizeContentQueue.Message = ex.Message;
                testPersonalizeContentQueue.Result = eConnectivityResult.CONNECTIVITY_FAILED;
            }

            return testPersonalizeContentQueue;
        }
    }
}
