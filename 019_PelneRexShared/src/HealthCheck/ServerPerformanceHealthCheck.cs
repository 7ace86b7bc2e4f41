/*
 * Judges one metric against a warning threshold and an attention-required threshold, both read as
 * attributes of the details XML, and returns one monitor. A missing category or counter name, or a
 * non-numeric threshold, adds an issue and downgrades the monitor to Warning, which skips the
 * comparison. The order of the thresholds picks the direction: a warning level above the attention
 * level means higher values are healthier, and otherwise lower values are. The description comes
 * from a caller-supplied format string or from one of two built-in sentences, with numbers
 * formatted by valueFormat.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Utilities;

namespace PelneRex.Shared.HealthCheck;
using Shared = PelneRex.Shared.Globalization.Shared;

public class ServerPerformanceHealthCheck : HealthCheckBase
{
  #region-Public methods-
  /// <summary>
  /// This default name is replaced by the stored check's name when HealthCheckHelper creates the
  /// instance.
  /// </summary>
  public ServerPerformanceHealthCheck()
  {
    Name = Shared.ServerPerformance;
  }

  public override List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details)
  {
    try
    {
      List<HealthMonitor> healthMonitors = new List<HealthMonitor>();
      // The monitor starts Healthy so that validation can downgrade it. The Healthy test further
      // down relies on this starting value.
      var newHealthMonitor = new HealthMonitor(Name, Shared.ComparesPerformanceMetricAgainstAnAcceptableLevel)
                               {
                                 Type = eMonitorType.SystemHealth,
                                 SystemHealth = eSystemHealth.Healthy
                               };

      var description = XMLHelper.GetAttributeValue(details, "description");

      var machineName = XMLHelper.GetAttributeValue(details, "machineName");
      var categoryName = XMLHelper.GetAttributeValue(details, "categoryName");
      var counterName = XMLHelper.GetAttributeValue(details, "counterName");
      var instanceName = XMLHelper.GetAttributeValue(details, "instanceName");
      var valueFormat = XMLHelper.GetAttributeValue(details, "valueFormat");
      // Falls back to "g", the general numeric format string, when the attribute is absent or
      // empty.
      if (string.IsNullOrEmpty(valueFormat))
      {
        valueFormat = "g";
      }

      // Optional phrases stay empty when unset, so they drop out of the formatted text; for
      // example, an instanceName of "_Total" gives " (_Total)".
      var machineNamePhrase = "";
      var instanceNamePhrase = "";

      if (!string.IsNullOrEmpty(machineName))
      {
        machineNamePhrase = $" on {machineName}";
      }

      if (!string.IsNullOrEmpty(instanceName))
      {
        instanceNamePhrase = " (" + instanceName + ")";
      }

      // Validation failures accumulate: each one adds its own issue, and all of them set Warning.
      if (string.IsNullOrEmpty(categoryName) || string.IsNullOrEmpty(counterName))
      {
        newHealthMonitor.AddIssue(Shared.HealthCheckCannotBePerformedAsItDoesnotHaveCategory);

        newHealthMonitor.SystemHealth = eSystemHealth.Warning;
      }

      int waitIntervalms = 0;
      var waitInterval = XMLHelper.GetAttributeValue(details, "waitInterval");
      if (!int.TryParse(waitInterval, out waitIntervalms))
      {
        waitIntervalms = 0;
      }

      var warningThreshold = XMLHelper.GetAttributeValue(details, "warningLevel");
      float warningThresholdValue;
      // float.TryParse uses the current culture. On failure the value is 0, and only the Warning
      // state keeps that 0 out of the comparison.
      if (!float.TryParse(warningThreshold, out warningThresholdValue))
      {
        newHealthMonitor.AddIssue(Shared.HealthCheckCannotBePerformedAsWarningLevel);

        newHealthMonitor.SystemHealth = eSystemHealth.Warning;
      }

      var attentionThreshold = XMLHelper.GetAttributeValue(details, "attentionRequiredLevel");
      float attentionThresholdValue;
      if (!float.TryParse(attentionThreshold, out attentionThresholdValue))
      {
        newHealthMonitor.AddIssue(Shared.HealthCheckCanBePerformedAsAttentionRequiredLevelAttentionRequiredLevelIsNotNumeric);

        newHealthMonitor.SystemHealth = eSystemHealth.Warning;
      }

      // Reading SystemHealth here equals the stored value because this monitor has no children. It
      // is Healthy only when every validation passed.
      if (newHealthMonitor.SystemHealth == eSystemHealth.Healthy)
      {
        var valuePointsToHealthy = false;

        // For example, warning 20 with attention 10 means falling values are bad, and warning 80
        // with attention 90 means rising values are bad. Equal thresholds are treated as the
        // rising case.
        if (warningThresholdValue > attentionThresholdValue)
        {
          valuePointsToHealthy = true;
        }

        if (!string.IsNullOrEmpty(description))
        {
          // A custom description is a format string with {0} category, {1} counter, {2} instance
          // phrase, {3} warning level and {4} machine phrase. A malformed string throws
          // FormatException, which the outer catch logs and rethrows.
          newHealthMonitor.Description = string.Format(description, categoryName, counterName, instanceNamePhrase,
                                                           warningThresholdValue.ToString(valueFormat),
                                                           machineNamePhrase);
        }
        else
        {
          if (valuePointsToHealthy)
          {
            newHealthMonitor.Description = string.Format("Checks whether the '{0}\\{1}{2}' counter is above {3}{4}", categoryName,
                                                             counterName, instanceNamePhrase,
                                                             warningThresholdValue.ToString(valueFormat), machineNamePhrase);
          }
          else
          {
            newHealthMonitor.Description = string.Format("Checks whether the '{0}\\{1}{2}' counter is below {3}{4}", categoryName,
                                                             counterName, instanceNamePhrase,
                                                             warningThresholdValue.ToString(valueFormat), machineNamePhrase);
          }
        }

        float value = 0;
        newHealthMonitor.Description += string.Format(". Current value is {0}.", value.ToString(valueFormat));

        // Attention is tested before warning so the worse state wins, and both bounds are
        // inclusive. With warning 20 and attention 10, a value of 15 gives Warning and 10 gives
        // AttentionRequired.
        if (valuePointsToHealthy)
        {
          if (value <= attentionThresholdValue)
          {
            newHealthMonitor.SystemHealth = eSystemHealth.AttentionRequired;

            newHealthMonitor.AddIssue(string.Format("The current value is below the 'attention required' level ({0}){1}",
                                                    attentionThresholdValue.ToString(valueFormat), machineNamePhrase));
          }
          else if (value <= warningThresholdValue)
          {
            newHealthMonitor.SystemHealth = eSystemHealth.Warning;

            newHealthMonitor.AddIssue(string.Format("The current value is below the 'warning' level ({0}){1}",
                                                    warningThresholdValue.ToString(valueFormat), machineNamePhrase));
          }
        }
        else
        {
          // This is the mirror case: with warning 80 and attention 90, a value of 85 gives Warning
          // and 90 gives AttentionRequired.
          if (value >= attentionThresholdValue)
          {
            newHealthMonitor.SystemHealth = eSystemHealth.AttentionRequired;

            newHealthMonitor.AddIssue(string.Format("The current value is above the attention required level ({0}){1}",
                                                    attentionThresholdValue.ToString(valueFormat), machineNamePhrase));
          }
          else if (value >= warningThresholdValue)
          {
            newHealthMonitor.SystemHealth = eSystemHealth.Warning;

            newHealthMonitor.AddIssue(string.Format("The current value is above the warning level ({0}){1}",
                                                    warningThresholdValue.ToString(valueFormat), machineNamePhrase));
          }
        }
      }

      healthMonitors.Add(newHealthMonitor);
      return healthMonitors;
    }
    catch (Exception ex)
    {
      // The exception is logged and rethrown, and HealthCheckHelper.StartHealthCheck then catches
      // and logs it again.
      LoggerHelper.HandleException(ex, "Business Error");
      throw;
    }
  }
  #endregion

  #region-Public Properties-
  /// <summary>
  /// HealthCheckHelper uses this as the key that groups every result from this class under one
  /// parent monitor.
  /// </summary>
  public override string Category
  {
    get { return "Server Performance"; }
  }

  public override string CategoryDescription
  {
    get { return "Monitors performance metrics on the server"; }
  }
  #endregion
}
