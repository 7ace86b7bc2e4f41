/*
 * Checks that an IIS site and app pool look healthy and that configured WCF service paths answer
 * over HTTP or HTTPS. When the root configuration element changes, the job caches the
 * PerformIISTest flag and the ServiceExists elements, picks a description and sets the total step
 * count. Execute then runs the IIS check first, if requested, and probes each service in turn,
 * advancing the completed step count once per step. Each probe builds a URL from the configuration
 * parameters and retries on web errors. Failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers;


namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices
{
    // One library holds PelneRex.Resonance.Shared too; Shared here is PelneRex.Shared.
    using Shared = global::PelneRex.Shared;

    /* <Configuration>
     *	<PerformIISTest />
     * 	<ServiceExists serviceAddress="the path to the wcf service (including .svc)" useHTTPS="false" />
     * </Configuration>
    */

    [Localizable(false)]
    public class TestIISJob : ConfigurationJob
    {
        /// <summary>
        /// Filled by OnRootConfigurationElementChanged, which must run before Execute because
        /// Execute iterates this list.
        /// </summary>
        public List<XElement> ServiceExistsElements { get; set; }
        public bool PerformIISTest { get; set; }

        public TestIISJob()
        {
            // Default text, replaced as soon as a configuration element is set.
            Description = Shared.Globalization.Shared.DetermineIfWCFServiceIsAccessible;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Any PerformIISTest element turns the check on, whatever its attributes or content,
            // and duplicates count once.
            PerformIISTest = RootConfigurationElement.Elements("PerformIISTest").Select(element => element).Any();
            ServiceExistsElements = RootConfigurationElement.Elements("ServiceExists").Select(element => element).ToList();

            // The description is chosen from four cases: services with or without the IIS check,
            // the IIS check alone, or nothing to do.
            if (ServiceExistsElements.Count > 0)
            {
                if (PerformIISTest)
                {
                    Description = string.Format(Shared.Globalization.Shared.CheckIfIISIsConfiguredCorrectlyAndIf0WCFServiceAreAvailableFormat, ServiceExistsElements.Count);
                }
                else
                {
                    Description = string.Format(Shared.Globalization.Shared.CheckIf0WCFServiceAreAvailableFormat, ServiceExistsElements.Count);
                }
            }
            else
            {
                if (PerformIISTest)
                {
                    Description = Shared.Globalization.Shared.CheckIfIISIsConfiguredCorrectlyFormat;

                }
                else
                {
                    Description = Shared.Globalization.Shared.NothingToCheck;
                }
            }

            // One step per ServiceExists element plus one for the IIS check. For example, two
            // services with PerformIISTest give 3 steps, and an empty configuration gives 0.
            TotalStepCount = ServiceExistsElements.Count;
            if (PerformIISTest)
            {
                TotalStepCount++;
            }
        }

        public override void Execute()
        {
            try
            {
                if (PerformIISTest)
                {
                    ExecuteIISTest();
                    CompletedStepCount++;
                }

                foreach (var serviceExists in ServiceExistsElements)
                {
                    var serviceAttribute = serviceExists.Attribute("serviceAddress");
                    // An element without serviceAddress is skipped but still counted, so
                    // CompletedStepCount can still reach TotalStepCount.
                    if (serviceAttribute == null)
                    {
                        CompletedStepCount++;
                        continue;
                    }

                    var address = serviceAttribute.Value;
                    // HTTPS is the default, and only a value that bool.TryParse accepts overrides
                    // it. So "false" gives HTTP, while a missing attribute or a value such as "no"
                    // keeps HTTPS.
                    var https = true;
                    var httpsAttribute = serviceExists.Attribute("useHTTPS")?.Value;
                    bool isHttps;
                    if (!string.IsNullOrWhiteSpace(httpsAttribute) && bool.TryParse(httpsAttribute, out isHttps))
                    {
                        https = isHttps;
                    }

                    string failureMessage;
                    // Messages are not suppressed, so GetResponse logs whether this service was
                    // reached.
                    var isAvailable = TestSiteConnection(ConfigurationParameters, address, https, false, out failureMessage);

                    CompletedStepCount++;
                }
            }
            catch (Exception ex)
            {
                // An exception here ends the whole run, so later services are not probed and
                // CompletedStepCount stays where it stopped.
                LogException(ex);
            }
        }


        public bool TestSiteConnection(ConfigurationParameters parameters, string address, bool useHttps, bool suppressMessages, out string failureMessage)
        {
            const string HTTP = "http";
            const string HTTPS = "https";

            var protocol = HTTP;
            if (useHttps)
            {
                protocol = HTTPS;
            }

            var fullAddress = new StringBuilder(protocol + "://");

            var serverName = parameters.InternalServerName;
            if (!string.IsNullOrEmpty(parameters.IISHostName))
            {
                serverName = parameters.IISHostName;
            }

            fullAddress.Append(serverName);

            if (useHttps && !parameters.IsUsingDefaultIISPortNumber)
            {
                fullAddress.AppendFormat(":{0}", parameters.CustomIISPortNumber);
            }

            // Ensures exactly the one separator the job adds itself. An address that already
            // starts with "/" is appended as is.
            if (!address.StartsWith("/"))
            {
                fullAddress.Append("/");
            }
            fullAddress.Append(address);

            var pAddress = fullAddress.ToString();

            var connected = GetResponse(pAddress, 0, suppressMessages, out failureMessage);

            return connected;
        }

        /// <summary>
        /// Makes one attempt per call; retryCount is 0 on the first call. A WebException recurses
        /// with retryCount raised by one until it reaches 3, so there are at most four attempts.
        /// Any other exception, such as a malformed URI, fails at once without a retry.
        /// </summary>
        private bool GetResponse(string fullAddress, int retryCount, bool suppressMessages, out string failureMessage)
        {
            try
            {
                if (retryCount > 0)
                {
                    if (!suppressMessages)
                    {
                        LogInfoMessage("Connecting to '{0}', attempt {1}.", fullAddress, retryCount + 1);
                    }
                }
                else
                {
                    if (!suppressMessages)
                    {
                        LogInfoMessage("Connecting to '{0}'", fullAddress);
                    }
                }

                var address = new Uri(fullAddress);
                var request = System.Net.WebRequest.Create(address);
                // Clearing the proxy sends the request straight to the server rather than through
                // any configured proxy.
                request.Proxy = null;
                request.Timeout = 10000; //10 seconds
                var response = request.GetResponse();

                // The final URI is read before the response is closed. Because HTTP requests
                // follow redirects automatically, this is where a redirect shows up.
                var responseUri = response.ResponseUri;
                response.Close();
                // Success needs the same host, compared case-insensitively, and the same path,
                // ignoring case and trailing slashes; the query string is not compared. For
                // example, "/svc/A.svc/" matches "/svc/A.svc", but a redirect to "/login" does
                // not.
                if (responseUri.Host.Equals(address.Host, StringComparison.CurrentCultureIgnoreCase)
                    && string.Equals(responseUri.AbsolutePath.TrimEnd('/'), address.AbsolutePath.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!suppressMessages)
                    {
                        LogInfoMessage("Connected successfully to '{0}'", fullAddress);
                    }
                    failureMessage = string.Empty;
                    return true;
                }

                var errorMessage = "Redirected to another page when connecting to '" + fullAddress + "'";
                if (!suppressMessages)
                {
                    LogErrorMessage(errorMessage);
                }
                failureMessage = errorMessage;
                return false;
            }
            catch (System.Net.WebException webEx)
            {
                // WebException covers timeouts and non-success HTTP statuses such as 404 or 500,
                // so those are retried too. When retryCount is 3, the fourth failure is final.
                if (retryCount >= 3)
                {
                    var response400Error = "Redirected to error page when connecting to '" + fullAddress + "'. " + webEx.Message;
                    if (!suppressMessages)
                    {
                        LogErrorMessage(response400Error);
                    }
                    failureMessage = response400Error;
                    return false;
                }
                else
                {
                    retryCount++;

                    if (!suppressMessages)
                    {
                        LogInfoMessage("Attempt {2}. Redirected to error page when connecting to '{0}'. {1}", fullAddress, webEx.Message, retryCount);
                    }
                    // The failure message comes from the last attempt. The recursion depth is
                    // bounded by the retry limit.
                    return GetResponse(fullAddress, retryCount, suppressMessages, out failureMessage);
                }
            }
            catch (Exception ex)
            {
                // Non-web errors are reported as connection errors and are not retried.
                var connectionError = "Error received when connecting to '" + fullAddress + "'. " + ex.Message;
                if (!suppressMessages)
                {
                    LogErrorMessage(connectionError);
                }
                failureMessage = connectionError;
                return false;
            }
        }

        /// <summary>
        /// Runs the checks as a chain: the site must exist, then its state is read, then the app
        /// pool must exist, then the pool is validated. A missing site or pool logs an error and
        /// skips the later checks. A site that is not started only logs a warning, and the pool
        /// checks still run.
        /// </summary>
        private void ExecuteIISTest()
        {
            try
            {
                // The helper is built for the internal server name, even when TestSiteConnection
                // targets IISHostName.
                var helper = new IISHelper(this.ConfigurationParameters.JobID, this.Name, this.ConfigurationParameters.InternalServerName);

                this.LogInfoMessage("Checking whether the IIS site '{0}' exists", this.ConfigurationParameters.IISSiteName);
                if (helper.Commands.SiteExists(this.ConfigurationParameters.IISSiteName))
                {
                    this.LogInfoMessage("IIS site '{0}' exists", this.ConfigurationParameters.IISSiteName);

                    this.LogInfoMessage("Checking if the IIS site '{0}' is running", this.ConfigurationParameters.IISSiteName);
                    var siteState = helper.Commands.GetSiteStatus(this.ConfigurationParameters.IISSiteName);

                    if (siteState == IISServerState.Started)
                    {
                        this.LogInfoMessage("IIS site '{0}' is running", this.ConfigurationParameters.IISSiteName);
                    }
                    else
                    {
                        // Enum.GetName turns the state into readable text for the warning.
                        this.LogWarningMessage("IIS site '{0}' is not running and is currently in the {1} state", this.ConfigurationParameters.IISSiteName, Enum.GetName(typeof(IISServerState), siteState));
                    }

                    helper.SetSite(this.ConfigurationParameters.IISSiteName);

                    this.LogInfoMessage("Checking whether the IIS app pool '{0}' exists", this.ConfigurationParameters.IISAppPoolName);
                    if (helper.Commands.AppPoolExists(this.ConfigurationParameters.IISAppPoolName))
                    {
                        this.LogInfoMessage("IIS application pool '{0}' exists", this.ConfigurationParameters.IISAppPoolName);

                        var isAppPoolValid = false;
                        var reasons = new List<string>();

                        // The out parameter replaces the empty list created above; on failure it
                        // holds the reasons the pool is not valid.
                        isAppPoolValid = helper.Commands.IsAppPoolValid(this.ConfigurationParameters.IISSiteName, this.ConfigurationParameters.IISAppPoolName, out reasons);

                        if (isAppPoolValid)
                        {
                            this.LogInfoMessage("IIS application pool '{0}' is configured correctly", this.ConfigurationParameters.IISAppPoolName);
                        }
                        else
                        {
                            var sb = new StringBuilder();
                            foreach (var r in reasons)
                            {
                                sb.AppendLine(r);
                            }
                            // The reasons go one per line into the message details, logged with
                            // error status.
                            this.LogMessage("IIS application pool '" + this.ConfigurationParameters.IISAppPoolName + "' is not configured correctly", sb.ToString(), DeploymentLogStatus.Error);
                        }
                    }
                    else
                    {
                        this.LogErrorMessage("IIS application pool '{0}' does not exist", this.ConfigurationParameters.IISAppPoolName);
                    }
                }
                else
                {
                    this.LogErrorMessage("IIS site '{0}' does not exist", this.ConfigurationParameters.IISSiteName);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so Execute still counts the IIS step and
                // goes on to the service probes.
                this.LogException("Failed to execute the IIS Test", ex);
            }
        }
    }
}
