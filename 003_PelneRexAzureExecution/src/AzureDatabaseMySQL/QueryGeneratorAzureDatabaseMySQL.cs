using PelneRex.Azure.Execution.AzurePostgreSQL;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.ClientAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Azure.Execution.AzureDatabaseMySQL
{
    /// <summary>
    /// QueryGenerator for Azure Database for MySQL (and MariaDB). The queries are the ANSI SQL that the
    /// PostgreSQL generator writes; MySQL's own forms replace it where the two differ: back-quoted
    /// identifiers, string constants with their backslashes escaped, booleans as 1/0, the column types
    /// of AzureDatabaseMySQLDataTypes, sequences read with NEXT VALUE FOR, upserts with
    /// ON DUPLICATE KEY UPDATE, random samples ordered by RAND(), date differences from EXTRACT and
    /// TIMESTAMPDIFF, and the schema being the database.
    /// </summary>
    [Serializable]
    [Localizable(false)]
    public class QueryGeneratorAzureDatabaseMySQL : QueryGeneratorAzurePostgreSQL
    {
        public QueryGeneratorAzureDatabaseMySQL(TableJoinList joinList)
            : base(joinList)
        {
        }

        /// <summary>Booleans are tinyint(1) columns, compared with 1 and 0.</summary>
        public override bool IsBooleanConstantQuoted => false;

        /// <summary>MySQL names may be 64 characters long.</summary>
        public override int MaximumObjectNameLength => 64;

        public override bool IsAttributeXMLSQLSupported => false;

        public override IQueryGenerator Clone(TableJoinList joinList)
        {
            var cloned = new QueryGeneratorAzureDatabaseMySQL(joinList);
            CloneBaseProperties(cloned);
            return cloned;
        }

        /// <summary>The schema is the database: the connection's default schema, else its database.</summary>
        public override void SetSchema(ConnectionStrings connectionStrings)
        {
            DefaultSchema = connectionStrings.DefaultSchema ?? string.Empty;
            WriteSchema = string.IsNullOrWhiteSpace(connectionStrings.WriteSchema) ? DefaultSchema : connectionStrings.WriteSchema;
            DataImportSchema = string.IsNullOrWhiteSpace(connectionStrings.DataImportSchema) ? WriteSchema : connectionStrings.DataImportSchema;
            PIIVaultSchema = connectionStrings.PIIVaultSchema ?? string.Empty;
            AdditionalSchema = connectionStrings.AdditionalSchema ?? new List<string>();
        }

        /// <summary>The name in back quotes (a name already in back quotes or blank stays as it is).</summary>
        public override string GetDatabaseObjectIndentifier(string objectName)
        {
            if (string.IsNullOrWhiteSpace(objectName) || (objectName.Length > 1 && objectName.StartsWith("`") && objectName.EndsWith("`")))
            {
                return objectName;
            }

            return "`" + objectName.Trim('"', '`').Replace("`", "``") + "`";
        }

        /// <summary>Quotes doubled and backslashes escaped, as MySQL reads them in string literals.</summary>
        public override string ValidateStringConstant(string constant)
        {
            return constant.Replace("\\", "\\\\").Replace("'", "''");
        }

        public override string GetBoolConstantValue(bool val) => val ? "1" : "0";

        /// <summary>
        /// The column type of AzureDatabaseMySQLDataTypes. Its type format gives a varchar its name alone, so the
        /// length asked for follows the name here ("varchar(36)"): MySQL and MariaDB take no varchar without one.
        /// </summary>
        public override string GetDatabaseType(ColumnDataType dataType, int length, bool isNullable)
        {
            string type = AzureDatabaseMySQLDataTypes.ConvertFromNORTALIADataType(dataType, length, isNullable);
            return type == AzureDatabaseMySQLDataTypes.Varchar ? type + "(" + length + ")" : type;
        }

        public override string GetJsonDataType() => "JSON";

        /// <summary>The table's sequence, as AddIdentityInitializationQueries creates it.</summary>
        public override string GetIdentityFunction(string schema, string tableName, string identityFieldName)
        {
            // The PostgreSQL form is NEXTVAL('<sequence>'); MySQL names the sequence itself.
            string nextValue = base.GetIdentityFunction(schema, tableName, identityFieldName);
            return "NEXT VALUE FOR " + nextValue.Substring("NEXTVAL('".Length, nextValue.Length - "NEXTVAL('".Length - "')".Length);
        }

        /// <summary>The PostgreSQL sample, a random one ordered by MySQL's RAND().</summary>
        public override void GetDataSampleQueries_SimpleSampling(List<string> queries, string query, IDataSampler sampler, string orderBy, List<string> addedFields, string countQuery)
        {
            base.GetDataSampleQueries_SimpleSampling(queries, query, sampler, orderBy, addedFields, countQuery);
            OrderRandomSamplesByRand(queries);
        }

        /// <summary>The PostgreSQL sample, a random one ordered by MySQL's RAND().</summary>
        protected override void GetDataSampleQueries_ComplexSampling(List<string> queries, string schema, string tableName, IDataSampler sampler, List<string> addedFields, string columns, bool isTempTable)
        {
            base.GetDataSampleQueries_ComplexSampling(queries, schema, tableName, sampler, addedFields, columns, isTempTable);
            OrderRandomSamplesByRand(queries);
        }

        private static void OrderRandomSamplesByRand(List<string> queries)
        {
            for (int i = 0; i < queries.Count; i++)
            {
                queries[i] = queries[i].Replace(" ORDER BY RANDOM()", " ORDER BY RAND()");
            }
        }

        /// <summary>
        /// A date rule as the PostgreSQL generator writes it, with the difference between the dates in MySQL's
        /// forms: whole calendar years and months from EXTRACT, days, hours, minutes and seconds from TIMESTAMPDIFF,
        /// in the same unit and number of units. A rule that compares the dates themselves is PostgreSQL's own.
        /// </summary>
        protected override string TranslateCriterion_DateComparison(CriterionAssociation criterionAssoc, string criterionAlias, bool isUnderNot, ActiveJoins activeJoins)
        {
            var dateCriterion = (CriterionDateComparison)criterionAssoc.Criterion;
            if (dateCriterion.Operator != CriterionOperator.InTheLast && dateCriterion.Operator != CriterionOperator.Tomorrow && dateCriterion.Operator != CriterionOperator.Yesterday)
            {
                return base.TranslateCriterion_DateComparison(criterionAssoc, criterionAlias, isUnderNot, activeJoins);
            }

            string unit = GetDateDifferenceUnit(dateCriterion.TimeInterval, dateCriterion.NoOfIntervals, dateCriterion.Attribute.DataType, out int intervals);
            string expression = unit switch
            {
                "YEAR" => "EXTRACT(YEAR FROM {0}) - EXTRACT(YEAR FROM {1})",
                "MONTH" => "(EXTRACT(YEAR FROM {0}) - EXTRACT(YEAR FROM {1})) * 12 + (EXTRACT(MONTH FROM {0}) - EXTRACT(MONTH FROM {1}))",
                _ => "TIMESTAMPDIFF(" + unit + ", {1}, {0})",
            };
            var difference = new AttributeFunction(dateCriterion.DatabaseTable, new QueryFunction(
                Plugins.Globalization.Shared.CustomDateDifference,
                expression,
                new List<QueryFunction.FunctionArgument>
                {
                    new QueryFunction.FunctionArgument { Index = 0, DataType = ColumnDataType.DateTime, Description = Plugins.Globalization.Shared.StartDateTitle },
                    new QueryFunction.FunctionArgument { Index = 1, DataType = ColumnDataType.DateTime, Description = Plugins.Globalization.Shared.EndDateTitle },
                },
                ColumnDataType.Decimal,
                QueryFunction.FunctionType.DateTime));
            difference.AddArgument(0, dateCriterion.Attribute);
            // "Now" is the client clock at generation time, as in the PostgreSQL rule.
            difference.AddArgument(1, dateCriterion.CompareToNow ? new AttributeConstant(DateTime.Now, ColumnDataType.DateTime) { CurrentDateConstant = true } : dateCriterion.ComparisonAttribute);

            CriterionAssociation range = criterionAssoc.Copy();
            range.Criterion = new CriterionAttributeInRange(difference,
                new AttributeConstant(dateCriterion.Operator == CriterionOperator.Tomorrow ? 0 : -1 * intervals, ColumnDataType.Integer),
                new AttributeConstant(dateCriterion.Operator == CriterionOperator.Yesterday ? 0 : intervals, ColumnDataType.Integer));
            return TranslateCriterion_InRange(range, criterionAlias, isUnderNot, activeJoins);
        }

        /// <summary>
        /// The unit a date difference is counted in, as the PostgreSQL generator picks it: short spans in a finer
        /// unit (minutes and hours in seconds, days of a timestamp in minutes, months and years in days), the
        /// number of units turned to match.
        /// </summary>
        private static string GetDateDifferenceUnit(DatePart datePart, int noOfIntervals, ColumnDataType attributeType, out int intervals)
        {
            intervals = noOfIntervals;
            switch (datePart)
            {
                case DatePart.Seconds:
                    return "SECOND";
                case DatePart.Minutes when noOfIntervals >= -35000000 && noOfIntervals <= 35000000:
                    intervals = noOfIntervals * 60;
                    return "SECOND";
                case DatePart.Minutes:
                    return "MINUTE";
                case DatePart.Hours when noOfIntervals >= -500000 && noOfIntervals <= 500000:
                    intervals = noOfIntervals * 3600;
                    return "SECOND";
                case DatePart.Hours:
                    return "HOUR";
                case DatePart.Days when noOfIntervals >= -365 && noOfIntervals <= 365 && attributeType != ColumnDataType.Date:
                    intervals = noOfIntervals * 1440;
                    return "MINUTE";
                case DatePart.Days:
                case DatePart.MonthDayOnly:
                    return "DAY";
                case DatePart.Months when noOfIntervals >= -60 && noOfIntervals <= 60:
                    intervals = (int)Math.Round(noOfIntervals * 30.4375);
                    return "DAY";
                case DatePart.Months:
                    return "MONTH";
                case DatePart.Year when noOfIntervals >= -10 && noOfIntervals <= 10:
                    intervals = (int)Math.Round(noOfIntervals * 365.25);
                    return "DAY";
                case DatePart.Year:
                    return "YEAR";
                default:
                    throw AzurePostgreSQLUserException.DatePartIsNotSupported();
            }
        }

        /// <summary>
        /// The PostgreSQL function list, with MariaDB's forms of the date functions: MariaDB has no DATE_PART or
        /// DATE_TRUNC, so the text unit given to them chooses the keyword form (SECOND to YEAR, the units the
        /// generator writes); its INTERVAL takes the date add's unit, a bare date part, after the count.
        /// </summary>
        public override QueryFunctionCollection GetFunctions(System.Globalization.CultureInfo cultureInfo)
        {
            var functions = base.GetFunctions(cultureInfo);
            // each unit with the date format that truncates a date to it
            var truncations = new Dictionary<string, string>
            {
                ["SECOND"] = "%Y-%m-%d %H:%i:%s", ["MINUTE"] = "%Y-%m-%d %H:%i:00", ["HOUR"] = "%Y-%m-%d %H:00:00",
                ["DAY"] = "%Y-%m-%d", ["MONTH"] = "%Y-%m-01", ["YEAR"] = "%Y-01-01",
            };
            string ByUnit(Func<string, string> form) => "CASE UPPER({0})" + string.Concat(truncations.Keys.Select(u => $" WHEN '{u}' THEN {form(u)}")) + " END";
            foreach (var function in functions)
            {
                if (function.FunctionFormat.StartsWith("DATE_PART("))
                {
                    function.FunctionFormat = ByUnit(u => $"EXTRACT({u} FROM {{1}})");
                }
                else if (function.FunctionFormat.StartsWith("DATE_TRUNC("))
                {
                    function.FunctionFormat = ByUnit(u => $"CAST(DATE_FORMAT({{1}}, '{truncations[u]}') AS DATETIME)");
                }
                else if (function.ID == new Guid("4AAB8474-8830-4EC0-9C4D-C96EA8E0F6BD"))
                {
                    // the date add's unit is a date part, written as a bare keyword
                    function.FunctionFormat = "DATE_ADD({2}, INTERVAL {1} {0})";
                }
            }
            return functions;
        }

        /// <summary>INSERT ... ON DUPLICATE KEY UPDATE on the table's unique keys.</summary>
        public override void GetQueryStrings_UpsertValueRow(List<string> queries, DatabaseTable upsertTable, List<AttributeConstant> constants, List<string> keyFields)
        {
            var named = constants.Where(c => !string.IsNullOrEmpty(c.DatabaseColumnName)).ToList();
            string columns = string.Join(", ", named.Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName)));
            string values = string.Join(", ", named.Select(c => c.DatabaseName(string.Empty, this)));
            var update = named.Where(c => !keyFields.Any(k => string.Equals(k, c.DatabaseColumnName, StringComparison.OrdinalIgnoreCase)))
                .Select(c => GetDatabaseObjectIndentifier(c.DatabaseColumnName) + " = VALUES(" + GetDatabaseObjectIndentifier(c.DatabaseColumnName) + ")").ToList();
            queries.Add(update.Count > 0
                ? string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ON DUPLICATE KEY UPDATE {3}", upsertTable.FullDBName(this), columns, values, string.Join(", ", update))
                : string.Format("INSERT IGNORE INTO {0} ({1}) VALUES ({2})", upsertTable.FullDBName(this), columns, values));
        }
    }
}
