/*
 * Hands out API access tokens per token key, caching them in a process-wide dictionary and storing
 * them encrypted in a database table that several processes can share. Get tries the cache first,
 * then the database row. When neither holds a usable token, it locks the row by overwriting it
 * with a marker inside a serializable transaction. It then calls the supplied acquireToken
 * delegate and writes the result to both the table and the cache. Callers that see another
 * caller's marker poll the row instead of acquiring their own token, and if acquisition fails
 * RestoreLockedRow puts the pre-lock values back.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Security
{
    public class APIAccessTokenPool
    {
        private readonly string _connectionString;

        public APIAccessTokenPool(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Static, so every pool instance in the process shares it whatever its connection string;
        /// entries are keyed only by token key and hold decrypted tokens.
        /// </summary>
        public static ConcurrentDictionary<string, AccessTokenInfo> SessionTokens = new ConcurrentDictionary<string, AccessTokenInfo>();
        /// <summary>
        /// Key passed to EncryptionHelper for every stored token and for the lock marker, so all
        /// readers and writers of the table must use the same one.
        /// </summary>
        private const string _key = "ENCRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// Bounds the lock loop and the persist loop separately; polling while another process
        /// holds the lock does not use up attempts.
        /// </summary>
        private const int _getRetries = 10;

        /// <summary>
        /// Returns a usable token for tokenKey and calls acquireToken only after this caller holds
        /// the row's lock; args.Code may first be set to the stored refresh token.
        /// </summary>
        public AccessTokenInfo Get(string tokenKey, Func<ITokenArgs, AccessTokenInfo> acquireToken, ITokenArgs args)
        {
            try
            {
                // Check there's not already an access token for this token key.
                if (SessionTokens.TryGetValue(tokenKey, out var tokenInfo))
                {
                    // A cache entry is reused only if it was loaded or written under 30 seconds
                    // ago and is not expired: an entry loaded at 12:00:00 is returned at 12:00:25,
                    // but at 12:00:31 it is evicted and re-read from the database even if the
                    // token is still valid.
                    if (tokenInfo.SessionLoad.HasValue)
                    {
                        var secondsElapsed = DateTime.Now.Subtract(tokenInfo.SessionLoad.Value);
                        if (secondsElapsed.TotalSeconds < 30 &&
                            !tokenInfo.IsEmptyOrExpired)
                        {
                            return tokenInfo;
                        }
                    }
                }

                // Remove any existing token info, because it seems to be undone...
                SessionTokens.Remove(tokenKey, out var _);
                // Raw, still encrypted copy of the row as it was just before this caller locked
                // it, kept so RestoreLockedRow can undo the lock.
                DataModels.Client.APIAccessToken? previousRow = null;

                // First we check if we already have the token in the database.
                for (int attempt = 0; attempt < _getRetries; attempt++)
                {
                    // Attempt to retrieve the database row.
                    DataModels.Client.APIAccessToken? dbTokenInfo = null;
                    using (var context = ContextHelper.GetClientOpsContext(_connectionString))
                    {
                        dbTokenInfo = context.APIAccessTokens.FirstOrDefault(t => t.TokenKey == tokenKey);
                        if (dbTokenInfo != null)
                        {
                            // Decrypts only non-empty columns and stamps SessionLoad with the
                            // current time, which starts the 30-second cache window if this value
                            // is returned.
                            tokenInfo = new AccessTokenInfo
                            {
                                TokenKey = tokenKey,
                                AccessToken = !string.IsNullOrEmpty(dbTokenInfo.AccessToken) ? Resonance.Web.Shared.Security.EncryptionHelper.Decrypt(dbTokenInfo.AccessToken, _key) : dbTokenInfo.AccessToken,
                                RefreshToken = !string.IsNullOrEmpty(dbTokenInfo.RefreshToken) ? Resonance.Web.Shared.Security.EncryptionHelper.Decrypt(dbTokenInfo.RefreshToken, _key) : dbTokenInfo.RefreshToken,
                                TokenAcquired = dbTokenInfo.Acquired,
                                TokenExpiry = dbTokenInfo.Expiry,
                                SessionLoad = DateTime.Now,
                            };
                        }
                    }

                    // If there's a valid record that's not expired, use it.
                    if (tokenInfo != null && !tokenInfo.IsEmptyOrExpired)
                    {
                        SessionTokens.AddOrUpdate(tokenKey, tokenInfo, (key, oldValue) => tokenInfo);
                        return tokenInfo;
                    }
                    else if (tokenInfo != null &&
                        !tokenInfo.HasAccessToken &&
                        tokenInfo.HasRefreshToken)
                    {
                        // We have a refresh token, but no access token. This means another session is busy
                        // refreshing it. Wait until we get it.
                        if (tokenInfo.TokenAcquired.HasValue)
                        {
                            // If this token was acquired within the last minute, just wait around.
                            var secondsElapsed = DateTime.Now.Subtract(tokenInfo.TokenAcquired.Value);
                            // The lock step stamps Acquired when it writes the marker. A marker
                            // set 40 seconds ago means sleep 100 ms and re-read, with attempt--
                            // keeping the retry count unchanged; after 60 seconds the lock is
                            // treated as abandoned and taken over below.
                            if (secondsElapsed.TotalSeconds < 60)
                            {
                                // Force the task to wait.
                                Thread.Sleep(100);
                                attempt--;
                                continue;
                            }
                        }
                    }

                    // Try to lock the row.
                    try
                    {
                        // EF Core requires a caller-opened transaction to run inside the execution
                        // strategy, so the retryable unit is the delegate and it builds its own
                        // context; this outer context only supplies the strategy.
                        using (var context = ContextHelper.GetClientOpsContext(_connectionString))
                        {
                            var strategy = context.Database.CreateExecutionStrategy();
                            strategy.Execute(() =>
                            {
                                using (var context = ContextHelper.GetClientOpsContext(_connectionString))
                                using (var transaction = context.Database.BeginTransaction(IsolationLevel.Serializable))
                                {
                                    // Re-reads the row under serializable isolation, so concurrent
                                    // lockers of the same key conflict and one of them fails; that
                                    // failure is caught below and retried after 100 ms.
                                    var newDbTokenInfo = context.APIAccessTokens.FirstOrDefault(t => t.TokenKey == tokenKey);
                                    if (newDbTokenInfo == null)
                                    {
                                        // Create a new record that's essentially a lock.
                                        newDbTokenInfo = new DataModels.Client.APIAccessToken
                                        {
                                            TokenKey = tokenKey,
                                        };
                                        context.APIAccessTokens.Add(newDbTokenInfo);
                                    }
                                    else
                                    {
                                        // Compares raw columns with the read taken before the
                                        // transaction. Any difference, or a row that did not exist
                                        // at that read, means another process changed it in
                                        // between, so the attempt is abandoned and the row is read
                                        // again.
                                        if (dbTokenInfo == null ||
                                            dbTokenInfo.Acquired != newDbTokenInfo.Acquired ||
                                            dbTokenInfo.RefreshToken != newDbTokenInfo.RefreshToken ||
                                            dbTokenInfo.AccessToken != newDbTokenInfo.AccessToken ||
                                            dbTokenInfo.Expiry != newDbTokenInfo.Expiry)
                                        {
                                            // This token was refreshed before we could requery it.
                                            throw new Exception($"Access token record updated by another process. Trying again");
                                        }
                                    }

                                    previousRow = new DataModels.Client.APIAccessToken
                                    {
                                        TokenKey = tokenKey,
                                        AccessToken = newDbTokenInfo.AccessToken,
                                        RefreshToken = newDbTokenInfo.RefreshToken,
                                        Acquired = newDbTokenInfo.Acquired,
                                        Expiry = newDbTokenInfo.Expiry,
                                    };

                                    // The marker is this machine's name encrypted with _key; the
                                    // comparisons here and in RestoreLockedRow rely on Encrypt
                                    // returning the same text for the same input on every call.
                                    var newCode = Resonance.Web.Shared.Security.EncryptionHelper.Encrypt(Environment.MachineName, _key, false);
                                    // A stored refresh token that is not this machine's marker is
                                    // decrypted into args.Code so the delegate receives it.
                                    if (!string.IsNullOrWhiteSpace(newDbTokenInfo.RefreshToken) &&
                                        newDbTokenInfo.RefreshToken != newCode)
                                    {
                                        // The current refresh token is valid and should be reused by us.
                                        args.Code = Resonance.Web.Shared.Security.EncryptionHelper.Decrypt(newDbTokenInfo.RefreshToken, _key);
                                    }

                                    // Mark the record as unavailable.
                                    newDbTokenInfo.AccessToken = string.Empty;
                                    newDbTokenInfo.RefreshToken = newCode;   // This informs the server the access token is unavailable.
                                    // Acquired set to now starts the 60-second window during which
                                    // other callers poll instead of taking the lock.
                                    newDbTokenInfo.Acquired = DateTime.Now;
                                    newDbTokenInfo.Expiry = DateTime.Now;
                                    context.SaveChanges();
                                    transaction.Commit();
                                }
                            });
                        }

                        // Break out since we got the token.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Only the tenth consecutive failure is logged and rethrown; earlier ones
                        // fall through to the 100 ms sleep and another attempt.
                        if (attempt >= _getRetries - 1)
                        {
                            // Couldn't lock the record.
                            LoggerHelper.Log($"Failed to get access token lock for {tokenKey}", TraceEventType.Error);
                            LoggerHelper.HandleException(ex);
                            throw;
                        }
                    }

                    // Give the database record a moment to be unlocked if this failed.
                    Thread.Sleep(100);
                }

                // Now call the token acquisition delegate.
                for (int attempt = 0; attempt < _getRetries; attempt++)
                {
                    AccessTokenInfo newToken;
                    try
                    {
                        // Each pass calls the delegate again, so a failed save on one pass leads
                        // to a fresh acquisition on the next; a delegate that throws is not
                        // retried.
                        newToken = acquireToken(args);
                    }
                    catch
                    {
                        RestoreLockedRow(tokenKey, previousRow);
                        throw;
                    }

                    // An empty or expired result is never persisted: the lock is undone and the
                    // call fails.
                    if (newToken.IsEmptyOrExpired)
                    {
                        RestoreLockedRow(tokenKey, previousRow);
                        throw new PelneRexException("Unable to acquire new token");
                    }

                    // Save/update/insert the token into the database.
                    try
                    {
                        using (var context = ContextHelper.GetClientOpsContext(_connectionString))
                        {
                            var dbTokenInfo = context.APIAccessTokens.FirstOrDefault(t => t.TokenKey == tokenKey);
                            if (dbTokenInfo == null)
                            {
                                dbTokenInfo = new DataModels.Client.APIAccessToken
                                {
                                    TokenKey = tokenKey,
                                };
                                context.Add(dbTokenInfo);
                            }
                            dbTokenInfo.AccessToken = !string.IsNullOrEmpty(newToken.AccessToken) ? Resonance.Web.Shared.Security.EncryptionHelper.Encrypt(newToken.AccessToken, _key, false) : null;
                            dbTokenInfo.RefreshToken = !string.IsNullOrEmpty(newToken.RefreshToken) ? Resonance.Web.Shared.Security.EncryptionHelper.Encrypt(newToken.RefreshToken, _key, false) : null;
                            dbTokenInfo.Acquired = newToken.TokenAcquired != null ? newToken.TokenAcquired.Value : DateTime.Now;
                            // Missing times default to now and to six hours after Acquired, so a
                            // token acquired at 09:00 with no expiry is stored as expiring at
                            // 15:00.
                            dbTokenInfo.Expiry = newToken.TokenExpiry != null ? newToken.TokenExpiry.Value : dbTokenInfo.Acquired.AddHours(6);
                            // Replacing the marker columns with the new token releases the lock
                            // for callers polling the row.
                            context.SaveChanges();

                            tokenInfo = new AccessTokenInfo
                            {
                                TokenKey = tokenKey,
                                AccessToken = newToken.AccessToken,
                                RefreshToken = newToken.RefreshToken,
                                TokenAcquired = dbTokenInfo.Acquired,
                                TokenExpiry = dbTokenInfo.Expiry,
                                SessionLoad = DateTime.Now,
                            };

                            // Calls for this key in the next 30 seconds are answered from the
                            // cache without touching the database.
                            SessionTokens.AddOrUpdate(tokenKey, tokenInfo, (key, oldValue) => tokenInfo);
                        }

                        // Break out since we persisted the token.
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (attempt >= _getRetries - 1)
                        {
                            // Couldn't persist the new token
                            LoggerHelper.Log($"Unable to persist new access token for {tokenKey}", TraceEventType.Error);
                            LoggerHelper.HandleException(ex);
                            throw;
                        }
                    }
                }

                return tokenInfo;
            }
            catch (Exception ex)
            {
                // Exceptions already logged at either retry limit pass through HandleException
                // here a second time before being rethrown.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes previousRow's raw column values back only while the row still carries this
        /// machine's marker, so a row that another process has since overwritten is left alone; a
        /// null snapshot or a missing row does nothing.
        /// </summary>
        private void RestoreLockedRow(string tokenKey, DataModels.Client.APIAccessToken? previousRow)
        {
            if (previousRow == null)
            {
                return;
            }
            var marker = Resonance.Web.Shared.Security.EncryptionHelper.Encrypt(Environment.MachineName, _key, false);
            using (var context = ContextHelper.GetClientOpsContext(_connectionString))
            {
                var dbTokenInfo = context.APIAccessTokens.FirstOrDefault(t => t.TokenKey == tokenKey);
                if (dbTokenInfo == null || dbTokenInfo.RefreshToken != marker)
                {
                    return;
                }
                dbTokenInfo.AccessToken = previousRow.AccessToken;
                dbTokenInfo.RefreshToken = previousRow.RefreshToken;
                dbTokenInfo.Acquired = previousRow.Acquired;
                dbTokenInfo.Expiry = previousRow.Expiry;
                context.SaveChanges();
            }
        }
    }
}
