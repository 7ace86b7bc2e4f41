/*
 * Holds one page of a customer view search: the view ID, the searched attribute group with its
 * rows, the page number and whether it is the last page. CustomerViewSearchJob fills every
 * property except TotalNumberPages. The client-job paging hooks are switched off, so each page
 * comes from a separate search.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.SingleView
{
    public class CustomerViewSearchResult : SerializorBase, IClientJobResults
    {
        private Guid _customerViewId;

        /// <summary>
        /// Starts at 1. CustomerViewSearchJob does not set it, so its results report a single page
        /// whatever the row count.
        /// </summary>
        private int _totalNumberPages = 1;

        private int _pageNumber = 1;

        private CustomerViewAttributeGroup _attributeGroup;

        /// <summary>
        /// False by default. The job copies it from the attribute group after the rows are added.
        /// </summary>
        private bool _isLastPage;

        /// <summary>
        /// Returns this same instance for any pageNumber; another page needs a new search with a
        /// different PageNumber in CustomerViewSearchArgs.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported
        {
            get { return false; }
        }

        [SerializorProperty("cvID")]
        public Guid CustomerViewID
        {
            get
            {
                return _customerViewId;
            }
            set
            {
                if (_customerViewId == value)
                {
                    return;
                }
                _customerViewId = value;
                RaisePropertyChanged(() => CustomerViewID);
            }
        }

        [SerializorProperty("aGs")]
        public CustomerViewAttributeGroup AttributeGroup
        {
            get
            {
                return _attributeGroup;
            }
            set
            {
                if (_attributeGroup == value)
                {
                    return;
                }
                _attributeGroup = value;
                RaisePropertyChanged(() => AttributeGroup);
            }
        }

        [SerializorProperty("tNP")]
        public int TotalNumberPages
        {
            get
            {
                return _totalNumberPages;
            }
            set
            {
                if (_totalNumberPages == value)
                {
                    return;
                }
                _totalNumberPages = value;
                RaisePropertyChanged(() => TotalNumberPages);
            }
        }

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

        [SerializorProperty("iLP")]
        public bool IsLastPage
        {
            get
            {
                return _isLastPage;
            }
            set
            {
                if (_isLastPage == value)
                {
                    return;
                }
                _isLastPage = value;
                RaisePropertyChanged(() => IsLastPage);
            }
        }
    }
}
