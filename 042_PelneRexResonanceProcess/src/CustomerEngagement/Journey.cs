/*
 * Models an engagement whiteboard: a named journey that holds a collection of engagement group
 * associations and a designer diagram. Adding or removing associations sets or clears their
 * Journey back-reference, then propagates edit status and raises a validation state change.
 * ResetID gives the journey and each association new IDs and updates the diagram so that it refers
 * to the new IDs. Validation combines the base issues, the name rules and each linked group's
 * issues, tagged with that group's name.
 */
using PelneRex.Resonance.Designer;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class Journey : SerializorBase
    {
        private ObservableCollection<EngagementGroupAssociation> _JourneyGroups;
        private DesignerDiagram _Diagram;

        public Journey()
        {
            // Assigning through the property instead of the field attaches the collection-changed
            // handler to the initial collection.
            this.JourneyGroups = new ObservableCollection<EngagementGroupAssociation>();
        }

        [SerializorProperty("jGS", PropogateSaveStatus = true)]
        public ObservableCollection<EngagementGroupAssociation> JourneyGroups
        {
            get
            {
                return _JourneyGroups;
            }

            set
            {
                if (_JourneyGroups == value)
                    return;

                // The handler moves to the new collection, so a replaced collection no longer
                // updates this journey. Items already in the new collection do not get their
                // Journey set by this step.
                if (_JourneyGroups != null)
                    _JourneyGroups.CollectionChanged -= _JourneyGroups_CollectionChanged;
                _JourneyGroups = value;
                if (_JourneyGroups != null)
                    _JourneyGroups.CollectionChanged += _JourneyGroups_CollectionChanged;

                RaisePropertyChanged("JourneyGroups");
            }
        }

        private void _JourneyGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove touch the back-reference; other actions, such as Replace or
            // Reset, leave each item's Journey as it was.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (EngagementGroupAssociation item in e.NewItems)
                {
                    item.Journey = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (EngagementGroupAssociation item in e.OldItems)
                {
                    item.Journey = null;
                }
            }

            PropogateEditStatus();
            ValidationStateChanged();
        }

        [SerializorProperty("dgm", PropogateSaveStatus = true)]
        public DesignerDiagram Diagram
        {
            get
            {
                return _Diagram;
            }

            set
            {
                if (_Diagram == value)
                    return;

                if (_Diagram != null)
                    UnmonitorChildObjectEditStatusEvents(_Diagram);

                _Diagram = value;

                if (_Diagram != null)
                    MonitorChildObjectEditStatusEvents(_Diagram);

                RaisePropertyChanged("Diagram");
            }
        }

        public override void ResetID()
        {
            base.ID = Guid.NewGuid();

            foreach(var group in _JourneyGroups)
            {
                // The old ID is captured before the reset so the diagram can swap it for the new
                // one. Without this step, diagram elements would keep pointing at the previous
                // IDs.
                var oldID = group.ID;
                group.ResetID();
                var newID = group.ID;

                if (this.Diagram != null)
                {
                    this.Diagram.UpdateObjectID(oldID, newID);
                }
            }
        }

        public override string TypeName => "Engagement Whiteboard";

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // Validation issues depend on Name, so a name change must refresh the validation
            // state.
            if (propertyName == nameof(Name))
            {
                this.ValidationStateChanged();
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> result = base.ValidationIssues;
                if (string.IsNullOrEmpty(this.Name))
                {
                    result.Add((string)ValidationIssue.TheEngagementWhiteboardRequiresAName());
                }
                else
                {
                    // Names of 1 to 100 characters pass; a 101-character name adds the length
                    // issue.
                    if (this.Name.Length > 100)
                    {
                        result.Add((string)ValidationIssue.TheEngagementWhiteboardNameMustBeAMaximumOf100Characters());
                    }
                }
                foreach (EngagementGroupAssociation group in _JourneyGroups)
                {
                    if (group != null && group.JourneyGroup != null)
                    {
                        var name = group.JourneyGroup.Name;
                        // Blank or whitespace-only group names fall back to a localized unnamed
                        // label. For example, an issue "X" from a group named "VIP" is reported as
                        // "[VIP] X".
                        if (string.IsNullOrWhiteSpace(name))
                        {
                            name = PelneRex.Shared.Globalization.Shared.UnnamedGroup;
                        }
                        foreach (var item in group.JourneyGroup.ValidationIssues)
                        {
                            result.Add($"[{name}] {item}");
                        }
                    }
                }
                return result;
            }
        }
    }
}
