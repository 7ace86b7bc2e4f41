/*
 * Checks whether IIS and a node's WCF services respond, driven by XML job configuration.
 * OnRootConfigurationElementChanged reads the PerformIISTest flag and the ServiceExists elements
 * and sets the description and TotalStepCount. When the flag is set, Execute first runs
 * ExecuteIISTest, which checks that the configured site exists and is running and that its app
 * pool exists and is valid. It then builds an address for each ServiceExists element through
 * TestSiteConnection and requests it through GetResponse, which retries failed connections.
 * Results are reported only through log messages, and Execute ignores the boolean that
 * TestSiteConnection returns.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.WebServices
{
	using Shared = PelneRex.Shared.Globalization.Shared;

	[Localizable(false)]
	public class TestIISJob : ClientConfigurationJob
	{
		/// <summary>
		/// Each element names one service through its serviceAddress attribute, with an optional
		/// useHTTPS flag, and is one progress step.
		/// </summary>
		public List<XElement> ServiceExistsElements { get; set; }

		/// <summary>
		/// True when at least one PerformIISTest child exists; only presence is checked.
		/// </summary>
		public bool PerformIISTest { get; set; }

		public TestIISJob()
			: base()
		{
			base.Description = Shared.DetermineIfWCFServiceIsAccessible;
		}

		protected override void OnRootConfigurationElementChanged()
		{
			base.OnRootConfigurationElementChanged();

			// Read job configuration parameters.
			this.PerformIISTest = this.RootConfigurationElement.Elements("PerformIISTest").Select((element) => element).Any();
			this.ServiceExistsElements = this.RootConfigurationElement.Elements("ServiceExists").Select((element) => element).ToList();

			// Update job description.
			if (this.ServiceExistsElements.Count > 0)
			{
				if (this.PerformIISTest)
				{
					base.Description = string.Format(Shared.CheckIfIISIsConfiguredCorrectlyAndIf0WCFServiceAreAvailableFormat, this.ServiceExistsElements.Count);
				}
				else
				{
					base.Description = string.Format(Shared.CheckIf0WCFServiceAreAvailableFormat, this.ServiceExistsElements.Count);
				}
			}
			else if (this.PerformIISTest)
			{
				base.Description = Shared.CheckIfIISIsConfiguredCorrectlyFormat;
			}
			else
			{
				base.Description = Shared.NothingToCheck;
			}

			// Update the total step count.
			base.TotalStepCount = this.ServiceExistsElements.Count;
			// One step per ServiceExists element plus one for the IIS test; for example, two
			// elements with the flag give 3 steps.
			if (this.PerformIISTest)
			{
				base.TotalStepCount++;
			}
		}

    public override void Execute()
    {
      try
      {
        /*
         * - - - Verify IIS site - - -
         */
        if (this.PerformIISTest)
        {
          // This is the IIS Test

          // Determine whether the configured IIS site exists
          ExecuteIISTest();
          // ExecuteIISTest catches its own exceptions, so this step is always counted once it
          // returns.
          this.CompletedStepCount++;
        }

        /*
         * - - - Verify WCF service endpoints configured as IIS Applications - - -
         * This is the elements that specify the ServiceEndpoint level, and below
         */
        if (this.ServiceExistsElements.Count > 0)
        {
          foreach (XElement serviceEndpointElement in this.ServiceExistsElements)
          {
						XAttribute serviceAddressAttribute = serviceEndpointElement.Attribute("serviceAddress");
						if (serviceAddressAttribute == null)
						{
							// Elements without serviceAddress are skipped silently but still
							// counted, which keeps progress in step with TotalStepCount.
							this.CompletedStepCount++;
							continue;
						}
            string serviceAddress = serviceAddressAttribute.Value;

            bool useHttps = false;
            XAttribute useHttpsAttribute = serviceEndpointElement.Attribute("useHTTPS");
            if (useHttpsAttribute != null)
            {
              // bool.Parse throws on text other than true or false; the outer catch then logs it,
              // and the remaining elements are not tested.
              useHttps = bool.Parse(useHttpsAttribute?.Value);
            }

            string failureMessage = "";
            // The result and failureMessage are discarded here because GetResponse already logs
            // each outcome when messages are not suppressed.
            this.TestSiteConnection(this.ConfigurationParameters, serviceAddress, useHttps, false, out failureMessage);
            this.CompletedStepCount++;
          }
        }
      }
      catch (Exception exception)
      {
        this.LogException(exception);
      }
    }

    /// <summary>
    /// Builds the request address from the scheme, host, optional port and the given path, and
    /// returns whether the page answered at the same host and path. With suppressMessages true
    /// nothing is logged, and the caller learns the outcome only from the return value and
    /// failureMessage, which is empty on success.
    /// </summary>
    public bool TestSiteConnection(ClientConfigurationParameters parameters, string address, bool useHttps, bool suppressMessages, out string failureMessage)
    {
        // Set the scheme.
        string scheme = "http";
        if (useHttps)
        {
          scheme = "https";
        }

        // Construct the address.
        StringBuilder addressStringBuilder = new StringBuilder(scheme + "://");

        //Use this machine unless overridden.
        string siteHost = parameters.InternalServerName;
        if (!String.IsNullOrEmpty(parameters.IISHostName))
        {
          siteHost = parameters.IISHostName;
        }
        addressStringBuilder.Append(siteHost);

        // A port is added only for HTTPS with a non-default port, so HTTP requests always use the
        // scheme's default port. For example, HTTPS with custom port 8443 and address 'svc/a.svc'
        // gives the scheme, the host, ':8443', then '/svc/a.svc', with the slash added below
        // because the address lacks one.
        if (useHttps && !parameters.IsUsingDefaultIISPortNumber)
        {
          addressStringBuilder.AppendFormat(":{0}", parameters.CustomIISPortNumber);
        }

        // The address must not be null, since StartsWith would throw; the XML attribute values
        // that Execute passes are never null.
        if (!address.StartsWith("/"))
        {
          addressStringBuilder.Append("/");
        }

        addressStringBuilder.Append(address);
        string fullAddress = addressStringBuilder.ToString();

        return this.GetResponse(fullAddress, 0, suppressMessages, out failureMessage);
    }

    /// <summary>
    /// Sends one request and, on a WebException, calls itself with retryCount raised by one, giving
    /// at most five attempts (retryCount 0 to 4) with no pause between them. Other exceptions, such
    /// as an address that Uri cannot parse, end the check at once without a retry.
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

        Uri uri = new Uri(fullAddress);
        WebRequest request = WebRequest.Create(uri);
        request.Proxy = null;
        // Each attempt may wait up to 10000 ms, so five failing attempts can take around 50
        // seconds.
        request.Timeout = 10000;

        using (WebResponse response = request.GetResponse())
        {
          // Success needs the final response to have the same host and path, compared ignoring
          // case and trailing slashes, while the scheme and query string are not compared. For
          // example, a request for '/svc/a.svc/' that ends at '/svc/a.svc' passes, but one
          // redirected to a different path fails without a retry.
          Uri responseUri = response.ResponseUri;

          // Compare the hosts - this ignores protocol and IIS error redirection
          // (ie. ...&aspxerrorpath=....).
          if (responseUri.Host.Equals(uri.Host, StringComparison.CurrentCultureIgnoreCase) &&
              string.Equals(responseUri.AbsolutePath.TrimEnd('/'), uri.AbsolutePath.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
          {
            if (!suppressMessages)
            {
              LogInfoMessage("Connected successfully to '{0}'", fullAddress);
            }
            failureMessage = String.Empty;
            return true;
          }
          else
          {
            failureMessage = "Redirected to another page when connecting to '" + fullAddress + "'";
            if (!suppressMessages)
            {
              LogErrorMessage(failureMessage);
            }
            return false;
          }
        }
      }
      catch (WebException exception)
      {
        // Connect again, up to five attempts in total.
        if (retryCount >= 4)
        {
          // Reached on the fifth failed attempt. HTTP error status codes also surface as
          // WebException, so they are retried too.
          failureMessage = "Redirected to error page when connecting to '" + fullAddress + "'. " + exception.Message;
          if (!suppressMessages)
          {
            LogErrorMessage(failureMessage);
          }
          return false;
        }
        else
        {
          retryCount++;
          if (!suppressMessages)
          {
            // retryCount has already been raised, so the first failure logs attempt 1 and the next
            // call logs its connection as attempt 2.
            LogInfoMessage("Attempt {2}. Redirected to error page when connecting to '{0}'. {1}", fullAddress, exception.Message, retryCount);
          }
          return this.GetResponse(fullAddress, retryCount, suppressMessages, out failureMessage);
        }
      }
      catch (Exception exception)
      {
        failureMessage = "Error received when connecting to '" + fullAddress + "'. " + exception.Message;
        if (!suppressMessages)
        {
          LogErrorMessage(failureMessage);
        }
        return false;
      }
    }

    private void ExecuteIISTest()
    {
      try
      {
				// The checks form a chain: the app pool is examined only when the site exists, and
				// its settings only when the pool exists. A site that is not started is logged as
				// a warning rather than an error.
				var iisHelper = new IISHelper(Guid.NewGuid(),
							base.Name,
							base.ConfigurationParameters.InternalServerName);
        this.LogInfoMessage("Checking whether the IIS site '{0}' exists", this.ConfigurationParameters.IISSiteName);

        // Check if the site already exists
        if (iisHelper.Commands.SiteExists(this.ConfigurationParameters.IISSiteName))
        {
          this.LogInfoMessage("IIS site '{0}' exists", this.ConfigurationParameters.IISSiteName);

          // Inform if the site is not running
          this.LogInfoMessage("Checking if the IIS site '{0}' is running", this.ConfigurationParameters.IISSiteName);
          IISServerState iisServerState = iisHelper.Commands.GetSiteStatus(this.ConfigurationParameters.IISSiteName);
          if (iisServerState == IISServerState.Started)
          {
            this.LogInfoMessage("IIS site '{0}' is running", this.ConfigurationParameters.IISSiteName);
          }
          else
          {
            this.LogWarningMessage("IIS site '{0}' is not running and is currently in the {1} state", this.ConfigurationParameters.IISSiteName, Enum.GetName(typeof(IISServerState), iisServerState));
          }

          // Assign the current site to the helper.
          iisHelper.SetSite(this.ConfigurationParameters.IISSiteName);

          this.LogInfoMessage("Checking whether the IIS app pool '{0}' exists", this.ConfigurationParameters.IISAppPoolName);

          if (iisHelper.Commands.AppPoolExists(this.ConfigurationParameters.IISAppPoolName))
          {
            this.LogInfoMessage("IIS application pool '{0}' exists", this.ConfigurationParameters.IISAppPoolName);

            // Verify the pool is configured correctly
            bool valid;
            var invalidSettings = new List<string>();
            // IsAppPoolValid receives both the site and pool names and returns the settings it
            // found wrong through invalidSettings; these are logged one per line as the error
            // details.
            valid = iisHelper.Commands.IsAppPoolValid(this.ConfigurationParameters.IISSiteName, this.ConfigurationParameters.IISAppPoolName, out invalidSettings);

            if (valid)
            {
              this.LogInfoMessage("IIS application pool '{0}' is configured correctly", this.ConfigurationParameters.IISAppPoolName);
            }
            else
            {
              StringBuilder details = new StringBuilder(512);
              foreach (var invalid in invalidSettings)
              {
                details.AppendLine(invalid);
              }
              this.LogMessage("IIS application pool '" + this.ConfigurationParameters.IISAppPoolName + "' is not configured correctly", details.ToString(), DeploymentLogStatus.Error);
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
      catch (Exception exception)
      {
        // An exception from the helper is logged here rather than passed to Execute, so the
        // service checks still run afterwards.
        this.LogException("Failed to execute the IIS Test", exception);
      }
    }
  }
}
