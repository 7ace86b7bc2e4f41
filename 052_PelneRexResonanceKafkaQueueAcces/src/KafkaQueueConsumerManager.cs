/*
 * Keeps one consumer worker per queue path in a process-wide dictionary, so every queue instance
 * on the same path reads from the same worker's buffer. Adding creates, initializes and starts a
 * worker only when the path is new. Cancelling removes the worker first and then stops it. Reads
 * dequeue one buffered message or return null.
 */
using PelneRex.Resonance.Web.Shared.Queues;
using System.Collections.Concurrent;
using System.Threading;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    internal static class KafkaQueueConsumerManager
    {
        private static readonly Mutex ConcurrentThreadLocker = new Mutex();
        private static ConcurrentDictionary<string, KafkaQueueConsumerWorker> _workers;
        /// <summary>
        /// Creates the dictionary lazily under a mutex so two first callers cannot each create
        /// their own; every later call still takes the mutex.
        /// </summary>
        private static ConcurrentDictionary<string, KafkaQueueConsumerWorker> Workers
        {
            get
            {
                try
                {
                    ConcurrentThreadLocker.WaitOne();
                    if (_workers == null)
                    {
                        _workers = new ConcurrentDictionary<string, KafkaQueueConsumerWorker>();
                    }
                }
                finally
                {
                    ConcurrentThreadLocker.ReleaseMutex();
                }
                return _workers;
            }
        }

        public static void TryAddConsumer(string queuePath, string groupId, KafkaQueueConfig config)
        {
            // TryAdd fails for a path already present, so a later call with another group id or
            // config leaves the running worker unchanged and discards the new one.
            if (Workers.TryAdd(queuePath, new KafkaQueueConsumerWorker(queuePath, groupId, config)))
            {
                // initialize worker object
                Workers[queuePath].Initialize();

                //start
                Workers[queuePath].Start();
            }
        }

        public static void Cancel(string queuePath, bool isWait = false)
        {
            // Removing before cancelling lets a later TryAddConsumer on the same path start a new
            // worker while the old one is still stopping.
            if (Workers.TryRemove(queuePath, out var worker))
            {
                // Cancel worker
                worker?.Cancel(isWait);
            }
        }

        public static string TryGetData(string queuePath)
        {
            if (!Workers.TryGetValue(queuePath, out var worker))
            {
                return null;
            }

            return worker.GetData();
        }
    }
}
