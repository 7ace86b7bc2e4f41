/*
 * Converts each active client's publish-context references to smart assets into trees of realtime
 * context objects and stores them as hidden files. The client list is read from the cluster
 * database, and that context is closed before any client database is opened. For each client,
 * publish contexts are joined to non-deleted smart asset files, ordered by context name and walked
 * once. A new root context starts whenever the name changes, and each asset is attached to the
 * root or to nested sub-contexts built from its slot path. Clients that already hold a realtime
 * context file are skipped, and a failure for one client is logged without stopping the others.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Upgrades
{
    public class UpgradeToVers63Job :
        ClientConfigurationJob
    {
        public UpgradeToVers63Job()
        {
            this.Description = "Update assets to NORTALIA v6.3";
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Reports the job as one step in total.
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var connectionString = this.PulseConnectionStringWithPrefix;
                List<Shared.DataModels.Cluster.NortaliaClients> clients;
                using (var ctx = ContextHelper.GetPulseContext(connectionString))
                {
                    // ToList materializes the clients so the cluster context can be disposed
                    // before the per-client work begins.
                    clients = ctx.NortaliaClients
                        .Where(cl => cl.Status == ClientStatus.Active.ToString())
                        .ToList();
                }
                foreach (var client in clients)
                {
                    try
                    {
                        using (var opsCtx = ContextHelper.GetClientOpsContext(client.OperationalConnection, false, false))
                        {
                            // A client with any file of this type is treated as already converted,
                            // so running the job again does not duplicate contexts.
                            if (opsCtx.Files.Any(f => f.Type == "Realtime Context"))
                            {
                                continue;
                            }
                            // Group all publish context references to smart assets up into
                            // realtime context objects.
                            var orderedPublishContexts = (from c in opsCtx.PublishContexts
                                                           join f in opsCtx.Files.Where(f => f.Type == "Smart Asset" && !f.IsDeleted)
                                                             on c.ObjectID equals f.ID
                                                           select new
                                                           {
                                                               FileID = f.ID,
                                                               FileName = c.ObjectName,
                                                               VersionControlID = f.VersionControlID,
                                                               SubType = f.SubType,
                                                               ContextName = c.ContextName,
                                                               SubcontextName = c.SlotName
                                                           }).OrderBy(c => c.ContextName);
                            // Holds the root contexts collected across the walk, one for each run
                            // of equal context names in the ordered query.
                            var contexts = new List<Resonance.Process.Interactions.Web.RealtimeContext>();
                            Resonance.Process.Interactions.Web.RealtimeContext lastContext = null;
                            foreach (var c in orderedPublishContexts)
                            {
                                // Get top level context.
                                if (lastContext == null || lastContext.Name.Equals(c.ContextName, StringComparison.InvariantCultureIgnoreCase) == false)
                                {
                                    var cx = new Resonance.Process.Interactions.Web.RealtimeContext
                                    {
                                        Name = c.ContextName
                                    };
                                    lastContext = cx;
                                    contexts.Add(lastContext);
                                }

                                // Make equivalent asset.
                                var smartAsset = new DynamicContent
                                {
                                    ID = c.FileID,
                                    VersionControlID = c.VersionControlID,
                                    IsDynamic = true,
                                    Name = c.FileName,
                                };

                                // Make a deployment file for it.
                                var deploymentFile = new FileStorageItem(smartAsset);

                                // With no slot name, the asset hangs directly on the root context
                                // and its association has no name.
                                if (string.IsNullOrWhiteSpace(c.SubcontextName) == true)
                                {
                                    // Add to the root level context.
                                    lastContext.SmartAssets.Add(new SmartAssetAssociation
                                    {
                                        SmartAsset = smartAsset
                                    });
                                }
                                else
                                {
                                    // Advanced assets always go to the root context, and their
                                    // slot path is ignored. Each one is added only once per
                                    // VersionControlID, even when several slots reference it.
                                    if (c.SubType == "Advanced")
                                    {
                                        // Add to the root level context.
                                        if (lastContext.SmartAssets.Any(a => a.VersionControlID == smartAsset.VersionControlID) == false)
                                        {
                                            lastContext.SmartAssets.Add(new SmartAssetAssociation
                                            {
                                                SmartAsset = smartAsset
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // Get the parent context.
                                        var path = c.SubcontextName.Trim('/').Split('/');
                                        // For example, a slot name of "/Home/Banner/Left/" trims
                                        // to "Home/Banner/Left" and splits into three parts.
                                        // "Left" becomes the association name, and "Home" then
                                        // "Banner" become the nested containers.
                                        var last = path.Last();
                                        // A single segment needs no containers, so the asset is
                                        // attached to the root context under that name.
                                        if (path.Length > 1)
                                        {
                                            // Drops the last segment, because it names the
                                            // association rather than a container.
                                            path = path.Take(path.Length - 1).ToArray();
                                            var scn = lastContext;
                                            foreach (var subContext in path)
                                            {
                                                // Empty segments, such as those from doubled
                                                // slashes, are skipped instead of creating unnamed
                                                // contexts.
                                                if (string.IsNullOrWhiteSpace(subContext))
                                                    continue;
                                                // Reuses an existing sub-context with the same name,
                                                // ignoring case, so assets that share a path prefix
                                                // end up under one container.
                                                var container = scn.SubContexts.FirstOrDefault(sc => sc.Name.Equals(subContext, StringComparison.InvariantCultureIgnoreCase));
                                                if (container == null)
                                                {
                                                    container = new Resonance.Process.Interactions.Web.RealtimeContext
                                                    {
                                                        Name = subContext
                                                    };
                                                    scn.SubContexts.Add(container);
                                                }
                                                // Descends one level so the next segment is looked
                                                // up inside this container.
                                                scn = container;
                                            }
                                            scn.SmartAssets.Add(new SmartAssetAssociation
                                            {
                                                Name = last,
                                                SmartAsset = smartAsset
                                            });
                                        }
                                        else
                                        {
                                            // Add to the root level context.
                                            lastContext.SmartAssets.Add(new SmartAssetAssociation
                                            {
                                                Name = last,
                                                SmartAsset = smartAsset
                                            });
                                        }
                                    }
                                }
                            }

                            // Save to hidden collections.
                            var ctx = new Shared.Storage.StorageDataContext(opsCtx);
                            // Each root context is saved as a new file owned by "system" in the
                            // hidden folder and submitted on its own. A failure part way through
                            // therefore leaves the earlier contexts stored.
                            foreach (var c in contexts)
                            {
                                var hiddenRoot = CollectionPersistence.GetHiddenFileFolder(ctx);
                                ctx.SaveNewFile(new FileStorageItem(c), "system", CollectionPersistence.HiddenFolderID);
                                ctx.SubmitChanges();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure for this client and moves on to the next one.
                        this.LogException(ex);
                    }
                }
            }
            catch(Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
