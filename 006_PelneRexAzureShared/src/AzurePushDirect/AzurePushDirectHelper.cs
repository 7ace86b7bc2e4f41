/*
 * Static helpers for the direct push path. One loads the execution-side push service for a
 * channel, one writes generated content to a new file, and one escapes message text so that
 * characters above 127, and most '#' characters, become literal escape sequences. The helpers
 * share no state and can be called in any order.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace PelneRex.Azure.Shared.AzurePushDirect
{
    public static class AzurePushDirectHelper
    {
        /// <summary>
        /// Loads the service class by name through the plugin helper and initializes it with the
        /// channel before returning it, so the caller gets a service bound to that channel.
        /// </summary>
        internal static IAzurePushDirectService GetAzurePushDirectService(ChannelAzurePushDirect channel)
        {
            var service = (IAzurePushDirectService)PluginHelper.GetClass("PelneRex.Azure.Execution", "PelneRex.Azure.Execution.AzurePushDirect.AzurePushDirectService");
            service.Initialize(channel);
            return service;
        }

        /// <summary>
        /// FileMode.CreateNew makes the write fail with an IOException if the file already exists;
        /// that failure, like any other, is logged and rethrown.
        /// </summary>
        public static void WriteContentToFile(
            string folderPath,
            string fileName,
            string content)
        {
            try
            {
                string filePath = Path.Combine(folderPath, fileName);
                using FileStream fs = new FileStream(filePath, FileMode.CreateNew);
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(content);
                sw.Flush();
                sw.Close();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Encoding Any character which is not Standard by using unicode
        /// </summary>
        public static string EncodeNonAsciiCharacters(string value)
        {
            // Null, empty or whitespace-only input is returned unchanged.
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
            StringBuilder sb = new StringBuilder(128);
            var characters = value.ToCharArray();
            // Each UTF-16 code unit is handled on its own, so a character outside the basic plane
            // becomes two escapes.
            for (long index = 0; index < characters.Length; index++)
            {
                var current = characters[index];
                // A '#' right after '&' is kept, so numeric references such as "&#233;" pass
                // through intact.
                if (index > 0 && characters[index - 1] == '&' && current == '#')
                {
                    sb.Append(current);
                }
                else if (current == '#')
                {
                    if (index + 1 < characters.Length && characters[index + 1] == '.')
                    {
                        sb.Append(current);
                    }
                    else
                    {
                        var unicodeValue = $"\\\\u{(int)current:x4}";
                        sb.Append(unicodeValue);
                    }
                }
                else if (current > 127)
                {
                    var unicodeValue = $"\\\\u{(int)current:x4}";
                    sb.Append(unicodeValue);
                }
                else
                {
                    sb.Append(current);
                }
            }
            return sb.ToString();
        }
    }
}
