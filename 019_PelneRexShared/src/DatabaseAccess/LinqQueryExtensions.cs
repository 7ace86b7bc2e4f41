using System.Linq;

namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// LinqQueryHelper's reads called on the query itself (TriggerPersistence.SaveTrigger).
    /// </summary>
    public static class LinqQueryExtensions
    {
        /// <summary>
        /// The query's first row, or the default, read with LinqQueryHelper.GetLinqObject's retries.
        /// </summary>
        public static T GetLinqObject<T>(this IQueryable<T> query)
        {
            return LinqQueryHelper.GetLinqObject(query);
        }
    }
}
