/*
 * Generates Azure SQL text for a data sampler and for selection rules over a two-column
 * dbo.Customers table, then checks fragments of that SQL. The dedupe theory pairs each rule with
 * the aggregate that picks the surviving RowID for each key. The gate theory pairs each operator
 * with the comparison it is written as.
 */
using PelneRex.Azure.Execution.AzureSQLDatabase;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using Xunit;

namespace PelneRex.Tests.Resonance;

/// <summary>The sampler's dedupe rules and the gate criterion operators that the shipped data flows name.</summary>
public class QueryGeneratorDedupeAndGateTests
{
    /// <summary>
    /// Builds a fresh table for each test case, with CustomerID as the key and Email as a
    /// 100-character string, and returns the table with both columns.
    /// </summary>
    private static (DatabaseTable Table, DatabaseColumn Id, DatabaseColumn Email) Customers()
    {
        var customers = new DatabaseTable { Schema = "dbo", TableName = "Customers", PrimaryKey = "CustomerID" };
        var id = customers.AddColumn("CustomerID", ColumnDataType.Integer, "int");
        var email = customers.AddColumn("Email", ColumnDataType.String, "nvarchar", 100);
        return (customers, id, email);
    }

    /// <summary>
    /// FirstWins keeps the lowest RowID for each key and DedupeByKeyFields the highest, hence MIN
    /// and MAX.
    /// </summary>
    [Theory]
    [InlineData(eDeduplicationRule.FirstWins, "MIN(")]
    [InlineData(eDeduplicationRule.DedupeByKeyFields, "MAX(")]
    public void A_transactional_dedupe_view_keeps_one_row_per_key(eDeduplicationRule rule, string survivor)
    {
        var (customers, id, email) = Customers();
        var attributes = new AttributeGroup(new ResolutionLevel(customers, id));
        attributes.Add(new AttributeColumn(id));
        attributes.Add(new AttributeColumn(email));
        var sampler = new DataSamplerTable(attributes, "Customers_TransDedupe", false)
        {
            OutputMode = eOutputMode.View,
            DeduplicationRule = rule,
            UniqueIDName = "RowID"
        };

        // GetDataSampleQueries returns several statements; joining them with newlines lets one
        // Contains check search all of them.
        var sql = string.Join("\n", new QueryGeneratorAzureSQLDatabase(new TableJoinList()).GetDataSampleQueries(sampler));

        // The view's rows go to a table of its own, then one row per key survives.
        Assert.Contains("INTO .[Customers_TransDedupe] FROM [dbo].[Customers] a1", sql);
        // For FirstWins this expects SELECT [CustomerID], MIN([RowID]) AS [RowID].
        Assert.Contains("SELECT [CustomerID], " + survivor + "[RowID]) AS [RowID]", sql);
        Assert.Contains("GROUP BY [CustomerID]", sql);
    }

    /// <summary>
    /// Against a single constant, EqualsAny, NotEqualsAny and the implicit-constants operator come
    /// out as =, &lt;&gt; and &gt;=, and DontCare becomes the always-true 1 = 1.
    /// </summary>
    [Theory]
    [InlineData(CriterionOperator.EqualsAny, "a1.[CustomerID] = ")]
    [InlineData(CriterionOperator.NotEqualsAny, "a1.[CustomerID] <> ")]
    [InlineData(CriterionOperator.GreaterOrEqualImplicitConstants, "a1.[CustomerID] >= ")]
    [InlineData(CriterionOperator.DontCare, "1 = 1")]
    public void The_gate_operators_are_written_as_their_plain_comparison(CriterionOperator criterionOperator, string expected)
    {
        var (customers, id, _) = Customers();
        var rule = new SelectionRule("Gate", new ResolutionLevel(customers, id));
        // The gate compares CustomerID with the constant 5 under the operator being tested.
        rule.Add(new CriterionAttributeComparison(new AttributeColumn(id), new AttributeConstant(5, ColumnDataType.Integer), criterionOperator));

        var sql = new QueryGeneratorAzureSQLDatabase(new TableJoinList()).GetCountQueryString(rule, false);

        // Only the operator's fragment is checked, not the whole count query.
        Assert.Contains(expected, sql);
    }
}
