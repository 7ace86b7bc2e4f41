/*
 * Holds a list of engagement groups as a decision attribute and turns it into cache XML, a
 * readable criterion description and ordered ID lists. Both the collection's change handler and
 * the property setter refresh CriterionDescription, so the description tracks edits to the list
 * and replacement of the whole list. BuildEngagementGroupList and BuildEngagementGroupFileList
 * walk the same groups but collect different identifiers: publish IDs for the first, storage IDs
 * for the second. Each places exclusion groups ahead of the group that excludes them.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process;
using PelneRex.Shared.Storage;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Decisions;
using System.Xml.Linq;
using System.Collections.Specialized;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class DecisionAttributeEngagementGroup : DecisionAttributeBase
    {
        #region Constructors
        /// <summary>
        /// Assigned through the property so the collection-changed handler is attached from the
        /// start.
        /// </summary>
        public DecisionAttributeEngagementGroup()
        {
            this.EngagementGroups = new ObservableCollection<EngagementGroup>();
        }
        #endregion

        #region Fields
        private ObservableCollection<EngagementGroup> _EngagementGroups;
        #endregion

        /// <summary>
        /// Writes one Val element per group in collection order, each holding that group's
        /// PublishID.
        /// </summary>
        protected override void AddCacheXML(System.Xml.Linq.XElement attributeElement)
        {
            foreach (var eg in this._EngagementGroups)
            {
                attributeElement.Add(new XElement("Val", eg.PublishID.ToString()));
            }
        }

        /// <summary>
        /// The clone gets a new collection holding the same EngagementGroup objects. Adding or
        /// removing groups on the clone leaves the original list alone, while the groups themselves
        /// are shared.
        /// </summary>
        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeEngagementGroup
            {
                EngagementGroups = new ObservableCollection<EngagementGroup>(this.EngagementGroups),
            };
        }

        #region Properties
        [SerializorProperty("eGrp", IsDynamic = true, AssumeAlwaysDynamic = true)]
        public ObservableCollection<EngagementGroup> EngagementGroups
        {
            get
            {
                return _EngagementGroups;
            }
            set
            {
                // Unhooks the old collection and hooks the new one, so only the current list
                // raises description updates.
                if (_EngagementGroups != value)
                {
                    if (_EngagementGroups != null)
                    {
                        _EngagementGroups.CollectionChanged -= _EngagementGroups_CollectionChanged;
                    }
                    _EngagementGroups = value;
                    this.RaisePropertyChanged("EngagementGroups");
                    if (_EngagementGroups != null)
                    {
                        _EngagementGroups.CollectionChanged += _EngagementGroups_CollectionChanged;
                    }

                    this.RaisePropertyChanged(this, "CriterionDescription");
                }
            }
        }

        public override string CriterionDescription
        {
            get
            {
                // With no groups, the attribute's Name is shown. One or two groups are named in
                // full. Beyond two, only the first is named, with a count of the rest: groups
                // Gold, Silver and Bronze give "Is in engagement group Gold or 2 other groups".
                if (_EngagementGroups == null || !_EngagementGroups.Any())
                {
                    return this.Name;
                }

                if (_EngagementGroups.Count == 1)
                {
                    return "Is in engagement group " + _EngagementGroups[0].Name;
                }
                else if (_EngagementGroups.Count == 2)
                {
                    return "Is in engagement group " + _EngagementGroups[0].Name + " or " + _EngagementGroups[1].Name;
                }

                return "Is in engagement group "
                    + _EngagementGroups[0].Name + " or " + (_EngagementGroups.Count - 1) + " other groups";
            }
        }
        #endregion

        #region Events handling
        private void _EngagementGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.RaisePropertyChanged(this, "CriterionDescription");
        }
        #endregion

        #region IDecisionAttribute Members
        public override FactoryItemType ItemType
        {
            get
            {
                return FactoryItemType.EngagementGroup;
            }
        }

        /// <summary>
        /// Adds each group's PublishID once, then inserts each exclusion group's PublishID directly
        /// before it. Tracing an empty list with group B excluding C: B is appended, giving [B],
        /// then C is inserted at B's index, giving [C, B]. IDs already present are neither repeated
        /// nor moved, and exclusion entries with a null Group are skipped.
        /// </summary>
        public override void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            if (this._EngagementGroups != null)
            {
                foreach (EngagementGroup eg in this.EngagementGroups)
                {
                    if (!engagementGroupIDs.Contains(eg.PublishID))
                    {
                        engagementGroupIDs.Add(eg.PublishID);
                    }

                    if (eg.ExcludeGroups == null)
                        continue;

                    foreach (OrderableEngagementGroup exeg in eg.ExcludeGroups)
                    {
                        if (exeg.Group != null)
                        {
                            // need to get the first index of where it was inserted for :NOT scenario
                            if (!engagementGroupIDs.Contains(exeg.Group.PublishID))
                            {
                                // IndexOf looks up eg's PublishID, which was added or already
                                // present just above, so the index is never -1.
                                engagementGroupIDs.Insert(engagementGroupIDs.IndexOf(eg.PublishID), exeg.Group.PublishID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as BuildEngagementGroupList but over storage IDs, giving the file list the
        /// same exclusion-first order.
        /// </summary>
        public override void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            if (_EngagementGroups != null)
            {
                foreach (EngagementGroup eg in this.EngagementGroups)
                {
                    if (!fileIDs.Contains(eg.ID))
                    {
                        fileIDs.Add(eg.ID);
                    }

                    if (eg.ExcludeGroups == null)
                        continue;

                    foreach (OrderableEngagementGroup exeg in eg.ExcludeGroups)
                    {
                        if (exeg.Group != null)
                        {
                            // need to get the first index of where it was inserted for :NOT scenario
                            if (!fileIDs.Contains(exeg.Group.ID))
                            {
                                fileIDs.Insert(fileIDs.IndexOf(eg.ID), exeg.Group.ID);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
