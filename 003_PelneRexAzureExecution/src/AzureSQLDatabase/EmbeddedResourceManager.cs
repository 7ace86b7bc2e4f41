/*
 * Reads a text resource embedded in this assembly, named relative to this class's namespace, and
 * returns its whole content as a string; the mapping class loads its SQL templates this way.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.IO;

namespace PelneRex.Azure.Execution.AzureSQLDatabase
{
    internal static class EmbeddedResourceManager
    {
        public static string GetResourceContent(string resourceName)
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource name is prefixed with the namespace, e.g.
            // "NonTranslatable.sql_allcolumns.sql" becomes
            // "PelneRex.Azure.Execution.AzureSQLDatabase.NonTranslatable.sql_allcolumns.sql".
            var resourcePath = typeof(EmbeddedResourceManager).Namespace + "." + resourceName;
            using (var stream = assembly.GetManifestResourceStream(resourcePath))
            {
                // A name with no matching resource yields a null stream, which is reported as a
                // PelneRexException carrying the full resource path.
                if (stream == null)
                {
                    throw PelneRexException.NullReferenceException(resourcePath);
                }
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
