/*
 * Provides an abstract Entity Framework Core context that also hands out numeric seeds from a
 * counter table through plain ADO.NET commands. Both seed methods do their work in one
 * repeatable-read transaction on a connection from OpsDatabaseContextHelper, which must be set
 * first. In that transaction they read a type's counter, add the requested count, write the sum
 * back and commit. A failed attempt is rolled back and retried after a pause. One method waits a
 * fixed 100 ms between attempts and the other waits a random time that grows with each attempt.
 * When retries run out, or the connection cannot be obtained, the error is logged and rethrown.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using System;
using System.Data;
using System.Linq;

namespace PelneRex.Shared.DataModels {
    public abstract class NORTALIAContext : DbContext, IDBContextWithHelper {

        protected NORTALIAContext(DbContextOptions options) : base(options) {
        }

        /// <summary>
        /// The mappings mark the required columns with IsRequired; any other string of an entity is optional.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) {
            // Without removing this convention, EF Core would mark every non-nullable string
            // property as required from the nullable annotations alone.
            configurationBuilder.Conventions.Remove(typeof(global::Microsoft.EntityFrameworkCore.Metadata.Conventions.NonNullableReferencePropertyConvention));
        }

        /// <summary>
        /// Both seed methods use this with no null check. GetConnection is called outside the
        /// retrying try, so a missing helper or a failing connection factory is not retried and
        /// goes straight to logging and rethrow.
        /// </summary>
        public IOpsDatabaseContextHelper OpsDatabaseContextHelper { get; set; }

        /// <summary>
        /// Reserves numberOfSeeds consecutive values for type and returns the new counter. For
        /// example, counter 41 with numberOfSeeds 5 stores and returns 46, so 42 through 46 are
        /// taken by this call.
        /// </summary>
        public SeedResult GetNextSeedWithRetry(string seedTable, string typeField, string seedField, string type, int numberOfSeeds = 1, int numberOfRetries = 100) {

            try {
                int retryCount = 0;
                bool allocationComplete = false;
                Exception lastException = null;
                // One result object lives across all attempts, so DeadlockErrors adds up the
                // failures of every attempt.
                SeedResult result = new SeedResult { NextSeedInt = 0, NextSeedLong = 0 };

                // retryCount is increased before the work and compared with <=, so numberOfRetries
                // 100 allows up to 101 attempts.
                while(!allocationComplete && retryCount <= numberOfRetries) {
                    retryCount++;

                    // We must do this inside a transaction to prevent two threads from
                    // pulling the same value.
                    IDbConnection cn = null;
                    IDbTransaction transaction = null;

                    // A fresh connection is used for each attempt and disposed at the end of it,
                    // even when the attempt fails.
                    using(cn = OpsDatabaseContextHelper.GetConnection()) {

                        try {

                            // The helper may return a connection that is already open, so it is
                            // opened only when closed.
                            if(cn.State == ConnectionState.Closed) {

                                cn.Open();

                            }

                            // Under RepeatableRead, the value read cannot be changed by another
                            // transaction before this one ends. Concurrent callers for the same
                            // type can therefore block or deadlock; the one that fails lands in
                            // the catch below and is retried.
                            using(transaction = cn.BeginTransaction(System.Data.IsolationLevel.RepeatableRead)) {
                                try {

                                    using(IDbCommand selectCommand = cn.CreateCommand()) {
                                        // Table and column names are inserted through
                                        // WrapDatabaseObject because identifiers cannot be bound
                                        // as parameters. Only the type value goes in as @type.
                                        selectCommand.CommandText = $"SELECT {OpsDatabaseContextHelper.WrapDatabaseObject(seedField)} FROM {OpsDatabaseContextHelper.WrapDatabaseObject(seedTable)} WHERE {OpsDatabaseContextHelper.WrapDatabaseObject(typeField)} = @type";
                                        AddTypeParameter(selectCommand, type);
                                        selectCommand.Transaction = transaction;
                                        object selectResult = selectCommand.ExecuteScalar();

                                        // Int32 is read directly; any other numeric type is
                                        // converted to Int64, and a missing row (null) fails the
                                        // attempt instead of writing zero.
                                        if(selectResult == null) {
                                            throw new InvalidOperationException($"No seed row found for type '{type}'.");
                                        }
                                        if(selectResult is Int32 && selectResult != null) {
                                            result.NextSeedInt = (int)selectResult + numberOfSeeds;
                                            result.NextSeedLong = Convert.ToInt64(selectResult) + numberOfSeeds;
                                        } else {
                                            // Non-Int32 values fill NextSeedInt only when the sum
                                            // stays below int.MaxValue. For example, S =
                                            // 2147483645 with 5 seeds is not below 2147483642, so
                                            // NextSeedInt is not assigned while NextSeedLong
                                            // becomes 2147483650.
                                            if(Convert.ToInt64(selectResult) < (int.MaxValue - numberOfSeeds)) {
                                                result.NextSeedInt = Convert.ToInt32(selectResult) + numberOfSeeds;
                                            }
                                            result.NextSeedLong = Convert.ToInt64(selectResult) + numberOfSeeds;
                                        }
                                    }

                                    using(IDbCommand updateCommand = cn.CreateCommand()) {
                                        // The new counter is written as a literal into the same
                                        // row the SELECT read, matched by the same @type.
                                        updateCommand.CommandText = $"UPDATE {OpsDatabaseContextHelper.WrapDatabaseObject(seedTable)} SET {OpsDatabaseContextHelper.WrapDatabaseObject(seedField)} = {result.NextSeedLong} WHERE {OpsDatabaseContextHelper.WrapDatabaseObject(typeField)} = @type";
                                        AddTypeParameter(updateCommand, type);
                                        updateCommand.Transaction = transaction;
                                        updateCommand.ExecuteNonQuery();
                                    }

                                    // Only a completed commit ends the loop. Any exception before
                                    // it leaves the stored counter as it was once the rollback
                                    // runs.
                                    transaction.Commit();
                                    allocationComplete = true;
                                } catch(Exception e) {
                                    try {

                                        // This counts every failed attempt, whatever the cause. It
                                        // is increased before the rollback, so the count stays
                                        // even if the rollback throws.
                                        result.DeadlockErrors++;
                                        transaction.Rollback();

                                    } catch(Exception) {
                                        // Ignore rollback exceptions.
                                    }

                                    // Rethrowing hands the error to the outer catch, which records
                                    // it and pauses before the next attempt.
                                    throw;
                                }
                            }

                            // This line is skipped when the attempt fails, but the using block
                            // still disposes the connection.
                            cn.Close();

                        } catch(Exception e) {
                            // Only the latest error is kept, and it becomes the inner exception of
                            // the exhaustion error.
                            lastException = e;

                            // Sleep for 100ms before we try again.
                            System.Threading.Thread.Sleep(100);
                        }

                    }

                }

                if(!allocationComplete) {
                    // This exception is itself caught and logged by the outermost catch before it
                    // leaves the method.
                    throw PelneRexMiscellaneousException.UnableToGetNextProcessInstanceSeed(lastException);
                }

                return result;
            } catch(Exception e) {
                // Every error leaving the method is logged here, then rethrown with its stack
                // trace intact.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Works like GetNextSeedWithRetry, except that the retry limit and delay cap come from
        /// retryOptions, NumberOfSeeds is filled in, and the pause between attempts is random and
        /// growing.
        /// </summary>
        public SeedResult GetNextSeed(string seedTable, string typeField, string seedField, string type, int numberOfSeeds, SeedRetryOptions retryOptions) {
            try {
                int retryCount = 0;
                bool allocationComplete = false;
                Exception lastException = null;
                SeedResult result = new SeedResult { NextSeedInt = 0, NextSeedLong = 0 };

                // These constants set the backoff: a 50 ms scale multiplied by 1.1 raised to the
                // attempt number.
                const int delayBase = 50;
                const double exponentialBackoffBase = 1.1;
                var random = new Random();

                // As in the fixed-delay method, MaxNumberOfRetries N allows up to N + 1 attempts.
                while(!allocationComplete && retryCount <= retryOptions.MaxNumberOfRetries) {
                    retryCount++;

                    // We must do this inside a transaction to prevent two threads from
                    // pulling the same value.
                    IDbConnection cn = null;
                    IDbTransaction transaction = null;

                    using(cn = OpsDatabaseContextHelper.GetConnection()) {

                        try {

                            if(cn.State == ConnectionState.Closed) {

                                cn.Open();

                            }

                            using(transaction = cn.BeginTransaction(System.Data.IsolationLevel.RepeatableRead)) {
                                try {

                                    using(IDbCommand selectCommand = cn.CreateCommand()) {
                                        selectCommand.CommandText = $"SELECT {OpsDatabaseContextHelper.WrapDatabaseObject(seedField)} FROM {OpsDatabaseContextHelper.WrapDatabaseObject(seedTable)} WHERE {OpsDatabaseContextHelper.WrapDatabaseObject(typeField)} = @type";
                                        AddTypeParameter(selectCommand, type);
                                        selectCommand.Transaction = transaction;
                                        object selectResult = selectCommand.ExecuteScalar();

                                        if(selectResult == null) {
                                            throw new InvalidOperationException($"No seed row found for type '{type}'.");
                                        }
                                        if(selectResult is Int32 && selectResult != null) {
                                            result.NextSeedInt = (int)selectResult + numberOfSeeds;
                                            result.NextSeedLong = Convert.ToInt64(selectResult) + numberOfSeeds;
                                        } else {
                                            if(Convert.ToInt64(selectResult) < (int.MaxValue - numberOfSeeds)) {
                                                result.NextSeedInt = Convert.ToInt32(selectResult) + numberOfSeeds;
                                            }
                                            result.NextSeedLong = Convert.ToInt64(selectResult) + numberOfSeeds;
                                        }
                                        // Only this method records the requested count;
                                        // GetNextSeedWithRetry leaves NumberOfSeeds at 0.
                                        result.NumberOfSeeds = numberOfSeeds;
                                    }

                                    using(IDbCommand updateCommand = cn.CreateCommand()) {
                                        updateCommand.CommandText = $"UPDATE {OpsDatabaseContextHelper.WrapDatabaseObject(seedTable)} SET {OpsDatabaseContextHelper.WrapDatabaseObject(seedField)} = {result.NextSeedLong} WHERE {OpsDatabaseContextHelper.WrapDatabaseObject(typeField)} = @type";
                                        AddTypeParameter(updateCommand, type);
                                        updateCommand.Transaction = transaction;
                                        updateCommand.ExecuteNonQuery();
                                    }

                                    transaction.Commit();
                                    allocationComplete = true;
                                } catch(Exception e) {
                                    try {

                                        result.DeadlockErrors++;
                                        transaction.Rollback();

                                    } catch(Exception) {
                                        // Ignore rollback exceptions.
                                    }

                                    throw;
                                }
                            }

                            cn.Close();

                        } catch(Exception e) {
                            lastException = e;

                            // Exponential backoff with jitter. We want to add an element of randomness
                            // here, so that we don't just keep smashing the same transaction over and
                            // over. This evenly spreads attempts to grab one of the seed values.
                            double delayWithJitter = Math.Round(random.NextDouble() * delayBase * Math.Pow(exponentialBackoffBase, retryCount));
                            // The delay is a random fraction of 50 × 1.1^retryCount ms. After the
                            // 10th attempt it is at most about 130 ms, since 1.1^10 ≈ 2.59. Larger
                            // values are clamped to MaxRetryDelay.
                            if(delayWithJitter > retryOptions.MaxRetryDelay.TotalMilliseconds) {
                                delayWithJitter = retryOptions.MaxRetryDelay.TotalMilliseconds;
                            }

                            // The value is already rounded, so the cast drops no fraction.
                            System.Threading.Thread.Sleep((int)delayWithJitter);
                        }

                    }

                }

                if(!allocationComplete) {
                    throw PelneRexMiscellaneousException.UnableToGetNextProcessInstanceSeed(lastException);
                }

                return result;
            } catch(Exception e) {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A null type is sent as an empty string, so the WHERE compares against an empty value
        /// rather than NULL. Each command gets its own parameter created from that command.
        /// </summary>
        private static void AddTypeParameter(IDbCommand command, string type) {
            IDbDataParameter typeParameter = command.CreateParameter();
            typeParameter.ParameterName = "@type";
            typeParameter.Value = type ?? string.Empty;
            command.Parameters.Add(typeParameter);
        }

    }
}
