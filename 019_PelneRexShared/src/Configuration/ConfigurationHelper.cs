using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Configuration
{
    /// <summary>
    /// Reads and writes the configuration values of a database (op_ConfigValues). A row's Value
    /// column holds the plain value; its SystemInfo column holds ConfigParameter's "ConfigValue"
    /// element: the validation parameters (which give the value's type) and, for values that are
    /// not plain (lists, storage items, other objects), the serialized value itself.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public static class ConfigurationHelper
    {
        #region GetValue

        /// <summary>
        /// The named value; throws ConfigParameterNotFound when the database has no such value.
        /// </summary>
        public static ConfigParameter GetValue(string connectionString, string name)
        {
            return GetValue(connectionString, name, false);
        }

        /// <summary>
        /// The named value. A missing value gives null when returnNullIfNotFound is set, else it
        /// throws ConfigParameterNotFound.
        /// </summary>
        public static ConfigParameter GetValue(string connectionString, string name, bool returnNullIfNotFound)
        {
            try
            {
                using (var context = ContextHelper.GetClientOpsContext(connectionString))
                {
                    return GetValue(context, name, returnNullIfNotFound);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static ConfigParameter GetValue(ConnectionStrings connectionStrings, string name, bool returnNullIfNotFound)
        {
            return GetValue(connectionStrings.OperationDatabase, name, returnNullIfNotFound);
        }

        public static ConfigParameter GetValue(ClientOpsContext context, string name, bool returnNullIfNotFound)
        {
            var row = context.ConfigValues.AsNoTracking().SingleOrDefault(c => c.Name == name);
            if (row == null)
            {
                if (returnNullIfNotFound)
                {
                    return null;
                }
                throw ConfigurationUserException.ConfigParameterNotFound(name);
            }
            return ToConfigParameter(row);
        }

        /// <summary>
        /// The named value converted to T (invariant culture). A missing value throws; an empty
        /// value gives default(T).
        /// </summary>
        public static T GetValue<T>(string connectionString, string name)
        {
            return ConvertValue<T>(GetValue(connectionString, name, false));
        }

        public static T GetValue<T>(ClientOpsContext context, string name)
        {
            return ConvertValue<T>(GetValue(context, name, false));
        }

        #endregion

        #region GetValues / GetAllValues / ValueExists

        /// <summary>
        /// The values of the given names, by name. Names the database does not hold are left out.
        /// </summary>
        public static Dictionary<string, object> GetValues(string connectionString, IEnumerable<string> names)
        {
            try
            {
                var nameList = names.Distinct().ToList();
                using (var context = ContextHelper.GetClientOpsContext(connectionString))
                {
                    return context.ConfigValues.AsNoTracking()
                        .Where(c => nameList.Contains(c.Name))
                        .ToList()
                        .Select(ToConfigParameter)
                        .ToDictionary(p => p.Name, GetObjectValue);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static Dictionary<string, object> GetValues(ConnectionStrings connectionStrings, IEnumerable<string> names)
        {
            return GetValues(connectionStrings.OperationDatabase, names);
        }

        public static ConfigParameterCollection GetAllValues(string connectionString)
        {
            try
            {
                var result = new ConfigParameterCollection();
                using (var context = ContextHelper.GetClientOpsContext(connectionString))
                {
                    foreach (var row in context.ConfigValues.AsNoTracking().OrderBy(c => c.Name).ToList())
                    {
                        result.Add(ToConfigParameter(row));
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static bool ValueExists(string connectionString, string name)
        {
            using (var context = ContextHelper.GetClientOpsContext(connectionString))
            {
                return context.ConfigValues.Any(c => c.Name == name);
            }
        }

        #endregion

        #region UpdateValue

        /// <summary>
        /// Writes the parameter's value back to its row (found by Name; a missing row throws
        /// ConfigParameterNotFound). A plain value goes to Value; any other value is stored
        /// serialized in SystemInfo, with its display text in Value.
        /// </summary>
        public static void UpdateValue(string connectionString, ConfigParameter parameter)
        {
            try
            {
                using (var context = ContextHelper.GetClientOpsContext(connectionString))
                {
                    var row = context.ConfigValues.SingleOrDefault(c => c.Name == parameter.Name);
                    if (row == null)
                    {
                        throw ConfigurationUserException.ConfigParameterNotFound(parameter.Name);
                    }

                    object raw = parameter.RawValue;
                    if (IsPlainValue(raw))
                    {
                        row.Value = raw == null ? null : Convert.ToString(raw, CultureInfo.InvariantCulture);
                        var info = new XElement("ConfigValue");
                        if (parameter.ValidationParameters != null)
                        {
                            info.Add(new XElement("val", parameter.ValidationParameters));
                        }
                        row.SystemInfo = info.ToString(SaveOptions.DisableFormatting);
                    }
                    else
                    {
                        row.Value = parameter.Value?.ToString();
                        row.SystemInfo = parameter.SerializeSystemInfo().ToString(SaveOptions.DisableFormatting);
                    }
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region File output

        /// <summary>
        /// The client's file output directory: its "FileOutputDirectory" value when the cluster
        /// allows client overrides and "FileOutputDirectoryUseGlobal" is not set; otherwise (or when
        /// that value is empty) the cluster's file output directory. Empty when neither is set.
        /// </summary>
        public static string GetFileOutputDirectory(ConnectionStrings connectionStrings, IFileManager fileManager)
        {
            try
            {
                var settings = AppSettingsConfig.ClusterConfiguration?.FileOutput ?? new GlobalFileOutputSettings();
                string directory = null;
                if (settings.AllowClientOverrides && !string.IsNullOrWhiteSpace(connectionStrings?.OperationDatabase))
                {
                    var useGlobal = GetValue(connectionStrings.OperationDatabase, "FileOutputDirectoryUseGlobal", true)?.RawValue;
                    if (useGlobal == null || !Convert.ToBoolean(useGlobal, CultureInfo.InvariantCulture))
                    {
                        directory = GetValue(connectionStrings.OperationDatabase, "FileOutputDirectory", true)?.Value?.ToString();
                    }
                }
                if (string.IsNullOrWhiteSpace(directory))
                {
                    directory = settings.Directory;
                }
                return directory ?? string.Empty;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Whether an export may write to the given server path. When the cluster allows all server
        /// locations the path is taken as it is. Otherwise only a relative path is accepted: it is
        /// placed under the file output directory and must not leave it. False leaves
        /// absolutePath null.
        /// </summary>
        public static bool ProcessServerFileOutputLocation(ConnectionStrings connectionStrings, string path, out string absolutePath)
        {
            absolutePath = null;
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            var settings = AppSettingsConfig.ClusterConfiguration?.FileOutput ?? new GlobalFileOutputSettings();
            if (settings.AllowAllServerLocations)
            {
                absolutePath = path;
                return true;
            }

            if (Path.IsPathRooted(path) || path.StartsWith("\\", StringComparison.Ordinal))
            {
                return false;
            }

            var root = GetFileOutputDirectory(connectionStrings, null);
            if (string.IsNullOrWhiteSpace(root))
            {
                return false;
            }

            var rootFull = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var full = Path.GetFullPath(Path.Combine(rootFull, path));
            if (!full.StartsWith(rootFull + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            absolutePath = full;
            return true;
        }

        #endregion

        #region Private

        private static ConfigParameter ToConfigParameter(ConfigValue row)
        {
            var parameter = new ConfigParameter
            {
                Name = row.Name,
                Description = row.Description,
                Group = row.Group,
                IsSystemDefined = row.IsSystemDefined
            };

            // The validation parameters come first: they give the type the plain value is parsed to.
            if (!string.IsNullOrWhiteSpace(row.SystemInfo))
            {
                var info = XElement.Parse(row.SystemInfo);
                parameter.DeserializeSystemInfo(info.Name.LocalName == "ConfigValue" ? info : info.Element("ConfigValue") ?? info);
            }
            if (parameter.RawValue == null && row.Value != null)
            {
                parameter.RawValue = row.Value;
            }
            parameter.PropogateSaveStatus();
            return parameter;
        }

        private static object GetObjectValue(ConfigParameter parameter)
        {
            // Strings go through Value so that their tokens are resolved; objects are handed on whole.
            return parameter.RawValue is string ? parameter.Value : parameter.RawValue;
        }

        private static T ConvertValue<T>(ConfigParameter parameter)
        {
            object value = GetObjectValue(parameter);
            if (value == null)
            {
                return default(T);
            }
            if (value is T typed)
            {
                return typed;
            }

            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value is string text && string.IsNullOrEmpty(text) && target != typeof(string))
            {
                return default(T);
            }
            if (target.IsEnum)
            {
                return (T)Enum.Parse(target, value.ToString(), true);
            }
            if (target == typeof(Guid))
            {
                return (T)(object)Guid.Parse(value.ToString());
            }
            if (target == typeof(TimeSpan))
            {
                return (T)(object)TimeSpan.Parse(value.ToString(), CultureInfo.InvariantCulture);
            }
            return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        private static bool IsPlainValue(object value)
        {
            return value == null || value is string || value.GetType().IsPrimitive || value is decimal
                || value is DateTime || value is Guid || value is TimeSpan || value.GetType().IsEnum;
        }

        #endregion
    }
}
