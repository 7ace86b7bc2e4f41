using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// Calls a web API and reports whether it answers. The details name the configuration value that
/// holds the service address ("configValue") and the path to call on it ("testEndpoint"). No
/// monitor is returned when the address is not configured.
/// </summary>
public class WebApiHealthCheck : HealthCheckBase
{
  private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

  public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
  {
    var healthMonitors = new List<HealthMonitor>();

    var configValue = details?.Attribute("configValue")?.Value;
    if (string.IsNullOrWhiteSpace(configValue))
    {
      return healthMonitors;
    }

    var address = ConfigurationHelper.GetValue(connectionStrings.OperationDatabase, configValue, true)?.Value?.ToString();
    if (string.IsNullOrWhiteSpace(address))
    {
      return healthMonitors;
    }

    var url = address.TrimEnd('/') + (details.Attribute("testEndpoint")?.Value ?? string.Empty);
    var monitor = new HealthMonitor(Name, url)
    {
      Type = eMonitorType.API,
      LastRefresh = DateTime.Now
    };

    try
    {
      using var client = AppSettingsConfig.HttpClientFactory?.CreateClient() ?? new HttpClient();
      client.Timeout = Timeout;
      using var response = client.GetAsync(url).GetAwaiter().GetResult();
      if (!response.IsSuccessStatusCode)
      {
        monitor.AddIssue($"{url} returned {(int)response.StatusCode} {response.ReasonPhrase}");
        monitor.SystemHealth = eSystemHealth.AttentionRequired;
      }
    }
    catch (Exception ex)
    {
      monitor.AddIssue($"{url} could not be reached: {ex.Message}");
      monitor.SystemHealth = eSystemHealth.AttentionRequired;
    }

    healthMonitors.Add(monitor);
    return healthMonitors;
  }

  public override string Category
  {
    get { return "Web API"; }
  }

  public override string CategoryDescription
  {
    get { return "Monitors connectivity to web APIs"; }
  }
}
