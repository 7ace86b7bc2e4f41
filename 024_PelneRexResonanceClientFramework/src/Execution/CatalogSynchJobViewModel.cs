/*
 * Runs as a client job after a catalog re-synch and tells the main window the synch is done by
 * queuing a broadcast of a single catalogReSyncComplete flag onto the UI dispatcher. Because the
 * work is queued with BeginInvoke, InternalExecute returns before the broadcast runs, so it can be
 * called from a thread other than the UI thread.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

using WpfApplication = System.Windows.Application;

namespace PelneRex.Resonance.ClientFramework.Execution
{
    /// <summary>
    /// View Model for Catalog Synch Jobs
    /// </summary>
    /// <remarks>NOTE: This method can be called from another process thread</remarks>
    public class CatalogSynchJobViewModel : ClientJobViewModelBase
    {
        #region Constructors

        public CatalogSynchJobViewModel(ClientJobSummary jobSummary, bool schedulePostActivity)
          : base(jobSummary, true, schedulePostActivity, false, false, true)
        {
            PostActivityName = "Notification";
        }

        #endregion

        /// <summary>
        ///  Reload Catalog after Synch
        /// </summary>
        /// <param name="currentSession"></param>
        protected override void InternalExecute(ClientSession currentSession)
        {
            // The outer catch only sees failures while queuing the delegate, such as
            // Application.Current being null; those are logged and rethrown to the job runner.
            try
            {
                // Notify the main window that the catalog re-synch is complete
                WpfApplication.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    // The delegate runs later on the UI thread, outside the outer try, so its
                    // failures must be caught here.
                    try
                    {
                        var pageHost = WpfApplication.Current.MainWindow as IClientPageHost;

                        // Nothing is broadcast when the main window is not an IClientPageHost.
                        if (pageHost != null)
                        {
                            var parameters = new Dictionary<string, object>
                            {
                                {"catalogReSyncComplete", true}
                            };

                            pageHost.BroadcastParameters(parameters);
                        }
                    }
                    catch (Exception e)
                    {
                        AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                    }
                }));
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
