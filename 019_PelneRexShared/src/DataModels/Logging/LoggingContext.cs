/*
 * Gives Entity Framework Core access to the log tables: Log entries and HousekeepingLog runs, each
 * under a named primary key constraint.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;

namespace PelneRex.Shared.DataModels.Logging
{
    /// <summary>
    /// The system logging database: log entries and housekeeping runs.
    /// </summary>
    [Localizable(false)]
    public class LoggingContext : NORTALIAContext
    {
        public LoggingContext(DbContextOptions<LoggingContext> options) : base(options)
        {
        }

        public virtual DbSet<Log> Log { get; set; }

        public virtual DbSet<HousekeepingLog> HousekeepingLog { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Log>(entity =>
            {
                entity.HasKey(e => e.LogId).HasName("PK_Log");
                entity.ToTable("Log");
                // Only columns whose names differ from the property names are mapped explicitly,
                // for example LogId to LogID. All other columns match by convention.
                entity.Property(e => e.LogId).HasColumnName("LogID");
                entity.Property(e => e.EventId).HasColumnName("EventID");
                entity.Property(e => e.ClientId).HasColumnName("ClientID");
                entity.Property(e => e.CorrelationId).HasColumnName("CorrelationID");
            });

            modelBuilder.Entity<HousekeepingLog>(entity =>
            {
                entity.HasKey(e => e.Id).HasName("PK_HousekeepingLog");
                entity.ToTable("HousekeepingLog");
                entity.Property(e => e.Id).HasColumnName("ID");
                entity.Property(e => e.ClientId).HasColumnName("ClientID");
            });
        }
    }
}
