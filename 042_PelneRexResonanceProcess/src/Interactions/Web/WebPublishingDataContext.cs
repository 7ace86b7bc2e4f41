/*
 * Gives the publishing code one object for reading and writing publish-tracking data. It wraps a
 * ClientOpsContext, exposes its publish tables as DbSet properties, saves pending changes through
 * SubmitChanges and runs the tracker search as a stored procedure. Which constructor is used
 * decides who owns the context: Dispose releases it only when this class created it.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Linq;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public sealed class WebPublishingDataContext: IDisposable
    {
		/// <summary>
		/// Builds a context of its own through ContextHelper, so this instance owns it and Dispose
		/// will release it.
		/// </summary>
		public WebPublishingDataContext(string connectionString)
		{
			Context = ContextHelper.GetClientOpsContext(connectionString, false, false);
            CanDispose = true;
        }

        /// <summary>
        /// Uses a context supplied by the caller, who keeps ownership, so Dispose leaves it open.
        /// </summary>
        public WebPublishingDataContext(ClientOpsContext context)
		{
			Context = context;
            CanDispose = false;
        }

        /// <summary>
        /// Publicly settable, so changing it after construction changes whether Dispose releases
        /// the context.
        /// </summary>
        public bool CanDispose { get; set; }
        public ClientOpsContext Context { get; set; }

        #region IDisposable Members
        public void Dispose()
        {
            // Any exception raised while disposing the context is caught and dropped, so Dispose
            // itself does not throw.
            try{
                if(CanDispose && Context != null){
                    Context.Dispose();
                }
            }catch(Exception){
            }
        }
        #endregion

        #region SubmitChanges Methods

        public void SubmitChanges()
        {
            // With a null Context this does nothing, and tracked changes are not saved.
            if(Context != null){
                Context.SaveChanges();
            }
        }
        #endregion

        public DbSet<op_PublishHistory> op_PublishHistories
        {
            get
            {
                // Each of these properties reads from the current Context when called, so
                // assigning a new Context sends later queries to that context's sets.
                return Context.PublishHistory;
            }
        }

        public DbSet<op_PublishedObject> op_PublishedObjects
        {
            get
            {
                return Context.PublishedObjects;
            }
        }

        public DbSet<op_PublishGoalIDLookup> op_PublishGoalIDLookups
        {
            get
            {
                return Context.PublishGoalIdlookup;
            }
        }

        public DbSet<op_PublishResult> op_PublishResults
        {
            get
            {
                return Context.PublishResult;
            }
        }

        public DbSet<op_PublishResultHistory> op_PublishResultHistories
        {
            get
            {
                return Context.PublishResultHistory;
            }
        }

        public DbSet<op_PublishPageContentLookup> op_PublishPageContentLookups
        {
            get
            {
                return Context.PublishPageContentLookup;
            }
        }

        public DbSet<op_PublishContext> op_PublishContexts
        {
            get
            {
                return Context.PublishContexts;
            }
        }

        public DbSet<op_PublishGoalDrivenAsset> op_PublishGoalDrivenAssets
        {
            get
            {
                return Context.PublishGoalDrivenAssets;
            }
        }

        public DbSet<op_PublishHistoryWebAdapter> op_PublishHistoryWebAdapters
        {
            get
            {
                return Context.PublishHistoryWebAdapters;
            }
        }

        public DbSet<op_WebContentLookup> op_WebContentLookups
        {
            get
            {
                return Context.WebContentLookup;
            }
        }

        /// <summary>
        /// Each argument is passed to the stored procedure under a parameter of the same name. The
        /// row bounds and publish dates are passed as the strings given, without conversion.
        /// </summary>
        public IQueryable<op_PublishedObject> op_PublishedTrackerSearch (System.String nameSearch, System.String typeSearch, System.Nullable<System.Int16> isPublished, System.String sortOrder, System.String minRow, System.String maxRow, System.String userName, System.Int16 orderByDirection, System.String publishMethod, System.String minPublishDate, System.String maxPublishDate)
        {
            try
            {
                // A blank sortOrder, such as "  ", is sent as string.Empty. Any other value is
                // first passed through WrapDatabaseObject before it reaches the procedure.
                return ContextHelper.ExecuteStoreProcedure<op_PublishedObject>(Context.PublishedObjects,
                   Context.OpsDatabaseContextHelper,
                   "op_PublishedTrackerSearch",
                   new Dictionary<string, object>
                   {
                        {"nameSearch", nameSearch},
                        {"typeSearch", typeSearch},
                        {"isPublished", isPublished},
                        {"sortOrder", string.IsNullOrWhiteSpace(sortOrder) ? string.Empty : Context.OpsDatabaseContextHelper.WrapDatabaseObject(sortOrder)},
                        {"minRow", minRow},
                        {"maxRow", maxRow},
                        {"userName", userName},
                        {"orderByDirection", orderByDirection},
                        {"publishMethod", publishMethod},
                        {"minPublishDate", minPublishDate},
                        {"maxPublishDate", maxPublishDate},
                   });
            }
            catch(Exception ex)
            {
                // The error is logged and then rethrown with a bare throw, so callers still
                // receive the original exception and its stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
