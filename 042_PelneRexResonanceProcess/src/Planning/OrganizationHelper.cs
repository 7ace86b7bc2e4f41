/*
 * Matches the user's linked organisation nodes against the nodes linked to a plan or to
 * configuration items, and reports which items the user may not use. GetNodes turns search items
 * into definition nodes. GetResolvedLinkedNodes expands those nodes through each node's own
 * resolved links and gives every hierarchy left without a node its top node. IsAccessPermitted and
 * SetUserAdminCollectionPermissions use the same per-hierarchy test: in each hierarchy, some user
 * node must equal, or return true from IsChild for, some target node.
 * GetConfigurationObjectExecutionPermissionsIssues reads the IsEnabledForCurrentUser flags that
 * SetUserAdminCollectionPermissions writes. Each public method logs an exception and then rethrows
 * it.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Planning
{
    /// <summary>
    /// Contains methods to help with the organization structure used during planning
    /// </summary>
    [Localizable(true)]
    public static class OrganizationHelper
    {
        /// <summary>
        /// Gets the list of lowest level organization nodes used in planning the interaction
        /// </summary>
        /// <returns>The a list of nodes</returns>
        /// <param name="definition">The organization definition for the client database</param>
        /// <param name="linkedNodeIDs">Linked node I ds.</param>
        public static List<OrganisationHierarchyNode> GetNodes(OrganisationDefinition definition, List<OrganizationNodeSearchItem> linkedNodeIDs)
        {
            try
            {
                var nodes = new List<OrganisationHierarchyNode>();

                // A null list gives an empty list, not an exception.
                if (linkedNodeIDs == null)
                {
                    return nodes;
                }

                // Order and duplicates of the search items carry through to the result.
                foreach (var currOrgSearchInfo in linkedNodeIDs)
                {
                    var node = definition.GetNode(currOrgSearchInfo.NodeID);
                    // IDs that the definition cannot find are skipped silently, so the result can
                    // be shorter than the input.
                    if (node != null)
                    {
                        nodes.Add(node);
                    }
                }

                return nodes;
            }
            catch (Exception ex)
            {
                // The original exception is rethrown unchanged after logging, so callers still see
                // the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the list of top level organization nodes used in planning the interaction
        /// </summary>
        /// <returns>The a list of nodes</returns>
        /// <param name="definition">The organization definition for the client database</param>
        /// <param name="linkedNodeIDs">Linked node I ds.</param>
        public static List<OrganisationHierarchyNode> GetTopNodes(OrganisationDefinition definition, List<OrganizationNodeSearchItem> linkedNodeIDs)
        {
            try
            {
                // The list is already stripped of IDs that did not resolve before the parent test
                // runs.
                var nodes = GetNodes(definition, linkedNodeIDs);

                // remove any leaf (child) nodes
                var topNodes = new List<OrganisationHierarchyNode>();
                // This compares every pair, so it costs n squared. For example, with nodes [A, B]
                // where A.IsChild(B) is true, B is dropped and A is kept, unless B.IsChild(A) is
                // also true.
                foreach (var node in nodes)
                {
                    var isParent = true;
                    foreach (var cNode in nodes)
                    {
                        if (node != cNode && cNode.IsChild(node))
                        {
                            isParent = false;
                            break;
                        }
                    }
                    if (isParent)
                    {
                        topNodes.Add(node);
                    }
                }

                return topNodes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines whether access to use the specified plan is permitted
        /// </summary>
        /// <returns><c>true</c> if this instance is access permitted the specified definition userLinkedNodes plan; otherwise, <c>false</c>.</returns>
        /// <param name="definition">Definition.</param>
        /// <param name="userLinkedNodes">User linked nodes.</param>
        /// <param name="plan">Plan.</param>
        public static bool IsAccessPermitted(OrganisationDefinition definition, List<OrganizationNodeSearchItem> userLinkedNodes, Interaction plan)
        {
            try
            {
                // Having no links at all means no restriction, so access is granted.
                if (userLinkedNodes == null || userLinkedNodes.Count == 0)
                {
                    // User has no links
                    return true;
                }

                // The definition is checked here so that the hierarchy loop below never reads
                // Hierarchies on a null definition.
                if (definition == null)
                {
                    return true;
                }

                var planNodes = plan.GetResolvedLinkedNodes();
                // Resolution gives each hierarchy without a user node its top node, so every
                // hierarchy has a user node to test unless resolution returned an empty list.
                var userNodes = GetResolvedLinkedNodes(definition, userLinkedNodes);

                // Every hierarchy must pass on its own, so one failing hierarchy denies access. A
                // definition with no hierarchies grants access.
                foreach (var hierarchy in definition.Hierarchies)
                {
                    // Hierarchies are matched by ==, while resolution matches them by Name.
                    var planNodesInHier = planNodes.Where(node => node.ParentHierarchy == hierarchy).ToList();
                    var userNodesInHier = userNodes.Where(node => node.ParentHierarchy == hierarchy).ToList();

                    bool found = false;
                    foreach (var userNode in userNodesInHier)
                    {
                        foreach (var planNode in planNodesInHier)
                        {
                            if (userNode == planNode)
                            {
                                found = true;
                                break;
                            }
                            // A user node also passes when IsChild returns true for a plan node,
                            // not only when the two nodes are equal.
                            if (userNode.IsChild(planNode))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                    }
                    // A hierarchy with no plan nodes, or no user nodes, leaves found false and
                    // denies access.
                    if (!found)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the user admin collection permissions on all collection items
        /// </summary>
        /// <param name="definition">Definition.</param>
        /// <param name="userLinkedNodes">User linked nodes.</param>
        /// <param name="serializationCollection">Serialization collection.</param>
        public static void SetUserAdminCollectionPermissions(OrganisationDefinition definition, List<OrganizationNodeSearchItem> userLinkedNodes, IConfigurationCollection serializationCollection)
        {
            try
            {
                // If either argument is null, the method returns without changing any
                // IsEnabledForCurrentUser flag.
                if (definition == null || serializationCollection == null)
                {
                    return;
                }

                // A null userLinkedNodes resolves through GetNodes to an empty list, which then
                // gets the top node of each hierarchy.
                var userNodes = GetResolvedLinkedNodes(definition, userLinkedNodes);

                foreach (var collItem in serializationCollection.Objects)
                {
                    if (collItem is IConfigurationCollectionItem)
                    {
                        var dataCollectionItem = collItem as IConfigurationCollectionItem;

                        // An item with no linked nodes is unrestricted and is enabled in the else
                        // branch.
                        if (dataCollectionItem.LinkedNodes.Any())
                        {
                            var collItemNodes = new List<OrganisationHierarchyNode>();
                            var allDefnNodes = definition.GetAllHierarchyNodes();
                            foreach (var ln in dataCollectionItem.LinkedNodes)
                            {
                                // Matching is by ID first and falls back to Name. In each case the
                                // first matching definition node wins.
                                var collItemNode = allDefnNodes.Where(oN => oN.ID == ln.ID).FirstOrDefault();
                                if (collItemNode == null)
                                {
                                    collItemNode = allDefnNodes.Where(oN => oN.Name == ln.Name).FirstOrDefault();
                                }
                                if (collItemNode != null)
                                {
                                    collItemNodes.Add(collItemNode);
                                }
                            }

                            // If none of the item's links match a definition node, the flag is
                            // left as it was, neither enabled nor disabled.
                            if (collItemNodes.Any())
                            {
                                var reslvedItemNodes = GetResolvedLinkedNodes(definition, collItemNodes);
                                // The item is disabled first, so that it ends up enabled only when
                                // every hierarchy passes.
                                dataCollectionItem.IsEnabledForCurrentUser = false;
                                var isPermitted = true;
                                foreach (var hierarchy in definition.Hierarchies)
                                {
                                    var userNodesInHier = userNodes.Where(node => node.ParentHierarchy == hierarchy).ToList();

                                    // The flag is reset for each hierarchy. The break below then
                                    // stops at the first hierarchy with no match, leaving the flag
                                    // false.
                                    isPermitted = false;
                                    foreach (var userNode in userNodesInHier)
                                    {
                                        foreach (var collItemNode in reslvedItemNodes)
                                        {
                                            if (userNode == collItemNode)
                                            {
                                                isPermitted = true;
                                                break;
                                            }
                                            if (userNode.IsChild(collItemNode))
                                            {
                                                isPermitted = true;
                                                break;
                                            }
                                        }
                                        if (isPermitted)
                                        {
                                            break;
                                        }
                                    }
                                    if (!isPermitted)
                                    {
                                        break;
                                    }
                                }
                                // With zero hierarchies, isPermitted is still true from its start
                                // value, so the item is enabled.
                                if (isPermitted)
                                {
                                    dataCollectionItem.IsEnabledForCurrentUser = true;
                                }
                            }
                        }
                        else
                        {
                            dataCollectionItem.IsEnabledForCurrentUser = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Works like the public overload but takes nodes that are already resolved and skips the
        /// fill step when the definition is null.
        /// </summary>
        static List<OrganisationHierarchyNode> GetResolvedLinkedNodes(OrganisationDefinition definition, List<OrganisationHierarchyNode> linkedNodes)
        {
            // Copies the list so that the removals and additions below do not change the caller's
            // list.
            var lnkNds = linkedNodes.Select(node => node).ToList();
            var addNodes = new List<OrganisationHierarchyNode>();
            var remNodes = new List<OrganisationHierarchyNode>();
            // A single node without a hierarchy makes the whole result empty. This also guarantees
            // that the ParentHierarchy.Name lookups below never read a null hierarchy.
            if (lnkNds.Where(lN => lN.ParentHierarchy == null).Any())
            {
                // No top Nodes
                return new List<OrganisationHierarchyNode>();
            }

            // Loop nodes
            foreach (var lNd in lnkNds)
            {
                // Each node contributes the nodes returned by its own GetResolvedLinkedNodes call.
                foreach (var rNd in lNd.GetResolvedLinkedNodes(new List<string>()))
                {
                    if (rNd.ParentHierarchy != null)
                    {
                        // Hierarchies are compared by Name here. This Where is lazy and is re-read
                        // on each pass, which is why changes to lnkNds wait until after the loops.
                        var rNds = lnkNds.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                        // For example, a node N in hierarchy Region resolves to a node M in
                        // Product. When no linked node is in Product, M is queued to be added.
                        if (!rNds.Any())
                        {
                            // Parent hierarchy node doesn't exist add it
                            addNodes.Add(rNd);
                        }
                        else
                        {
                            foreach (var sNd in rNds)
                            {
                                // An existing node for which IsChild of the resolved node returns
                                // true is replaced by the resolved node.
                                if (sNd.IsChild(rNd))
                                {
                                    if (!remNodes.Contains(sNd))
                                    {
                                        remNodes.Add(sNd);
                                    }
                                    // The resolved node is queued once for each existing node it
                                    // replaces, so it can appear more than once in the result.
                                    addNodes.Add(rNd);
                                }
                            }
                        }
                    }
                }
            }
            // The changes are applied after the enumeration, because changing a List<T> while a
            // foreach runs over it throws InvalidOperationException. List.Remove drops only the
            // first occurrence.
            foreach (var remNd in remNodes)
            {
                lnkNds.Remove(remNd);
            }
            foreach (var addNd in addNodes)
            {
                lnkNds.Add(addNd);
            }
            if (definition != null)
            {
                // Loop heirarchies to fill in top level nodes
                foreach (var hier in definition.Hierarchies)
                {
                    // Continuing the example, with hierarchies Region, Product and Brand, Brand
                    // has no node, so the result becomes [N, M, Brand.TopNode].
                    if (!lnkNds.Where(rn => rn.ParentHierarchy != null && rn.ParentHierarchy.Name == hier.Name).Any())
                    {
                        // If any hierarchies don't have nodes add the top level node
                        lnkNds.Add(hier.TopNode);
                    }
                }
            }
            return lnkNds;
        }

        /// <summary>
        /// Gets the configuration object execution permissions issues.
        /// </summary>
        /// <returns>The configuration object execution permissions issues.</returns>
        /// <param name="executionObject">Execution object.</param>
        public static List<string> GetConfigurationObjectExecutionPermissionsIssues(ISerializor executionObject)
        {
            try
            {
                var issues = new List<string>();

                var sharedObjects = new SharedSerializedObjectList();
                // Gathers the shared objects reachable from the execution object into
                // sharedObjects, which the filter below reads.
                executionObject.GetSharedObjects(sharedObjects, new Dictionary<string, object>(), true);

                // Only entries whose Object is a configuration collection item with
                // IsEnabledForCurrentUser false are reported. Entries of any other kind are
                // ignored.
                var lstWthIssue = sharedObjects.Where(obj =>
                {
                    if (obj is SharedSerializedObject o)
                    {
                        if (o.Object is IConfigurationCollectionItem cfgCollItm) return !cfgCollItm.IsEnabledForCurrentUser;
                    }
                    return false;
                }).ToList();

                foreach (var dataCollItem in lstWthIssue)
                {
                    // Types are tested in order and the first match picks the message. For
                    // example, an object that is both a ResolutionLevel and an IChannel gets the
                    // resolution-level message.
                    if (dataCollItem.Object is ResolutionLevel)
                    {
                        issues.Add(ValidationIssue.YouDoNotHavePermissionToUseTheResolutionLevel(dataCollItem.Name));
                    }
                    else if (dataCollItem.Object is PelneRex.Resonance.Process.Interactions.Channels.IChannel)
                    {
                        issues.Add(ValidationIssue.YouDoNotHavePermissionToUseTheChannel(dataCollItem.Name));
                    }
                    else if (dataCollItem.Object is PelneRex.Resonance.Process.Dataflow.DataflowTemplateDefinition)
                    {
                        issues.Add(ValidationIssue.YouDoNotHavePermissionToUseTheAudienceDefinition(dataCollItem.Name));
                    }
                    else
                    {
                        // Any other disabled item gets the generic message, so each flagged item
                        // yields exactly one issue. If nothing is flagged, the list is empty.
                        issues.Add(ValidationIssue.YouDoNotHavePermissionToUseTheConfigurationItem(dataCollItem.Name));
                    }
                }

                return issues;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the resolved nodes from linked node IDs
        /// </summary>
        /// <returns>The ResolvedLinkedNodes <see cref="List`1"/>.</returns>
        /// <param name="definition">Definition.</param>
        /// <param name="linkedNodeIDs">Linked node I ds.</param>
        public static List<OrganisationHierarchyNode> GetResolvedLinkedNodes(OrganisationDefinition definition, List<OrganizationNodeSearchItem> linkedNodeIDs)
        {
            try
            {
                // Starting from GetNodes means that unresolved IDs and a null list are already
                // handled. Unlike the private overload, the fill step below reads
                // definition.Hierarchies without a null check.
                var lnkNds = GetNodes(definition, linkedNodeIDs);
                var addNodes = new List<OrganisationHierarchyNode>();
                var remNodes = new List<OrganisationHierarchyNode>();
                // The same rule applies as in the private overload: any node without a hierarchy
                // empties the result.
                if (lnkNds.Where(lN => lN.ParentHierarchy == null).Any())
                {
                    // No top Nodes
                    return new List<OrganisationHierarchyNode>();
                }

                // Loop nodes
                foreach (var lNd in lnkNds)
                {
                    foreach (var rNd in lNd.GetResolvedLinkedNodes(new List<string>()))
                    {
                        if (rNd.ParentHierarchy != null)
                        {
                            var rNds = lnkNds.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                            if (!rNds.Any())
                            {
                                // Parent hierarchy node doesn't exist add it
                                addNodes.Add(rNd);
                            }
                            else
                            {
                                foreach (var sNd in rNds)
                                {
                                    // This is the same replacement rule as in the private
                                    // overload: the resolved node takes the place of each existing
                                    // node for which IsChild returns true.
                                    if (sNd.IsChild(rNd))
                                    {
                                        if (!remNodes.Contains(sNd))
                                        {
                                            remNodes.Add(sNd);
                                        }
                                        addNodes.Add(rNd);
                                    }
                                }
                            }
                        }
                    }
                }
                foreach (var remNd in remNodes)
                {
                    lnkNds.Remove(remNd);
                }
                foreach (var addNd in addNodes)
                {
                    lnkNds.Add(addNd);
                }

                // Loop hierarchies to fill in top level nodes
                foreach (var hier in definition.Hierarchies)
                {
                    // This ensures that each hierarchy has at least one node, so the per-hierarchy
                    // permission tests always have a user node to compare.
                    if (!lnkNds.Where(rn => rn.ParentHierarchy != null && rn.ParentHierarchy.Name == hier.Name).Any())
                    {
                        // If any hierarchies don't have nodes add the top level node
                        lnkNds.Add(hier.TopNode);
                    }
                }
                return lnkNds;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
