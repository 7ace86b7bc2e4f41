/*
 * Maps the cluster database's entities to their tables with Entity Framework Core and adds two
 * helpers that run on the context's own connection. OnModelCreating gives each entity its table
 * and a named primary key. Where needed it also marks keys the caller must supply and ties
 * relations to explicit foreign and principal keys. The DbSet properties are the query and insert
 * entry points over those mappings. SaveChangesWithConcurrencyHandling wraps SaveChanges in a
 * bounded retry that keeps the caller's values when another writer saved the same rows first.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels.Client;
using System.ComponentModel;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// The cluster (Pulse) database: tenants, nodes, services, tasks, plugins, users, system
    /// messages, diagnostics and the persisted triggers.
    /// </summary>
    [Localizable(false)]
    public class PulseContext : NORTALIAContext
    {
        /// <summary>
        /// The options are typed to PulseContext, so options configured for another context
        /// deriving from the same base cannot be passed here.
        /// </summary>
        public PulseContext(DbContextOptions<PulseContext> options) : base(options)
        {
        }

        /// <summary>
        /// Sets the session's isolation level to READ COMMITTED.
        /// </summary>
        public void SetIsolationLevelReadCommitted()
        {
            // The statement is sent as raw SQL through the context's Database facade, so it
            // applies to the connection that executes it. Later commands share the level only when
            // they run on that same open connection.
            Database.ExecuteSqlRaw("SET TRANSACTION ISOLATION LEVEL READ COMMITTED");
        }

        /// <summary>
        /// Saves pending changes; when another writer changed a row first, the rows in conflict
        /// take the stored values as their original values and the save is retried, up to five
        /// attempts with 100 ms pauses. A row that no longer exists rethrows the concurrency
        /// exception at once.
        /// </summary>
        public void SaveChangesWithConcurrencyHandling(int noAttempts = 0)
        {
            try
            {
                // The attempt is counted before the save, so with the default argument the first
                // call is attempt 1. A caller passing 3 leaves only attempts 4 and 5.
                noAttempts++;
                SaveChanges();
            }
            catch (DbUpdateConcurrencyException ex)
            {
                // With the default start this rethrows on the fifth failed save, after four
                // retries and 400 ms of pauses in all. The bare throw keeps the original exception
                // and its stack.
                if (noAttempts >= 5)
                {
                    throw;
                }
                // Each conflicting entry takes the row's current stored values as its original
                // values. The next save's concurrency check then matches the stored row, and the
                // entity's current values overwrite it, so the changes being saved win over the
                // other writer's.
                foreach (var entry in ex.Entries)
                {
                    var databaseValues = entry.GetDatabaseValues();
                    // GetDatabaseValues gives null when the row has been deleted. No retry can
                    // succeed then, so the concurrency exception goes straight to the caller, even
                    // on the first attempt.
                    if (databaseValues == null)
                    {
                        throw;
                    }
                    entry.OriginalValues.SetValues(databaseValues);
                }

                // This blocks the calling thread for 100 ms before the next attempt.
                System.Threading.Thread.Sleep(100);
                // The retry is recursive and passes the count on, so the call stack grows by at
                // most four extra levels.
                SaveChangesWithConcurrencyHandling(noAttempts);
            }
        }

        /// <summary>
        /// Each DbSet reads the table and key set in OnModelCreating, and the property name need
        /// not match the table: NortaliaTasks reads nortalia_Tasks and HealthChecks reads
        /// op_SystemHealthChecks.
        /// </summary>
        public virtual DbSet<AspNetUsers> AspNetUsers { get; set; }
        public virtual DbSet<NortaliaExternalUser> ExternalUsers { get; set; }
        public virtual DbSet<NortaliaUsersInClient> NortaliaUsersInClient { get; set; }
        public virtual DbSet<NortaliaClients> NortaliaClients { get; set; }
        public virtual DbSet<NortaliaCluster> NortaliaCluster { get; set; }
        public virtual DbSet<NortaliaClusterNodes> NortaliaClusterNodes { get; set; }
        public virtual DbSet<NortaliaActiveNodeManager> NortaliaActiveNodeManager { get; set; }
        public virtual DbSet<NortaliaNodeManager> NortaliaNodeManagers { get; set; }
        public virtual DbSet<NortaliaQueueReader> NortaliaQueueReaders { get; set; }
        public virtual DbSet<NortaliaExecutionServices> NortaliaExecutionServices { get; set; }
        public virtual DbSet<NortaliaExecutionPlans> NortaliaExecutionPlans { get; set; }
        public virtual DbSet<NortaliaExecutionSchedule> NortaliaExecutionSchedule { get; set; }
        public virtual DbSet<NortaliaSystemMessages> NortaliaSystemMessages { get; set; }
        public virtual DbSet<NortaliaSystemMessagesClientLookup> NortaliaSystemMessagesClientLookup { get; set; }
        public virtual DbSet<NortaliaSystemMessagesSuppress> NortaliaSystemMessagesSuppress { get; set; }
        /// <summary>
        /// Task here is the entity type mapped to nortalia_Tasks below, whose TaskID the caller
        /// assigns.
        /// </summary>
        public virtual DbSet<Task> NortaliaTasks { get; set; }
        public virtual DbSet<OpHousekeeper> OpHousekeepers { get; set; }
        public virtual DbSet<OpPlugInAssembly> OpPlugInAssemblies { get; set; }
        public virtual DbSet<OpPlugin> OpPlugins { get; set; }
        public virtual DbSet<SystemHealthCheck> HealthChecks { get; set; }
        public virtual DbSet<DiagnosticsHistory> DiagnosticsHistory { get; set; }
        public virtual DbSet<DiagnosticsPackaging> DiagnosticsPackaging { get; set; }
        public virtual DbSet<op_InteractionTrigger> InteractionTriggers { get; set; }
        public virtual DbSet<nortalia_OperactionalActivity> OperactionalActivities { get; set; }
        public virtual DbSet<nortalia_OperactionalActivitiesResult> OperactionalActivitiesResults { get; set; }
        public virtual DbSet<OpQueuePartitionCheckpoint> QueuePartitionCheckpoints { get; set; }

        /// <summary>
        /// Every mapping names its table and primary key constraint explicitly rather than leaving
        /// them to conventions.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AspNetUsers>(entity =>
            {
                entity.HasKey(e => e.UserID).HasName("PK_AspNetUsers");
                entity.ToTable("AspNetUsers");
                // With ValueGeneratedNever, EF never creates the key, so the caller must set
                // UserID before adding a user. The same holds for every entity below marked this
                // way.
                entity.Property(e => e.UserID).ValueGeneratedNever();
                // The users-in-client link is configured from both sides: here it is tied to the
                // user by UserID, and in the NortaliaUsersInClient block it is tied to the client
                // by ClientID.
                entity.HasMany(d => d.NortaliaUsersInClient).WithOne(p => p.AspNetUser).HasForeignKey(p => p.UserID).HasPrincipalKey(b => b.UserID);
            });

            modelBuilder.Entity<NortaliaExternalUser>(entity =>
            {
                entity.HasKey(e => e.UserID).HasName("PK_nortalia_ExternalUsers");
                entity.ToTable("nortalia_ExternalUsers");
                entity.Property(e => e.UserID).ValueGeneratedNever();
            });

            modelBuilder.Entity<NortaliaUsersInClient>(entity =>
            {
                // The composite key lets a user be linked to a given client only once; adding the
                // same pair again fails on the key.
                entity.HasKey(e => new { e.UserID, e.ClientID }).HasName("PK_nortalia_UsersInClient");
                entity.ToTable("nortalia_UsersInClient");
                entity.HasOne(d => d.NortaliaClient).WithMany(p => p.NortaliaUsersInClient).HasForeignKey(d => d.ClientID).HasPrincipalKey(p => p.ClientID);
            });

            modelBuilder.Entity<NortaliaClients>(entity =>
            {
                entity.HasKey(e => e.ClientID).HasName("PK_nortalia_Clients");
                entity.ToTable("nortalia_Clients");
                entity.Property(e => e.ClientID).ValueGeneratedNever();
            });

            modelBuilder.Entity<NortaliaCluster>(entity =>
            {
                // The table is keyed by the Cluster property itself, one row per value.
                entity.HasKey(e => e.Cluster).HasName("PK_nortalia_Cluster");
                entity.ToTable("nortalia_Cluster");
            });

            modelBuilder.Entity<NortaliaClusterNodes>(entity =>
            {
                entity.HasKey(e => e.NodeId).HasName("PK_nortalia_ClusterNodes");
                entity.ToTable("nortalia_ClusterNodes");
            });

            modelBuilder.Entity<NortaliaActiveNodeManager>(entity =>
            {
                // The key gives one row per ServiceController value.
                entity.HasKey(e => e.ServiceController).HasName("PK_nortalia_ActiveNodeManager");
                entity.ToTable("nortalia_ActiveNodeManager");
            });

            modelBuilder.Entity<NortaliaNodeManager>(entity =>
            {
                entity.HasKey(e => e.NodeManagerID).HasName("PK_nortalia_NodeManagers");
                entity.ToTable("nortalia_NodeManagers");
                entity.Property(e => e.NodeManagerID).ValueGeneratedNever();
            });

            modelBuilder.Entity<NortaliaQueueReader>(entity =>
            {
                entity.HasKey(e => e.QueueReaderID).HasName("PK_nortalia_QueueReaders");
                entity.ToTable("nortalia_QueueReaders");
                entity.Property(e => e.QueueReaderID).ValueGeneratedNever();
            });

            modelBuilder.Entity<NortaliaExecutionServices>(entity =>
            {
                entity.HasKey(e => e.ExecutionServiceId).HasName("PK_nortalia_ExecutionServices");
                entity.ToTable("nortalia_ExecutionServices");
                entity.Property(e => e.ExecutionServiceId).ValueGeneratedNever();
            });

            modelBuilder.Entity<NortaliaExecutionPlans>(entity =>
            {
                entity.HasKey(e => e.PlanInstanceId).HasName("PK_nortalia_ExecutionPlans");
                entity.ToTable("nortalia_ExecutionPlans");
                entity.Property(e => e.PlanInstanceId).ValueGeneratedNever();
            });

            modelBuilder.Entity<NortaliaExecutionSchedule>(entity =>
            {
                entity.HasKey(e => e.ExecutionId).HasName("PK_nortalia_ExecutionSchedule");
                entity.ToTable("nortalia_ExecutionSchedule");
                entity.Property(e => e.ExecutionId).ValueGeneratedNever();
                // Plan, service and client are optional links.
                entity.HasOne(d => d.NortaliaExecutionPlans).WithMany(p => p.NortaliaExecutionSchedules).HasForeignKey(d => d.PlanInstanceId).HasPrincipalKey(p => p.PlanInstanceId);
                // Each schedule can point at a plan, a service and a client, and each of those
                // lists its schedules through the inverse collections named here. All three use
                // explicit principal keys.
                entity.HasOne(d => d.NortaliaExecutionService).WithMany(p => p.NortaliaExecutionSchedules).HasForeignKey(d => d.ExecutionServiceId).HasPrincipalKey(p => p.ExecutionServiceId);
                entity.HasOne(d => d.NortaliaClient).WithMany(p => p.NortaliaExecutionSchedules).HasForeignKey(d => d.ClientId).HasPrincipalKey(p => p.ClientID);
            });

            modelBuilder.Entity<NortaliaSystemMessages>(entity =>
            {
                entity.HasKey(e => e.MessageID).HasName("PK_nortalia_SystemMessages");
                entity.ToTable("nortalia_SystemMessages");
                // Client lookups and suppressions both hang off MessageID, which is also the first
                // part of their composite keys below.
                entity.HasMany(d => d.NortaliaSystemMessagesClientLookups).WithOne(p => p.NortaliaSystemMessages).HasForeignKey(p => p.MessageID).HasPrincipalKey(b => b.MessageID);
                entity.HasMany(d => d.NortaliaSystemMessagesSuppress).WithOne(p => p.NortaliaSystemMessages).HasForeignKey(p => p.MessageID).HasPrincipalKey(b => b.MessageID);
            });

            modelBuilder.Entity<NortaliaSystemMessagesClientLookup>(entity =>
            {
                // There is one row per message and client pair.
                entity.HasKey(e => new { e.MessageID, e.ClientID }).HasName("PK_nortalia_SystemMessagesClientLookup");
                entity.ToTable("nortalia_SystemMessagesClientLookup");
            });

            modelBuilder.Entity<NortaliaSystemMessagesSuppress>(entity =>
            {
                // A user suppresses a given message at most once, since the key is the message and
                // user pair.
                entity.HasKey(e => new { e.MessageID, e.UserID }).HasName("PK_nortalia_SystemMessagesSuppress");
                entity.ToTable("nortalia_SystemMessagesSuppress");
            });

            modelBuilder.Entity<Task>(entity =>
            {
                entity.HasKey(e => e.TaskID).HasName("PK_nortalia_Tasks");
                entity.ToTable("nortalia_Tasks");
                entity.Property(e => e.TaskID).ValueGeneratedNever();
            });

            modelBuilder.Entity<OpHousekeeper>(entity =>
            {
                // The table is keyed by Name, so each housekeeper has exactly one row and names
                // must be unique.
                entity.HasKey(e => e.Name).HasName("PK_op_Housekeepers");
                entity.ToTable("op_Housekeepers");
            });

            modelBuilder.Entity<OpPlugInAssembly>(entity =>
            {
                entity.HasKey(e => e.ID).HasName("PK_op_PlugInAssemblies");
                entity.ToTable("op_PlugInAssemblies");
                entity.Property(e => e.ID).ValueGeneratedNever();
                // Plugins point at their assembly through AssemblyID, and both sides have
                // caller-assigned IDs.
                entity.HasMany(p => p.OpPlugins).WithOne(b => b.OpPlugInAssembly).HasForeignKey(p => p.AssemblyID).HasPrincipalKey(b => b.ID);
            });

            modelBuilder.Entity<OpPlugin>(entity =>
            {
                entity.HasKey(e => e.ID).HasName("PK_op_Plugins");
                entity.ToTable("op_Plugins");
                entity.Property(e => e.ID).ValueGeneratedNever();
            });

            modelBuilder.Entity<SystemHealthCheck>(entity =>
            {
                // Health checks are keyed by Name, like the housekeepers, so a check name occurs
                // only once.
                entity.HasKey(e => e.Name).HasName("PK_op_SystemHealthChecks");
                entity.ToTable("op_SystemHealthChecks");
            });

            modelBuilder.Entity<DiagnosticsHistory>(entity =>
            {
                entity.HasKey(e => e.ID).HasName("PK_nortalia_DiagnosticsHistory");
                entity.ToTable("nortalia_DiagnosticsHistory");
                entity.Property(e => e.ID).ValueGeneratedNever();
            });

            modelBuilder.Entity<DiagnosticsPackaging>(entity =>
            {
                // One row per process of a session.
                entity.HasKey(e => new { e.ID, e.ProcessName, e.ProcessID }).HasName("PK_nortalia_DiagnosticsPackaging");
                entity.ToTable("nortalia_DiagnosticsPackaging");
            });

            modelBuilder.Entity<op_InteractionTrigger>(entity =>
            {
                entity.HasKey(e => e.TriggerID).HasName("PK_op_InteractionTriggers");
                entity.ToTable("op_InteractionTriggers");
                entity.Property(e => e.TriggerID).ValueGeneratedNever();
            });

            modelBuilder.Entity<nortalia_OperactionalActivity>(entity =>
            {
                entity.HasKey(e => e.ID).HasName("PK_op_OperactionalActivity");
                entity.ToTable("op_OperactionalActivity");
                // Results reference their activity through TriggerInfoID, which is matched against
                // the activity's ID.
                entity.HasMany(d => d.Results).WithOne(p => p.Activity).HasForeignKey(p => p.TriggerInfoID).HasPrincipalKey(b => b.ID);
            });

            modelBuilder.Entity<nortalia_OperactionalActivitiesResult>(entity =>
            {
                entity.HasKey(e => e.ResultID).HasName("PK_op_OperactionalActivitiesResults");
                entity.ToTable("op_OperactionalActivitiesResults");
            });

            modelBuilder.Entity<OpQueuePartitionCheckpoint>(entity =>
            {
                // The key gives at most one checkpoint row per PartitionKey.
                entity.HasKey(e => e.PartitionKey).HasName("PK_op_QueuePartitionCheckpoints");
                entity.ToTable("op_QueuePartitionCheckpoints");
            });
        }
    }
}
