/*
 * Filters a cached list of attribute values, and checks raw SQL attributes, free-query criteria
 * and aggregate attributes by generating and running a small query against the connection. The
 * three validators share one pattern: they reject SQL the query generator flags as a risk, build a
 * throwaway attribute group or criteria list, run the resulting query, and return true with an
 * empty error message. Any failure is turned into false plus a message instead of an exception,
 * where a UserException keeps its own message and other exceptions are wrapped. The two attribute
 * validators also report the first cell of the result as an example value.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping
{
    [System.ComponentModel.Localizable(true)]
    public static class AttributeValueHelper
    {
        /// <summary>
        /// Filters the cached list of values by the search string, using the criterion operator.
        /// </summary>
        public static List<ValueAttribute> GetLimitedListFromCache(CriterionOperator criterionOperator,
                                           string searchString, List<ValueAttribute> totalList)
        {
            // Matching is case-insensitive because both sides are lowercased. An empty search
            // string matches every value. A null search string throws, and the exception is logged
            // and rethrown.
            try
            {
                List<ValueAttribute> list = new List<ValueAttribute>();

                //Do a case insensitive comparison.
                searchString = searchString.ToLower();

                // Null entries and entries with a null Value are skipped. Values are compared by
                // their ToString form, so "ab" with StartsWith matches "Abc".
                foreach (ValueAttribute val in totalList)
                {
                    if (val != null && val.Value != null)
                    {
                        string valueString = val.Value.ToString().ToLower();
                        switch (criterionOperator)
                        {
                            case CriterionOperator.StartsWith:
                                if (valueString.StartsWith(searchString) == false)
                                    continue;
                                list.Add(val);
                                break;
                            case CriterionOperator.EndsWith:
                                if (valueString.EndsWith(searchString) == false)
                                    continue;
                                list.Add(val);
                                break;
                            // Every operator other than StartsWith and EndsWith is treated as
                            // Contains.
                            default:
                                if (valueString.Contains(searchString))
                                {
                                    list.Add(val);
                                }
                                break;
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static bool ValidateRawSQLAttribute(AttributeRawSQL attr, DatabaseConnectionDetails connectonDetails, out string exampleValue, out string errorMessage)
        {
            // One row is enough to prove the SQL runs and to show a sample value.
            int exampleValueCount = 1;
            exampleValue = string.Empty;
            try
            {
                //Ensure there is no dodgy stuff going on

                bool result = connectonDetails.DatabaseObjects.QueryGenerator.IsSQLInjectionRisk(attr.RawSQL);
                if (result)
                {
                    errorMessage = "The SQL contains statements that are not permitted";
                    return false;
                }
                
                //Ensure the datatype we are taking in is ok
                if (!connectonDetails.DatabaseObjects.QueryGenerator.IsDatatypeSupported(attr.DataType))
                {
                    errorMessage = "The database does not support the '" + attr.DataType.ToString() + "' data type";
                    return false;
                }

                //Create a dummy attribute group

                AttributeGroup atGroup = new AttributeGroup(attr.DatabaseTable.GetAsDefaultResolutionLevel(string.Empty));
                atGroup.Add(attr);

                //Create a dummy SelectionRule excluding null values.
                SelectionRule sel = new SelectionRule(string.Empty, atGroup.ResolutionLevel);
                var critRuleForNull = sel.AddCriterion(new CriterionNullSelection(attr));
                critRuleForNull.InclusionRule = InclusionRule.Exclude;

                //does the rawsql contain and dual 'NEXT VALUE FOR' statements? if so we dont want to limit the data to one row, because it would be one identity.
                //eg. 'NEXT VALUE FOR Products.MySequence'
                bool valueIsInstanceOfIdentity = attr.RawSQL.Contains("NEXT VALUE FOR", StringComparison.InvariantCultureIgnoreCase);
                string query = string.Empty;
                if (!valueIsInstanceOfIdentity)
                {
                    //Create query
                    DataSamplerSelect dss = new DataSamplerSelect(atGroup);
                    dss.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                    dss.SamplingRule = eSamplingRule.Top;

                    dss.SampleDefinitions.Add(new SampleDefinition()
                    {
                        SampleName = "TOP",
                        SamplePercentVolume = ePercentVolume.Volume,
                        Value = exampleValueCount
                    });

                    // Only the last generated statement runs, on the expectation that the final
                    // statement of the script returns the sample row.
                    query = connectonDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(dss).Last<string>(); //must be last, engine may give us a script of operations if it has to.
                }
                else
                {
                    query = "SELECT " + attr.RawSQL;
                }

                //Execute
                DataTable dataTable = connectonDetails.DatabaseObjects.DatabaseAccess.GetDatatable(query);
                //Ensure we get some datatable back.
                if (dataTable.Rows.Count == 0 || dataTable.Columns.Count == 0 || DBNull.Value.Equals(dataTable.Rows[0][0]) || dataTable.Rows[0][0] == null)
                {
                    exampleValue = null;
                }
                else if (attr.DataType == ColumnDataType.DateTime && dataTable.Rows[0][0] is DateTime)
                {
                    // DateTime and Date values use fixed invariant-style patterns, so the example
                    // looks the same in every culture setting.
                    exampleValue = ((DateTime)dataTable.Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (attr.DataType == ColumnDataType.Date && dataTable.Rows[0][0] is DateTime)
                {
                    exampleValue = ((DateTime)dataTable.Rows[0][0]).ToString("yyyy-MM-dd");
                }
                else
                {
                    exampleValue = dataTable.Rows[0][0].ToString();
                }

                errorMessage = string.Empty;
                return true;
            }
            catch (UserException ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                // attr is checked for null here because a null attribute would have thrown at its
                // first use inside the try.
                string attrName = string.Empty;
                if (attr != null)
                {
                    attrName = attr.Name;
                }

                errorMessage = string.Format("An issue was encountered getting the values for attribute {0}: {1}", attrName, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The criterion passes if its count query runs without error. The count itself is not
        /// used.
        /// </summary>
        public static bool ValidateRawSQLCriterion(CriterionFreeQuery crit, DatabaseConnectionDetails connectonDetails, out string errorMessage)
        {
            try
            {
                //Ensure there is no dodgy stuff going on
                bool result = connectonDetails.DatabaseObjects.QueryGenerator.IsSQLInjectionRisk(crit.Query);
                if (result)
                {
                    errorMessage = "The SQL contains statements that are not permitted";
                    return false;
                }

                //Create a dummy criteria list
                CriteriaList cr = new CriteriaList(string.Empty, crit.DatabaseTable);
                cr.Add(crit);

                //Create query
                string query = connectonDetails.DatabaseObjects.QueryGenerator.GetCountQueryString(cr, false, true);

                //Execute
                connectonDetails.DatabaseObjects.DatabaseAccess.GetCount(query);

                errorMessage = string.Empty;
                return true;
            }
            catch (UserException ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = string.Format("An issue was encountered testing the SQL for criterion : {0}", ex.Message);
                return false;
            }
        }

        public static bool ValidateAggregateAttribute(AttributeAggregate attr, DatabaseConnectionDetails connectonDetails, out string exampleValue, out string errorMessage)
        {
            int exampleValueCount = 1;
            exampleValue = string.Empty;
            try
            {
                //Ensure there is no dodgy stuff going on

                if (attr.Function == AttributeAggregate.AggregateFunction.Custom)
                {
                    if (connectonDetails.DatabaseObjects.QueryGenerator.IsSQLInjectionRisk(attr.CustomFunction))
                    {
                        errorMessage = "The SQL contains statements that are not permitted";
                        return false;
                    }
                }

                //Create a dummy attribute group

                AttributeGroup atGroup = new AttributeGroup(attr.DatabaseTable.GetAsDefaultResolutionLevel(string.Empty));
                atGroup.Add(attr);

                //Create query
                DataSamplerSelect dss = new DataSamplerSelect(atGroup);
                dss.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                dss.SamplingRule = eSamplingRule.Top;

                dss.SampleDefinitions.Add(new SampleDefinition()
                {
                    SampleName = "TOP",
                    SamplePercentVolume = ePercentVolume.Volume,
                    Value = exampleValueCount
                });

                // Unlike the raw SQL check, every generated statement is passed to GetDatatable,
                // not only the last one.
                List<string> sqlQueries = connectonDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(dss);

                //Execute
                DataTable dataTable = connectonDetails.DatabaseObjects.DatabaseAccess.GetDatatable(sqlQueries);
                //Ensure we get some datatable back.
                if (dataTable.Rows.Count == 0 || dataTable.Columns.Count == 0 || DBNull.Value.Equals(dataTable.Rows[0][0]) || dataTable.Rows[0][0] == null)
                {
                    exampleValue = null;
                }
                else
                {
                    // The example value is plain ToString, with no date formatting.
                    exampleValue = dataTable.Rows[0][0].ToString();
                }

                errorMessage = string.Empty;
                return true;
            }
            catch (UserException ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                string attrName = string.Empty;
                if (attr != null)
                {
                    attrName = attr.Name;
                }

                errorMessage = string.Format("An issue was encountered getting the values for attribute {0}: {1}", attrName, ex.Message);
                return false;
            }
        }
    }
}
