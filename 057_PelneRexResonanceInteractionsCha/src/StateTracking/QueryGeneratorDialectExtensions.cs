using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// PostgreSQL-versus-SQL branch on an <c>IQueryGenerator</c>, keyed off the provider's
/// runtime class name.
/// </summary>
internal static class QueryGeneratorDialectExtensions
{
    /// <summary>True only for the vanilla-PostgreSQL provider; everything else is SQL.</summary>
    public static bool IsVanillaPostgreSql(this IQueryGenerator queryGenerator)
    {
        // Only the runtime class name is compared, not its namespace, so a derived or renamed
        // provider class gives false and takes the SQL branch.
        return queryGenerator.GetType().Name == "QueryGeneratorPostgreSQL";
    }
}
