/*
 * Models one node of an organisation hierarchy tree that stays consistent while it is edited, can
 * be resolved against links to nodes in other hierarchies of the same definition, and can be
 * validated. Assigning a parent hierarchy pushes it down through every descendant. Adding a node
 * to Children makes this node its Parent, which copies the hierarchy into the added subtree. Links
 * arrive as an ID list that SetLinkNodes later turns into node references by lookup in a
 * definition, so it must run after the IDs are assigned. Link resolution follows links and then
 * the parent chain recursively across hierarchies, and ValidationIssues applies link rules to that
 * result over the whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Collections;
using System.Collections.ObjectModel;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using System.ComponentModel;
using PelneRex.Shared.Validation;
using System.Collections.Specialized;
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.Planning
{
    /// <summary>
    ///Stores details of a hierarchy node
    /// </summary>
    public class OrganisationHierarchyNode : SerializorBase, IOrganizationNode
    {

        #region Constructors

        /// <summary>
        ///Creates a new instance of OrganisationHierarchyNode
        /// </summary>
        public OrganisationHierarchyNode()
        {
            // Both collections are assigned through their property setters rather than their
            // fields, so their CollectionChanged handlers are attached from the start and nodes
            // added later get their Parent set.
            Children = new ObservableCollection<OrganisationHierarchyNode>();
            LinkedNodes = new ObservableCollection<OrganisationHierarchyNode>();
            // The field starts false, so this assignment passes the equality check and raises a
            // change notification during construction.
            IsCampaignable = true;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///Gets or sets the name
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                // Returning early on an unchanged value keeps a no-op assignment from marking the
                // definition as edited.
                if (base.Name == value)
                    return;

                base.Name = value;
                // The edit flag is only raised when the node is attached to a hierarchy that has a
                // definition; a detached node can be renamed freely.
                if (ParentHierarchy != null && ParentHierarchy.Definition != null)
                    ParentHierarchy.Definition.IsOrganizationHierarchyEditied = true;
            }
        }

        /// <summary>
        ///Gets or sets the parent hierarchy
        /// </summary>
        public OrganisationHierarchy ParentHierarchy
        {
            get
            {
                return _ParentHierarchy;
            }
            set
            {
                // Without this check, assigning the same hierarchy again would walk the whole
                // subtree for nothing.
                if (_ParentHierarchy == value)
                    return;

                _ParentHierarchy = value;

                // A non-null hierarchy is pushed recursively into every descendant. Assigning null
                // only clears this node, so children keep whatever hierarchy they had.
                if (_ParentHierarchy != null)
                {
                    foreach (OrganisationHierarchyNode child in _Children)
                        child.ParentHierarchy = value;
                }
            }
        }
        private OrganisationHierarchy _ParentHierarchy;

        /// <summary>
        ///Gets or sets whether the node is campaignable
        /// </summary>
        [SerializorProperty("isC")]
        public bool IsCampaignable
        {
            get
            {
                return _IsCampaignable;
            }
            set
            {
                if (_IsCampaignable == value)
                    return;

                _IsCampaignable = value;

                RaisePropertyChanged("IsCampaignable");
            }
        }
        private bool _IsCampaignable;

        /// <summary>
        ///Gets or sets child nodes
        /// </summary>
        [SerializorProperty("chld", Order = 99, PropogateSaveStatus = true)]
        public ObservableCollection<OrganisationHierarchyNode> Children
        {
            get
            {
                return _Children;
            }
            set
            {
                // The handler is moved from the old collection to the new one, so only the current
                // collection drives re-parenting and edit flags.
                if (_Children == value)
                    return;

                if (_Children != null)
                    _Children.CollectionChanged -= new NotifyCollectionChangedEventHandler(_Children_CollectionChanged);
                _Children = value;
                // Nodes already inside a newly assigned collection are not re-parented here; only
                // later Add actions set their Parent.
                if (_Children != null)
                    _Children.CollectionChanged += new NotifyCollectionChangedEventHandler(_Children_CollectionChanged);

                RaisePropertyChanged("Children");
            }
        }
        private ObservableCollection<OrganisationHierarchyNode> _Children;

        /// <summary>
        /// Reacts to structural edits of Children. On Add, each new node gets this node as Parent,
        /// and the Parent setter then copies this node's hierarchy into that node's whole subtree.
        /// Remove, Replace and Reset actions leave Parent untouched. Any exception raised inside is
        /// caught and discarded, so the collection operation that triggered it still completes.
        /// </summary>
        void _Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                PropogateEditStatus();

                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    if (e.NewItems != null)
                    {
                        foreach (OrganisationHierarchyNode n in e.NewItems)
                        {
                            n.Parent = this;
                        }
                    }
                }

                if (ParentHierarchy != null && ParentHierarchy.Definition != null)
                    ParentHierarchy.Definition.IsOrganizationHierarchyEditied = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///Sets the name with no push to the client
        /// </summary>
        internal void SetNameSilently(string newName)
        {
            // This writes the backing field directly and bypasses the Name override, so the
            // definition's edit flag is not raised.
            _Name = newName;
        }

        /// <summary>
        ///Returns the node with the given name
        /// </summary>
        public OrganisationHierarchyNode GetNode(string name)
        {
            //Am i the node
            if (Name == name)
                return this;

            // This is a depth-first, pre-order search that stops at the first match. If several
            // nodes share a name, the one reached first wins: for root A with children B and C,
            // where C also has a child B, the result is A's direct child B.
            foreach (OrganisationHierarchyNode child in Children)
            {
                OrganisationHierarchyNode n = child.GetNode(name);
                if (n != null)
                    return n;
            }

            return null;
        }

        /// <summary>
        ///Returns the node for a specified id
        /// </summary>
        public OrganisationHierarchyNode GetNode(Guid id)
        {
            //Am i the node
            if (ID == id)
                return this;

            // Same pre-order search as the name overload, but it compares ID, so the first node in
            // tree order with that ID is returned.
            foreach (OrganisationHierarchyNode child in Children)
            {
                OrganisationHierarchyNode n = child.GetNode(id);
                if (n != null)
                    return n;
            }

            return null;
        }

        /// <summary>
        ///Gets the parent node
        /// </summary>
        [ParentSerializorObject]
        public virtual OrganisationHierarchyNode Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                // Storing the parent and then copying its hierarchy means the ParentHierarchy
                // setter spreads that hierarchy through this node's own descendants too.
                _Parent = value;

                //Set the hierarchy
                ParentHierarchy = value.ParentHierarchy;
            }
        }
        private OrganisationHierarchyNode _Parent;

        /// <summary>
        ///Gets or sets linked nodes
        /// </summary>
        public ObservableCollection<OrganisationHierarchyNode> LinkedNodes
        {
            get
            {
                return _LinkedNodes;
            }
            set
            {
                // As with Children, the handler follows the collection, so replacing it stops
                // events from the old one.
                if (value == _LinkedNodes)
                    return;

                if (_LinkedNodes != null)
                    _LinkedNodes.CollectionChanged -= new NotifyCollectionChangedEventHandler(_LinkedNodes_CollectionChanged);
                _LinkedNodes = value;
                if (value != null)
                    _LinkedNodes.CollectionChanged += new NotifyCollectionChangedEventHandler(_LinkedNodes_CollectionChanged);

                RaisePropertyChanged("LinkedNodes");
            }
        }
        private ObservableCollection<OrganisationHierarchyNode> _LinkedNodes;

        /// <summary>
        /// Link changes feed the validation rules in ValidationIssues, so besides marking the
        /// definition edited, the validation state is refreshed on every change.
        /// </summary>
        void _LinkedNodes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();

            ValidationStateChanged();

            if (ParentHierarchy != null && ParentHierarchy.Definition != null)
                ParentHierarchy.Definition.IsOrganizationHierarchyEditied = true;
        }

        /// <summary>
        /// Holds the IDs received through the LinkNodeIDs setter until SetLinkNodes turns them into
        /// node references; it is null until that setter runs.
        /// </summary>
        internal List<Guid> _linkNodeIDs;
        [SerializorProperty("lni")]
        public List<Guid> LinkNodeIDs
        {
            get
            {
                // The getter builds a new list from the current LinkedNodes on every read, so
                // editing the returned list changes no links. It also ignores _linkNodeIDs, so
                // after the setter runs it reports the old links until SetLinkNodes is called.
                List<Guid> ids = new List<Guid>();
                foreach (var ln in LinkedNodes) {
                    ids.Add(ln.ID);
                }
                return ids;
            }
            set
            {
                _linkNodeIDs = value;
            }
        }

        /// <summary>
        /// Rebuilds links for this node and, recursively, for its whole subtree. Precondition:
        /// _linkNodeIDs must already be set, normally through the LinkNodeIDs setter.
        /// </summary>
        internal void SetLinkNodes(OrganisationDefinition definition)
        {
            // Clearing and each later Add go through the LinkedNodes handler, so every rebuild
            // marks the definition as edited.
            LinkedNodes.Clear();
            foreach (Guid id in _linkNodeIDs)
            {
                var node = definition.GetNode(id);
                // IDs that the definition cannot find are dropped without an error, so the rebuilt
                // list can be shorter than the ID list.
                if (node != null)
                {
                    LinkedNodes.Add(node);
                }
            }

            foreach (var node in Children)
            {
                node.SetLinkNodes(definition);
            }
        }

        /// <summary>
        ///Gets the validation resolved set of linked nodes
        /// </summary>
        public List<OrganisationHierarchyNode> GetValidationResolvedLinkedNodes(List<string> hierarchiesToExclude)
        {
            // The result starts from a copy of the direct links, so the additions below never
            // change LinkedNodes itself. Unlike GetResolvedLinkedNodes there is no early return
            // for a missing ParentHierarchy, so that property must be set before calling.
            List<OrganisationHierarchyNode> linkedNodes = LinkedNodes.ToList();

            //Add my current hierarchy to exclude list
            if (!hierarchiesToExclude.Contains(ParentHierarchy.Name))
                hierarchiesToExclude.Add(ParentHierarchy.Name);

            //Work out additions from all linked nodes
            List<OrganisationHierarchyNode> resolvedAdditions = new List<OrganisationHierarchyNode>();

            // Each linked node outside an excluded hierarchy is resolved recursively with a copy
            // of the exclusion list, which already names every hierarchy on the current path. Its
            // links are therefore never expanded back into a hierarchy the walk came from.
            foreach (OrganisationHierarchyNode linkedNode in linkedNodes)
            {
                if (!hierarchiesToExclude.Contains(linkedNode.ParentHierarchy.Name))
                {
                    foreach (OrganisationHierarchyNode rNd in linkedNode.GetResolvedLinkedNodes(hierarchiesToExclude.ToList()))
                    {
                        IEnumerable<OrganisationHierarchyNode> nodes = linkedNodes.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                        // A resolved node is added when no direct link covers its hierarchy, or
                        // when it lies beneath a direct link of that hierarchy, which narrows that
                        // link. Unlike GetResolvedLinkedNodes, the broader direct link is kept as
                        // well. A resolved node beneath two direct links is added twice.
                        if (!nodes.Any())
                        {
                            resolvedAdditions.Add(rNd);
                            continue;
                        }
                        else
                        {
                            foreach (OrganisationHierarchyNode n in nodes)
                            {
                                if (n.IsChild(rNd))
                                {
                                    resolvedAdditions.Add(rNd);
                                }
                            }
                        }
                    }
                }
            }

            // Additions are gathered first and applied after the loop, because adding to
            // linkedNodes while it is enumerated would throw an InvalidOperationException.
            foreach (OrganisationHierarchyNode n in resolvedAdditions)
                linkedNodes.Add(n);


            //Work out additions from parent too
            if (Parent != null)
            {
                // The parent gets this same list rather than a copy, so hierarchy names that the
                // parent's call adds stay in the caller's list.
                List<OrganisationHierarchyNode> parentLinkedNodes = Parent.GetResolvedLinkedNodes(hierarchiesToExclude);

                resolvedAdditions.Clear();

                // The parent's resolved links are merged under the same rule: nodes from
                // hierarchies not yet represented are added, and nodes beneath an existing link
                // are added beside it.
                foreach (OrganisationHierarchyNode rNd in parentLinkedNodes)
                {
                    IEnumerable<OrganisationHierarchyNode> nodes = linkedNodes.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                    if (!nodes.Any())
                    {
                        resolvedAdditions.Add(rNd);
                        continue;
                    }
                    else
                    {
                        foreach (OrganisationHierarchyNode n in nodes)
                        {
                            if (n.IsChild(rNd))
                            {
                                resolvedAdditions.Add(rNd);
                            }
                        }
                    }
                }

                foreach (OrganisationHierarchyNode n in resolvedAdditions)
                    linkedNodes.Add(n);
            }
            else
            {
                //Work out additions from top nodes in unmapped hierarchies
                foreach (OrganisationHierarchy hier in ParentHierarchy.Definition.Hierarchies)
                {
                    // A node with no parent is a top node. Every hierarchy in the definition that
                    // is neither excluded nor already linked counts as linked to that hierarchy's
                    // top node.
                    if (!hierarchiesToExclude.Contains(hier.Name))
                    {
                        if (!linkedNodes.Where(rn => rn.ParentHierarchy.Name == hier.Name).Any())
                            linkedNodes.Add(hier.TopNode);
                    }
                }
            }

            return linkedNodes;
        }

        /// <summary>
        ///Gets the resolved set of linked nodes
        /// </summary>
        public List<OrganisationHierarchyNode> GetResolvedLinkedNodes(List<string> hierarchiesToExclude)
        {
            // Example with X in H1: X links to A in H2 and to B in H3. A resolves to B2, a child
            // of B. B2 lies beneath B, so B is removed and B2 is added, giving A and B2. The
            // validation variant gives A, B and B2 instead.
            List<OrganisationHierarchyNode> linkedNodes = LinkedNodes.ToList();

            // A node outside any hierarchy has nothing to exclude or merge, so its direct links
            // are returned unchanged.
            if (ParentHierarchy == null)
                return linkedNodes;

            //Add my current hierarchy to exclude list
            if (!hierarchiesToExclude.Contains(ParentHierarchy.Name))
                hierarchiesToExclude.Add(ParentHierarchy.Name);

            //Work out additions from all linked nodes
            List<OrganisationHierarchyNode> resolvedAdditions = new List<OrganisationHierarchyNode>();
            List<OrganisationHierarchyNode> resolvedRemovals = new List<OrganisationHierarchyNode>();

            foreach (OrganisationHierarchyNode linkedNode in linkedNodes)
            {
                if (!hierarchiesToExclude.Contains(linkedNode.ParentHierarchy.Name))
                {
                    foreach (OrganisationHierarchyNode rNd in linkedNode.GetResolvedLinkedNodes(hierarchiesToExclude.ToList()))
                    {
                        IEnumerable<OrganisationHierarchyNode> nodes = linkedNodes.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                        if (!nodes.Any())
                        {
                            resolvedAdditions.Add(rNd);
                            continue;
                        }
                        else
                        {
                            foreach (OrganisationHierarchyNode n in nodes)
                            {
                                if (n.IsChild(rNd))
                                {
                                    // The broader direct link is queued for removal once only,
                                    // even if several resolved nodes fall beneath it; the narrower
                                    // resolved node takes its place.
                                    if (!resolvedRemovals.Contains(n))
                                        resolvedRemovals.Add(n);

                                    //Put this node back
                                    resolvedAdditions.Add(rNd);
                                }
                            }
                        }
                    }
                }
            }

            // Removals are applied before additions, so a node both removed and re-added by name
            // match stays in the result.
            foreach (OrganisationHierarchyNode n in resolvedRemovals)
                linkedNodes.Remove(n);
            foreach (OrganisationHierarchyNode n in resolvedAdditions)
                linkedNodes.Add(n);


            //Work out additions from parent too
            if (Parent != null)
            {
                // The same exclusion list object is passed up the parent chain, so the walk keeps
                // collecting hierarchy names as it climbs.
                List<OrganisationHierarchyNode> parentLinkedNodes = Parent.GetResolvedLinkedNodes(hierarchiesToExclude);

                resolvedAdditions.Clear();
                resolvedRemovals.Clear();

                foreach (OrganisationHierarchyNode rNd in parentLinkedNodes)
                {
                    // The parent's results replace broader links in the same way, so the most
                    // specific node per hierarchy wins. A parent node from an unrepresented
                    // hierarchy is simply added.
                    IEnumerable<OrganisationHierarchyNode> nodes = linkedNodes.Where(rn => rn.ParentHierarchy.Name == rNd.ParentHierarchy.Name);
                    if (!nodes.Any())
                    {
                        resolvedAdditions.Add(rNd);
                        continue;
                    }
                    else
                    {
                        foreach (OrganisationHierarchyNode n in nodes)
                        {
                            if (n.IsChild(rNd))
                            {
                                if (!resolvedRemovals.Contains(n))
                                    resolvedRemovals.Add(n);

                                //Put this node back
                                resolvedAdditions.Add(rNd);
                            }
                        }
                    }
                }

                foreach (OrganisationHierarchyNode n in resolvedRemovals)
                    linkedNodes.Remove(n);
                foreach (OrganisationHierarchyNode n in resolvedAdditions)
                    linkedNodes.Add(n);
            }
            else
            {
                //Work out additions from top nodes in unmapped hierarchies
                foreach (OrganisationHierarchy hier in ParentHierarchy.Definition.Hierarchies)
                {
                    // At the top of the parent chain, each remaining unlinked hierarchy is filled
                    // with its top node, meaning the node is treated as linked to all of that
                    // hierarchy.
                    if (!hierarchiesToExclude.Contains(hier.Name))
                    {
                        if (!linkedNodes.Where(rn => rn.ParentHierarchy.Name == hier.Name).Any())
                            linkedNodes.Add(hier.TopNode);
                    }
                }
            }

            return linkedNodes;
        }

        /// <summary>
        ///Return flattened list of all nodes in the hierarchy from the current one downwards
        /// </summary>
        public List<OrganisationHierarchyNode> GetAllNodes()
        {
            // The list is in pre-order and starts with this node, so for a lone node it holds just
            // that node.
            List<OrganisationHierarchyNode> nodes = new List<OrganisationHierarchyNode>();
            AddAllNodesToList(nodes);

            return nodes;
        }
        internal void AddAllNodesToList(List<OrganisationHierarchyNode> nodes)
        {
            nodes.Add(this);

            foreach (OrganisationHierarchyNode node in Children)
                node.AddAllNodesToList(nodes);
        }

        /// <summary>
        /// Walks from this node up through each Parent, so the list starts with this node and ends
        /// with the root of its tree.
        /// </summary>
        public List<OrganisationHierarchyNode> GetAllNodesUpwards()
        {
            List<OrganisationHierarchyNode> nodes = new List<OrganisationHierarchyNode>();
            AddAllNodesToListUpwards(nodes);

            return nodes;
        }
        internal void AddAllNodesToListUpwards(List<OrganisationHierarchyNode> nodes)
        {
            nodes.Add(this);

            if (Parent != null)
                Parent.AddAllNodesToListUpwards(nodes);
        }

        /// <summary>
        ///Return flattened list of all the end nodes from this node downwards
        /// </summary>
        public List<OrganisationHierarchyNode> GetEndNodes()
        {
            // Collects leaves only. A node with no children returns a list holding just itself.
            List<OrganisationHierarchyNode> nodes = new List<OrganisationHierarchyNode>();
            AddEndNodesToList(nodes);

            return nodes;
        }
        internal void AddEndNodesToList(List<OrganisationHierarchyNode> nodes)
        {
            if (Children.Count == 0)
            {
                nodes.Add(this);
            }
            else
            {
                foreach (OrganisationHierarchyNode node in _Children)
                    node.AddEndNodesToList(nodes);
            }
        }

        /// <summary>
        ///Returns a list of all the end nodes from this node downwards whilst taking into account linked nodes
        /// </summary>
        public List<OrganisationHierarchyNode> GetLinkedEndNodes(OrganisationHierarchyNode filterNode, bool includePartialMatches)
        {
            List<OrganisationHierarchyNode> nodes = new List<OrganisationHierarchyNode>();
            AddLinkedEndNodes(nodes, filterNode, includePartialMatches);

            return nodes;
        }
        /// <summary>
        /// Collects the leaves of this subtree that fit the filter node under this node's links. A
        /// subtree that fails the link check is pruned entirely, so its descendants are never
        /// visited even if they have links of their own. A subtree that passes is checked again at
        /// each child against that child's links.
        /// </summary>
        internal void AddLinkedEndNodes(List<OrganisationHierarchyNode> nodes, OrganisationHierarchyNode filterNode, bool includePartialMatches)
        {
            try
            {
                // Filtering against a node from this node's own hierarchy is rejected with a
                // planning exception.
                if (filterNode.ParentHierarchy.Name == ParentHierarchy.Name)
                    throw PlanningException.GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition();

                // Only links into the hierarchies of this node's definition, compared by
                // definition name, take part in the check. When there are none, addNodes stays
                // true and every leaf below is included.
                IEnumerable<OrganisationHierarchyNode> nodesFromDef = LinkedNodes.Where(ln => ln.ParentHierarchy.Definition.Name == ParentHierarchy.Definition.Name);

                bool addNodes = true;

                //Check linked nodes
                if (nodesFromDef.Any())
                {
                    //Rule 3: Requires linked node groups to have a mappping to top node
                    //if for idea but not for business (no settings changed)
                    //business campaign editor validation needs to be changed if these settings changes
                    addNodes = false;
                    foreach (OrganisationHierarchyNode n in nodesFromDef)
                    {
                        // Name equality or ancestry passes. If this node links to North and the
                        // filter is North-East, a child of North, North.IsChild succeeds and the
                        // subtree is included.
                        if (n.Name == filterNode.Name)
                        {
                            addNodes = true;
                            break;
                        }

                        if (n.IsChild(filterNode))
                        {
                            addNodes = true;
                            break;
                        }

                        //Include a node when some (but not all) of its branches are in the Names list
                        //because the user selected sub-branches from this node rather than the node itself
                        //NB This is only applicable during save validation
                        if (filterNode.IsChild(n) && includePartialMatches)
                        {
                            addNodes = true;
                            break;
                        }
                    }
                }

                if (addNodes)
                {
                    if (Children.Count == 0)
                    {
                        nodes.Add(this);
                    }
                    else
                    {
                        foreach (OrganisationHierarchyNode node in _Children)
                            node.AddLinkedEndNodes(nodes, filterNode, includePartialMatches);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with a label and then rethrown with throw, which keeps the
                // original stack trace for the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///Returns a value indicating whether the specified node is a child of this
        /// </summary>
        public bool IsChild(OrganisationHierarchyNode childNode)
        {
            // Searches every descendant depth-first and compares names, not references. This node
            // itself never counts, and any descendant that shares the name of the given node
            // matches even if it is a different object.
            foreach (OrganisationHierarchyNode node in _Children)
            {
                if (node.Name == childNode.Name)
                    return true;

                if (node.IsChild(childNode))
                    return true;
            }

            return false;
        }

        #endregion Properties

        #region Protected Methods

        /// <summary>
        ///Raises the PropertyChanged event
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // Name and Description feed the length checks in ValidationIssues, so changes to
            // either also refresh validation state.
            if (propertyName == "Name" || propertyName == "Description")
                ValidationStateChanged();
        }

        #endregion Protected Methods

        #region IValidation Members

        /// <summary>
        ///Gets an array of validation issues for this object
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                string nodeName = Name;

                if (string.IsNullOrEmpty(Name))
                {
                    // An unnamed node is reported with a placeholder label so each message still
                    // identifies the node.
                    nodeName = PelneRex.Shared.Globalization.Shared.UnnamedNode;
                    issues.Add(ValidationIssue.Node0PleaseEnsureAllNodesHaveAName(nodeName));
                }
                else if (Name.Length > 100)
                    issues.Add(ValidationIssue.NodeTheNodeSNameCannotExceed100Characters(nodeName));

                if (!string.IsNullOrEmpty(Description) && Description.Length > 1000)
                    issues.Add(ValidationIssue.Node0TheNodeSDescriptionCannotExceed1000Characters(nodeName));

                // Each call gets a fresh exclusion list, so the caller's lists are not affected.
                List<OrganisationHierarchyNode> resolvedLinkedNodes = GetResolvedLinkedNodes(new List<string>());
                // The rules below use this validation variant, which keeps a direct link alongside
                // any narrower node reached through other links, so Rule 2 can see both.
                resolvedLinkedNodes = GetValidationResolvedLinkedNodes(new List<string>());


                //Rule 2: Not selecting linked subordinate and superordinate nodes.
                foreach (OrganisationHierarchyNode lNd in LinkedNodes)
                {
                    foreach (OrganisationHierarchyNode rNd in resolvedLinkedNodes)
                    {
                        // Compares by hierarchy reference and by descent. If this node links
                        // directly to B and resolution also yields B2 beneath B, the issue names
                        // B2 as a child of B.
                        if (lNd != rNd && lNd.ParentHierarchy == rNd.ParentHierarchy && lNd.IsChild(rNd))
                            issues.Add(ValidationIssue.Node0LinkedNode1IsAChildOfLinkedNode2(nodeName, rNd.Name, lNd.Name));
                    }
                }

                //Rule 4: Requires nodes to not link to 2 different nodes from superordinate hierarchy
                List<OrganisationHierarchyNode> sameHierarchyMatch = resolvedLinkedNodes.Where(fn => fn.ParentHierarchy.Name == ParentHierarchy.Name).ToList();
                if (sameHierarchyMatch.Count > 0)
                {
                    bool canAddNode = false;
                    foreach (OrganisationHierarchyNode n in sameHierarchyMatch)
                    {
                        // At least one such node must be this node or one of its ancestors. If X
                        // sits under P and a link chain returns P, the check passes; if it returns
                        // only a node from another branch, an issue is added.
                        if (n.IsChild(this) || n == this)
                            canAddNode = true;
                    }
                    if (!canAddNode)
                        issues.Add(ValidationIssue.Node0ItIsNotPossibleToLinkANodeToAnotherNodeFromTheSameHierarchy(nodeName));
                }

                //Get issues from child nodes
                foreach (OrganisationHierarchyNode child in Children)
                    issues.AddRange(child.ValidationIssues);

                return issues;
            }
        }

        #endregion IValidation Members
    }
}
