using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Holds shallow serializer copies of the selected activities in canvas order, and hands out
    /// fresh deep copies with remapped IDs each time they are pasted.
    /// </summary>
    public class WorkflowActivityClipboardItem : SerializorBase
    {
        private List<IInteractionActivity> _activities;

        public WorkflowActivityClipboardItem()
        {
            _activities = new List<IInteractionActivity>();
        }

        public WorkflowActivityClipboardItem(List<IInteractionActivity> activities)
        {
            _activities = new List<IInteractionActivity>();

            // Associate activities into a sorted list so the order by which they should appear on the canvas is based off origina IDs,
            // irrespective of the order that the user selects them. We need to do this because when we deserialize the clipboard from JSON
            // we deserialize a dictionary, which also forces them to be serialized alphabetically by the original ID.
            foreach (var act in activities)
            {
                // A shallow serializer copy is kept here; the deep copy with new IDs is made only
                // in GetCopiedActivities, so the stored items keep their original IDs.
                var serializorAct = (IInteractionActivity)act.CopySerializorObject(resetIDs: false, maintainDependantObjects: true);
                var added = false;
                // Iterates over a snapshot because the list is inserted into inside the loop.
                foreach (var insertedAct in _activities.ToList())
                {
                    // A parent is placed just before the first already-stored activity it
                    // contains, so parents always come ahead of their descendants whatever order
                    // they were selected in.
                    if (act.GetActivity(insertedAct.ID) != null)
                    {
                        _activities.Insert(_activities.IndexOf(insertedAct), serializorAct);
                        added = true;
                        break;
                    }

                    // UI children are not necessarily in the Activities tree, so they need their
                    // own check to keep the parent ahead of them.
                    if (act is IActionActivity actAction
                         && actAction.UIChildActivities?.Any() == true
                         && actAction.UIChildActivities.Contains(insertedAct.ID))
                    {
                        _activities.Insert(_activities.IndexOf(insertedAct), serializorAct);
                        added = true;
                        break;
                    }
                }
                // An activity with no stored descendant goes to the end of the list.
                if (!added)
                {
                    _activities.Add(serializorAct);
                }
            }

            // Check the activity list to insure there are not any activities that belong to their child activity lists but are not included in the mat of activities
            foreach (var act in _activities.ToList())
            {
                // Skips activities already removed as a descendant of an earlier root, so each
                // subtree is checked only once.
                if (_activities.Contains(act))
                {
                    ValidateChildActivities(_activities, act);
                }
            }

            // Clear out of any inputs that refers to items that should not be copied.
            foreach (var act in _activities)
            {
                // An input that names a source activity elsewhere (not the upstream parent, which
                // the pasted copy no longer has) is kept; every other input has its samples, meta
                // and fulfillment inputs cleared.
                if (act is IDataflowInputs df)
                {
                    if (df.ActivityInput != null 
                        && df.ActivityInput.ActivityInputSourceType != InputSourceType.UpstreamActivity)
                    {
                        if (df.ActivityInput.InputActivityID != null)
                        {
                            continue;
                        }
                    }
                    df.InputSamples.Clear();
                    df.InputMeta.Clear();
                    df.FulfillmentInputs.Clear();
                }
            }
        }

        /// <summary>
        /// Recursively keeps only the children of sortedActivity that were also selected and
        /// removes them from sortedActivities, so the list ends up holding root activities only.
        /// </summary>
        private void ValidateChildActivities(List<IInteractionActivity> sortedActivities, IInteractionActivity sortedActivity)
        {
            try
            {
                foreach (var childActivity in sortedActivity.Activities.ToList())
                {
                    var res = sortedActivities.FirstOrDefault(act => act.ID == childActivity.ID);
                    if (res is null)
                    {
                        // A child that was not selected is deleted from this copy, so pasting
                        // never brings along unselected steps.
                        sortedActivity.DeleteActivity(childActivity);
                    }
                    else
                    {
                        sortedActivities.Remove(res);
                        ValidateChildActivities(sortedActivities, childActivity);
                    }
                }

                // Some IDataFlowActivity's action activities are NOT part of the Activities list... yes, it is a bit of a mess.
                // So we also need to do some checks with the action activities of the IDataFlowActivity objects
                if (sortedActivity is IDataFlowActivity dataflow)
                {
                    // Action activities that have UI children are handled first, so a missing
                    // parent can delete its UI children before the loop below reaches them.
                    var childActivitiesWithChildren = dataflow.ActionActivities.Where(a => a.UIChildActivities?.Any() == true).ToList();
                    var childActivitiesNoChildren = dataflow.ActionActivities.Where(a => a.UIChildActivities?.Any() != true).ToList();
                    foreach (var childActivity in childActivitiesWithChildren)
                    {
                        var res = sortedActivities.FirstOrDefault(act => act.ID == childActivity.ID);
                        if (res is null)
                        {
                            // If there are child activities that are unknown for this parent action activity (probably because the select function
                            // did not add them), just remove them from the UI.
                            foreach (var uiID in childActivity.UIChildActivities.ToList())
                            {
                                var uiActivity = dataflow.ActionActivities.FirstOrDefault(a => a.ID == uiID);
                                if (uiActivity != null)
                                {
                                    dataflow.DeleteEmbeddedActionActivity(uiActivity);
                                }
                            }
                            dataflow.DeleteEmbeddedActionActivity(childActivity);
                        }
                        else
                        {
                            sortedActivities.Remove(res);
                            ValidateChildActivities(sortedActivities, childActivity);
                        }
                    }
                    foreach (var childActivity in childActivitiesNoChildren)
                    {
                        // This entry may already have been deleted as the UI child of a missing
                        // parent in the loop above.
                        if (dataflow.ActionActivities.Contains(childActivity))
                        {
                            var res = sortedActivities.FirstOrDefault(act => act.ID == childActivity.ID);
                            if (res is null)
                            {
                                dataflow.DeleteEmbeddedActionActivity(childActivity);
                            }
                            else
                            {
                                sortedActivities.Remove(res);
                                ValidateChildActivities(sortedActivities, childActivity);
                            }
                        }
                    }
                }
                else if (sortedActivity is IActionActivity actAction)
                {
                    foreach (var uiID in actAction.UIChildActivities?.ToList() ?? new List<Guid>())
                    {
                        // Only the UI child ID is dropped here; the activity itself is not
                        // deleted.
                        if (sortedActivities.Where(act => uiID == act.ID).Count() == 0)
                        {
                            actAction.UIChildActivities.Remove(uiID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Depth-first search for the action activity whose UIChildActivities holds id; it returns
        /// null if there is none.
        /// </summary>
        private IActionActivity GetUIChildActivityParent(IActionActivity actionActivity, Guid id)
        {
            try
            {
                if (actionActivity.UIChildActivities.Where(uId => uId == id).Any())
                {
                    return actionActivity;
                }
                foreach (var aa in actionActivity.Activities)
                {
                    if (aa is IActionActivity aaa)
                    {
                        var result = GetUIChildActivityParent(aaa, id);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns copies of activities in the clipboard object, to be used when pasting them.
        /// </summary>
        public List<IInteractionActivity> GetCopiedActivities(SessionObjects currentSession)
        {
            try
            {
                var activities = new List<IInteractionActivity>();
                if (_activities != null)
                {
                    // Maps each original ID to its copy's ID, including nested sub-items, so links
                    // between pasted activities can be redirected to the new copies.
                    var activityMappings = new Dictionary<Guid, Guid>();
                    foreach (var act in _activities)
                    {
                        var actCopy = (IInteractionActivity)act.CopySerializorObject(resetIDs: true, maintainDependantObjects: true);
                        actCopy.UpdateFromSessionObjects(currentSession);
                        activityMappings.Add(act.ID, actCopy.ID);
                        var actSubItems = act.GetActivities<ISerializor>();
                        var actCopySubItems = actCopy.GetActivities<ISerializor>();
                        // Sub-items are paired by position, so this is done only when both trees
                        // have the same count; otherwise their references are left unmapped.
                        if (actSubItems.Count == actCopySubItems.Count)
                        {
                            for (int i = 0; i < actSubItems.Count; i++)
                            {
                                // The first mapping for an ID wins, so a sub-item reached again
                                // under a later root does not throw on a duplicate key.
                                if (!activityMappings.ContainsKey(actSubItems[i].ID))
                                {
                                    activityMappings.Add(actSubItems[i].ID, actCopySubItems[i].ID);
                                }
                            }
                        }
                        activities.Add(actCopy);
                    }

                    // This runs only after every copy is mapped, because an activity can refer to
                    // one that comes later in the list.
                    foreach (var act in activities)
                    {
                        act.PerformPostCopyIDReferenceUpdate(activityMappings);
                    }
                }
                return activities;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
