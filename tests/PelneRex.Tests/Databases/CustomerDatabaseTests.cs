/*
 * Each test gets a new customer database on PostgreSQL, or on MariaDB over ODBC, seeded with four
 * rows, plus the tenant adapter objects built from its connection string and a hand-built
 * object-model copy of its table. The tests build selection rules on that table and check the
 * counts, selected keys, mapping, trace masking and failures the engine gives back. The
 * constructor creates the database, table and rows before it sets the tenant's adapter and makes
 * the objects. Dispose drops the database and then disposes the tenant.
 */
using System.Data;
using System.Data.Odbc;
using Npgsql;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Databases;

/// <summary>
/// A customer table in its own database on PostgreSQL (127.0.0.1:5432, PELNEREX_TEST_POSTGRES) or MariaDB over its
/// ODBC driver (127.0.0.1:3306, PELNEREX_TEST_MARIADB), as a tenant's warehouse: reached through the objects that
/// DatabaseAdapterFactory makes from the tenant's adapter row (the part-003 adapter of the engine's provider).
/// </summary>
public sealed class CustomerDatabase : IDisposable
{
    private const string CustomersSql = "CREATE TABLE Customers (CustomerID int PRIMARY KEY, Surname varchar(50), City varchar(50), Joined date)";
    /// <summary>
    /// Every assertion counts against these rows: Cork twice (IDs 1 and 3), Dublin once (2), Galway
    /// once (4); the doubled quote is the SQL escape for one apostrophe, so row 2 is stored as
    /// O'Brien.
    /// </summary>
    private const string RowsSql = "INSERT INTO Customers VALUES (1, 'Murphy', 'Cork', '2026-01-10'), (2, 'O''Brien', 'Dublin', '2026-03-01'), (3, 'Kelly', 'Cork', '2026-01-20'), (4, 'Walsh', 'Galway', '2025-06-01')";

    private readonly DatabaseProvider _provider;
    private readonly string _server;
    private readonly TestTenant _tenant = new();

    public CustomerDatabase(DatabaseProvider provider)
    {
        _provider = provider;
        // The name is the prefix plus the first 12 of the 32 lower-case hex digits of a new Guid,
        // so each test has its own database; being lower case and unquoted, it reads the same on
        // both servers.
        Name = "pelnerex_customers_" + Guid.NewGuid().ToString("N")[..12];
        // Only AzureDatabaseMySQL takes the MariaDB branch; every other provider goes to
        // PostgreSQL.
        if (provider == DatabaseProvider.AzureDatabaseMySQL)
        {
            _server = Environment.GetEnvironmentVariable("PELNEREX_TEST_MARIADB") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;User=pelnerex;Password=pelnerex;";
            // On MariaDB a database is the schema, so Schema is the database name, which the
            // mapping tests pass to GetTableList and GetColumnList.
            ConnectionString = _server.TrimEnd(';') + ";Database=" + Name + ";";
            Schema = Name;
            // The database is created over the server connection, which names no database, and
            // only then are the table and rows made over the new connection string.
            RunOdbc(_server, "CREATE DATABASE " + Name);
            RunOdbc(ConnectionString, CustomersSql, RowsSql);
        }
        else
        {
            _server = Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex";
            ConnectionString = _server.TrimEnd(';') + ";Database=" + Name;
            Schema = "public";
            // PostgreSQL needs a database to connect to, so CREATE DATABASE runs over the postgres
            // database.
            RunNpgsql(_server.TrimEnd(';') + ";Database=postgres", "CREATE DATABASE " + Name);
            // Unquoted names fold to lower case in PostgreSQL; the generator quotes them, so they are made as written.
            RunNpgsql(ConnectionString, CustomersSql.Replace("Customers", "\"Customers\"").Replace("CustomerID", "\"CustomerID\"").Replace("Surname", "\"Surname\"").Replace("City", "\"City\"").Replace("Joined", "\"Joined\""),
                RowsSql.Replace("Customers", "\"Customers\""));
        }

        // The adapter row has to be set before CreateDatabaseObjects reads the tenant's
        // connections.
        _tenant.SetDatabaseAdapter(provider, ConnectionString);
        Objects = DatabaseAdapterFactory.CreateDatabaseObjects(_tenant.Connections);

        // This table is built by hand, not read from the server, so a test can give it a column
        // the database lacks (Region) or one it adds later (Renewed).
        Customers = new DatabaseTable { Schema = Schema, TableName = "Customers", PrimaryKey = "CustomerID" };
        CustomerID = Customers.AddColumn("CustomerID", ColumnDataType.Integer, "int");
        Customers.AddColumn("Surname", ColumnDataType.String, "varchar", 50);
        Customers.AddColumn("City", ColumnDataType.String, "varchar", 50);
        Customers.AddColumn("Joined", ColumnDataType.Date, "date");
    }

    public string Name { get; }

    public TestTenant Tenant => _tenant;

    public string Schema { get; }

    public string ConnectionString { get; }

    public DatabaseAdapterObjects Objects { get; }

    public DatabaseTable Customers { get; }

    public DatabaseColumn CustomerID { get; }

    /// <summary>Customers whose column equals the value.</summary>
    public SelectionRule RuleOn(DatabaseColumn column, string value)
    {
        // The rule resolves to customers by CustomerID and holds one criterion that compares the
        // column with a string constant; for example, RuleOn(City, "Cork") selects IDs 1 and 3.
        var rule = new SelectionRule("Customers in " + value, new ResolutionLevel(Customers, CustomerID));
        rule.Add(new CriterionAttributeComparison(new AttributeColumn(column), new AttributeConstant(value, ColumnDataType.String), CriterionOperator.EqualTo));
        return rule;
    }

    public void Dispose()
    {
        // Takes the same provider branch as the constructor.
        if (_provider == DatabaseProvider.AzureDatabaseMySQL)
        {
            RunOdbc(_server, "DROP DATABASE IF EXISTS " + Name);
        }
        else
        {
            // Clearing the Npgsql pools closes the idle connections the tests leave open on this
            // database, and FORCE ends any session still attached, so the drop is not blocked.
            NpgsqlConnection.ClearAllPools();
            RunNpgsql(_server.TrimEnd(';') + ";Database=postgres", "DROP DATABASE IF EXISTS " + Name + " WITH (FORCE)");
        }
        // The tenant is disposed only after the drop, which uses the kept server string and not
        // the tenant.
        _tenant.Dispose();
    }

    /// <summary>
    /// All statements run in order on one open connection; one that fails throws, and those after
    /// it do not run.
    /// </summary>
    private static void RunOdbc(string connectionString, params string[] statements)
    {
        using var connection = new OdbcConnection(connectionString);
        connection.Open();
        foreach (string sql in statements)
        {
            using var command = new OdbcCommand(sql, connection);
            command.ExecuteNonQuery();
        }
    }

    private static void RunNpgsql(string connectionString, params string[] statements)
    {
        using var connection = new NpgsqlConnection(connectionString);
        connection.Open();
        foreach (string sql in statements)
        {
            using var command = new NpgsqlCommand(sql, connection);
            command.ExecuteNonQuery();
        }
    }
}

/// <summary>
/// The theories run on both providers; the facts run on one provider only, because their extra SQL
/// is written in that server's dialect (quoted names for PostgreSQL, an unquoted ALTER and a
/// timestamp type for MariaDB).
/// </summary>
public class CustomerDatabaseTests
{
    [Theory]
    [InlineData(DatabaseProvider.PostgreSQL)]
    [InlineData(DatabaseProvider.AzureDatabaseMySQL)]
    public void Selection_rule_counts_and_selects_its_customers(DatabaseProvider provider)
    {
        using var db = new CustomerDatabase(provider);
        var rule = db.RuleOn(db.Customers.GetColumn("City"), "Cork");

        // The count job runs through connection details that wrap the test's adapter objects, and
        // its result is cast to the count results type.
        var counted = (SelectionRuleCountResults)new SelectionRuleCountJob { Selection = rule }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1);
        var queries = new List<string>();
        // The generator appends to the list the queries that give the distinct CustomerIDs under
        // the rule; GetDatatable runs them.
        db.Objects.QueryGenerator.GetQueryStrings_DistinctValues(queries, db.Customers, new AttributeColumn(db.CustomerID), rule, null);
        // Convert.ToInt32 makes the keys the same type whatever integer type the driver returns,
        // and sorting lets them be compared with { 1, 3 } in any row order.
        var keys = db.Objects.DatabaseAccess.GetDatatable(queries).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).OrderBy(k => k);

        Assert.Equal(2, counted.Count);
        Assert.Equal(new[] { 1, 3 }, keys);
        // a constant with a quote is escaped in the engine's own way
        Assert.Equal(1, db.Objects.DatabaseAccess.GetCount(db.Objects.QueryGenerator.GetCountQueryString(db.RuleOn(db.Customers.GetColumn("Surname"), "O'Brien"), true)));
    }

    [Theory]
    [InlineData(DatabaseProvider.PostgreSQL)]
    [InlineData(DatabaseProvider.AzureDatabaseMySQL)]
    public void Date_rule_counts_the_customers_who_joined_within_its_days_of_a_date(DatabaseProvider provider)
    {
        using var db = new CustomerDatabase(provider);
        var rule = new SelectionRule("Joined mid January", new ResolutionLevel(db.Customers, db.CustomerID));
        rule.Add(new CriterionDateComparison(new AttributeColumn(db.Customers.GetColumn("Joined")))
        {
            // With a constant to compare against, InTheLast 7 days is expected to accept joins on
            // either side of it; the test's closing comment gives the rows.
            Operator = CriterionOperator.InTheLast,
            ComparisonAttribute = new AttributeConstant(new DateTime(2026, 1, 15), ColumnDataType.DateTime),
            TimeInterval = DatePart.Days,
            NoOfIntervals = 7
        });

        var counted = (SelectionRuleCountResults)new SelectionRuleCountJob { Selection = rule }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1);

        // 10 and 20 January are 5 days either side of the 15th; 1 March and June 2025 are not within 7
        Assert.Equal(2, counted.Count);
    }

    [Theory]
    [InlineData(DatabaseProvider.PostgreSQL)]
    [InlineData(DatabaseProvider.AzureDatabaseMySQL)]
    public void Date_functions_of_the_engine_count_the_customers_who_joined_in_march_since_a_number_of_days_before_now(DatabaseProvider provider)
    {
        using var db = new CustomerDatabase(provider);
        var joined = new AttributeColumn(db.Customers.GetColumn("Joined"));
        // The lower bound is now less the days between the 15th and today, which lands on the 15th
        // on whatever day the test runs: if today is 40 days later, LowerNumberOfIntervals is 40
        // and now less 40 days is the 15th again.
        var rule = new SelectionRule("Joined in March since mid January", new ResolutionLevel(db.Customers, db.CustomerID));
        // the engine's date add: now less the days since 15 January 2026
        rule.Add(new CriterionRelativeDateRange
        {
            Attribute = joined,
            LowerOperator = RelativeDateRangeOperator.BeforeNow,
            LowerDatePart = DatePart.Days,
            LowerNumberOfIntervals = (DateTime.Now.Date - new DateTime(2026, 1, 15)).Days,
            UpperOperator = RelativeDateRangeOperator.Now
        });
        // the date part function of the engine's function list
        var month = new AttributeFunction(db.Customers, db.Objects.QueryGenerator.GetFunctions(null).Single(f => f.Name == PelneRex.Plugins.Globalization.Shared.DatePart));
        // Argument 0 is the part name and argument 1 the column, so the function gives the month
        // of Joined, which the next criterion compares with 3.
        month.AddArgument(0, new AttributeConstant("MONTH", ColumnDataType.String));
        month.AddArgument(1, joined);
        rule.Add(new CriterionAttributeComparison(month, new AttributeConstant(3, ColumnDataType.Integer), CriterionOperator.EqualTo));

        var counted = (SelectionRuleCountResults)new SelectionRuleCountJob { Selection = rule }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1);

        // 1 March; 20 January is in another month, 10 January and June 2025 before the range
        Assert.Equal(1, counted.Count);
    }

    [Fact]
    public void Date_rule_between_two_date_columns_counts_the_customers_who_renewed_within_its_days_of_joining()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // The column is added and filled in the database first, Joined plus 3 days for Cork and
        // plus 30 for the rest; the next line adds it to the object model so that the criterion
        // can name it.
        db.Objects.DatabaseAccess.Execute("ALTER TABLE \"Customers\" ADD \"Renewed\" date; UPDATE \"Customers\" SET \"Renewed\" = \"Joined\" + CASE WHEN \"City\" = 'Cork' THEN 3 ELSE 30 END");
        var renewed = db.Customers.AddColumn("Renewed", ColumnDataType.Date, "date");
        var rule = new SelectionRule("Renewed within a week of joining", new ResolutionLevel(db.Customers, db.CustomerID));
        rule.Add(new CriterionDateComparison(new AttributeColumn(db.Customers.GetColumn("Joined")))
        {
            Operator = CriterionOperator.InTheLast,
            ComparisonAttribute = new AttributeColumn(renewed),
            TimeInterval = DatePart.Days,
            NoOfIntervals = 7
        });

        var counted = (SelectionRuleCountResults)new SelectionRuleCountJob { Selection = rule }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1);

        // the two Cork customers renewed 3 days after joining, the others 30
        Assert.Equal(2, counted.Count);
    }

    [Fact]
    public void Rule_on_a_band_of_cities_that_also_takes_unknown_ones_counts_the_customers_of_the_band()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // a discrete band whose values begin with the empty (unknown) city
        var west = new DiscreteValueBand { Name = "West" };
        west.DiscreteValues.Add(new AttributeConstant(null, ColumnDataType.String));
        west.DiscreteValues.Add(new AttributeConstant("Cork", ColumnDataType.String));
        west.DiscreteValues.Add(new AttributeConstant("Galway", ColumnDataType.String));
        // DefaultBandName is the band name for values outside every band; the rule compares the
        // band's name with "West", and no row has a null city, so the null value adds no rows
        // here.
        var region = new AttributeBands { Attribute = new AttributeColumn(db.Customers.GetColumn("City")), DefaultBandName = "Other" };
        region.Bands.Add(west);
        var rule = new SelectionRule("Customers in the west", new ResolutionLevel(db.Customers, db.CustomerID));
        rule.Add(new CriterionAttributeComparison(region, new AttributeConstant("West", ColumnDataType.String), CriterionOperator.EqualTo));

        var counted = (SelectionRuleCountResults)new SelectionRuleCountJob { Selection = rule }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1);

        // Murphy and Kelly of Cork, Walsh of Galway
        Assert.Equal(3, counted.Count);
    }

    [Fact]
    public void Suppression_on_a_key_other_than_the_tables_own_excludes_every_customer_that_shares_the_key()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // as a data flow's suppression on the same table by a key other than its primary key: Kelly's city, Cork
        var rule = new SelectionRule("Not in Kelly's city", new ResolutionLevel(db.Customers, db.CustomerID));
        // The Kelly rule is nested in the outer rule; Exclude with TreatAsSubQueryKey set to City
        // means the outer rows are excluded by matching City with the nested rule's City values
        // rather than by CustomerID. Kelly lives in Cork, so rows 1 and 3 go and 2 and 4 stay.
        var suppression = rule.AddCriteria(db.RuleOn(db.Customers.GetColumn("Surname"), "Kelly"));
        suppression.InclusionRule = InclusionRule.Exclude;
        suppression.TreatAsSubQueryKey = db.Customers.GetColumn("City");

        var counted = (SelectionRuleCountResults)new SelectionRuleCountJob { Selection = rule }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1);

        // Murphy and Kelly live in Cork; O'Brien and Walsh remain
        Assert.Equal(2, counted.Count);
    }

    [Theory]
    [InlineData(DatabaseProvider.PostgreSQL)]
    [InlineData(DatabaseProvider.AzureDatabaseMySQL)]
    public void Mapping_reads_the_customer_table_and_its_column_types(DatabaseProvider provider)
    {
        using var db = new CustomerDatabase(provider);
        var mapping = db.Objects.DatabaseMapping;

        // The new database holds only the Customers table, so the table list for its schema is
        // exactly that one name.
        var tables = mapping.GetTableList(db.Schema);
        var columns = mapping.GetColumnList(db.Schema).Where(c => c.TableName == "Customers").ToDictionary(c => c.ColumnName, c => c.DataType);

        Assert.Equal(new[] { "Customers" }, tables.Select(t => t.TableName));
        Assert.Equal(ColumnDataType.Integer, columns["CustomerID"]);
        Assert.Equal(ColumnDataType.String, columns["City"]);
    }

    [Fact]
    public void Mapping_reads_a_mysql_timestamp_column_as_a_date_and_time()
    {
        using var db = new CustomerDatabase(DatabaseProvider.AzureDatabaseMySQL);
        // MariaDB syntax with unquoted names; NULL makes the new timestamp column nullable, since
        // the rows already exist.
        db.Objects.DatabaseAccess.Execute("ALTER TABLE Customers ADD Seen timestamp NULL");

        Assert.Equal(ColumnDataType.DateTime, db.Objects.DatabaseMapping.GetColumnList(db.Schema).Single(c => c.ColumnName == "Seen").DataType);
    }

    [Fact]
    public void Trace_log_shows_a_hidden_value_of_a_read_query_masked()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // The trace log writes to its own audit database; the cast gives access to the TraceLog
        // property, which the adapter's DatabaseAccess interface does not expose.
        using var audit = new TestDatabase("InteractionAudit");
        var access = (DatabaseAccessTraceBase)db.Objects.DatabaseAccess;
        access.TraceLog = new SQLTraceLog(audit.ConnectionString);
        // The value is wrapped in a {hidden:...} marker; each of the three GetDatatable overloads
        // below runs the query once and still has to return Walsh.
        const string query = "SELECT \"Surname\" FROM \"Customers\" WHERE \"City\" = '{hidden:Galway}'";

        Assert.Equal("Walsh", db.Objects.DatabaseAccess.GetDatatable(query).Rows[0][0]);
        Assert.Equal("Walsh", db.Objects.DatabaseAccess.GetDatatable(query, null).Rows[0][0]);
        Assert.Equal("Walsh", db.Objects.DatabaseAccess.GetDatatable(new List<string> { query }).Rows[0][0]);
        // The log is flushed before the audit context reads it.
        access.TraceLog.Flush();

        using var context = audit.ConnectionString.GetClientAuditContext();
        // Each of the three reads is expected in the log with the value shown as Galwa*, and the
        // plain Galway must appear in no entry.
        Assert.Equal(3, context.SqlTraceLog.Count(t => t.QueryString.Contains("'Galwa*")));
        Assert.DoesNotContain(context.SqlTraceLog.ToList(), t => t.QueryString.Contains("Galway"));
    }

    [Theory]
    [InlineData(DatabaseProvider.PostgreSQL)]
    [InlineData(DatabaseProvider.AzureDatabaseMySQL)]
    public void Rule_on_a_column_the_table_lacks_fails_the_count(DatabaseProvider provider)
    {
        using var db = new CustomerDatabase(provider);
        // the object model has the column, the table in the database has not
        var missing = db.Customers.AddColumn("Region", ColumnDataType.String, "varchar", 50);

        var error = Assert.ThrowsAny<Exception>(() => new SelectionRuleCountJob { Selection = db.RuleOn(missing, "Munster") }
            .Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects }, "tester", 1));
        Assert.Contains("Region", error.ToString());
    }
}
