using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    public static class GoogleFirebaseHelper
    {
        /// <summary>
        /// Builds {"message":{"notification":{"body","title"},"token" or "topic"}} and returns it
        /// as indented JSON text. isToken chooses the key, so unionKey is a single device token
        /// when isToken is true and a topic name when it is false, and only one of the two keys is
        /// written.
        /// </summary>
        public static string CreateNotificationMessage(
            string title,
            string message,
            string unionKey,
            bool isToken)
        {
            JObject root = [];
            JObject content = [];
            JObject notification = new()
            {
                ["body"] = message,
                ["title"] = title
            };

            content["notification"] = notification;
            if (isToken)
            {
                content["token"] = unionKey;
            }
            else
            {
                content["topic"] = unionKey;
            }

            root["message"] = content;
            return root.ToString();
        }

        /// <summary>
        /// Builds the same base message as CreateNotificationMessage, plus optional per-platform
        /// blocks. A non-blank iOS text adds apns.payload.aps.alert, and a non-blank Android text
        /// adds android.notification; each block reuses the shared title but replaces the body. A
        /// null, empty or whitespace override adds nothing, so two null overrides give the same
        /// JSON as the plain builder.
        /// </summary>
        public static string CreateNotificationMessageWithOverride(
            string title,
            string message,
            string? iOsOverrideMessage,
            string? androidOverrideMessage,
            string unionKey,
            bool isToken)
        {
            JObject root = [];
            JObject content = [];
            JObject notification = new()
            {
                ["body"] = message,
                ["title"] = title
            };

            content["notification"] = notification;
            if (isToken)
            {
                content["token"] = unionKey;
            }
            else
            {
                content["topic"] = unionKey;
            }

            // The nesting apns → payload → aps → alert follows the APNs payload layout that
            // Firebase passes on to iOS devices.
            if (!string.IsNullOrWhiteSpace(iOsOverrideMessage))
            {
                JObject alert = new()
                {
                    ["title"] = title,
                    ["body"] = iOsOverrideMessage
                };
                JObject aps = new()
                {
                    ["alert"] = alert,
                };
                JObject payload = new()
                {
                    ["aps"] = aps,
                };
                JObject apns = new()
                {
                    ["payload"] = payload,
                };
                content["apns"] = apns;
            }

            if (!string.IsNullOrWhiteSpace(androidOverrideMessage))
            {
                JObject notif = new()
                {
                    ["body"] = androidOverrideMessage,
                    ["title"] = title,
                };
                JObject android = new()
                {
                    ["notification"] = notif,
                };
                content["android"] = android;
            }

            root["message"] = content;
            return root.ToString();
        }

        /// <summary>
        /// File.Exists returns false for a null, empty or missing path, so those cases return an
        /// empty string instead of throwing. Read errors on an existing file are logged and
        /// rethrown.
        /// </summary>
        public static string ReadContentFromFile(string? fileName)
        {
            try
            {
                if (File.Exists(fileName) == false)
                {
                    return string.Empty;
                }

                using (var sr = new StreamReader(fileName!))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// FileMode.CreateNew makes this throw an IOException when the target file already exists,
        /// so an existing file is never overwritten. The text is written in StreamWriter's default
        /// UTF-8 encoding.
        /// </summary>
        public static void WriteContentToFile(string folderPath, string fileName, string content)
        {
            try
            {
                using (var fs = new FileStream(Path.Combine(folderPath, fileName), FileMode.CreateNew))
                {
                    StreamWriter sw = new(fs);
                    sw.Write(content);
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static string DecodeNonAsciiCharacters(string value)
        {
            return Regex.Replace(
                value,
                @"\\u(?<Value>[a-fA-F0-9]{4})",
                m =>
                {
                    return ((char)int.Parse(m.Groups["Value"].Value, NumberStyles.HexNumber)).ToString();
                });
        }

        /// <summary>
        /// With UseShellExecute set, the operating system opens the URL with the default browser or
        /// registered handler. Disposing the Process object releases only its handle; the launched
        /// program keeps running.
        /// </summary>
        public static void AuthorizeGoogleFirebase(string url)
        {
            try
            {
                using (var process = new Process())
                {
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.FileName = url;
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Strips leading CRLF pairs first, then trailing CRLF pairs, then trailing bare LFs, in
        /// that order. For example, "\r\nHi\r\n" loses both pairs and returns "Hi", and "Hi\n\n"
        /// returns "Hi". Line breaks inside the text and a lone trailing CR are kept.
        /// </summary>
        public static string SanitizeNotifyMessage(string message)
        {
            try
            {
                var tmp = message;
                while (tmp.StartsWith("\r\n"))
                {
                    tmp = tmp[2..];
                }

                while (tmp.EndsWith("\r\n"))
                {
                    if (tmp.Length > 2)
                    {
                        tmp = tmp[..^2];
                    }
                }

                // A single-character "\n" is left as it is: the else branch stops the loop instead
                // of reducing it to an empty string.
                while (tmp.EndsWith("\n"))
                {
                    if (tmp.Length > 1)
                    {
                        tmp = tmp[..^1];
                    }
                    else
                    {
                        break;
                    }
                }

                return tmp;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks five required settings of a broadcast or direct Firebase channel: project ID,
        /// client ID, client secret, web API key and redirect URI. hasIssues is set when any of
        /// them is null or empty. For any other channel type nothing is checked and hasIssues stays
        /// false. The two secrets are tested in their encrypted form, so nothing is decrypted here.
        /// </summary>
        public static void ValidateCredentials(ChannelBase channel, out bool hasIssues)
        {
            StringBuilder sb = new(128);
            hasIssues = false;
            if (channel is ChannelGoogleFirebaseBroadcast broadcast)
            {
                if (string.IsNullOrEmpty(broadcast.ProjectId))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideProjectId());
                }

                if (string.IsNullOrEmpty(broadcast.ClientId))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideClientID());
                }

                if (string.IsNullOrEmpty(broadcast.ClientSecret.EncryptedPassword))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideClientSecret());
                }

                if (string.IsNullOrEmpty(broadcast.WebApiKey.EncryptedPassword))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideTheWebAPIKeyID());
                }

                if (string.IsNullOrEmpty(broadcast.RedirectUri))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideRedirectUri());
                }
            }
            else if (channel is ChannelGoogleFirebaseDirect direct)
            {
                if (string.IsNullOrEmpty(direct.ProjectId))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideProjectId());
                }

                if (string.IsNullOrEmpty(direct.ClientId))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideClientID());
                }

                if (string.IsNullOrEmpty(direct.ClientSecret.EncryptedPassword))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideClientSecret());
                }

                if (string.IsNullOrEmpty(direct.WebApiKey.EncryptedPassword))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideTheWebAPIKeyID());
                }

                if (string.IsNullOrEmpty(direct.RedirectUri))
                {
                    sb.AppendLine(PluginValidationIssue.PleaseProvideRedirectUri());
                }
            }
            // hasIssues depends only on whether at least one issue line was appended.
            if (sb.Length > 0)
            {
                hasIssues = true;
            }
        }

        /// <summary>
        /// Formats a DateTime, decimal or double value. A per-attribute format found in
        /// cachedFormatted wins; otherwise defaultAttributeFormat is used. Any other type uses its
        /// own ToString, and a null value gives null. Formatting follows the current culture.
        /// Example: with {"Total":"N2"} and the value 1234.5m, attribute "Total" yields "1,234.50"
        /// under an en-US culture, while any other attribute name falls back to the default format.
        /// </summary>
        public static string? GetFormattedValue(
            Dictionary<string, string>? cachedFormatted,
            string attributeName,
            string defaultAttributeFormat,
            object? currentAttributeValue)
        {
            // A null value with a non-null cache also ends in null, through the final line.
            if (cachedFormatted == null && currentAttributeValue == null)
            {
                return null;
            }

            // The lookup matches attribute names with the dictionary's own comparer, so case
            // sensitivity depends on how the caller built the dictionary.
            if (cachedFormatted != null && currentAttributeValue is DateTime dt)
            {
                if (cachedFormatted.TryGetValue(attributeName, out var format))
                {
                    return dt.ToString(format);
                }
            }
            if (currentAttributeValue is DateTime dt2)
            {
                return dt2.ToString(defaultAttributeFormat);
            }
            if (cachedFormatted != null && currentAttributeValue is decimal v)
            {
                if (cachedFormatted.ContainsKey(attributeName))
                {
                    return v.ToString(cachedFormatted[attributeName]);
                }
            }
            if (currentAttributeValue is decimal v2)
            {
                return v2.ToString(defaultAttributeFormat);
            }
            if (cachedFormatted != null && currentAttributeValue is double d)
            {
                if (cachedFormatted.ContainsKey(attributeName))
                {
                    return d.ToString(cachedFormatted[attributeName]);
                }
            }
            if (currentAttributeValue is double d2)
            {
                return d2.ToString(defaultAttributeFormat);
            }
            // Strings, integers and every other type land here, and no format string is applied to
            // them.
            return currentAttributeValue?.ToString();
        }
    }
}
