/*
 * Wraps a named lock kept in the shared service cache and tagged with a token that belongs to this
 * instance, so extend, check and release act as that owner. When the lock is not distributed,
 * every call returns at once: the take and extend calls report true, the time-to-live is null,
 * IsLockHeldAsync is false and release does nothing. Callers take the lock with TryLockTakeAsync
 * or LockTakeAsync, may extend it, and then release it through the same instance. Cache exceptions
 * go to HandleException and come back as false or null instead of being thrown.
 */
using PelneRex.Resonance.Web.Shared.Cache;
using PelneRex.Shared;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.QueueProcessing
{
    public class ServiceLock
        {
        private readonly string _lockToken;
        private readonly IServiceCache _serviceCache;
        private readonly string _lockName;
        private readonly bool _isDistributed;
        /// <summary>
        /// Giving the same Guid to two instances makes them the same owner of the lock.
        /// </summary>
        public ServiceLock(bool isDistributed, IServiceCache serviceCache, string lockName, Guid lockToken)
            {
            _isDistributed = isDistributed;
            _serviceCache = serviceCache;
            _lockName = lockName;
            _lockToken = lockToken.ToString();
            }
        /// <summary>
        /// Creates a new token, so each instance built this way is a separate owner.
        /// </summary>
        public ServiceLock(bool isDistributed, IServiceCache serviceCache, string lockName):this(isDistributed,serviceCache,lockName,Guid.NewGuid())
            {}
        /// <summary>
        /// Makes one attempt; the lock is taken for lockDuration.
        /// </summary>
        public async Task<bool> TryLockTakeAsync(TimeSpan lockDuration)
            {
            if (_isDistributed == false)
                return true;

            try
                {
                return await _serviceCache.LockTakeAsync(_lockName, _lockToken, lockDuration);
                }
            catch (Exception e)
                {
                    e.HandleException("Business Error");
                return false;
                }
            }
        /// <summary>
        /// Retries every 100 ms until waitTimeExpiry has passed, so a 2-second wait gives roughly
        /// 20 attempts. Each attempt asks for a lock lasting lockDurationInMinutes, which defaults
        /// to 60.
        /// </summary>
        public async Task<bool> LockTakeAsync(TimeSpan waitTimeExpiry,int lockDurationInMinutes=60)
            {
            if (_isDistributed == false)
                return true;
            Stopwatch _stopWatch = Stopwatch.StartNew();

            try
                {
                while (_stopWatch.Elapsed < waitTimeExpiry)
                    {
                    if (await _serviceCache.LockTakeAsync(_lockName, _lockToken, TimeSpan.FromMinutes(lockDurationInMinutes)))
                        return true;
                    // Thread.Sleep blocks the calling thread between attempts instead of awaiting.
                    Thread.Sleep(100);
                    }
                return false;
                }
            catch (Exception e)
                {
                e.HandleException("Business Error");
                return false;
                }
            finally
                {
                _stopWatch.Stop();
                }
            }
        /// <summary>
        /// Sends this instance's token with the request, and a thrown exception returns false, the
        /// same as a refused extension.
        /// </summary>
        public async Task<bool> LockExtend(TimeSpan extendedWaitTimeExpiry)
        {
            if (_isDistributed == false)
                return true;
            try
            {
                return await _serviceCache.LockExtendAsync(_lockName, _lockToken, extendedWaitTimeExpiry);

            }
            catch (Exception e)
            {
                e.HandleException("Business Error");
                return false;
            }
        }
        /// <summary>
        /// Asks by lock name only, with no token, so the result does not show who holds the lock.
        /// </summary>
        public async Task<TimeSpan?> LockTimeToLiveAsync()
        {
            if (_isDistributed == false)
                return null;
            try
            {
                return await _serviceCache.LockTimeToLiveAsync(_lockName);

            }
            catch (Exception e)
            {
                e.HandleException("Business Error");
                return null;
            }
        }

        /// <summary>
        /// Returns false when not distributed, unlike the take methods, which return true.
        /// </summary>
        public async Task<bool> IsLockHeldAsync()
            {
            if (_isDistributed == false)
                return false;
            try
                {
                return await _serviceCache.IsLockHeldAsync(_lockName, _lockToken.ToString());
                }
            catch (Exception e)
                {
                e.HandleException("Business Error");
                return false;
                }
            }
        public async Task LockReleaseAsync()
            {
            if (_isDistributed == false)
                return;
            try
                {
                await _serviceCache.LockReleaseAsync(_lockName, _lockToken);
                }
            catch (Exception e)
                {
                e.HandleException("Business Error");
                }
            }
        }
}
