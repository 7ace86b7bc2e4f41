/*
 * Runs LINQ queries with a fixed retry schedule for transient SQL Server failures. GetLinqObject
 * fetches the first row and GetLinqObjectList materializes all rows. Both try up to 10 times,
 * sleeping longer as attempts mount, and rethrow any error that is not retryable or that happens
 * on the tenth attempt. RetryErrors supplies the SqlException.Number values that count as
 * retryable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;

namespace PelneRex.Shared.DatabaseAccess
{
    public static class LinqQueryHelper
    {
        public static List<int> RetryErrors
        {
            // Builds a new list on every read, so a caller changing the returned list does not
            // affect later checks.
            get { return new List<int> { -1, -2, 2, 233, 701, 1204, 1205, 4060, 7884, 7886, 8645, 8651, 1845, 30053, 10928, 10929, 40197, 40501, 40544, 40549, 40550, 40551, 40552, 40553, 40613, 49918, 49919, 49920 }; }
        }

        public static T GetLinqObject<T>(IQueryable<T> query)
        {
            int reTries = 0;
            // reTries is raised before each attempt, so inside the catch blocks it equals the
            // attempt number.
            while (reTries < 10)
            {
                ++reTries;
                try
                {
                    //The Guard is to prevent this exception "The Underlying Reader is closed"
                    return query.FirstOrDefault();
                }
                catch (SqlException ex)
                {
                    if (RetryErrors.Contains(ex.Number) && reTries < 10)
                    {
                        // Waits 500 ms after attempts 1 to 3, 5 s after attempts 4 to 6 and 20 s
                        // after attempts 7 to 9. That is up to 76.5 s in all before a failure on
                        // the tenth attempt is rethrown.
                        if (reTries < 4)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        else if (reTries < 7)
                        {
                            System.Threading.Thread.Sleep(5000);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(20000);
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                //https://msdn.microsoft.com/en-us/library/system.data.sqlclient.sqlerror.number(v=vs.110).aspx
                catch (InvalidOperationException ex)
                {
                    // A closed-reader InvalidOperationException is recognized only by its message
                    // text, ignoring case, and gets the same schedule as a retryable SqlException.
                    if ((ex.Message != null) && ex.Message.Contains("reader is closed", StringComparison.InvariantCultureIgnoreCase) && reTries < 10)
                    {
                        if (reTries < 4)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        else if (reTries < 7)
                        {
                            System.Threading.Thread.Sleep(5000);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(20000);
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return default(T);
        }

        public static List<T> GetLinqObjectList<T>(IQueryable<T> query)
        {
            int reTries = 0;
            while (reTries < 10)
            {
                ++reTries;
                try
                {
                    // Unlike GetLinqObject, this method does not retry an
                    // InvalidOperationException; it propagates at once.
                    return query.ToList();
                }
                catch (SqlException ex)
                {
                    if (RetryErrors.Contains(ex.Number) && reTries < 10)
                    {
                        if (reTries < 4)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        else if (reTries < 7)
                        {
                            System.Threading.Thread.Sleep(5000);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(20000);
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return new List<T>();
        }

    }
}
