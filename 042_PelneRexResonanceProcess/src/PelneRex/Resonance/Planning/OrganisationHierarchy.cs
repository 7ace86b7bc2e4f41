/*
 * Represents one named hierarchy within an organisation definition, rooted at a single top node.
 * While a top node is set, the hierarchy's name is the node's name, and name changes on the node
 * are raised again as name changes of the hierarchy. Node lookups, node listing and link
 * resolution are passed down to the top node. Validation checks the name and description lengths
 * and wraps each node issue with the hierarchy's name.
 */
using PelneRex.Resonance.Planning;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PelneRex.Resonance.Planning
{
    public class OrganisationHierarchy : SerializorBase
    {
        private OrganisationDefinition _definition;
        /// <summary>
        /// The owning definition sets this when the hierarchy is added to its list; setting it here
        /// does not add the hierarchy to that list.
        /// </summary>
        [ParentSerializorObject]
        public OrganisationDefinition Definition
        {
            get
            {
                return _definition;
            }
            set
            {
                if (_definition == value)
                    return;

                this._definition = value;
                RaisePropertyChanged("Definition");
            }
        }

        private OrganisationHierarchyNode _topNode;
        [SerializorProperty("topN", PropogateSaveStatus = true, Order = 2)]
        public OrganisationHierarchyNode TopNode
        {
            get
            {
                return _topNode;
            }
            set
            {
                if (_topNode == value)
                    return;

                // Detaching from the old top node stops its edits and name changes from reaching
                // this hierarchy.
                if (_topNode != null)
                {
                    _topNode.OnEdit -= _TopNode_OnEdit;
                    _topNode.PropertyChanged -= _TopNode_PropertyChanged;
                }

                _topNode = value;
                RaisePropertyChanged("TopNode");

                if (_topNode != null)
                {
                    // The back-reference lets GetEndNodes compare a node's hierarchy with this one
                    // by name.
                    _topNode.ParentHierarchy = this;

                    _topNode.OnEdit += _TopNode_OnEdit;
                    _topNode.PropertyChanged += _TopNode_PropertyChanged;
                    // _Name is kept equal to the new node's name.
                    _Name = _topNode.Name;
                    // Replacing the top node counts as a hierarchy edit on the owning definition,
                    // when one is set.
                    if (Definition != null)
                    {
                        Definition.IsOrganizationHierarchyEditied = true;
                    }
                }
                // Raised even when the new top node is null, because Name then falls back to the
                // base value.
                RaisePropertyChanged("Name");
            }
        }
        private void _TopNode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.Equals(e.PropertyName, "Name"))
            {
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// With a top node, get and set go to the node and the setter also updates _Name; without
        /// one, the base Name is used.
        /// </summary>
        public override string Name
        {
            get
            {
                if (TopNode != null)
                {
                    return TopNode.Name;
                }
                else
                {
                    return base.Name;
                }
            }
            set
            {
                if (TopNode != null)
                {
                    TopNode.Name = value;
                    _Name = value;
                }
                else
                {
                    base.Name = value;
                }
            }
        }
        private void _TopNode_OnEdit(object sender, EventArgs e)
        {
            PropogateEditStatus();
        }

        public OrganisationHierarchyNode GetNode(string name)
        {
            if (TopNode == null)
                return null;
            return TopNode.GetNode(name);
        }

        /// <summary>
        /// If the filter node's hierarchy has the same name as this one, that node's own end nodes
        /// are returned; otherwise the top node is searched for end nodes linked to the filter
        /// node, so two hierarchies sharing a name are treated as the same one.
        /// </summary>
        public List<OrganisationHierarchyNode> GetEndNodes(OrganisationHierarchyNode filterNode, bool includePartialMatches)
        {
            if (filterNode.ParentHierarchy.Name == this.Name)
                return filterNode.GetEndNodes();

            return TopNode.GetLinkedEndNodes(filterNode, includePartialMatches);
        }

        public List<OrganisationHierarchyNode> GetAllNodes()
        {
            var all = new List<OrganisationHierarchyNode>();
            AddAllNodesToList(all);

            return all;
        }

        public OrganisationHierarchyNode GetNode(Guid id)
        {
            return TopNode.GetNode(id);
        }

        /// <summary>
        /// Appends to the caller's list rather than building a new one; a hierarchy without a top
        /// node adds nothing.
        /// </summary>
        internal void AddAllNodesToList(List<OrganisationHierarchyNode> nodes)
        {
            if (TopNode != null)
            {
                TopNode.AddAllNodesToList(nodes);
            }
        }

        internal void SetLinkNodes(OrganisationDefinition definition)
        {
            if (TopNode != null)
            {
                TopNode.SetLinkNodes(definition);
            }
        }

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Name and Description changes also trigger revalidation, including the Name change
            // raised when TopNode is replaced.
            if (string.Equals(propertyName, "Name") || string.Equals(propertyName, "Description"))
            {
                ValidationStateChanged();
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // Messages use name, which is replaced by the unnamed-hierarchy text when Name is
                // null or empty; a 150-character name instead yields the length issue quoting the
                // name itself.
                var name = this.Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedHierarchy;
                    issues.Add(ValidationIssue.Hierarchy0PleaseEnsureAllHierarchiesHaveAName(name));
                }
                else if (Name.Length > 100)
                {
                    issues.Add(ValidationIssue.Hierarchy0TheHierarchyNameCannotExceed100Characters(name));
                }
                // A null or empty description passes, and so does one of up to 1000 characters;
                // 1001 or more fails.
                if (!string.IsNullOrEmpty(Description) && Description.Length > 1000)
                {
                    issues.Add(ValidationIssue.Hierarchy0TheHierarchySDescriptionCannotExceed1000Characters(name));
                }

                // Each node issue is prefixed with this hierarchy's name. Node issues are gathered
                // only when TopNode is set.
                if (TopNode != null)
                {
                    foreach (var nodeIssue in TopNode.ValidationIssues)
                    {
                        issues.Add(ValidationIssue.Hierarchy(name, nodeIssue));
                    }
                }

                return issues;
            }
        }
    }
}
