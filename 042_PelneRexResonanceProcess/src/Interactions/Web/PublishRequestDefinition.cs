/*
 * Holds the settings for one publish-to-web request and acts as the job definition that produces a
 * PublishRequestJob. The publish target is identified by FileID, which can be set directly or
 * copied from the PublishableObject setter's argument. The destination fields are a page name, a
 * site map and a folder, and preview parameters go with them. Each property marked with
 * SerializorProperty raises a change notification through the base class, but only when its value
 * actually changes. ValidationIssues checks these settings against the chosen ObjectToPublishType
 * before the job is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class PublishRequestDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _fileID;
        private Guid? _subContextID;
        private IPublishable _publishableObject;
        private string _webPageName;
        private Guid? _webSiteMapID;
        private Guid? _publishFolderID;
        private PublishObjectType _objectToPublishType;
        private List<PreviewParameter> _previewParameters;

        /// <summary>
        /// Defaults the type to WebPage, so a new definition fails validation until
        /// DestinationFileName is given. The preview list starts empty rather than null.
        /// </summary>
        public PublishRequestDefinition()
        {
            Description = PelneRex.Shared.Globalization.Shared.PublishesLandingPageToSelectedLocation;
            ObjectToPublishType = PublishObjectType.WebPage;
            _previewParameters = new List<PreviewParameter>();
        }

        [SerializorProperty("fID")]
        public Guid FileID
        {
            get
            {
                return _fileID;
            }
            set
            {
                // Returning early on an equal value stops a change notification from firing when
                // nothing changed; the other setters here follow the same pattern.
                if (_fileID == value) return;
                _fileID = value;
                RaisePropertyChanged("FileID");
            }
        }

        [SerializorProperty("sCtxID")]
        public Guid? SubContextID
        {
            get
            {
                return _subContextID;
            }
            set
            {
                if (_subContextID == value) return;
                _subContextID = value;
                RaisePropertyChanged("SubContextID");
            }
        }

        /// <summary>
        /// This property has no SerializorProperty attribute and raises no change notification
        /// itself. Setting it to a non-null object copies that object's ID into FileID, and that
        /// assignment does raise a notification; setting it to null leaves FileID as it was.
        /// </summary>
        public IPublishable PublishableObject
        {
            get
            {
                return _publishableObject;
            }
            set
            {
                if (_publishableObject == value) return;
                _publishableObject = value;
                if (_publishableObject != null)
                {
                    this.FileID = _publishableObject.ID;
                }
            }
        }

        [SerializorProperty("dFN")]
        public string DestinationFileName
        {
            get
            {
                return _webPageName;
            }
            set
            {
                if (_webPageName == value) return;
                _webPageName = value;
                RaisePropertyChanged("DestinationFileName");
            }
        }

        [SerializorProperty("siteID")]
        public Guid? WebSiteMapID
        {
            get
            {
                return _webSiteMapID;
            }
            set
            {
                if (_webSiteMapID == value) return;
                _webSiteMapID = value;
                RaisePropertyChanged("WebSiteMapID");
            }
        }

        [SerializorProperty("pBF")]
        public Guid? PublishFolderID
        {
            get
            {
                return _publishFolderID;
            }
            set
            {
                if (_publishFolderID == value) return;
                _publishFolderID = value;
                RaisePropertyChanged("PublishFolderID");
            }
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Grants permission for every context and user, with an empty message.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = String.Empty;
            return true;
        }

        [SerializorProperty("oPT")]
        public PublishObjectType ObjectToPublishType
        {
            get
            {
                return _objectToPublishType;
            }
            set
            {
                if (_objectToPublishType == value) return;
                _objectToPublishType = value;
                RaisePropertyChanged("ObjectToPublishType");
            }
        }

        [SerializorProperty("pPs")]
        public List<PreviewParameter> PreviewParameters
        {
            get
            {
                return _previewParameters;
            }
            // The equality check compares list references, so assigning a different list with the
            // same contents still raises a notification.
            set
            {
                if (_previewParameters == value) return;
                _previewParameters = value;
                RaisePropertyChanged("PreviewParameters");
            }
        }

        public bool? GDAOverride_IsDirectPublish { get; set; }
        public string GDAOverride_GoalName { get; set; }
        public int? Override_PageHistoryID { get; set; }

        /// <summary>
        /// The job receives this same definition instance, so any later change to this object is
        /// visible to the job.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new PublishRequestJob()
            {
                Definition = this
            };
        }

        public int DaysLifetime
        {
            get
            {
                return 30;
            }
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public string JobType
        {
            get
            {
                return "Publish to web";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Publishes file assets to a web site";
            }
        }

        /// <summary>
        /// Starts from the base class's issues and adds to that list. WebPage requires a non-blank
        /// name with no listed characters. RealtimeContent, MessageList, EngagementGroup and Rule
        /// skip the site and folder check; every other type needs both. A missing site is reported
        /// alone; the folder issue appears only once a site is set.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (_objectToPublishType == PublishObjectType.WebPage)
                {
                    // A whitespace-only name such as "  " is reported here, and
                    // HasIllegalCharacters adds nothing for it because spaces are not in its list.
                    if (String.IsNullOrWhiteSpace(_webPageName))
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseProvideAFileName());
                    }
                    if (HasIllegalCharacters(_webPageName))
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.TheFileNameContainsIllegalCharacters());
                    }
                }
                else if (_objectToPublishType != PublishObjectType.RealtimeContent
                    && _objectToPublishType != PublishObjectType.MessageList
                    && _objectToPublishType != PublishObjectType.EngagementGroup
                    && _objectToPublishType != PublishObjectType.Rule)
                {
                    if (!_webSiteMapID.HasValue)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseProvideAWebPublishSiteOrFolder());
                    }
                    else if (!_publishFolderID.HasValue)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseProvideAWebPublishFolder());
                    }
                }
                else if (_objectToPublishType == PublishObjectType.EngagementGroup &&
                    _publishableObject != null &&
                    _publishableObject is CustomerEngagement.EngagementGroup)
                {
                    // A missing filter and an invalid filter exclude each other, so at most one
                    // filter issue is added.
                    if ((_publishableObject as CustomerEngagement.EngagementGroup).InboundMembershipFilter == null)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.NoInboundMembershipFilterHasBeenConfigured());
                    }
                    else if (!(_publishableObject as CustomerEngagement.EngagementGroup).InboundMembershipFilter.IsValid)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.TheInboundMembershipFilterIsInvalid());
                    }
                }
                return issues;
            }
        }

        /// <summary>
        /// Returns true when the given name contains any character from the list. For example,
        /// "offer(2)" returns true because of "(", while "offer-2" returns false. A null argument
        /// returns false.
        /// </summary>
        private bool HasIllegalCharacters(string folderPath)
        {
            char[] list = new char[]
                {
                    '(', ')', '[', ']', '{', '}', '!', '@', '#', '$', '&', '*', '+', '<', '>', ',', '?', '|', '~', '%', '^', '=', ';', ':', '"', '\'', '`' // open-bracket, close-bracket, exclamation, at-symbol, hash, dollar, ampersand, asterisk, plus, less-than, greater-than, comma, question-mark, pipe, tilde, percent, caret, equals, semi-colon, colon, double-quote, single-quote, grave-accent
                };
            if (folderPath != null && folderPath.IndexOfAny(list) >= 0)
            {
                return true;
            }
            return false;
        }
    }
}
