/*
 * Contract for retrying failed database calls, with an attempt cap and the error codes it covers.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess;

public interface IDatabaseAccessRetry
{
    public int MaxRetryAttempts { get; }

    /// <summary>
    /// The retry count is passed by reference so each call updates the caller's count.
    /// </summary>
    void Retry(Exception error, ref int reTries, string query);

    string[] ErrorCodes { get; }
}
