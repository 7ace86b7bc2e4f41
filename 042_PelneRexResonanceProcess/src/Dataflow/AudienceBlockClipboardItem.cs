using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class AudienceBlockClipboardItem : global::PelneRex.Shared.Serialization.SerializorBase
    {
        List<IBlock> _blocks;

        public AudienceBlockClipboardItem()
        {
            _blocks = new List<IBlock>();
        }

        public AudienceBlockClipboardItem(List<IBlock> activities)
        {
            try
            {
                // An empty list returns early, leaving _blocks null; GetCopiedActivities then
                // returns an empty list.
                if (!activities.Any())
                {
                    return;
                }

                // Initialise fields.
                _blocks = new List<IBlock>();

                // All given blocks are taken to share the first block's audience.
                var audience = activities.First().Process;
                if (audience == null)
                {
                    throw DataflowException.ParentAudienceIsMissing();
                }

                // copy the parent audience, so we can get a copy of the blocks themselves.
                audience = (IProcess)audience.CopySerializorObject(false, true);

                // add the block copies we need.
                foreach (var activity in activities)
                {
                    // get the block original block from the copied audience.
                    var block = (IBlock?)audience.GetChildBlockIncludingOrphans(activity.ID);
                    if (block == null)
                    {
                        throw DataflowException.UnableToLocatedCopiedBlock0(activity.ID.ToString());
                    }

                    // Children not themselves selected are dropped from the copy, so only chosen
                    // descendants travel with a selected parent.
                    var children = new List<IBlock>();
                    foreach (var childActivity in block.Children)
                    {
                        if (!activities.Where(act => childActivity.ID == act.ID).Any())
                        {
                            children.Add(childActivity);
                        }
                    }

                    foreach (var dontCopy in children)
                    {
                        block.Children.Remove(dontCopy);
                    }

                    // A block already under a kept block is skipped; a kept block under this one
                    // is replaced by it, and every such kept descendant is removed.
                    var requiresAdd = true; //found = false; requires add = true
                    IBlock? foundBlock = null;
                    // ToList snapshots the list so the later Remove runs on the live list.
                    foreach (var addedAct in _blocks.ToList())
                    {
                        if (addedAct.GetChildBlock(activity.ID) != null)
                        {
                            requiresAdd = false;
                            break;
                        }
                        else if (activity.GetChildBlock(addedAct.ID) != null)
                        {
                            _blocks.Remove(addedAct);
                        }
                    }

                    if (foundBlock != null)
                    {
                        _blocks.Remove(foundBlock);
                    }

                    if (requiresAdd)
                    {
                        _blocks.Add(block);
                    }
                }

                // Input links are cleared because they point at blocks of the source audience.
                foreach (var activity in _blocks)
                {
                    if (activity is IAudienceBlock block)
                    {
                        block.BlockInput = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public List<IBlock> GetCopiedActivities(SessionObjects currentSession, IProcess targetAudience)
        {
            try
            {
                var results = new List<IBlock>();
                if (_blocks != null && _blocks.Any())
                {
                    // The stored blocks still reference the trimmed audience copy, so copying it
                    // again yields a fresh set each paste.
                    var audienceToCopy = _blocks.First().Process;
                    if (audienceToCopy == null)
                    {
                        // This audience just doesn't have a block parent at the moment.
                        throw DataflowException.ParentAudienceIsMissing();
                    }
                    var blocksToCopy = ((IProcess)audienceToCopy.CopySerializorObject(true, true)).GetBlocks<IBlock>();

                    // we need to update all the IDs on this copied audience to make
                    // it distinct from the original.
                    foreach (var activity in blocksToCopy)
                    {
                        // New IDs let the same clipboard be pasted repeatedly, even into its
                        // source audience, without clashing.
                        activity.ID = Guid.NewGuid();
                        activity.Process = targetAudience;
                    }

                    // move the copy of the requested blocks to the new parent
                    // since there might be multiple copies in this list,
                    // we need to use the name to find the right block to save
                    // in targetProcess.
                    foreach (var activity in _blocks)
                    {
                        // IDs have just been replaced, so the name is the only link back; with
                        // duplicate names the first match wins.
                        var block = blocksToCopy.FirstOrDefault(b => b.Name == activity.Name);
                        if (block == null)
                        {
                            throw DataflowException.UnableToLocatedCopiedBlockOnName0(activity.Name);
                        }

                        // Detached so the block sits at the top level of the target audience.
                        block.Parent = null;
                        block.UpdateFromSessionObjects(currentSession);
                        results.Add(block);
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

    }
}
