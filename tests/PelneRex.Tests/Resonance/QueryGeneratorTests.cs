/*
 * Builds a selection rule that compares Surname with O'Brien on dbo.Customers. It checks that the
 * Azure SQL count query counts from the aliased table and escapes the constant.
 */
using PelneRex.Azure.Execution.AzureSQLDatabase;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using Xunit;

namespace PelneRex.Tests.Resonance;

public class QueryGeneratorTests
{
    [Fact]
    public void Count_query_of_a_selection_rule_escapes_its_constant()
    {
        var customers = new DatabaseTable { Schema = "dbo", TableName = "Customers", PrimaryKey = "CustomerID" };
        var id = customers.AddColumn("CustomerID", ColumnDataType.Integer, "int");
        var surname = customers.AddColumn("Surname", ColumnDataType.String, "nvarchar", 50);
        var rule = new SelectionRule("Irish surnames", new ResolutionLevel(customers, id));
        // The apostrophe in O'Brien must come out doubled in the SQL literal, as 'O''Brien'.
        rule.Add(new CriterionAttributeComparison(new AttributeColumn(surname), new AttributeConstant("O'Brien", ColumnDataType.String), CriterionOperator.EqualTo));
        var generator = new QueryGeneratorAzureSQLDatabase(new TableJoinList());

        var sql = generator.GetCountQueryString(rule, false);

        Assert.StartsWith("SELECT COUNT(", sql);
        // The rule's resolution table gets the alias a1, and the criterion refers to its column
        // through that alias.
        Assert.Contains("FROM [dbo].[Customers] a1", sql);
        Assert.Contains("WHERE a1.[Surname] = 'O''Brien'", sql);
    }
}
