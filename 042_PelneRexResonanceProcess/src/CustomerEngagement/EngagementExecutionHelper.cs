/*
 * Prepares an outbound engagement activity's workflow. SetEngagementWorkflow loads the engagement
 * group and its exclusion groups from storage, then finds the activity whose ID matches the given
 * association. It sets that activity's workflow, using the first output sample name of a completed
 * dataflow instance when an instance ID is given. If the resulting workflow starts with a batch
 * dataflow activity, its template is saved in the hidden folder and takes the stored file's IDs.
 * The association is returned, and it is unchanged when no activity matches.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml.Xsl;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Interactions;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class EngagementExecutionHelper
    {        
        public static Resonance.Interactions.WorkflowAssociation SetEngagementWorkflow(ClientOpsContext context, Guid engagementID, Resonance.Interactions.WorkflowAssociation workflowAssociation, string userName, int? workflowAssociationInstanceID)
        {
            try
            {
                var storage = new StorageDataContext(context);
                var engagement = (EngagementGroup)storage.GetSerializationObject(engagementID, true);

                // pre-cache the engagement groups
                var cache = new List<ISerializor>();
                // Each exclusion entry with a Group is reloaded from storage. Only the groups
                // found are passed to UpdatePartialDependencies.
                foreach (var exg in engagement.ExcludeGroups)
                {
                    if (exg.Group != null)
                    {
                        var repoexg = (EngagementGroup)storage.GetSerializationObject(exg.Group.ID, true);
                        if (repoexg != null)
                        {
                            cache.Add(repoexg);
                        }
                    }
                }
                engagement.UpdatePartialDependencies(cache);

                // Activities are matched on ID. When nothing matches, the incoming association is
                // returned untouched, because the template step below also requires firstWorkflow.
                var firstWorkflow = engagement.OutboundEngagementActivities
                                    .Where(act => act.ID == workflowAssociation.ID).FirstOrDefault();
                if (firstWorkflow != null)
                {
                    // Stays empty when no instance ID is given, when the dataflow or its completed
                    // details cannot be read, or when the template has no outputs. SetWorkflow
                    // still runs with the empty name.
                    string dfhSampleName = String.Empty;
                    // if the version control ID is set, try and set the first output sample.
                    // otherwise the user wil have to manually substitute it.
                    if (workflowAssociationInstanceID != null)
                    {
                        // get the dataflow open so we can see the name of the first output sample.
                        // We will use this substitute as the contact history so that the user doesn't have to.
                        var df = WorkflowHelper.GetDataflow(context, workflowAssociationInstanceID.Value,
                            firstWorkflow.DataflowActivityID);
                        XElement dfinstxml = df != null ? ContextHelper.ConvertStringtoXML(df.CompletedDetails) : null;
                        if (df != null && dfinstxml != null)
                        {
                            DataflowInstance instance = Deserializor.Deserialize(dfinstxml) as DataflowInstance;
                            ObservableCollection<IBlockOutput> outputs = instance.DataflowTemplate.ProcessOutputs;
                            if (outputs.Any())
                            {
                                dfhSampleName = outputs.First().SampleName;
                            }
                        }
                    }

                    firstWorkflow.SetWorkflow(dfhSampleName);

                    // From here on, the association is the matched activity's own, not the one
                    // passed in.
                    workflowAssociation = firstWorkflow.WorkflowAssociation;
                }

                // The template is saved only for a matched activity whose workflow has at least
                // one activity, the first of which is a BatchDataflowActivity.
                if (firstWorkflow != null
                    && workflowAssociation.Workflow != null
                    && workflowAssociation.Workflow.Activities.Any()
                    && workflowAssociation.Workflow.Activities.First() is BatchDataflowActivity)
                {
                    var dataflowActivity = workflowAssociation.Workflow.Activities.First() as BatchDataflowActivity;
                    var templateDTD = dataflowActivity.DataflowTemplate;
                    if (templateDTD != null)
                    {
                        FileStorageItem dtd = new FileStorageItem(templateDTD);
                        dtd.VersionControlID = firstWorkflow.DataflowActivityID;
                        var hiddenFolder = CollectionPersistence.GetHiddenFileFolder(storage);
                        // The file carries the matched activity's DataflowActivityID as its
                        // version-control ID and goes to the hidden folder. The returned ID and
                        // version-control ID are copied onto the template before changes are
                        // submitted.
                        dtd = storage.UpdateExistingFile(dtd, userName, CollectionPersistence.HiddenFolderID);
                        templateDTD.ID = dtd.ID;
                        templateDTD.VersionControlID = dtd.VersionControlID;
                        storage.SubmitChanges();
                    }
                }

                return workflowAssociation;
            }
            catch (Exception ex)
            {
                // Logged under "Business Error" and rethrown with the original stack trace.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
