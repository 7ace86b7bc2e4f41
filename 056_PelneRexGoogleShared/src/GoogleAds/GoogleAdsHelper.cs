/*
 * Static helpers for the Google Ads Customer Match channel. It loads the connection class from the
 * execution plugin and initializes it with a channel, hashes trimmed, lower-cased values with
 * SHA-256, defines the tracking table and creates it outside document-database mode, and checks
 * that a channel's credential fields are filled in.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace PelneRex.Google.Shared.GoogleAds
{
    public static class GoogleAdsHelper
    {
        /// <summary>
        /// Resolves the connection class by assembly and type name through PluginHelper and casts
        /// it to the interface. The ! only silences the compiler, so a null result fails at
        /// Initialize. A type that does not implement the interface fails at the cast. Either error
        /// is logged and rethrown.
        /// </summary>
        internal static IGoogleAdsConnection GetGoogleAdsConnection(ChannelGoogleAdsCustomerMatch channel)
        {
            try
            {
                var connection = ((IGoogleAdsConnection?)global::PelneRex.Shared.Plugins.PluginHelper.GetClass(
                    "PelneRex.Google.Execution",
                    "PelneRex.Google.Execution.GoogleAds.GoogleAdsConnection"))!;
                connection.Initialize(channel);                
                return connection;
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static string NormalizeAndHash(string value)
        {
            using var digest = SHA256.Create();
            return ToSha256String(digest, ToNormalizedValue(value));
        }

        private static string ToSha256String(SHA256 digest, string value)
        {
            return BitConverter.ToString(digest.ComputeHash(Encoding.UTF8.GetBytes(value))).Replace("-", string.Empty);
        }

        private static string ToNormalizedValue(string value)
        {
            // ToLower without arguments uses the current culture, so the same input can hash
            // differently under different cultures.
            return value.Trim().ToLower();
        }

        /// <summary>
        /// Builds the create statements from GetTrackingTable through the query generator and runs
        /// them together. Errors are logged and rethrown.
        /// </summary>
        public static void CreateTrackingTable(global::PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects dbObjects)
        {
            try
            {
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    // skip creation of this table once customer is using document database
                }
                else
                {
                    var table = GetTrackingTable(dbObjects);
                    var queries = new System.Collections.Generic.List<string>();
                    dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);
                    dbObjects.DatabaseAccess.Execute(queries);
                }
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds only the in-memory definition, with no database call: the table goes in the
        /// generator's write schema and every string column is sized 100.
        /// </summary>
        public static DatabaseTable GetTrackingTable(global::PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var table = new DatabaseTable()
                {
                    TableName = "OfferHistory_GoogleAdsCustomerMatchTracking",
                    Schema = dbObjects.QueryGenerator.WriteSchema,
                };
                table.AddColumn("AudienceListID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false));
                table.AddColumn("ChannelExecutionID", ColumnDataType.GUID, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.GUID, 0, false));
                table.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false));
                table.AddColumn("ChannelID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false));
                table.AddColumn("ContactInfo", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                table.AddColumn("FirstName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                table.AddColumn("LastName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                table.AddColumn("CountryCode", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                table.AddColumn("PostalCode", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                table.AddColumn("City", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                table.AddColumn("State", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, true));
                return table;
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects one line for each missing value and throws a single GoogleAdsUserException
        /// listing all of them, so every gap is reported at once. Null or empty counts as missing,
        /// whitespace does not, and ClientSecret itself must not be null.
        /// </summary>
        public static void ValidateCredentials(ChannelGoogleAdsCustomerMatch channel)
        {
            var validationMessage = new StringBuilder(128);
            if (String.IsNullOrEmpty(channel.ProjectId))
            {
                validationMessage.AppendLine(global::PelneRex.Plugins.Validation.PluginValidationIssue.PleaseProvideProjectId());
            }

            if (String.IsNullOrEmpty(channel.ClientId))
            {
                validationMessage.AppendLine(global::PelneRex.Plugins.Validation.PluginValidationIssue.PleaseProvideClientID());
            }

            if (String.IsNullOrEmpty(channel.ClientSecret.EncryptedPassword))
            {
                validationMessage.AppendLine(global::PelneRex.Plugins.Validation.PluginValidationIssue.PleaseProvideClientSecret());
            }

            if (String.IsNullOrEmpty(channel.RedirectUri))
            {
                validationMessage.AppendLine(global::PelneRex.Plugins.Validation.PluginValidationIssue.PleaseProvideRedirectUri());
            }

            if (validationMessage.Length > 0)
            {
                throw GoogleAdsUserException.WithMessage(validationMessage.ToString());
            }
        }
    }
}
