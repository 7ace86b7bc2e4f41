/*
 * Maps the reporting tables onto an Entity Framework Core context, configuring each entity's
 * table, key, column limits and relationships in OnModelCreating. The hierarchy starts at
 * rep_WorkflowAssociations, keyed by WorkflowAssociationInstanceID. Activities sit below it, keyed
 * by that ID plus ActivityID, and that two-part key is what blocks, outputs, fulfillments,
 * transpromo slots and filter lookups point back to. Block-level rows hang off a block instance,
 * and output metadata hangs off the three-part output key. Every configured foreign key uses
 * DeleteBehavior.Restrict, so rows must be removed leaf-first. The metric tracker tables have no
 * configured relationships.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace PelneRex.Shared.DataModels.Reporting
{
    /// <summary>
    /// System.ComponentModel's Localizable(false) marks the class as holding no text meant for
    /// translation, so the table, key and constraint name literals below are plain identifiers.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public class ClientReportingContext : NORTALIAContext
    {
        /// <summary>
        /// Takes options typed to this context and hands them to the base constructor unchanged;
        /// the provider and connection come from there, not from this class.
        /// </summary>
        public ClientReportingContext(DbContextOptions<ClientReportingContext> options) : base(options)
        {
        }

        /// <summary>
        /// Each DbSet is virtual, so a test double can override it; the table behind each set is
        /// chosen in OnModelCreating, not by the property name.
        /// </summary>
        public virtual DbSet<rep_DataflowBlockRuleOptimization> RepDataflowBlockRuleOptimization { get; set; }

        
        public virtual DbSet<rep_DataflowBlockSplit> RepDataflowBlockSplits { get; set; }

        
        public virtual DbSet<rep_DataflowBlockSuppression> RepDataflowBlockSuppressions { get; set; }

        
        public virtual DbSet<rep_DataflowBlock> RepDataflowBlocks { get; set; }

        
        public virtual DbSet<rep_DataflowOutput> RepDataflowOutputs { get; set; }

        
        public virtual DbSet<rep_DataflowOutputsMetadata> RepDataflowOutputsMetadata { get; set; }

        
        public virtual DbSet<rep_Fulfillment> RepFulfillment { get; set; }

        public virtual DbSet<rep_FulfillmentTranspromo> RepFulfillmentTranspromo { get; set; }

        public virtual DbSet<rep_ParentMetadataFilterLookup> RepParentMetadataFilterLookup { get; set; }

        public virtual DbSet<rep_ParentOutputFilterLookup> RepParentOutputFilterLookup { get; set; }

        public virtual DbSet<rep_WorkflowActivity> RepWorkflowActivities { get; set; }

        public virtual DbSet<rep_WorkflowAssociation> RepWorkflowAssociations { get; set; }

        /// <summary>
        /// The two metric sets map to rep_MetricResults and rep_MetricTrackers, which do not follow
        /// the entity-name-to-table pattern of the other sets.
        /// </summary>
        public virtual DbSet<MetricTrackerResult> MetricTrackerResults { get; set; }

        public virtual DbSet<MetricTracker> MetricTrackers { get; set; }

        /// <summary>
        /// EF Core calls this when it builds the model for the context; each block below configures
        /// one entity, and the relationship calls must agree with the key shapes declared on the
        /// principal entities.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<rep_DataflowBlockRuleOptimization>(entity =>
            {
                // HasName fixes the primary key constraint name so generated schema matches the
                // existing database's constraint names.
                entity.HasKey(e => e.SlotID)
                    .HasName("PK_rep_DataflowBlockRuleOptimization");

                entity.ToTable("rep_DataflowBlockRuleOptimization");

                // The explicit column name equals the property name; it pins the mapping even if a
                // naming convention is applied elsewhere.
                entity.Property(e => e.SlotID).HasColumnName("SlotID");

                entity.Property(e => e.BlockInstanceID).HasColumnName("BlockInstanceID");

                // IsRequired with HasMaxLength(100) makes the column non-nullable and
                // length-limited; the database enforces the limit when changes are saved.
                entity.Property(e => e.SlotName)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.SlotValue)
                    .IsRequired()
                    .HasMaxLength(100);

                // Each block instance owns many rule optimization rows through BlockInstanceID;
                // Restrict means a block that still has such rows cannot be deleted until they are
                // removed first.
                entity.HasOne(d => d.BlockInstance)
                    .WithMany(p => p.DataflowBlockRuleOptimizations)
                    .HasForeignKey(d => d.BlockInstanceID)
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_DataflowBlockRuleOptimization_rep_DataflowBlocks");
            });

            modelBuilder.Entity<rep_DataflowBlockSplit>(entity =>
            {
                // Splits have their own SplitID key, so one block may hold several splits, even
                // with the same OutputName.
                entity.HasKey(e => e.SplitID)
                    .HasName("PK_rep_DataflowBlockSplits");

                entity.ToTable("rep_DataflowBlockSplits");

                entity.Property(e => e.SplitID).HasColumnName("SplitID");

                entity.Property(e => e.BlockInstanceID).HasColumnName("BlockInstanceID");

                entity.Property(e => e.OutputName)
                    .IsRequired()
                    .HasMaxLength(100);

                // Same block-owned pattern as rule optimizations: remove splits before deleting
                // their block.
                entity.HasOne(d => d.BlockInstance)
                    .WithMany(p => p.DataflowBlockSplits)
                    .HasForeignKey(d => d.BlockInstanceID)
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_DataflowBlockSplits_rep_DataflowBlocks");
            });

            modelBuilder.Entity<rep_DataflowBlockSuppression>(entity =>
            {
                // Suppressions are keyed independently by SuppressionID; nothing here stops
                // duplicate SuppressionName values on one block.
                entity.HasKey(e => e.SuppressionID)
                    .HasName("PK_rep_DataflowBlockSuppressions");

                entity.ToTable("rep_DataflowBlockSuppressions");

                entity.Property(e => e.SuppressionID).HasColumnName("SuppressionID");

                entity.Property(e => e.BlockInstanceID).HasColumnName("BlockInstanceID");

                entity.Property(e => e.SuppressionName)
                    .IsRequired()
                    .HasMaxLength(100);

                // Restrict again: a block with suppressions cannot be deleted while they remain.
                entity.HasOne(d => d.BlockInstance)
                    .WithMany(p => p.DataflowBlockSuppressions)
                    .HasForeignKey(d => d.BlockInstanceID)
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_DataflowBlockSuppressions_rep_DataflowBlocks");
            });

            modelBuilder.Entity<rep_DataflowBlock>(entity =>
            {
                entity.HasKey(e => e.BlockInstanceID)
                    .HasName("PK_rep_DataflowBlocks");

                entity.ToTable("rep_DataflowBlocks");

                // ValueGeneratedNever means the caller must supply BlockInstanceID on insert; EF
                // will not expect the database to generate it, and reusing an ID fails on the
                // primary key.
                entity.Property(e => e.BlockInstanceID).HasColumnName("BlockInstanceID").ValueGeneratedNever();

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                entity.Property(e => e.ActivityInstanceID).HasColumnName("ActivityInstanceID");

                // BlockDescription has no IsRequired, so it may be null, unlike BlockName and
                // BlockType.
                entity.Property(e => e.BlockDescription)
                    .HasMaxLength(1000);

                entity.Property(e => e.BlockName)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.BlockType)
                    .IsRequired()
                    .HasMaxLength(50);

                // The SQL Server datetime type only accepts dates from 1753 onward, so an unset
                // DateTime.MinValue cannot be saved here.
                entity.Property(e => e.DateCompleted).HasColumnType("datetime");

                entity.Property(e => e.DateStarted).HasColumnType("datetime");

                // ParentBlockInstanceID is only a plain column; no self-relationship is
                // configured, so the database does not check that the parent block exists.
                entity.Property(e => e.ParentBlockInstanceID).HasColumnName("ParentBlockInstanceID");

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                // The foreign key pairs (WorkflowAssociationInstanceID, ActivityID) in the same
                // order as the activity's primary key; changing either order breaks the mapping.
                entity.HasOne(d => d.WorkflowActivity)
                    .WithMany(p => p.DataflowBlocks)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_DataflowBlocks_rep_WorkflowActivities");
            });

            modelBuilder.Entity<rep_DataflowOutput>(entity =>
            {
                // An output is identified by association, activity and name together, so two
                // outputs with the same OutputName under the same activity in one association
                // collide on this key.
                entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ActivityID, e.OutputName })
                    .HasName("PK_rep_DataflowOutputs_1");

                entity.ToTable("rep_DataflowOutputs");

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                // OutputName is part of the key, so it is non-nullable even without IsRequired.
                entity.Property(e => e.OutputName)
                    .HasMaxLength(100);

                entity.Property(e => e.ActivityInstanceID).HasColumnName("ActivityInstanceID");

                // BlockInstanceID on an output is stored but not tied to rep_DataflowBlocks by any
                // configured relationship.
                entity.Property(e => e.BlockInstanceID).HasColumnName("BlockInstanceID");

                entity.HasOne(d => d.WorkflowActivity)
                    .WithMany(p => p.DataflowOutputs)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_DataflowOutputs_rep_WorkflowActivities");
            });

            modelBuilder.Entity<rep_DataflowOutputsMetadata>(entity =>
            {
                // Metadata extends the output key with MetaField, giving at most one MetaValue per
                // field per output.
                entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ActivityID, e.OutputName, e.MetaField })
                    .HasName("PK_rep_DataflowOutputsMetadata_1");

                entity.ToTable("rep_DataflowOutputsMetadata");

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                entity.Property(e => e.OutputName)
                    .HasMaxLength(100);

                entity.Property(e => e.MetaField)
                    .HasMaxLength(100);

                entity.Property(e => e.MetaValue)
                    .IsRequired()
                    .HasMaxLength(100);

                // The three-part foreign key must match the output's primary key order:
                // association, activity, then output name.
                entity.HasOne(d => d.DataflowOutput)
                    .WithMany(p => p.DataflowOutputsMetadata)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID, d.OutputName })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_DataflowOutputsMetadata_rep_DataflowOutputs");
            });

            modelBuilder.Entity<rep_Fulfillment>(entity =>
            {
                // Fulfillment rows use their own FulfillmentID key, so one activity can have many
                // fulfillment rows.
                entity.HasKey(e => e.FulfillmentID)
                    .HasName("PK_rep_Fulfillment");

                entity.ToTable("rep_Fulfillment");

                entity.Property(e => e.FulfillmentID).HasColumnName("FulfillmentID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                entity.Property(e => e.ActivityInstanceID).HasColumnName("ActivityInstanceID");

                // ChannelExecutionID is a plain column with no relationship configured here.
                entity.Property(e => e.ChannelExecutionID).HasColumnName("ChannelExecutionID");

                entity.Property(e => e.ChannelName)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.ChannelType)
                    .IsRequired()
                    .HasMaxLength(50);

                entity.Property(e => e.OfferChannelName)
                    .IsRequired()
                    .HasMaxLength(100);

                // TemplateName is the only optional string among the fulfillment's channel and
                // template names.
                entity.Property(e => e.TemplateName)
                    .HasMaxLength(100);

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                // Fulfillments attach to an activity through the shared two-part key; the
                // navigation name RepWorkflowActivity differs from the WorkflowActivity name used
                // by other entities.
                entity.HasOne(d => d.RepWorkflowActivity)
                    .WithMany(p => p.Fulfillments)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_Fulfillment_rep_WorkflowActivities");
            });

            modelBuilder.Entity<rep_FulfillmentTranspromo>(entity =>
            {
                // Transpromo slots are keyed by SlotID alone, so slot names can repeat within an
                // activity.
                entity.HasKey(e => e.SlotID)
                    .HasName("PK_rep_FulfillmentTranspromo");

                entity.ToTable("rep_FulfillmentTranspromo");

                entity.Property(e => e.SlotID).HasColumnName("SlotID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                entity.Property(e => e.SlotName)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.SlotValue)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                // An activity with transpromo slots cannot be deleted until those slots are
                // removed.
                entity.HasOne(d => d.WorkflowActivity)
                    .WithMany(p => p.FulfillmentTranspromos)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_FulfillmentTranspromo_rep_WorkflowActivities");
            });

            modelBuilder.Entity<rep_ParentMetadataFilterLookup>(entity =>
            {
                // Including ParentMetaValue in the key lets one parent field appear several times
                // with different values for the same activity, for example the same field with
                // values A and B as two rows.
                entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ActivityID, e.ParentMetaField, e.ParentMetaValue })
                    .HasName("PK_rep_ParentMetadataFilterLookup");

                entity.ToTable("rep_ParentMetadataFilterLookup");

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                entity.Property(e => e.ParentMetaField)
                    .HasMaxLength(100);

                entity.Property(e => e.ParentMetaValue)
                    .HasMaxLength(100);

                // ParentActivityID is stored but not linked by a relationship, so it is not
                // checked against the activity table.
                entity.Property(e => e.ParentActivityID).HasColumnName("ParentActivityID");

                // The lookup hangs off its own activity, not the parent activity, through the
                // two-part key.
                entity.HasOne(d => d.RepWorkflowActivity)
                    .WithMany(p => p.ParentMetadataFilterLookups)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_ParentMetadataFilterLookup_rep_WorkflowActivities");
            });

            modelBuilder.Entity<rep_ParentOutputFilterLookup>(entity =>
            {
                // One row per parent output name per activity; the same parent output cannot be
                // listed twice for one activity.
                entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ActivityID, e.ParentOutputName })
                    .HasName("PK_rep_ParentOutputFilterLookup_1");

                entity.ToTable("rep_ParentOutputFilterLookup");

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                entity.Property(e => e.ParentOutputName)
                    .HasMaxLength(100);

                entity.Property(e => e.ParentActivityID).HasColumnName("ParentActivityID");

                // The first relationship ties the lookup to the activity that does the filtering.
                entity.HasOne(d => d.WorkflowActivity)
                    .WithMany(p => p.ParentOutputFilterLookups)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ActivityID })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_ParentOutputFilterLookup_rep_WorkflowActivities");

                // The second relationship reuses WorkflowAssociationInstanceID with
                // ParentActivityID and ParentOutputName, so the referenced output must belong to
                // the same association; an output from another association cannot be referenced.
                entity.HasOne(d => d.DataflowOutput)
                    .WithMany(p => p.ParentOutputFilterLookups)
                    .HasForeignKey(d => new { d.WorkflowAssociationInstanceID, d.ParentActivityID, d.ParentOutputName })
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_ParentOutputFilterLookup_rep_DataflowOutputs");
            });

            modelBuilder.Entity<rep_WorkflowActivity>(entity =>
            {
                // The composite key (association, activity) is the principal key that most child
                // entities reference; reordering its parts would break their foreign keys.
                entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ActivityID })
                    .HasName("PK_rep_WorkflowActivities_1");

                entity.ToTable("rep_WorkflowActivities");

                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");

                entity.Property(e => e.ActivityID).HasColumnName("ActivityID");

                // ActivityInstanceID is stored here and on several child rows but is not part of
                // any key.
                entity.Property(e => e.ActivityInstanceID).HasColumnName("ActivityInstanceID");

                entity.Property(e => e.ActivityName)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.ActivityType)
                    .IsRequired()
                    .HasMaxLength(50);

                entity.Property(e => e.DateCompleted).HasColumnType("datetime");

                entity.Property(e => e.DateStarted).HasColumnType("datetime");

                entity.Property(e => e.ObjectDescription)
                    .HasMaxLength(1000);

                entity.Property(e => e.ObjectName)
                    .HasMaxLength(100);

                // ParentActivityID has no self-relationship configured, so activity parentage is
                // not enforced by the database.
                entity.Property(e => e.ParentActivityID).HasColumnName("ParentActivityID");

                // Activities belong to one association; with Restrict, an association cannot be
                // deleted while its activities remain.
                entity.HasOne(d => d.WorkflowAssociationInstance)
                    .WithMany(p => p.WorkflowActivities)
                    .HasForeignKey(d => d.WorkflowAssociationInstanceID)
                    .OnDelete(DeleteBehavior.Restrict)
                    .HasConstraintName("FK_rep_WorkflowActivities_rep_WorkflowAssociations1");
            });

            modelBuilder.Entity<rep_WorkflowAssociation>(entity =>
            {
                entity.HasKey(e => e.WorkflowAssociationInstanceID)
                    .HasName("PK_rep_WorkflowAssociations");

                entity.ToTable("rep_WorkflowAssociations");

                // The root key is supplied by the caller; EF never generates
                // WorkflowAssociationInstanceID.
                entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID").ValueGeneratedNever();

                entity.Property(e => e.DateCompleted).HasColumnType("datetime");

                entity.Property(e => e.DateStarted).HasColumnType("datetime");

                entity.Property(e => e.InteractionDescription)
                    .HasMaxLength(1000);

                // InteractionID is a plain column with no relationship configured.
                entity.Property(e => e.InteractionID).HasColumnName("InteractionID");

                entity.Property(e => e.InteractionName)
                    .IsRequired()
                    .HasMaxLength(100);
            });

            modelBuilder.Entity<MetricTrackerResult>(entity =>
            {
                // Results are keyed by plan and switch name, so each plan holds at most one result
                // row per switch name.
                entity.HasKey(e => new { e.PlanStaticID, e.SwitchName })
                    .HasName("PK_rep_MetricResults");

                // No foreign key to rep_MetricTrackers is configured, so results can exist for a
                // PlanStaticID with no tracker row.
                entity.ToTable("rep_MetricResults");

                entity.Property(e => e.PlanStaticID).HasColumnName("PlanStaticID");

                entity.Property(e => e.SwitchName)
                    .HasMaxLength(50);

                // Each numeric result column is mapped to the database decimal type; values are
                // stored with that column type's precision and scale.
                entity.Property(e => e.Constant1)
                    .HasColumnType("decimal");

                entity.Property(e => e.Constant2)
                    .HasColumnType("decimal");

                // DMSend needs its column name stated, as its casing is kept exactly as written.
                entity.Property(e => e.DMSend)
                    .HasColumnName("DMSend")
                    .HasColumnType("decimal");

                entity.Property(e => e.EmailOpen)
                    .HasColumnType("decimal");

                entity.Property(e => e.Profit)
                    .HasColumnType("decimal");

                entity.Property(e => e.Total)
                    .HasColumnType("decimal");

                entity.Property(e => e.Value)
                    .HasColumnType("decimal");
            });

            modelBuilder.Entity<MetricTracker>(entity =>
            {
                // A tracker is identified by PlanStaticID alone; inserting a second tracker with
                // the same ID fails on the primary key.
                entity.HasKey(e => e.PlanStaticID)
                    .HasName("PK_rep_MetricTrackers");

                entity.ToTable("rep_MetricTrackers");

                // As with blocks and associations, the caller must supply PlanStaticID; the
                // database does not generate it.
                entity.Property(e => e.PlanStaticID).HasColumnName("PlanStaticID").ValueGeneratedNever();

                entity.Property(e => e.ChannelName)
                    .HasMaxLength(100);

                entity.Property(e => e.DeliveryMethod)
                    .HasMaxLength(100);

                entity.Property(e => e.EndDate).HasColumnType("datetime");

                entity.Property(e => e.FulfillmentConfigName)
                    .HasMaxLength(100);

                entity.Property(e => e.MetricListName)
                    .HasMaxLength(100);

                // ParentPlanStaticID is not mapped as a relationship, so tracker parentage is not
                // checked by the database.
                entity.Property(e => e.ParentPlanStaticID).HasColumnName("ParentPlanStaticID");

                entity.Property(e => e.StartDate).HasColumnType("datetime");

                // TrackerName and TrackerType are the only required strings on a tracker; the
                // other names and both dates may be null.
                entity.Property(e => e.TrackerName)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.TrackerType)
                    .IsRequired()
                    .HasMaxLength(50);
            });
        }
    }
}
