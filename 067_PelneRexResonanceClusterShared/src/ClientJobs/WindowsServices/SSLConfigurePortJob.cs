/*
 * Binds a server certificate to the node manager port by running the Windows HTTP configuration
 * tools as child processes, or, in "Validate" mode, only warns when a binding already exists. The
 * configure path runs in a fixed order: delete any old binding, add the new one, pause, then
 * reserve an https URL for the service account. On a major OS version of 6 or higher it uses
 * netsh; below that it skips the delete and uses httpcfg with an SDDL string from CreateSddl. Most
 * launch failures are logged as warnings and the job carries on. CompletedStepCount becomes 1
 * unless a nonzero add exit code or an escaping exception stops it first.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;
using PelneRex.Shared.Utilities;
using System.Threading;
using System.Security.Principal;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.WindowsServices {
  /// <summary>
  /// Contains the execution logic for the "SSLConfigurePort" configuration task.
  /// </summary>
  [Localizable(false)]
  public class SSLConfigurePortJob: ClientConfigurationJob {
    #region Constructors
    /// <summary>
    /// Parameterless constructor.
    /// </summary>
    public SSLConfigurePortJob() {
      Description = "Configure the SSL Port";
      TotalStepCount = 1;
    }
    #endregion

    //---------------------------------------------------------------------------------------------------
    #region Public Methods
    //---------------------------------------------------------------------------------------------------
    /// <summary>
    /// Call to execute this job.
    /// </summary>
    public override void Execute() {
      try {
        XElement elemSSL = RootConfigurationElement.Element("SSL");
        // If the SSL element or its mode attribute is missing, the null-conditional chain yields
        // null and the job configures instead of validating. The comparison is case-sensitive, so
        // "validate" also configures.
        XAttribute modeElement = elemSSL?.Attribute("mode");
        if (modeElement?.Value == "Validate") {
          //---------------------------------------------------------------------------------------------------
          // Warn if there is already a binding (but only warn)
          //---------------------------------------------------------------------------------------------------
          if (Environment.OSVersion.Version.Major >= 6) {
            string exeNetSh = "netsh";
            string argsNetSh = string.Format("http show sslcert ipport=0.0.0.0:{0}", ConfigurationParameters.NodeManagerPortNumber);

            System.Diagnostics.Process processNetSh = new System.Diagnostics.Process();
            try {
              processNetSh.StartInfo.UseShellExecute = false;
              processNetSh.StartInfo.FileName = exeNetSh;
              processNetSh.StartInfo.Arguments = argsNetSh;
              processNetSh.StartInfo.CreateNoWindow = true;
              processNetSh.Start();

              // Waits at most ten seconds. A timeout only produces a warning, and the exit code is
              // then not read.
              if (processNetSh.WaitForExit(10000) == false) {
                LogWarningMessage("Timed out waiting to validate port SSL mappings");
              } else {
                // An exit code of 0 is taken to mean a binding exists. A nonzero code produces no
                // message.
                if (processNetSh.ExitCode == 0) {
                  LogWarningMessage(string.Format("The port number {0} is already bound to a SSL certificate, if you continue then this binding will be deleted", ConfigurationParameters.NodeManagerPortNumber));
                }
              }
            } catch (Exception ex) {
              // Validation problems never fail the job, and control still reaches the step count
              // below.
              LogWarningMessage("Error encountered setting port with SSL certificate, " + ex.Message);
            }
          }
        } else {
          //---------------------------------------------------------------------------------------------------
          // Get the NetSh command (Windows 2008) or HttpCfg command (Windows 2003)
          //---------------------------------------------------------------------------------------------------
          string exeNetSh = string.Empty;
          string argsNetSh = string.Empty;

          // On an OS major version below 6 the strings stay empty, so the delete step is skipped
          // entirely.
          if (Environment.OSVersion.Version.Major >= 6) {
            exeNetSh = "netsh";
            argsNetSh = string.Format("http delete sslcert ipport=0.0.0.0:{0}", ConfigurationParameters.NodeManagerPortNumber);
          }

          //---------------------------------------------------------------------------------------------------
          // Remove any existing port bindings
          //---------------------------------------------------------------------------------------------------
          if (string.IsNullOrEmpty(exeNetSh) == false) {
            System.Diagnostics.Process processNetSh = new System.Diagnostics.Process();
            try {
              processNetSh.StartInfo.UseShellExecute = false;
              processNetSh.StartInfo.FileName = exeNetSh;
              processNetSh.StartInfo.Arguments = argsNetSh;
              processNetSh.StartInfo.CreateNoWindow = true;
              processNetSh.Start();
              // The exit code is ignored, so a failed delete, such as when no binding exists, does
              // not stop the add that follows.
              processNetSh.WaitForExit(30000);
            } catch (Exception ex) {
              // A launch failure is logged at info level only, and the add is still attempted.
              LogInfoMessage("Error encountered delete existing port with SSL certificate, " + ex.Message);
            }
          }

          //---------------------------------------------------------------------------------------------------
          // Create the port bindings
          //---------------------------------------------------------------------------------------------------
          if (Environment.OSVersion.Version.Major >= 6) {
            exeNetSh = "netsh";
            // The tripled braces produce literal braces around the formatted Guid, giving
            // "appid={…}" with the Guid's default hyphenated lowercase form.
            argsNetSh = string.Format("http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={{{2}}}", ConfigurationParameters.NodeManagerPortNumber, ConfigurationParameters.NodeManagerCertificateHash, Guid.Parse("43CA8E8F-5BA3-4CE4-B9F8-BCDBCA571060"));
          } else {
            exeNetSh = "httpcfg";
            argsNetSh = string.Format("set ssl -i 0.0.0.0:{0} -h {1}", ConfigurationParameters.NodeManagerPortNumber, ConfigurationParameters.NodeManagerCertificateHash);
          }

          System.Diagnostics.Process processNetShA = new System.Diagnostics.Process();
          try {
            processNetShA.StartInfo.UseShellExecute = false;
            processNetShA.StartInfo.FileName = exeNetSh;
            processNetShA.StartInfo.Arguments = argsNetSh;
            processNetShA.StartInfo.CreateNoWindow = true;
            processNetShA.Start();
            // Waits up to thirty seconds, then continues whether or not the add finished; a finished
            // add that reports a nonzero exit code ends the job without completing it.
            if (processNetShA.WaitForExit(30000) && processNetShA.ExitCode != 0) {
              LogWarningMessage(string.Format("Error encountered setting port with SSL certificate, exit code {0}", processNetShA.ExitCode));
              return;
            }
          } catch (Exception ex) {
            // If the add cannot be launched, the job logs a warning and still continues to the URL
            // reservation.
            LogWarningMessage("Error encountered setting port with SSL certificate, " + ex.Message);
          }

          //---------------------------------------------------------------------------------------------------
          // HTTPSYS can take some time to delete and re-add the binding for that port.
          //---------------------------------------------------------------------------------------------------
          Thread.Sleep(3000);

          string accountName;
          // Uses the same choice between custom credentials and the network service account that
          // WindowsServiceJob uses when installing services, so the reservation targets the
          // account the service runs as.
          if (ConfigurationParameters.IsUsingCustomServiceCredentials) {
            accountName = ConfigurationParameters.ServiceCredentialsUsernameStandardized;
          } else {
            accountName = ClusterSharedAccountHelper.NetworkServiceAccountName;
          }

          // Account names cannot contain double quotes; strip them so the argument quoting cannot be broken.
          accountName = accountName?.Replace("\"", string.Empty);

          if (Environment.OSVersion.Version.Major >= 6) {
            exeNetSh = "netsh";
            argsNetSh = string.Format("http add urlacl url=https://+:{0}/ user=\"{1}\"", ConfigurationParameters.NodeManagerPortNumber, accountName);
          } else {
            exeNetSh = "httpcfg";
            // CreateSddl is called outside any inner try. If the account cannot be translated, the
            // exception reaches the outer catch and CompletedStepCount stays unset.
            argsNetSh = string.Format("set urlacl /u https://+:{0}/ /a \"{1}\"", ConfigurationParameters.NodeManagerPortNumber, CreateSddl(accountName));
          }

          System.Diagnostics.Process processNetShB = new System.Diagnostics.Process();
          try {
            processNetShB.StartInfo.UseShellExecute = false;
            processNetShB.StartInfo.FileName = exeNetSh;
            processNetShB.StartInfo.Arguments = argsNetSh;
            processNetShB.StartInfo.CreateNoWindow = true;
            // The process is started but not waited on, and its exit code is not read. Only a
            // failure to launch is logged.
            processNetShB.Start();
          } catch (Exception ex) {
            LogWarningMessage("Error encountered setting permissions on port, " + ex.Message);
          }
        }

        // Reached in both modes whenever nothing returned early or threw past the inner handlers.
        CompletedStepCount = 1;
      } catch (Exception ex) {
        LogException(ex);
      }
    }

    /// <summary>
    /// Translates the account name to its SID and builds a DACL with one access-allowed ACE
    /// granting generic execute (GX) to that SID. For a SID rendered as "S-1-5-20", the result is
    /// "D:(A;;GX;;;S-1-5-20)". A name that does not map makes Translate throw
    /// IdentityNotMappedException, and a null name makes the NTAccount constructor throw.
    /// </summary>
    private string CreateSddl(string account) {
      SecurityIdentifier securityIdentifier = new NTAccount(account).Translate(typeof(SecurityIdentifier)) as SecurityIdentifier;
      return "D:(A;;GX;;;" + securityIdentifier + ")";
    }
    #endregion
  }
}
