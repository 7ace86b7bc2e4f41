/*
 * Runs an analyze definition and turns the returned rows into AnalyzeResults cells, either by
 * handing it to a document database connector or by generating and running SQL. In the SQL path it
 * runs the setup queries, reads the main query, then runs the cleanup queries, all on one
 * connection, so these steps must stay in that order. Each row becomes one cell holding one or
 * more attribute values and its aggregation values. Lists of the distinct values seen for each
 * attribute enforce a cap on how many distinct values each attribute may contribute. When a cap or
 * a row limit cuts reading short, IsFullSet is set false.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;

namespace PelneRex.Resonance.Analyze
{
    public class CrosstabHelper
    {
        /// <summary>
        /// Returns the filled results but also changes the definition passed in: SQL-rule filters
        /// are replaced by selection rules, and "Total Count" is removed from SelectedAggregations
        /// at the end.
        /// </summary>
        public AnalyzeResults Execute(
            DatabaseConnectionDetails connectionDetails, 
            AnalyzeDefinition analyzeDefinition)
        {
            IDbConnection connection = null;
            IDataReader reader = null;
            AnalyzeResults analyzeResults;
            try
            {
                // The check sits inside the try, so this UserException is also logged as a
                // business error by the catch below before it reaches the caller.
                if (analyzeDefinition.HasPIIField)
                {
                    throw new UserException("The definition contains an attribute referencing PII data and cannot be executed");
                }

                DatabaseAdapterObjects databaseObjects = connectionDetails.DatabaseObjects;
                string operationDatabase = connectionDetails.ConnectionStrings.OperationDatabase;
                // maxPossible is the cap on distinct values per attribute, and for a simple
                // analyze it is also the row limit; an explicit override wins over either
                // configuration key.
                int maxPossible = 0;
                int? maxSizeOverride = analyzeDefinition.MaxSizeOverride;
                if (maxSizeOverride.HasValue)
                {
                    maxSizeOverride = analyzeDefinition.MaxSizeOverride;
                    maxPossible = maxSizeOverride.Value;
                }
                else if (analyzeDefinition.IsSimpleAnanlyze)
                {
                    maxPossible = ConfigurationHelper.GetValue<int>(operationDatabase, "AnalyzeResultSetSize");
                }
                else
                {
                    maxPossible = ConfigurationHelper.GetValue<int>(operationDatabase, "AnalysisPanelMaxResultsPerAttribute");
                }

                // Let the doc db deal with this instead.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    // The document database path returns directly and gets the same limit; no
                    // connection or reader has been opened yet, so nothing is left to close.
                    return databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(analyzeDefinition.DocDBDefinition).ExecuteAnalyzeDefinition(analyzeDefinition, maxPossible);
                }

                // SQL-rule filters are swapped for their selection-rule form before query
                // generation, and the swap is written back into the definition.
                if (analyzeDefinition.Filter?.IsSQLRule??false)
                {
                    analyzeDefinition.Filter = analyzeDefinition.Filter.GetSelectionRule();
                }
                if (analyzeDefinition.AdditionalFilter?.IsSQLRule ?? false)
                {
                    analyzeDefinition.AdditionalFilter = analyzeDefinition.AdditionalFilter.GetSelectionRule();
                }

                // The generator yields the main select, setup queries that must run before it, and
                // cleanup queries that run after reading, all on the connection opened next.
                databaseObjects.QueryGenerator.GetQueryStrings_TranslateAnalyzeDefinition(analyzeDefinition, out var analyzeQueryString, out var genericQueryStrings, out var cleanupQueryStrings);
                connection = databaseObjects.DatabaseAccess.GetConnection();
                foreach (string genericQueryString in genericQueryStrings)
                {
                    databaseObjects.DatabaseAccess.Execute(genericQueryString, connection);
                }
                DatabaseReaderArguments args = new DatabaseReaderArguments(analyzeQueryString, connection);
                reader = databaseObjects.DatabaseAccess.OpenDataReader(args);
                // The connection is read back from the arguments after the reader opens, so the
                // cleanup queries and Close below act on the connection the reader actually uses.
                connection = args.Connection;

                int readRows = 0;
                analyzeResults = new AnalyzeResults
                {
                    Definition = analyzeDefinition,
                    IsFullSet = true
                };

                // values holds the normalized distinct values seen so far for each dimension, and
                // maxxed flags a dimension whose cap was reached; multi-attribute mode has one
                // slot per attribute, otherwise there is one slot plus a second when a crosstab
                // attribute is set.
                List<List<string>> values = new List<List<string>>();
                List<bool> maxxed = new List<bool>();
                if (analyzeDefinition.IsMultiAttributeEnabled)
                {
                    for (int i = 0; i < analyzeDefinition.MultiAttributes.Count; i++)
                    {
                        values.Add(new List<string>());
                        maxxed.Add(item: false);
                    }
                }
                else
                {
                    values.Add(new List<string>());
                    maxxed.Add(item: false);
                    if (analyzeDefinition.CrosstabAttribute != null)
                    {
                        values.Add(new List<string>());
                        maxxed.Add(item: false);
                    }
                }

                List<ValueAttribute> valueTranslations = null;
                // A failed translation lookup is logged and swallowed, leaving valueTranslations
                // null, so cells simply get no translation.
                if (analyzeDefinition.AttributeVersionControlID.HasValue)
                {
                    try
                    {
                        using (ClientOpsContext db = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
                        {
                            valueTranslations = AttributeHelper.GetAttributeValueTranslations(db, analyzeDefinition.AttributeVersionControlID.Value);
                        }
                    }
                    catch (Exception translationException)
                    {
                        LoggerHelper.HandleException(translationException, "Business Error");
                    }
                }
                while (reader.Read())
                {
                    readRows++;
                    // Example: a simple analyze with maxPossible 500 stops when readRows reaches
                    // 501; other analyses stop past 100000 rows. readRows also counts rows later
                    // dropped by the distinct-value caps.
                    if ((analyzeDefinition.IsSimpleAnanlyze && readRows > maxPossible) || (!analyzeDefinition.IsSimpleAnanlyze && readRows > 100000))
                    {
                        analyzeResults.IsFullSet = false;
                        break;
                    }

                    object[] rowValues = databaseObjects.DatabaseAccess.GetDataReaderValues(reader);
                    AnalyzeCell cell = new AnalyzeCell();
                    // aggregationOffset is the index of the first aggregation column: 1 for a
                    // single attribute, 2 with a crosstab attribute, or the attribute count in
                    // multi-attribute mode.
                    int aggregationOffset = 1;
                    if (analyzeDefinition.IsMultiAttributeEnabled)
                    {
                        cell.IsMultiAttributeMode = true;
                        aggregationOffset = analyzeDefinition.MultiAttributes.Count;
                        // The expected layout is one column per attribute followed by one column
                        // per selected aggregation.
                        if (rowValues.Length < analyzeDefinition.MultiAttributes.Count + analyzeDefinition.SelectedAggregations.Count)
                        {
                            throw QueryComponentException.UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet();
                        }
                        bool skipCurrentRow = false;
                        bool exitAllLoops = false;
                        for (int multiAttributeIndex = 0; multiAttributeIndex < analyzeDefinition.MultiAttributes.Count; multiAttributeIndex++)
                        {
                            object convertedAttributeValue = null;
                            if (rowValues[multiAttributeIndex] != DBNull.Value)
                            {
                                convertedAttributeValue = RemoveNonPrintables(rowValues[multiAttributeIndex]);
                            }
                            cell.MultiAttributeValues.Add(new MultiAttributeItem
                            {
                                AttributeID = analyzeDefinition.MultiAttributes[multiAttributeIndex].ID,
                                AttributeValue = convertedAttributeValue
                            });
                            // With only one attribute no distinct-value cap applies, only the row
                            // limit.
                            if (analyzeDefinition.MultiAttributes.Count <= 1)
                            {
                                continue;
                            }
                            // Database nulls are counted under the text "null", so they take a
                            // single slot in the distinct list.
                            string normalizedValue = "null";
                            if (convertedAttributeValue != null)
                            {
                                normalizedValue = convertedAttributeValue.ToString();
                            }
                            // A value already seen never counts against the cap.
                            if (values[multiAttributeIndex].Contains(normalizedValue))
                            {
                                continue;
                            }
                            if (maxxed[multiAttributeIndex])
                            {
                                skipCurrentRow = true;
                                break;
                            }
                            // Example with maxPossible 2: after x and y are stored, a row with z
                            // marks this attribute capped and is dropped. Later rows with x or y
                            // are still kept, but any other new value is dropped at the check
                            // above.
                            if (values[multiAttributeIndex].Count >= maxPossible)
                            {
                                maxxed[multiAttributeIndex] = true;
                                analyzeResults.IsFullSet = false;
                                // Reading stops entirely once every attribute is capped; otherwise
                                // only this row is dropped.
                                bool allCapped = !maxxed.Where((bool isMax) => !isMax).Any();
                                if (allCapped)
                                {
                                    exitAllLoops = true;
                                    break;
                                }
                                skipCurrentRow = true;
                                break;
                            }

                            values[multiAttributeIndex].Add(normalizedValue);
                        }
                        // skipCurrentRow drops the cell before its aggregations are read, and
                        // exitAllLoops ends the reader loop.
                        if (skipCurrentRow)
                        {
                            continue;
                        }
                        if (exitAllLoops)
                        {
                            break;
                        }

                    }
                    else
                    {
                        cell.IsMultiAttributeMode = false;
                        object convertedRowVal = null;
                        if (rowValues[0] != DBNull.Value)
                        {
                            convertedRowVal = RemoveNonPrintables(rowValues[0]);
                            cell.AttributeValue = convertedRowVal;
                            // Translations are matched by comparing string forms, only entries
                            // flagged HasTranslation are considered, and the first match wins.
                            if (valueTranslations != null && cell.AttributeValue != null)
                            {
                                ValueAttribute lookup = valueTranslations.FirstOrDefault((ValueAttribute v) => v.Value != null && v.HasTranslation && v.Value.ToString() == cell.AttributeValue.ToString());
                                if (lookup != null)
                                {
                                    cell.AttributeValueTranslation = lookup.Translation;
                                }
                            }
                        }
                        else
                        {
                            cell.AttributeValue = null;
                        }

                        // Without a crosstab attribute no distinct-value cap applies, only the row
                        // limit.
                        if (analyzeDefinition.CrosstabAttribute != null)
                        {
                            aggregationOffset = 2;
                            if (rowValues[1] != DBNull.Value)
                            {
                                cell.CrossTabAttributeValue = RemoveNonPrintables(rowValues[1]);
                            }
                            else
                            {
                                cell.CrossTabAttributeValue = null;
                            }

                            string normFirstVal = "null";
                            string normSecondVal = "null";
                            if (cell.AttributeValue != null)
                            {
                                normFirstVal = cell.AttributeValue.ToString();
                            }
                            if (cell.CrossTabAttributeValue != null)
                            {
                                normSecondVal = cell.CrossTabAttributeValue.ToString();
                            }

                            // Both crosstab dimensions follow the multi-attribute cap rules. A new
                            // value for a capped dimension drops the row. Reaching the cap on one
                            // dimension drops the row, and also ends reading once the other
                            // dimension is capped too.
                            if (!values[0].Contains(normFirstVal))
                            {
                                if (maxxed[0])
                                {
                                    continue;
                                }
                                if (values[0].Count >= maxPossible)
                                {
                                    maxxed[0] = true;
                                    analyzeResults.IsFullSet = false;
                                    if (maxxed[1])
                                    {
                                        break;
                                    }
                                    continue;
                                }

                                values[0].Add(normFirstVal);
                            }
                            if (!values[1].Contains(normSecondVal))
                            {
                                if (maxxed[1])
                                {
                                    continue;
                                }
                                if (values[1].Count >= maxPossible)
                                {
                                    maxxed[1] = true;
                                    analyzeResults.IsFullSet = false;
                                    if (maxxed[0])
                                    {
                                        break;
                                    }
                                    continue;
                                }

                                values[1].Add(normSecondVal);
                            }
                        }
                    }

                    for (int aggregationIndex = 0; aggregationIndex < analyzeDefinition.SelectedAggregations.Count; aggregationIndex++)
                    {
                        double valueToAssign = 0.0;
                        // Null aggregation values become 0.0. Example: with a crosstab attribute
                        // and aggregations Sum and Total Count, column 2 feeds a Sum result, and
                        // column 3 goes to TotalCount instead of Results.
                        if (rowValues[aggregationIndex + aggregationOffset] != DBNull.Value)
                        {
                            valueToAssign = Convert.ToDouble(rowValues[aggregationIndex + aggregationOffset]);
                        }
                        if (analyzeDefinition.SelectedAggregations[aggregationIndex] == "Total Count")
                        {
                            cell.TotalCount = valueToAssign;
                        }
                        else
                        {
                            cell.Results.Add(new AggregateResult
                            {
                                Aggregation = analyzeDefinition.SelectedAggregations[aggregationIndex],
                                Value = valueToAssign
                            });
                        }
                    }
                    analyzeResults.Cells.Add(cell);
                }
                // The reader is closed before the cleanup queries run on the same connection.
                reader.Close();
                foreach (string cleanupQueryString in cleanupQueryStrings)
                {
                    databaseObjects.DatabaseAccess.Execute(cleanupQueryString, connection);
                }
                connection.Close();
                analyzeResults.NumberOfCells = analyzeResults.Cells.Count;
                // Min and max summaries are built only outside multi-attribute mode; an
                // aggregation with no results gets a summary without them.
                if (!analyzeDefinition.IsMultiAttributeEnabled)
                {
                    foreach (string selectedAggregation in analyzeDefinition.SelectedAggregations)
                    {
                        ResultSummary summary = new ResultSummary
                        {
                            Aggregation = selectedAggregation
                        };
                        List<AnalyzeResult> results = analyzeResults.GetResults(selectedAggregation);
                        if (results.Count > 0)
                        {
                            summary.MaxValue = results.Select((AnalyzeResult aggValue) => aggValue.YValue).Max();
                            summary.MinValue = results.Select((AnalyzeResult aggValue) => aggValue.YValue).Min();
                        }
                        analyzeResults.ResultSummaries.Add(summary);
                    }
                }
                // This runs after the summaries, so "Total Count" still gets a summary, but it is
                // gone from the definition the caller holds.
                analyzeDefinition.SelectedAggregations.Remove("Total Count");

            }
            catch (Exception ex)
            {
                // If the failure came before the reader or connection was opened, these Close
                // calls throw on null and the empty catches absorb that, so the original exception
                // is what gets logged and rethrown.
                try
                {
                    reader.Close();
                }
                catch (Exception)
                {
                }
                try
                {
                    connection.Close();
                }
                catch (Exception)
                {
                }
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            return analyzeResults;
        }
        /// <summary>
        /// Strings lose every control character, so for example "a\tb" becomes "ab"; other values,
        /// and any value whose cleanup throws, are returned unchanged.
        /// </summary>
        private object RemoveNonPrintables(object val)
        {
            try
            {
                if (val is string && (string)val != null)
                {
                    return string.Concat(((string)val).Select((char c) => (!char.IsControl(c)) ? c.ToString() : string.Empty));
                }

                return val;
            }
            catch (Exception)
            {
                return val;
            }
        }
    }
}
