/*
 * Carries the outcome of a single customer view lookup: the key and view ID that were looked up,
 * the events, and the attribute groups. The whole result is one unit. Paging is not supported, so
 * GetResultsForPage hands back the same instance for any page. The setters follow the
 * early-return-then-notify pattern used across these types.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.SingleView
{
    public class CustomerViewResult : SerializorBase, IClientJobResults
    {
        private string _customerViewKey;
        private Guid _customerViewID;
        private List<CustomerViewEvent> _events;
        private List<CustomerViewAttributeGroup> _attributeGroups;

        /// <summary>
        /// Both lists start empty so readers can iterate them without a null check even when
        /// nothing was found.
        /// </summary>
        public CustomerViewResult()
        {
            Events = new List<CustomerViewEvent>();
            AttributeGroups = new List<CustomerViewAttributeGroup>();
        }

        /// <summary>
        /// Ignores opsConnection and pageNumber: asking for page 3 returns this same object,
        /// matching IsPagingSupported being false.
        /// </summary>
        public IClientJobResults GetResultsForPage(
            string opsConnection,
            int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported
        {
            get { return false; }
        }

        [SerializorProperty("cvK")]
        public string CustomerViewKey
        {
            get
            {
                return _customerViewKey;
            }
            set
            {
                if (_customerViewKey == value)
                {
                    return;
                }
                _customerViewKey = value;
                RaisePropertyChanged(() => CustomerViewKey);
            }
        }

        [SerializorProperty("cvID")]
        public Guid CustomerViewID
        {
            get
            {
                return _customerViewID;
            }
            set
            {
                if (_customerViewID == value)
                {
                    return;
                }
                _customerViewID = value;
                RaisePropertyChanged(() => CustomerViewID);
            }
        }

        /// <summary>
        /// Replacing the list raises a change. Adding to or removing from the existing list does
        /// not, because the setter only sees a swap of reference.
        /// </summary>
        [SerializorProperty("evt")]
        public List<CustomerViewEvent> Events
        {
            get
            {
                return _events;
            }
            set
            {
                if (_events == value)
                {
                    return;
                }
                _events = value;
                RaisePropertyChanged(() => Events);
            }
        }

        [SerializorProperty("aGs")]
        public List<CustomerViewAttributeGroup> AttributeGroups
        {
            get
            {
                return _attributeGroups;
            }
            set
            {
                if (_attributeGroups == value)
                {
                    return;
                }
                _attributeGroups = value;
                RaisePropertyChanged(() => AttributeGroups);
            }
        }
    }
}
