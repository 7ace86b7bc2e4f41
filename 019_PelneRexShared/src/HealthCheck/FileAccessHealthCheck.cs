/*
 * Produces at most one monitor, for the directory whose path is stored under the configured name.
 * A missing attribute or an empty configured value yields an empty list rather than a failing
 * monitor. Otherwise the monitor is always returned; it is flagged AttentionRequired with an issue
 * when the directory is absent or listing it throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// Checks that a directory can be reached and listed. The details name the configuration value
/// that holds the directory ("configValue"). No monitor is returned when it is not configured.
/// </summary>
public class FileAccessHealthCheck : HealthCheckBase
{
  public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
  {
    var healthMonitors = new List<HealthMonitor>();

    var configValue = details?.Attribute("configValue")?.Value;
    if (string.IsNullOrWhiteSpace(configValue))
    {
      return healthMonitors;
    }

    var directory = ConfigurationHelper.GetValue(connectionStrings.OperationDatabase, configValue, true)?.Value?.ToString();
    if (string.IsNullOrWhiteSpace(directory))
    {
      return healthMonitors;
    }

    var monitor = new HealthMonitor(Name, directory)
    {
      Type = eMonitorType.FileAccess,
      LastRefresh = DateTime.Now
    };

    try
    {
      // Directory.Exists reports false instead of throwing when the path cannot be reached, so
      // that case is flagged here rather than in the catch.
      if (!Directory.Exists(directory))
      {
        monitor.AddIssue($"The directory {directory} does not exist or cannot be reached");
        monitor.SystemHealth = eSystemHealth.AttentionRequired;
      }
      else
      {
        // Moving to the first entry forces an actual read of the directory, so a permission error
        // surfaces here; an empty directory just gives false and passes.
        using var entries = Directory.EnumerateFileSystemEntries(directory).GetEnumerator();
        entries.MoveNext();
      }
    }
    catch (Exception ex)
    {
      monitor.AddIssue($"The directory {directory} cannot be read: {ex.Message}");
      monitor.SystemHealth = eSystemHealth.AttentionRequired;
    }

    healthMonitors.Add(monitor);
    return healthMonitors;
  }

  public override string Category
  {
    get { return "File access"; }
  }

  public override string CategoryDescription
  {
    get { return "Monitors access to directories"; }
  }
}
