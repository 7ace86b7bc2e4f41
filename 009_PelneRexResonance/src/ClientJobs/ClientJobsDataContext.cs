/*
 * Wraps a ClientOpsContext for the client job methods in the partial class, exposing its job table
 * and a save call. The string constructor creates a context that this object owns and disposes.
 * The context constructor borrows one that the caller stays responsible for.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Housekeeping;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ClientJobs
{
    public sealed partial class ClientJobsDataContext : IDisposable
    {
        public ClientJobsDataContext(string connectionString)
        {
            Context = ContextHelper.GetClientOpsContext(connectionString, false, false);
            CanDispose = true;
        }

        public ClientJobsDataContext(ClientOpsContext context)
        {
            Context = context;
            CanDispose = false;
        }

        public bool CanDispose { get; set; }

        public ClientOpsContext Context { get; set; }

        /// <summary>
        /// Errors during disposal are swallowed, and a borrowed context is left open for its owner.
        /// </summary>
        public void Dispose()
        {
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
            // With no context this is a no-op rather than a failure.
            if (Context != null)
            {
                Context.SaveChanges();
            }
        }

        public DbSet<op_ClientJob> op_ClientJobs
        {
            get
            {
                return Context.ClientJobs;
            }
        }
    }
}
