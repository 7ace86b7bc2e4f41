/*
 * Checks that the configured HelpStartPageURL answers a web request at the same host and path. An
 * error is logged when the setting is empty or malformed, the request fails, or the response comes
 * from another location. The setting is read through the same "Pulse" connection string that
 * InstallHelpJob writes it with. The single step is completed even when the test fails, because
 * failures are logged instead of thrown.
 */
using System;
using System.ComponentModel;
using System.Net;
using PelneRex.Resonance.ClusterShared.ClusterJobs;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    [Localizable(false)]
    public class ValidateHelpFilesJob : ConfigurationJob
    {
        public ValidateHelpFilesJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.InstallsTheInteractionHelpFiles;
        }

        #region Public Methods

        protected override void OnRootConfigurationElementChanged()
        {
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var configConnectionString = ClusterSharedDatabaseHelper.GetOpInstallerHelper(ConfigurationParameters.CoreDatabaseType).GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase, "Pulse");
                var configHelpStartPageURL = ConfigurationHelper.GetValue<string>(configConnectionString, "HelpStartPageURL");
                if (string.IsNullOrEmpty(configHelpStartPageURL))
                {
                    LogErrorMessage("The Help URL has not been configured");
                }
                else
                {
                    this.LogInfoMessage("Testing link " + configHelpStartPageURL);
                    try
                    {
                        var url = new Uri(configHelpStartPageURL);
                        var request = WebRequest.Create(url);
                        // Setting the proxy to null sends the request directly, and the timeout is
                        // 10000 milliseconds.
                        request.Proxy = null;
                        request.Timeout = 10000;  //10 seconds
                        var response = request.GetResponse();
                        var responseUrl = response.ResponseUri;
                        if (string.Equals(responseUrl.Host, url.Host, StringComparison.InvariantCultureIgnoreCase) == true 
                            && responseUrl.AbsolutePath.ToLower().TrimEnd('/') == url.AbsolutePath.ToLower().TrimEnd('/'))
                        {
                            this.LogInfoMessage("Help files are available");
                        }
                        else
                        {
                            LogErrorMessage("Redirected from page '" + configHelpStartPageURL + "'");
                        }
                    }
                    catch (UriFormatException)
                    {
                        LogErrorMessage("Invalid URI error for '" + configHelpStartPageURL + "'");
                    }
                    catch (WebException)
                    {
                        // WebRequest raises WebException for error status codes and timeouts as
                        // well, and all of them are logged with this redirect message.
                        LogErrorMessage("Redirected to error page from '" + configHelpStartPageURL + "'");
                    }
                    catch (Exception)
                    {
                        LogErrorMessage("Link failed '" + configHelpStartPageURL + "'");
                    }
                }

                // Also reached after any of the logged failures above; only an exception outside
                // the inner try leaves the step incomplete.
                CompletedStepCount = 1;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        #endregion
    }
}
