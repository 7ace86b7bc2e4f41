/*
 * EF Core model for instance settings rows. The constructor passes options typed for this context
 * to the base context. OnModelCreating then sets the table, a named primary key and the column
 * constraints, which repeat the entity's data annotations.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;

namespace PelneRex.Shared.DataModels.Realtime
{
    /// <summary>
    /// Maps RealtimeAppSettingsFile to the realtime_InstancesInfo table on top of the NORTALIAContext
    /// base.
    /// </summary>
    [Localizable(false)]
    public class RealtimeContext : NORTALIAContext
    {
        public RealtimeContext(DbContextOptions<RealtimeContext> options)
            : base(options)
        {
        }
        public virtual DbSet<RealtimeAppSettingsFile> RealtimeAppSettingsFile { get; set; }

        /// <summary>
        /// Does not call base.OnModelCreating, so this override configures only the mapping below.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<RealtimeAppSettingsFile>(entity =>
            {
                entity.ToTable("realtime_InstancesInfo");

                // Gives the primary key constraint an explicit name instead of leaving it to EF
                // Core's naming convention.
                entity.HasKey(e => e.ID)
                    .HasName("PK_realtime_InstancesInfo");

                entity.Property(e => e.ID);

                entity.Property(e => e.MachineName)
                    .IsRequired()
                    .HasMaxLength(50);
                entity.Property(e => e.IPAddress)
                    .IsRequired()
                    .HasMaxLength(50);
                entity.Property(e => e.NORTALIAClientID)
                    .IsRequired();
                entity.Property(e => e.NORTALIAVersion)
                    .IsRequired()
                    .HasMaxLength(50);
                entity.Property(e => e.ComputedHash)
                    .IsRequired();
                // Uses the datetime column type rather than the provider default. On SQL Server
                // datetime rounds to about 3 ms, so a Created value read back can differ slightly
                // from the value held in memory.
                entity.Property(e => e.Created)
                    .IsRequired()
                    .HasColumnType("datetime");
                entity.Property(e => e.AppSettingsFile)
                    .IsRequired();
            });
        }
    }
}
