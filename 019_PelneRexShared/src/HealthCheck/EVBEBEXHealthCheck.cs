/*
 * Runs two fixed sub-checks, a web API ping and an upload-directory access check, by handing each
 * to WebApiHealthCheck or FileAccessHealthCheck with details XML built here. The details argument
 * of PerformHealthCheck is ignored. Results come back in a fixed order, the OAPI check first. Each
 * helper keeps only the first monitor its delegate returns and rewrites that monitor's
 * Description. If the delegate returns null or an empty list, a "No Service" monitor of type
 * DataManagement, stamped with the current local time, takes its place.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;

namespace PelneRex.Shared.HealthCheck;

public class EVBEBEXHealthCheck : HealthCheckBase
{
  #region-Public methods-

  /// <summary>
  /// Exceptions from either sub-check propagate unchanged. If the OAPI check throws, the
  /// file-access check never runs.
  /// </summary>
  public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
  {
    try
    {
      var healthMonitors = new List<HealthMonitor>();

      try
      {
        healthMonitors.Add(OAPIHealthCheck(connectionStrings));

        healthMonitors.Add(FileAccessHealthCheck(connectionStrings));
      }
      catch (Exception)
      {
        throw;
      }

      return healthMonitors;
    }
    catch (Exception)
    {
      throw;
    }
  }

  private static HealthMonitor OAPIHealthCheck(ConnectionStrings connectionStrings)
  {
    var oapiHealthCheck = new WebApiHealthCheck();
    
    // The element's name does not matter here; WebApiHealthCheck is handed only the configValue
    // and testEndpoint attributes as its details.
    var webApiHealthCheckDetails = new XElement("root");
    webApiHealthCheckDetails.SetAttributeValue("configValue", "DataManagementOAPIWebServiceAddress");
    webApiHealthCheckDetails.SetAttributeValue("testEndpoint", "/oapi/v1/ping");
    oapiHealthCheck.Name = "Connect to OAPI";

    var monitors = oapiHealthCheck.PerformHealthCheck(connectionStrings, webApiHealthCheckDetails);
    // With the null-conditional Count, a null list compares as false, so a null result and an
    // empty result both fall through to the fallback monitor.
    if (monitors?.Count > 0)
    {
      monitors[0].Description = "Checks connection to EVBEBEX OAPI";
      return monitors[0];
    }

    var returnHealthMonitor = new HealthMonitor(
      "No Service", 
      "Pelnerex Data Management Service Address is not configured in this environment")
    {
      Type = eMonitorType.DataManagement,
      LastRefresh = DateTime.Now
    };

    return returnHealthMonitor;
  }

  private static HealthMonitor FileAccessHealthCheck(ConnectionStrings connectionStrings)
  {
    var fileAccessHealthCheck = new FileAccessHealthCheck();
    
    // This follows the same pattern as OAPIHealthCheck, but the details carry only a configValue
    // attribute.
    var fileAccessHealthCheckDetails = new XElement("root");
    fileAccessHealthCheckDetails.SetAttributeValue("configValue", "DataManagementUploadDirectory");
    fileAccessHealthCheck.Name = "Connect to Upload Directory";

    var monitors = fileAccessHealthCheck.PerformHealthCheck(connectionStrings, fileAccessHealthCheckDetails);
    if (monitors?.Count > 0)
    {
      monitors[0].Description = "Checks connection to EVBEBEX upload directory";
      return monitors[0];
    }

    
    var returnHealthMonitor = new HealthMonitor(
      "No Service", 
      "Pelnerex Data Management Upload Directory is not configured in this environment")
    {
      Type = eMonitorType.DataManagement,
      LastRefresh = DateTime.Now
    };

    return returnHealthMonitor;
  }

  public override string Category
  {
    get { return "Pelnerex Data Management"; }
  }

  public override string CategoryDescription
  {
    get { return "Monitors connectivity to Pelnerex Data Management"; }
  }

  #endregion-Public methods-
}
