using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Configuration.SystemVariables;

/// <summary>
/// Fills the process-wide list read by SystemVariableList; the last call to any initialiser wins.
/// </summary>
public static class SystemVariables
{
    /// <summary>
    /// Initializes the system variable list and sets it in the setter for the static always-available system variables list.
    /// </summary>
    /// <param name="settings"></param>
    public static void Initialize(IConfigurationRoot settings)
    {
        try
        {
            // Any failure here, including a missing section, is traced and leaves the previous
            // list untouched.
            var systemVariablesConfig = ConfigurationSections.GetSystemVariables(settings);
            SetSystemVariableList(systemVariablesConfig.Variables);
        }
        catch (Exception exception)
        {
            Trace.TraceError($"{typeof(SystemVariables).FullName}.{nameof(Initialize)}{Environment.NewLine}{exception}");
        }
    }

    /// <summary>
    /// Initializes the system variable list and sets it in the setter for the static always-available system variables list.
    /// </summary>
    /// <param name="settings"></param>
    public static void Initialize(IConfiguration settings)
    {
        try
        {
            // Same as the IConfigurationRoot overload but accepts any IConfiguration, such as a
            // single section.
            var systemVariablesConfig = ConfigurationSections.GetSystemVariables(settings);
            SetSystemVariableList(systemVariablesConfig.Variables);
        }
        catch (Exception exception)
        {
            Trace.TraceError($"{typeof(SystemVariables).FullName}.{nameof(Initialize)}{Environment.NewLine}{exception}");
        }
    }

    /// <summary>
    /// Replaces the list directly with the given reference, bypassing configuration binding.
    /// </summary>
    public static void Initialise(List<SystemVariable> sysVarList) => SetSystemVariableList(sysVarList);

    private static void SetSystemVariableList(List<SystemVariable> sysVarlist)
    {
        // The list is shared static state with no locking, so set it before concurrent lookups
        // begin.
        SystemVariableList.SystemVariables = sysVarlist;
    }
}
