/*
 * Drives the selection results cache on a PostgreSQL database. A first read of a monthly count
 * widget creates a cache row that is due now, and a result is then stored for it. The row's next
 * execution must fall on the 1st at 07:00 local time, in the future.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Tests.Databases;
using Xunit;
using static PelneRex.Resonance.Attribute.AttributeAggregate;

namespace PelneRex.Tests.Resonance;

public class SelectionResultsCacheTests
{
    [Fact]
    public void Monthly_count_widget_counted_after_its_schedule_day_is_next_due_on_that_day_of_the_next_month()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        // a monthly count widget read for the first time: its row takes the defaults (the 1st at 07:00) and is due now
        ResultsCacheHelper.GetResults(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, Guid.NewGuid(), ReportFrequency.Monthly, AggregateFunction.Count, null, "jane", 12);
        // Exactly one item is due: the row that the read just created.
        var due = Assert.Single(ResultsCacheHelper.GetItemsToExecute(ops));

        // Storing the result is what moves the row's NextScheduledExecution forward.
        ResultsCacheHelper.SetResult(ops, DateTime.UtcNow, 1, due, 4, false, null, 0, null);

        using var context = ContextHelper.GetClientOpsContext(ops);
        // The stored value is read as UTC and converted to local time before its day and hour are
        // compared.
        var next = DateTime.SpecifyKind(context.SelectionResultsCaches.Single().NextScheduledExecution, DateTimeKind.Utc).ToLocalTime();
        Assert.Equal((1, 7), (next.Day, next.Hour));
        Assert.True(next > DateTime.Now);
    }
}
