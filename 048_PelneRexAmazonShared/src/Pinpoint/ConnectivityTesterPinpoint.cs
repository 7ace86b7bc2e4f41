/*
 * Runs a connectivity check for an Amazon Pinpoint channel connection and returns one result item
 * per check. Three checks run in order: fetching the Pinpoint applications, resolving the segment
 * role ARN, and testing read/write access to the configured S3 bucket folder with the operation
 * connection string. Each item starts as PASS. An exception logs the error, sets that item to FAIL
 * with the exception message, and sets the overall result to FAIL. The checks do not depend on
 * each other, and all three items are returned whatever their outcome.
 */
using PelneRex.Amazon.Shared;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace PelneRex.Amazon.Shared.Pinpoint
{
    public class ConnectivityTesterPinpoint : ConnectivityTesterBase
    {
        public ConnectivityTesterPinpoint(IChannelConnection connectionObject) : base(connectionObject)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(
            string operationConnectionString,
            out eConnectivityResult overallResult)
        {
            try
            {
                // An explicit cast, so a connection object that does not implement
                // IChannelAmazonPinpoint throws here; the outer catch then logs and rethrows
                // instead of returning items.
                var connection = (IChannelAmazonPinpoint)_connectionObject;
                var testItems = new List<ConnectivityTestItem>();
                // Nothing sets this back to PASS, so a single failing check makes the whole run
                // FAIL.
                overallResult = eConnectivityResult.PASS;

                var connectivityTestItem = new ConnectivityTestItem
                {
                    Name = "Connect to Amazon web service",
                    Result = eConnectivityResult.PASS
                };

                var awsSegmentRoleArn = new ConnectivityTestItem
                {
                    Name = $"Validating segment role ARN '{connection.SegmentRoleArn}'",
                    Result = eConnectivityResult.PASS
                };

                var awsS3BucketReadWriteTestItem = new ConnectivityTestItem
                {
                    Name = "Validating read/write permission to Amazon S3 bucket",
                    Result = eConnectivityResult.PASS
                };


                try
                {
                    // Added before the call, so the item is still reported, marked FAIL, when the
                    // call throws.
                    testItems.Add(connectivityTestItem);
                    // The returned applications are not inspected; the item passes whenever the
                    // call returns without throwing.
                    var awsApps = PinpointHelper.GetAwsPinpointApplications(connection);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    connectivityTestItem.Message = ex.Message;
                    connectivityTestItem.Result = eConnectivityResult.FAIL;
                    overallResult = eConnectivityResult.FAIL;
                }

                // Each check has its own try/catch, so a failure above does not stop this check
                // from running.
                try
                {
                    testItems.Add(awsSegmentRoleArn);
                    // Uses an 'as' cast to ChannelBase, so a connection of another type is passed
                    // on as null rather than failing here.
                    var result = PinpointHelper.GetAwsSegmentArnRole(_connectionObject as Resonance.Process.Interactions.Channels.ChannelBase);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    awsSegmentRoleArn.Message = ex.Message;
                    awsSegmentRoleArn.Result = eConnectivityResult.FAIL;
                    overallResult = eConnectivityResult.FAIL;
                }

                try
                {
                    testItems.Add(awsS3BucketReadWriteTestItem);
                    PinpointHelper.TestAwsS3BucketReadWritePermission(connection.Name, connection.AmazonS3BucketFolderId, connection.AmazonS3BucketFolder, operationConnectionString);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    awsS3BucketReadWriteTestItem.Message = ex.Message;
                    awsS3BucketReadWriteTestItem.Result = eConnectivityResult.FAIL;
                    overallResult = eConnectivityResult.FAIL;
                }

                return testItems;
            }
            catch (Exception ex)
            {
                // Only failures outside the three guarded checks reach this point, such as the
                // connection cast. They are logged and rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
