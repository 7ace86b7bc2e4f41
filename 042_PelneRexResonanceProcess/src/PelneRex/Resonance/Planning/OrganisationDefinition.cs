/*
 * Holds an organisation definition made of named hierarchies of nodes, plus a collection of such
 * definitions. The definition watches its hierarchy list: each hierarchy that is added gets its
 * Definition set to this definition. Any change to the list marks the definition as edited, and a
 * save clears that flag. Validation gathers issues from each hierarchy, then adds issues for node
 * names and hierarchy names that repeat anywhere in the definition. After properties are loaded
 * from XML or updated from another object, each hierarchy's link nodes are resolved again against
 * this definition.
 */
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Reporting;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Planning
{
    public class OrganisationDefinition : SerializationCollectionItem, IOrganization
    {
        public OrganisationDefinition()
        {
            // Assigning through the property setter subscribes the collection-change handler, so
            // hierarchies added later get their Definition back-reference.
            Hierarchies = new ObservableCollection<OrganisationHierarchy>();

            // Starts unedited; the flag is later set by list changes or by a hierarchy taking a
            // new top node, and cleared by PropogateSaveStatus.
            IsOrganizationHierarchyEditied = false;
        }

        public override Type GetParentCollectionType()
        {
            return null;
        }

        public OrganisationHierarchy GetHierarchy(string name)
        {
            // String == compares ordinally and case-sensitively; returns the first match or null,
            // since duplicate names are allowed here and only reported by ValidationIssues.
            return Hierarchies.Where(h => h.Name == name).FirstOrDefault();
        }

        private ObservableCollection<OrganisationHierarchy> _Hierarchies;
        [SerializorProperty("hS", PropogateSaveStatus = true)]
        public ObservableCollection<OrganisationHierarchy> Hierarchies
        {
            get
            {
                return _Hierarchies;
            }
            set
            {
                if (_Hierarchies == value)
                    return;

                // Unsubscribing the old collection stops its later changes from marking this
                // definition as edited.
                if (_Hierarchies != null)
                    _Hierarchies.CollectionChanged -= _Hierarchies_CollectionChanged;

                _Hierarchies = value;

                if (_Hierarchies != null)
                    _Hierarchies.CollectionChanged += _Hierarchies_CollectionChanged;

                RaisePropertyChanged("Hierarchies");
            }
        }
        void _Hierarchies_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add sets the back-reference; removed hierarchies keep their old Definition,
            // while every action, including Remove, Move and Reset, still propagates edit status,
            // revalidates and sets the edited flag.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (OrganisationHierarchy ch in e.NewItems)
                    ch.Definition = this;
            }
            PropogateEditStatus();
            ValidationStateChanged();
            IsOrganizationHierarchyEditied = true;
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public bool IsOrganizationHierarchyEditied
        {
            get;
            set;
        }

        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            // The edited flag is cleared only after the base save handling has run.
            IsOrganizationHierarchyEditied = false;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = new List<string>();
                foreach (var ch in _Hierarchies)
                {
                    issues.AddRange(ch.ValidationIssues);
                }

                // Node names are grouped across all hierarchies together, so a name such as
                // "Sales" used once in each of two hierarchies counts as one duplicate and yields
                // one issue, not two.
                var nodesWithDupNames = GetAllHierarchyNodes()
                    .GroupBy(node => node.Name)
                    .Where(nodeG => nodeG.Count() > 1)
                    .Select(nodeG => nodeG.Key)
                    .ToList();

                foreach (var dupNodeName in nodesWithDupNames)
                {
                    issues.Add(ValidationIssue.TheNodeNameIsUsedMoreThanOnceInThisOrganizationDefinition(dupNodeName));
                }

                // Any hierarchy name that repeats yields one issue, however many times it repeats.
                var hierarchiesWithDupNames = Hierarchies
                    .GroupBy(hA => hA.Name)
                    .Where(hAG => hAG.Count() > 1)
                    .Select(hAG => hAG.Key)
                    .ToList();

                foreach (var dupHierarchy in hierarchiesWithDupNames)
                {
                    issues.Add(ValidationIssue.TheHierarchyNameIsUsedMoreThanOnceInThisOrganizationDefinition(dupHierarchy));
                }

                return issues;
            }
        }

        /// <summary>
        /// Nodes are appended hierarchy by hierarchy in list order; a hierarchy without a top node
        /// adds nothing.
        /// </summary>
        public List<OrganisationHierarchyNode> GetAllHierarchyNodes()
        {
            var nodes = new List<OrganisationHierarchyNode>();
            foreach (var ch in Hierarchies)
            {
                ch.AddAllNodesToList(nodes);
            }
            return nodes;
        }

        public List<IOrganizationNode> GetAllNodes()
        {
            // Each node is upcast to IOrganizationNode so the list can serve the IOrganization
            // interface.
            return GetAllHierarchyNodes().Select<OrganisationHierarchyNode, IOrganizationNode>((OrganisationHierarchyNode node) => node).ToList();
        }

        public OrganisationHierarchyNode GetNode(Guid id)
        {
            // Hierarchies are searched in list order and the first match wins; null is returned
            // when no hierarchy has the id.
            foreach (var ch in Hierarchies)
            {
                var matchingNode = ch.GetNode(id);
                if (matchingNode != null)
                    return matchingNode;
            }
            return null;
        }

        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                // The base setter runs first so the loaded hierarchies exist before their link
                // nodes are resolved against this definition.
                base.PropertiesXML = value;
                foreach (var hierarchy in Hierarchies)
                {
                    hierarchy.SetLinkNodes(this);
                }
            }
        }

        public override void UpdateObject(ISerializor updateObject, SessionObjects cloud)
        {
            // The same step as the PropertiesXML setter: hierarchies replaced by the update must
            // have their link nodes resolved again.
            base.UpdateObject(updateObject, cloud);
            foreach (var hierarchy in Hierarchies)
            {
                hierarchy.SetLinkNodes(this);
            }
        }
    }

    public class OrganisationDefinitions : BaseSerializationCollection<OrganisationDefinition>, IOrganizations
    {
        public OrganisationDefinitions()
        {
            // A new collection always starts with one empty definition.
            Objects.Add(new OrganisationDefinition());
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = new List<string>();
                foreach (var ch in this)
                {
                    issues.AddRange(ch.ValidationIssues);
                }
                return issues;
            }
        }

        public void RaiseIsValidatedPropertyChangeEvent()
        {
            RaisePropertyChanged("IsValidationUpdateRequired");
        }
        public override void PropogateEditStatus(string propertyNameChanged)
        {
            // A change to IsValidationUpdateRequired is not passed on as an edit; every other
            // property name goes on to the base handling.
            if (!string.Equals(propertyNameChanged, "IsValidationUpdateRequired"))
            {
                base.PropogateEditStatus(propertyNameChanged);
            }
        }



        public override List<Type> Dependencies
        {
            get
            {
                // Adds the fulfillment-state flows and channel collections to the dependency types
                // reported by the base class.
                var deps = base.Dependencies;
                deps.Add(typeof(FulfillmentStateFlows));
                deps.Add(typeof(PelneRex.Resonance.Process.Interactions.Channels.Channels));
                return deps;
            }
        }
    }
}
