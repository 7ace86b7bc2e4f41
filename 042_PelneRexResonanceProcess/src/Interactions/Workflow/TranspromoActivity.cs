/*
 * Configures a transpromo channel activity using cascade-rule data found in the audience dataflows
 * above it. GetSlots and BuildActions both climb the ParentDataflow chain to its top and scan each
 * ancestor's dataflow template for BlockCascadeRule blocks. GetSlots collects slot definitions and
 * removes duplicates by slot name. BuildActions collects each rule definition's table names,
 * removes duplicates by definition name, and attaches them to the first base action as a
 * TranspromoTemplate. Validation requires a channel and at least one upstream slot.
 */
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class TranspromoActivity : ChannelActivity<ChannelTransPromo>
    {
        public TranspromoActivity() { }
        public TranspromoActivity(Channels.Channels channels)
            : base(channels)
        { }

        public override string SubTypeName
        {
            get
            {
                return "Transpromo";
            }
        }

        /// <summary>
        /// The walk starts at the nearest parent dataflow, so when two slots share a name the one
        /// found closest to this activity is kept.
        /// </summary>
        public List<CascadeRuleSlot> GetSlots()
        {
            var slots = new List<CascadeRuleSlot>();
            var current = (IInteractionActivity)this;

            while (current.ParentDataflow != null)
            {
                current = current.ParentDataflow;
                // The cast assumes every ancestor in the chain is an IDataFlowActivity, and throws
                // an InvalidCastException otherwise.
                var audience = ((IDataFlowActivity)current).DataflowTemplate;
                if (audience != null)
                {
                    foreach (var im in audience.GetBlocks<BlockCascadeRule>())
                    {
                        var definition = im.Definition;
                        if (definition != null)
                        {
                            foreach (var slot in definition.Slots)
                            {
                                // For example, if a parent rule has slots A and B and a
                                // grandparent rule has slots B and C, the result is A, B, C, with
                                // B taken from the parent.
                                if (!slots.Where(s => s.Name == slot.Name).Any())
                                {
                                    slots.Add(slot);
                                }
                            }
                        }
                    }
                }
            }
            return slots;
        }

        public override List<IActionDataflow> BuildActions()
        {
            var replaceWithActions = base.BuildActions();

            var details = new List<CascadeRuleDetails>();

            // With no base action there is nothing to attach the cascade details to, so the empty
            // list is returned unchanged.
            if (replaceWithActions.Count == 0)
            {
                return replaceWithActions;
            }
            // Only the first action receives the template, and it must be an
            // ActionChannelExecution or the cast throws.
            var action = (ActionChannelExecution)replaceWithActions.First();

            var current = (IInteractionActivity)this;

            while (current.ParentDataflow != null)
            {
                current = current.ParentDataflow;
                var audience = ((IDataFlowActivity)current).DataflowTemplate;
                if (audience != null)
                {
                    foreach (var im in audience.GetBlocks<BlockCascadeRule>())
                    {
                        var definition = im.Definition;
                        // The first definition seen with a given name wins. Later blocks that use
                        // the same definition add nothing.
                        if (definition != null && !details.Where(d => d.DefinitionName == definition.Name).Any())
                        {
                            details.Add(new CascadeRuleDetails()
                            {
                                DefinitionName = definition.Name,
                                HistoryTable = definition.HistoryTableName,
                                SlotLookuptable = definition.SlotLookupTableName,
                            });
                        }
                    }
                }
            }

            var offerTemplate = new TranspromoTemplate()
            {
                CascadeRuleDetailList = details,
            };

            // This overwrites any offer template the base action already carried.
            action.OfferTemplate = offerTemplate;

            return replaceWithActions;
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                string activityName = Name;
                if (string.IsNullOrEmpty(Name)) { activityName = "Unnamed activity"; }

                if (Channel == null)
                {
                    issues.Add(ValidationIssue.TranspromoActivitySChannelHasNotBeenConfiguredWithFormat(activityName));
                }


                // Each read of the validation issues walks the whole ancestor chain again through
                // GetSlots.
                if (GetSlots().Count == 0)
                {
                    issues.Add(ValidationIssue.ThereAreNoUpstreamAudienceActivitiesContainingCascadeRuleBlocksWithFormat(activityName));
                }
                return issues;
            }
        }
    }
}
