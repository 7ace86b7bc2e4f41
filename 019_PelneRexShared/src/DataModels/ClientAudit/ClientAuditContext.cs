/*
 * Maps an Entity Framework Core context onto the tenant audit tables. Each DbSet names an entity,
 * and OnModelCreating sets its table, its key and any column whose name differs from the property.
 * GetTelemetryData is the only query, an untracked count of audit history grouped over a time
 * window. A dataflow audit summary is the principal of two one-to-many relations. Both are joined
 * on the run and output ID pair rather than on the primary key.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;

namespace PelneRex.Shared.DataModels.ClientAudit
{
    /// <summary>
    /// A tenant's audit database: audit history, metrics, the SQL trace and pulse messages.
    /// </summary>
    [Localizable(false)]
    public class ClientAuditContext : NORTALIAContext
    {
        public ClientAuditContext(DbContextOptions<ClientAuditContext> options) : base(options)
        {
        }

        public virtual DbSet<AuditHistory> AuditHistory { get; set; }

        public virtual DbSet<MetricHistory> MetricHistory { get; set; }

        public virtual DbSet<SqlTraceLog> SqlTraceLog { get; set; }

        public virtual DbSet<PulseMessages> PulseMessages { get; set; }

        public virtual DbSet<ValidationDetail> ValidationDetail { get; set; }

        public virtual DbSet<ValidationResult> ValidationResult { get; set; }

        public virtual DbSet<DataImportTempTableLookup> DataImportTempTableLookups { get; set; }

        public virtual DbSet<ExportTempTableLookup> ExportTempTableLookups { get; set; }

        public virtual DbSet<StagedOfferContent> StagedOfferContent { get; set; }

        public virtual DbSet<DataflowAuditSummary> DataflowAuditSummaries { get; set; }

        public virtual DbSet<DataflowAuditField> DataflowAuditFields { get; set; }

        public virtual DbSet<DataflowAuditExecutionLookup> DataflowAuditExecutionLookups { get; set; }

        public virtual DbSet<DataflowTempTableLookup> DataflowTempTableLookups { get; set; }

        public virtual DbSet<DataManagementJobDetail> DataManagementJobDetails { get; set; }

        /// <summary>
        /// The number of audit events between the two times (both inclusive), counted per event
        /// (the audit sub type, e.g. "Activity Completed") and its detail text.
        /// </summary>
        public List<AuditTelemetry> GetTelemetryData(DateTime periodStart, DateTime periodEnd)
        {
            // AsNoTracking keeps the counted rows out of the change tracker, and the whole chain
            // runs when ToList is called. For example, three "Activity Completed" rows with detail
            // "X" inside the window give one item with Count 3. A start later than the end gives
            // an empty list.
            return AuditHistory.AsNoTracking()
                .Where(a => a.AuditTimestamp >= periodStart && a.AuditTimestamp <= periodEnd)
                .GroupBy(a => new { a.AuditSubType, a.Details })
                .Select(g => new AuditTelemetry { EventType = g.Key.AuditSubType, Detail = g.Key.Details, Count = g.Count() })
                .ToList();
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AuditHistory>(entity =>
            {
                // Each key gets an explicit constraint name. Columns ending in ID or IP are mapped
                // by name because the properties spell those suffixes Id and Ip.
                entity.HasKey(e => e.AuditId).HasName("PK_AuditHistory");
                entity.ToTable("AuditHistory");
                entity.Property(e => e.AuditId).HasColumnName("AuditID");
                entity.Property(e => e.ObjectId).HasColumnName("ObjectID");
                entity.Property(e => e.ComputerIp).HasColumnName("ComputerIP");
            });

            modelBuilder.Entity<MetricHistory>(entity =>
            {
                entity.HasKey(e => e.MetricId).HasName("PK_MetricHistory");
                entity.ToTable("MetricHistory");
                entity.Property(e => e.MetricId).HasColumnName("MetricID");
            });

            modelBuilder.Entity<SqlTraceLog>(entity =>
            {
                entity.HasKey(e => e.EntryId).HasName("PK_SqlTraceLog");
                entity.ToTable("SqlTraceLog");
                entity.Property(e => e.EntryId).HasColumnName("EntryID");
                // The property keeps the column's own spelling, ActivtyId, so only the case of the
                // suffix differs.
                entity.Property(e => e.ActivtyId).HasColumnName("ActivtyID");
                entity.Property(e => e.WorkflowAssociationInstanceId).HasColumnName("WorkflowAssociationInstanceID");
                entity.Property(e => e.FileId).HasColumnName("FileID");
            });

            modelBuilder.Entity<PulseMessages>(entity =>
            {
                // The search in PulseMessage orders and filters on these column names.
                entity.HasKey(e => e.MessageId).HasName("PK_PulseMessages");
                entity.ToTable("PulseMessages");
                entity.Property(e => e.MessageId).HasColumnName("MessageID");
                entity.Property(e => e.MessageThreadId).HasColumnName("MessageThreadID");
            });

            // Written by the data management runs' validation step.
            modelBuilder.Entity<ValidationDetail>(entity =>
            {
                // From here on, the entities keep their default column names; only the table and
                // the key are set.
                entity.HasKey(e => e.ID);
                entity.ToTable("ValidationDetail");
            });

            modelBuilder.Entity<ValidationResult>(entity =>
            {
                entity.HasKey(e => e.ValidationInstanceID);
                entity.ToTable("ValidationResult");
            });

            modelBuilder.Entity<DataImportTempTableLookup>(entity =>
            {
                // The temp table's name is itself the key, so each temp table has at most one row.
                entity.HasKey(e => e.TempTableName);
                entity.ToTable("DataImportTempTableLookup");
            });

            modelBuilder.Entity<ExportTempTableLookup>(entity =>
            {
                entity.HasKey(e => e.TempTableName);
                entity.ToTable("ExportTempTableLookup");
            });

            modelBuilder.Entity<StagedOfferContent>(entity =>
            {
                entity.HasKey(e => e.Id);
                entity.ToTable("StagedOfferContent");
            });

            // Written by the dataflow audit (DataflowAuditHelper); fields and channel lookups
            // belong to a summary by run and output ID.
            modelBuilder.Entity<DataflowAuditSummary>(entity =>
            {
                entity.HasKey(e => e.ID);
                entity.ToTable("DataflowAuditSummary");
                // The alternate key makes each run and output ID pair unique, which lets the pair
                // serve as the principal key of both relations below.
                entity.HasAlternateKey(e => new { e.DataflowInstanceID, e.OutputID });
                // WithOne has no navigation, so fields and lookups carry the pair as their foreign
                // key but hold no reference back to the summary.
                entity.HasMany(e => e.AuditFields).WithOne()
                    .HasForeignKey(f => new { f.DataflowInstanceID, f.OutputID })
                    .HasPrincipalKey(e => new { e.DataflowInstanceID, e.OutputID });
                entity.HasMany(e => e.ExecutionLookups).WithOne()
                    .HasForeignKey(l => new { l.DataflowInstanceID, l.OutputID })
                    .HasPrincipalKey(e => new { e.DataflowInstanceID, e.OutputID });
            });

            modelBuilder.Entity<DataflowAuditField>(entity =>
            {
                entity.HasKey(e => e.ID);
                entity.ToTable("DataflowAuditFields");
            });

            modelBuilder.Entity<DataflowAuditExecutionLookup>(entity =>
            {
                entity.HasKey(e => e.ID);
                entity.ToTable("DataflowAuditExecutionLookup");
            });

            modelBuilder.Entity<DataflowTempTableLookup>(entity =>
            {
                entity.HasKey(e => e.TempTableName);
                entity.ToTable("DataflowTempTableLookup");
            });

            modelBuilder.Entity<DataManagementJobDetail>(entity =>
            {
                entity.HasKey(e => e.ID);
                entity.ToTable("DataManagementJobDetail");
            });
        }
    }
}
