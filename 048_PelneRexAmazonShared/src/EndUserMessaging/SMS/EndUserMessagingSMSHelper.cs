/*
 * Groups static helpers for the end-user messaging SMS integration: it loads the execution-side
 * connection as a plugin, turns attribute names into offer-history column names, supplies a
 * culture for percent formatting, escapes text to ASCII and describes two database tables. The
 * table methods only return DatabaseTable descriptions, except CreateTrackingTable, which turns
 * the tracking description into statements and runs them. Most methods log an exception as a
 * business error and rethrow it unchanged.
 */
using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PelneRex.Amazon.Shared.EndUserMessaging.SMS
{
    public static class EndUserMessagingSMSHelper
    {
        internal static IEndUserMessagingSMSConnection GetEndUserMessagingSMSConnection(ChannelEndUserMessagingSMS channel)
        {
            try
            {
                // The type is looked up by assembly and full type name at run time, and the cast
                // throws if it does not implement IEndUserMessagingSMSConnection. Initialize runs
                // before the connection is returned, because callers such as the connectivity
                // tester use it right away.
                var connection = (IEndUserMessagingSMSConnection)PluginHelper.GetClass("PelneRex.Amazon.Execution", "PelneRex.Amazon.Execution.EndUserMessaging.EndUserMessagingSMSConnection");
                connection.Initialize(channel);
                return connection;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static string ReformatAttributeName(this IAttribute attribute, IQueryGenerator queryGenerator)
        {
            // Extension form that works on the attribute's DatabaseColumnName.
            return ReformatAttributeName(attribute.DatabaseColumnName, queryGenerator);
        }

        public static string ReformatAttributeName(string attributeName, IQueryGenerator queryGenerator)
        {
            //replace space with underscore as Segment name uses Initcap & remove-space methods
            if (attributeName?.Contains(' ') == true)
            {
                // For example, "First Name" becomes "First_Name" here before standardization. A
                // null name skips this branch and reaches StandardizeOfferHistoryTableName as
                // null.
                attributeName = attributeName.Replace(' ', '_');
            }

            return queryGenerator.StandardizeOfferHistoryTableName(attributeName);
        }

        #region Invalid Decimal Culture
        /// <summary>
        /// Returns a copy of the current culture whose percent positive pattern is set to 1.
        /// </summary>
        /// <returns>New culture info</returns>
        public static CultureInfo GetCultureInfo()
        {
            // A new culture is built from the current culture's name because the current culture's
            // NumberFormat may be read-only. Pattern 1 shows percentages as "n%", such as "12.5%",
            // with no space.
            var currentCultureInfo = CultureInfo.CurrentCulture.Name;
            var cultureInfo = new CultureInfo(currentCultureInfo)
            {
                NumberFormat =
                {
                    PercentPositivePattern = 1
                }
            };
            return cultureInfo;
        }
        #endregion
        #region UTF8

        public static DatabaseTable CreateMessageIDsTable(IQueryGenerator QG, string schema)
        {
            try
            {
                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "EndUserMessagingSMS_MessageIDs",
                    Schema = schema
                };
                // MessageID holds up to 401 characters in a schema chosen by the caller.
                table.AddColumn("MessageID", ColumnDataType.String, QG.GetDatabaseType(ColumnDataType.String, 401), 0);
                // RPContactID is a big integer when the database supports incrementing integers,
                // and otherwise a string of up to 30 characters.
                if (QG.IsIncrementingIntSupported)
                {
                    table.AddColumn("RPContactID", ColumnDataType.BigInteger, QG.GetDatabaseType(ColumnDataType.BigInteger, 0), 0);
                }
                else
                {
                    table.AddColumn("RPContactID", ColumnDataType.String, QG.GetDatabaseType(ColumnDataType.String, 30), 0);
                }

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces every character above 127, and every '#' that neither follows '&amp;' nor precedes '.', with an escaped "\\uXXXX" sequence.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EncodeNonAsciiCharacters(string value)
        {
            // Null, empty and whitespace-only input comes back unchanged.
            if (String.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            var builder = new StringBuilder(128);
            var chars = value.ToCharArray();
            for (var i = 0; i < chars.Length; i++)
            {
                char c = chars[i];

                if (i > 0 && chars[i - 1] == '&' && c == '#')
                {
                    builder.Append(c);
                }
                else if (c == '#')
                {
                    if (i + 1 < chars.Length && chars[i + 1] == '.')
                    {
                        builder.Append(c);
                    }
                    else
                    {
                        builder.Append("\\\\u" + ((int)c).ToString("x4"));
                    }
                }
                else if (c > 127)
                {
                    // Each char above 127 is escaped on its own, so a character outside the Basic
                    // Multilingual Plane becomes two escapes, one for each surrogate.
                    builder.Append("\\\\u" + ((int)c).ToString("x4"));
                }
                else
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }

        #endregion
        #region Utility to maintain tracking table

        public static DatabaseTable GetTrackingTable(IQueryGenerator queryGenerator)
        {
            try
            {
                // The tracking table uses the query generator's WriteSchema, while the message ID
                // table uses the schema passed in. Here MessageID is limited to 50 characters.
                DatabaseTable table = new DatabaseTable()
                {
                    TableName = "OfferHistory_EndUserMessagingSMSTracking",
                    Schema = queryGenerator.WriteSchema
                };

                table.AddColumn("MessageID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50), 0);
                table.AddColumn("ChannelExecutionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0), 0);
                table.AddColumn("DateSent", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0), 0);

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static void CreateTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // In document-database mode no tracking table is built and no statement runs.
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    return;
                }

                var table = GetTrackingTable(dbObjects.QueryGenerator);

                List<string> queries = new List<string>();
                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);
                if (dbObjects.QueryGenerator.IsIndexingSupported)
                {
                    // The index statements are added after the create-table statements, so the
                    // table exists before the non-unique clustered index on MessageID is built.
                    // All statements run in one Execute call.
                    dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, dbObjects.QueryGenerator.WriteSchema, "OfferHistory_EndUserMessagingSMSTracking", new DatabaseIndex("IX_OfferHistory_EndUserMessagingSMSTracking", new List<string>() { "MessageID"}) { IsUnique = false, IsClustered = true });
                }

                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}
