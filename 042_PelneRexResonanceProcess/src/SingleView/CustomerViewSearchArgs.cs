/*
 * Holds the parameters of a customer view search: which attribute group to search, the filters,
 * whether they combine with AND or OR, and paging settings. CustomerViewSearchDefinition carries
 * one instance to CustomerViewSearchJob. The job uses AttributeGroupID to pick the group, copies
 * PageNumber into the result and passes the whole object to the group's AddResultRows.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.SingleView
{
    public class CustomerViewSearchArgs : SerializorBase
    {
        private Guid _attributeGroupID;
        private DecisionRuleAndOr _andOrMode;
        private List<AttributeFilter> _filters;
        private bool _isPaginationRequired;
        private int _pageNumber;
        private int? _pageSize;

        /// <summary>
        /// Defaults are an empty filter list, page 1 and AND mode; PageSize stays null and
        /// IsPaginationRequired false until set. Page and mode are written to their fields
        /// directly, so they raise no notification here, while Filters goes through its setter and
        /// does.
        /// </summary>
        public CustomerViewSearchArgs()
        {
            Filters = new List<AttributeFilter>();
            _pageNumber = 1;
            _andOrMode = DecisionRuleAndOr.And;
            
        }

        /// <summary>
        /// Must match the ID of one of the view's attribute groups, otherwise the search job throws
        /// SearchableAttributeGroupNotFound.
        /// </summary>
        [SerializorProperty("agID")]
        public Guid AttributeGroupID
        {
            get
            {
                return _attributeGroupID;
            }
            set
            {
                if (_attributeGroupID == value)
                {
                    return;
                }
                _attributeGroupID = value;
                RaisePropertyChanged(() => AttributeGroupID);
            }
        }

        [SerializorProperty("aOM")]
        public DecisionRuleAndOr AndOrMode
        {
            get
            {
                return _andOrMode;
            }
            set
            {
                if (_andOrMode == value)
                {
                    return;
                }
                _andOrMode = value;
                RaisePropertyChanged(()=>AndOrMode);
            }
        }

        [SerializorProperty("filt")]
        public List<AttributeFilter> Filters
        {
            get
            {
                return _filters;
            }
            set
            {
                if (_filters == value)
                {
                    return;
                }
                _filters = value;
                RaisePropertyChanged(() => Filters);
            }
        }

        [SerializorProperty("isPgR")]
        public bool IsPaginationRequired
        {
            get
            {
                return _isPaginationRequired;
            }
            set
            {
                if (_isPaginationRequired == value)
                {
                    return;
                }
                _isPaginationRequired = value;
                RaisePropertyChanged(() => IsPaginationRequired);
            }
        }


        /// <summary>
        /// No range check here: zero or negative page numbers are stored as given.
        /// </summary>
        [SerializorProperty("pNum")]
        public int PageNumber
        {
            get
            {
                return _pageNumber;
            }
            set
            {
                if (_pageNumber == value)
                {
                    return;
                }
                _pageNumber = value;
                RaisePropertyChanged(() => PageNumber);
            }
        }

        /// <summary>
        /// Nullable so that no size given differs from a size. The setter treats two nulls as equal
        /// and returns early, while null against 50 counts as a change.
        /// </summary>
        [SerializorProperty("pSize")]
        public int? PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                if (_pageSize == value)
                {
                    return;
                }
                _pageSize = value;
                RaisePropertyChanged(() => PageSize);
            }
        }
        
    }
}
