/*
 * Shows a login browser dialog and returns the URL it ended on, making sure the dialog runs on a
 * single-threaded-apartment (STA) thread. AcquireTokenAsync checks the caller's apartment. On an
 * MTA thread it either posts the work to the stored SynchronizationContext and awaits a
 * TaskCompletionSource, or runs it on a one-thread StaTaskScheduler and blocks until it finishes.
 * On any other thread it calls Authenticate directly. Whichever path runs writes the result into a
 * captured local, which is then returned. StaTaskScheduler feeds queued tasks through a
 * BlockingCollection to its own background STA threads until it is disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class OpenIDAuthenticationContext
    {
        protected SynchronizationContext SynchronizationContext { get; set; }

        public async Task<string> AcquireTokenAsync(string loginUrl, string redirectUrl)
        {
            // Shared by the delegates below; whichever path runs Authenticate writes it, and it
            // stays null when the dialog is not confirmed.
            string authorizationResult = null;

            var action = new Action(() => {
                authorizationResult = this.Authenticate(loginUrl, redirectUrl);
            });

            // WPF windows need an STA thread, so an MTA caller hands the dialog to another thread,
            // while any other apartment state runs it inline.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.MTA)
            {
                if (this.SynchronizationContext != null)
                {
                    // Post does not report failures back to the caller, so this delegate routes
                    // success or the thrown exception into the TaskCompletionSource passed as
                    // state, and the await below then rethrows any failure.
                    Action<object> action2 = delegate(object t) {
                        try {
                            authorizationResult = this.Authenticate(loginUrl, redirectUrl);
                            ((TaskCompletionSource<object>)t).TrySetResult(null);
                        }
                        catch (Exception ex2) {
                            ((TaskCompletionSource<object>)t).TrySetException(ex2);
                        }
                    };
                    SendOrPostCallback d = delegate(object o) {
                        action2(o);
                    };
                    // Created before Post and passed as the callback state, so the callback
                    // completes exactly this task.
                    TaskCompletionSource<object> t = new TaskCompletionSource<object>();
                    this.SynchronizationContext.Post(d, t);
                    await t.Task.ConfigureAwait(false);
                }
                else
                {
                    // One STA thread is enough for a single modal dialog; leaving the using block
                    // disposes the scheduler, which waits for that thread to exit.
                    using(StaTaskScheduler scheduler = new StaTaskScheduler(1))
                    {
                        try {
                            // Wait blocks the calling thread until the dialog closes and wraps any
                            // failure in an AggregateException.
                            Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, scheduler).Wait();
                        }
                        catch (AggregateException ex) {
                            // Unwraps up to two levels of AggregateException so the caller
                            // receives the exception Authenticate threw.
                            Exception exception = ex.InnerExceptions[0];
                            AggregateException exception2 = exception as AggregateException;
                            if (exception2 != null) {
                                exception = exception2.InnerExceptions[0];
                            }
                            throw exception;
                        }
                    }
                }
            }
            else
            {
                action();
            }

            // Wraps the already computed value in a task; the awaited result is the string written
            // by whichever branch ran.
            return await Task<string>.Factory.StartNew(() => authorizationResult).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the browser's final URL only when ShowDialog returns true; a false or null
        /// dialog result yields null.
        /// </summary>
        internal string Authenticate(string loginUrl, string redirectUrl)
        {
            AuthWebBrowserWindow window = new AuthWebBrowserWindow(loginUrl, redirectUrl);
            if (window.ShowDialog() ?? false)
            {
                return window.AuthBrowserUrl;
            }
            return null;
        }

    }

    /// <summary>
    /// Runs tasks only on its own background STA threads, fed from a blocking queue.
    /// </summary>
    internal sealed class StaTaskScheduler : TaskScheduler, IDisposable
    {
        private readonly List<System.Threading.Thread> _threads;

        /// <summary>
        /// Queue drained by the worker threads; Dispose sets it to null, so a second Dispose does
        /// nothing.
        /// </summary>
        private BlockingCollection<Task> _tasks;

        public StaTaskScheduler(int numberOfThreads)
        {
            if (numberOfThreads < 1)
            {
                throw new ArgumentOutOfRangeException("numberOfThreads");
            }
            this._tasks = new BlockingCollection<Task>();
            // Each worker loops over GetConsumingEnumerable, which blocks while the queue is empty
            // and ends once CompleteAdding is called and the queue is drained; IsBackground keeps
            // a waiting worker from holding the process open.
            this._threads = (from i in Enumerable.Range(0, numberOfThreads)
                             select new System.Threading.Thread(delegate () {
                                 foreach (Task task in this._tasks.GetConsumingEnumerable()) {
                                     this.TryExecuteTask(task);
                                 }
                             }) { IsBackground = true }).ToList<System.Threading.Thread>();
            // Apartment state can only be set before a thread starts, hence this pass before the
            // Start pass.
            this._threads.ForEach(delegate (System.Threading.Thread t) {
                t.SetApartmentState(ApartmentState.STA);
            });
            this._threads.ForEach(delegate (System.Threading.Thread t) {
                t.Start();
            });
        }

        protected override void QueueTask(Task task)
        {
            // Push it into the blocking collection of tasks
            this._tasks.Add(task);
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            // Serialize the contents of the blocking collection of tasks for the debugger
            return this._tasks.ToArray();
        }

        /// <summary>
        /// Inlining is refused on non-STA threads so a task never runs in the wrong apartment; on
        /// any STA thread, not only this scheduler's own, the task runs in place.
        /// </summary>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Try to run the task. 
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                return false;
            }
            return TryExecuteTask(task);
        }

        /// <summary>
        /// For example, StaTaskScheduler(1) reports 1, so at most one task runs at a time.
        /// </summary>
        public override int MaximumConcurrencyLevel
        {
            get { return _threads.Count; }
        }

        public void Dispose()
        {
            if (_tasks != null)
            {
                // Signal that no more tasks will be added, then wait for the threads to finish.
                _tasks.CompleteAdding();

                // Join blocks until each worker has finished every task still queued.
                foreach (var thread in this._threads)
                {
                    thread.Join();
                }

                _tasks.Dispose();
                _tasks = null;
            }
        }
    }

}
