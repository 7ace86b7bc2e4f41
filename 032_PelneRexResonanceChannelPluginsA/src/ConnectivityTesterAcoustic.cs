/*
 * Builds one result item per check, and never lets a check's exception escape: each failure
 * becomes a FAIL item carrying the exception's message. The Acoustic check always runs; the FTP
 * check is added only when an operation connection string and an export location id are both
 * present. The overall result is FAIL when any item failed.
 */
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// Checks the channel's Acoustic account (a session, and its message group read through the XML API) and, given
    /// the operational database, its export FTP location.
    /// </summary>
    public class ConnectivityTesterAcoustic : ConnectivityTesterBase
    {
        public ConnectivityTesterAcoustic(ChannelAcoustic channel) : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            var channel = (ChannelAcoustic)_connectionObject;
            // The service check runs first and always.
            var result = new List<ConnectivityTestItem> { TestAcousticService(channel) };
            if (!string.IsNullOrEmpty(operationConnectionString) && channel.ExportFtpLocationId.HasValue)
            {
                result.Add(TestExportFtpLocation(channel, operationConnectionString));
            }
            // One failed item makes the whole test fail; with no failures the result is SUCCESS.
            overallResult = result.Any(e => e.Result == eConnectivityResult.FAIL) ? eConnectivityResult.FAIL : eConnectivityResult.SUCCESS;
            return result;
        }

        private static ConnectivityTestItem TestAcousticService(ChannelAcoustic channel)
        {
            var item = new ConnectivityTestItem { Name = "Connect to Acoustic service", Result = eConnectivityResult.SUCCESS };
            // A fresh provider is used, so the test signs in on its own instead of reusing another
            // session.
            var service = AcousticWebAccessProvider.Create(channel);
            try
            {
                service.Login();
                // Reading the channel's message group checks the configured group id as well as
                // the sign-in.
                service.GetMessageGroupDetails(channel.GroupId);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                item.Result = eConnectivityResult.FAIL;
                item.Message = exception.Message;
            }
            finally
            {
                // Logout has its own catch, so a failure while ending the session is only logged
                // and never changes the item's result. When sign-in failed, Logout sends nothing.
                try
                {
                    service.Logout();
                }
                catch (Exception exception)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }
            }
            return item;
        }

        private ConnectivityTestItem TestExportFtpLocation(ChannelAcoustic channel, string operationConnectionString)
        {
            var item = new ConnectivityTestItem { Name = "Connect to Acoustic export FTP location", Result = eConnectivityResult.SUCCESS };
            try
            {
                // The id is known to have a value because the caller adds this check only when
                // ExportFtpLocationId.HasValue.
                var location = AcousticHelper.GetLatestFtpLocation(operationConnectionString, channel.ExportFtpLocationId!.Value)
                    ?? throw new PelneRex.Plugins.Exceptions.AcousticPelneRexException("Export FTP location not found");
                // The FTP test command goes through the tester's own RequestCommand; a returned
                // error is thrown so the catch below records its message.
                RequestCommand(location.GetTestFTPCommand(), out var error);
                if (error != null)
                {
                    throw error;
                }
            }
            catch (Exception exception)
            {
                item.Result = eConnectivityResult.FAIL;
                item.Message = exception.Message;
            }
            return item;
        }
    }
}
