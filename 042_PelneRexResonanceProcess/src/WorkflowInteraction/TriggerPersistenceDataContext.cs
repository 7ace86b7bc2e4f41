/*
 * Wraps a PulseContext and exposes three entity sets and two stored-procedure calls for trigger
 * data. The context is either built from a connection string, in which case this wrapper owns and
 * disposes it, or passed in, in which case Dispose leaves it for its owner to close. Changes made
 * through the entity sets are written only when SubmitChanges calls SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public sealed class TriggerPersistenceDataContext : IDisposable
    {
        public TriggerPersistenceDataContext(string connectionString, bool isUncommittedReadContext = false)
        {
            Context = ContextHelper.GetPulseContext(connectionString);

            // The isolation level is set only when this flag is true; otherwise the new context
            // keeps its default.
            if (isUncommittedReadContext)
            {
                Context.SetIsolationLevelReadCommitted();
            }

            CanDispose = true;
        }

        public TriggerPersistenceDataContext(PulseContext context)
        {
            Context = context;
            // This is a borrowed context that the caller owns, so Dispose must not close it.
            CanDispose = false;
        }

        public bool CanDispose { get; set; }
        public PulseContext Context { get; set; }

        public void Dispose()
        {
            // Any exception raised during disposal is caught and dropped, so Dispose does not
            // throw.
            try
            {
                if (CanDispose && Context != null)
                {
                    Context.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        public void SubmitChanges()
        {
            // With no context, nothing is saved and no error is raised.
            if (Context != null)
            {
                Context.SaveChanges();
            }
        }

        public DbSet<op_InteractionTrigger> op_InteractionTriggers
        {
            get { return this.Context.InteractionTriggers; }
        }

        public DbSet<nortalia_OperactionalActivity> nortalia_OperactionalActivities
        {
            get { return this.Context.OperactionalActivities; }
        }

        public DbSet<nortalia_OperactionalActivitiesResult> nortalia_OperactionalActivitiesResults
        {
            get { return this.Context.OperactionalActivitiesResults; }
        }

        public void op_Triggers_Housekeeping(DateTime expiryDate)
        {
            try
            {
                // Runs the stored procedure with expiryDate as its only parameter; failures are
                // logged and then rethrown unchanged.
                ContextHelper.ExecuteStoreProcedureVoid(this.Context, "op_Triggers_Housekeeping", new Dictionary<string, object>()
                {
                    { "expiryDate", expiryDate }
                });
             }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public void FireTrigger(string triggerCriteriaKey)
        {
            try
            {
                // This follows the same pattern: the key is passed to the stored procedure, and
                // any error is logged and then rethrown to the caller.
                ContextHelper.ExecuteStoreProcedureVoid(this.Context, "FireTrigger", new Dictionary<string, object>()
                {
                    { "triggerCriteriaKey", triggerCriteriaKey }
                });
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
