/*
 * Models a short user or system message with recipients, file attachments and an optional image,
 * and stores, searches and deletes these messages. PulseMessage is the data-contract form that
 * callers fill in, and PulseMessages is the stored row. PulseMessageHelper converts between the
 * two, packing recipients and attachments into small XML strings on the way in and parsing them
 * back on the way out. Posting writes the row to the audit database first, then sends event
 * notifications through the operational database. Searching builds a parameterised SQL WHERE
 * clause from criteria. The result can then be filtered by folder read access on the attached
 * files.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Security;
using PelneRex.Shared.Storage;
using File = PelneRex.Shared.DataModels.Client.File;
using PelneRex.Shared.Events;
using System.Text;
using System.IO;

namespace PelneRex.Shared.Audit
{
    /// <summary>
    /// Bindable message object whose setters raise change notifications. Fields carry explicit
    /// DataMember names, so renaming a field keeps its serialized form, but changing a Name breaks
    /// existing data.
    /// </summary>
    [DataContract]
    public class PulseMessage : PersistanceObjectBase
    {
        /// <summary>
        /// Holds the timestamp in UTC. Callers read and write it only through LocalTimestamp, which
        /// converts in both directions.
        /// </summary>
        [DataMember(Name = "universalTimestamp")]
        private DateTime _universalTimestamp;
        /// <summary>
        /// Starts both collections empty rather than null, so posting can enumerate
        /// PulseAttachments without a null check. DataContractSerializer does not run constructors,
        /// so after deserialization these values come only from the data.
        /// </summary>
        public PulseMessage()
        {
            _pulseAttachments = new ObservableCollection<PulseAttachment>();
            _recipientUserNames = new ObservableCollection<String>();
            IsSystemGenerated = false;
            IsPrivate = false;
            IsReply = false;
            MessageID = 0;
            MessageThreadID = 0;
            IsClusterMessage = false;
            _hasImageAttachment = false;
        }

        /// <summary>
        /// For example, assigning a local 14:00 in a zone at UTC+2 stores 12:00 UTC, and reading it
        /// back gives 14:00 again.
        /// </summary>
        public DateTime LocalTimestamp
        {
            get { return _universalTimestamp.ToLocalTime(); }
            set { _universalTimestamp = value.ToUniversalTime(); }
        }


        [DataMember(Name = "_PulseAttachments")]
        ObservableCollection<PulseAttachment> _pulseAttachments;

        /// <summary>
        /// Gets or sets the Attachments.
        /// </summary>
        public ObservableCollection<PulseAttachment> PulseAttachments
        {
            get { return _pulseAttachments; }
            // The check compares references, so assigning a different collection with the same
            // items still replaces it and raises the notification.
            set
            {
                if (_pulseAttachments == value)
                    return;

                _pulseAttachments = value;
                RaisePropertyChanged("PulseAttachments");
            }
        }

        [DataMember(Name = "_RecipientUserNames")]
        ObservableCollection<String> _recipientUserNames;

        /// <summary>
        /// Gets or sets the RecipientUserNames.
        /// </summary>
        public ObservableCollection<String> RecipientUserNames
        {
            get { return _recipientUserNames; }
            set
            {
                if (_recipientUserNames == value)
                    return;

                _recipientUserNames = value;
                RaisePropertyChanged("RecipientUserNames");
            }
        }
        [DataMember(Name = "_SenderUserName")]
        string _senderUserName;

        /// <summary>
        /// Gets or sets the SenderUserName
        /// </summary>
        public string SenderUserName
        {
            get { return _senderUserName; }
            set
            {
                // String equality is by value, so assigning the same text again raises no
                // notification. The other scalar setters below follow the same pattern.
                if (_senderUserName == value) return;

                _senderUserName = value;
                RaisePropertyChanged("SenderUserName");
            }
        }

        [DataMember(Name = "_IsPrivate")]
        bool _isPrivate;

        /// <summary>
        /// Gets or sets the IsPrivate
        /// </summary>
        public bool IsPrivate
        {
            get { return _isPrivate; }
            set
            {
                if (_isPrivate == value) return;

                _isPrivate = value;
                RaisePropertyChanged("IsPrivate");
            }
        }

        [DataMember(Name = "_IsReply")]
        bool _isReply;

        /// <summary>
        /// Gets or sets the IsReply
        /// </summary>
        public bool IsReply
        {
            get { return _isReply; }
            set
            {
                if (_isReply == value) return;

                _isReply = value;
                RaisePropertyChanged("IsReply");
            }
        }

        [DataMember(Name = "_ReplyToUserName")]
        string _replyToUserName;

        /// <summary>
        /// Gets or sets the ReplyToUserName.
        /// </summary>
        public string ReplyToUserName
        {
            get { return _replyToUserName; }
            set
            {
                if (_replyToUserName == value) return;

                _replyToUserName = value;
                RaisePropertyChanged("ReplyToUserName");
            }
        }

        [DataMember(Name = "_Message")]
        string _message;

        /// <summary>
        /// Gets or sets the Message.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message == value) return;

                _message = value;
                RaisePropertyChanged("Message");
            }
        }

        [DataMember(Name = "_IsSystemGenerated")]
        bool _isSystemGenerated;

        /// <summary>
        /// Gets or sets the IsSystemGenerated
        /// </summary>
        public bool IsSystemGenerated
        {
            get { return _isSystemGenerated; }
            set
            {
                if (_isSystemGenerated == value) return;

                _isSystemGenerated = value;
                RaisePropertyChanged("IsSystemGenerated");
            }
        }

        /// <summary>
        /// Stays 0 until the message is loaded from the database, where the stored row's generated
        /// ID is copied in.
        /// </summary>
        [DataMember(Name = "_MessageID")]
        int _messageID;

        public int MessageID
        {
            get { return _messageID; }
            set
            {
                if (_messageID == value) return;

                _messageID = value;
                RaisePropertyChanged("MessageID");
            }
        }


        /// <summary>
        /// A value of 0 marks a message that starts a new thread. On posting, such a message gets
        /// its own MessageID as its thread ID.
        /// </summary>
        [DataMember(Name = "_MessageThreadID")]
        int _messageThreadID;

        public int MessageThreadID
        {
            get { return _messageThreadID; }
            set
            {
                if (_messageThreadID == value) return;

                _messageThreadID = value;
                RaisePropertyChanged("MessageThreadID");
            }
        }


        [DataMember(Name = "_IsClusterMessage")]
        bool _isClusterMessage;

        public bool IsClusterMessage
        {
            get { return _isClusterMessage; }
            set
            {
                if (_isClusterMessage == value) return;

                _isClusterMessage = value;
                RaisePropertyChanged("IsClusterMessage");
            }

        }

        /// <summary>
        /// Gets or sets the ActivationDate.
        /// </summary>
        [DataMember(Name = "_ActivationDate")]
        DateTime? _activationDate;

        public DateTime? ActivationDate
        {
            get { return _activationDate; }
            set
            {
                if (_activationDate == value) return;

                _activationDate = value;
                RaisePropertyChanged("ActivationDate");
            }
        }

        /// <summary>
        /// Gets or sets the ExpirationDate.
        /// </summary>
        [DataMember(Name = "_ExpirationDate")]
        DateTime? _expirationDate;

        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                if (_expirationDate == value) return;

                _expirationDate = value;
                RaisePropertyChanged("ExpirationDate");
            }
        }

        /// <summary>
        /// Also set directly by the ImageAttachment setter, bypassing this property's own setter.
        /// </summary>
        [DataMember(Name = "_HasImageAttachment")]
        bool _hasImageAttachment;

        public bool HasImageAttachment
        {
            get { return _hasImageAttachment; }
            set
            {
                if (_hasImageAttachment == value) return;
                _hasImageAttachment = value;
                RaisePropertyChanged("HasImageAttachment");
            }
        }

        /// <summary>
        /// Serialized image bytes. Posting stores them only when HasImageAttachment is also true
        /// and the array is non-empty.
        /// </summary>
        [DataMember(Name = "_ImageArray")]
        byte[] _imageArray;

        public byte[] ImageArray
        {
            get { return _imageArray; }
            // Unlike the other setters, this one raises no change notification and does not touch
            // HasImageAttachment.
            set
            {
                _imageArray = value;
            }
        }

        // Transient
        Object _image;

        /// <summary>
        /// Gets or sets the image attachment.
        /// </summary>
        public Object ImageAttachment
        {
            get
            {
                return _image;
            }
            // The image object has no DataMember, so it is not serialized. Setting it keeps the
            // flag in step: null clears HasImageAttachment and any object sets it, and both
            // properties raise notifications.
            set
            {
                _image = value;
                if (value == null)
                {
                    _hasImageAttachment = false;
                }
                else
                {
                    _hasImageAttachment = true;
                }

                RaisePropertyChanged("ImageAttachment");
                RaisePropertyChanged("HasImageAttachment");
            }
        }
    }

    /// <summary>
    /// Refers to a stored file by object ID. A null VersionControlID means "latest", which posting
    /// replaces with the file's current version ID.
    /// </summary>
    [DataContract]
    public class PulseAttachment
    {
        [DataMember]
        public Guid ObjectID { get; set; }

        [DataMember]
        public Guid? VersionControlID { get; set; }
    }

    /// <summary>
    /// Static entry points for posting, replying, deleting and searching messages. Each public
    /// method logs any exception as a business error and rethrows it, so callers still see the
    /// failure.
    /// </summary>
    public static class PulseMessageHelper
    {
        /// <summary>
        /// Posts the pulse message.
        /// </summary>
        public static void PostPulseMessage(ConnectionStrings connectionStrings, IAuditItem auditItem)
        {
            // Adapter for audit items: a null message from the item means nothing is posted and no
            // error is raised.
            try
            {
                PulseMessage pulse = auditItem.GetPulseMessage();
                if (pulse != null)
                {
                    // Messages that arrive through an audit item are always marked as system
                    // generated, whatever the item set.
                    pulse.IsSystemGenerated = true;
                    PostPulseMessage(connectionStrings, pulse);
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Posts the pulse message.
        /// </summary>
        public static void PostPulseMessage(ConnectionStrings connectionStrings, PulseMessage pulse)
        {
            // Does three things in order: normalises the message, saves it to the audit database,
            // and sends notifications. A failure in notifications therefore leaves the saved row
            // in place.
            try
            {
                // Overwrites any timestamp the caller set, so the stored time is always the moment
                // of posting.
                pulse.LocalTimestamp = DateTime.Now;
                // A reply with no explicit target falls back to the first recipient. For
                // recipients ["u1","u2"], ReplyToUserName becomes "u1".
                if (pulse.IsReply && string.IsNullOrEmpty(pulse.ReplyToUserName)
                    && pulse.RecipientUserNames != null
                    && pulse.RecipientUserNames.Count > 0)
                {
                    pulse.ReplyToUserName = pulse.RecipientUserNames.First();
                }

                //the pulse message can't be greater than 500 characters.
                if (pulse.Message.Length > 500)
                {
                    // Truncation changes the caller's object too, because Message is reassigned on
                    // the passed-in instance. A 620-character text keeps characters 0 through 499.
                    pulse.Message = pulse.Message.Substring(0, 500);
                }

                // Now record the pulse in the logging DB.
                var newMessage = new PulseMessages
                {
                    IsPrivate = pulse.IsPrivate,
                    IsReply = pulse.IsReply,
                    Message = (pulse.Message),
                    SenderUserName = (pulse.SenderUserName),
                    PulseTimestamp = pulse.LocalTimestamp.ToUniversalTime(),
                    IsSystemGenerated = pulse.IsSystemGenerated,
                    ReplyToUserName = pulse.ReplyToUserName,
                    MessageThreadId = pulse.MessageThreadID,
                    HasImageAttachment = pulse.HasImageAttachment && pulse.ImageArray != null && pulse.ImageArray.Any(),
                    ImageAttachment = (pulse.HasImageAttachment && pulse.ImageArray != null && pulse.ImageArray.Any()) ? pulse.ImageArray : null
                };
                // Attachments
                var attachElement = new XElement("att");
                // Operational storage is used to look up each attached file and the users who
                // created or modified it.
                StorageDataContext databaseContext = new StorageDataContext(connectionStrings.OperationDatabase);
                // Caches the file and its users per object ID, so the later notification loop can
                // reuse them without querying again.
                var auditFileDetails = new Dictionary<Guid, FileUserDetails>();
                foreach (var attach in pulse.PulseAttachments)
                {
                    // The out parameter is null when the object is not found. Such attachments are
                    // left out of the stored XML and get no related-object notifications.
                    List<string> usersWhoCreatedOrModifiedTheFile = databaseContext.GetUsersCreatedOrModifiedObject(attach.ObjectID, out var file);
                    if (file != null)
                    {
                        // If the same object ID is attached twice, the dictionary keeps the last
                        // lookup, but both "a" elements are still written.
                        auditFileDetails[attach.ObjectID] = new FileUserDetails
                        {
                            File = file,
                            Users = usersWhoCreatedOrModifiedTheFile
                        };
                        var assElement = new XElement("a");
                        assElement.SetAttributeValue("i", attach.ObjectID.ToString());
                        assElement.SetAttributeValue("t", file.Type);
                        // Fills in the caller's attachment object, so after posting the instance
                        // records the exact version that was stored.
                        if (!attach.VersionControlID.HasValue)
                        {
                            // Grab the latest version
                            attach.VersionControlID = file.VersionControlID;
                        }
                        // Each element ends up as <a i="objectId" t="fileType" v="versionId"/>.
                        // GetPulseMessage reads back only i and v.
                        assElement.SetAttributeValue("v", attach.VersionControlID.Value.ToString());

                        attachElement.Add(assElement);
                    }
                }
                // Stored as XML such as <att><a .../><a .../></att>. With no resolvable
                // attachments it is the empty element <att />.
                newMessage.FileAttachments = attachElement.ToString(SaveOptions.None);

                // Recipients.
                var counterElement = new XElement("rns");
                // Null or empty recipient lists both produce <rns />. Two recipients produce
                // <rns><rn n="u1"/><rn n="u2"/></rns>, which the search code queries through the
                // rn/@n path.
                if (pulse.RecipientUserNames != null)
                {
                    if (pulse.RecipientUserNames.Count > 0)
                    {
                        foreach (var r in pulse.RecipientUserNames)
                        {
                            var recElement = new XElement("rn");
                            recElement.SetAttributeValue("n", r);
                            counterElement.Add(recElement);
                        }
                    }
                }
                newMessage.RecipientUserNames = counterElement.ToString(SaveOptions.None);

                // The row must be saved before the thread check, because the generated MessageId
                // only exists after the first SaveChanges.
                using (var context = ContextHelper.GetClientAuditContext(connectionStrings.AuditDatabase))
                {
                    context.PulseMessages.Add(newMessage);
                    context.SaveChanges();
                    // For example, a new origin message saved with ID 42 gets thread ID 42 in a
                    // second save. A reply posted through PostReply already carries 42, so it
                    // skips this step.
                    if (newMessage.MessageThreadId == 0)
                    {
                        //if this is an origin pulse message (not reply to other message), set the message thread id, which is used to tell origin pulse and its replied messages.
                        newMessage.MessageThreadId = newMessage.MessageId;
                        context.SaveChanges();
                    }
                }

                // PUBLISH THE MESSAGE TO USERS
                using (var operationalContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    // Turns user names into user IDs for the notification targets.
                    var securityContext = new SecurityCoreContext(operationalContext);

                    // A reply notifies only the ReplyToUserName user, even when RecipientUserNames
                    // lists more people.
                    if (pulse.IsReply)
                    {
                        EventNotification pulseRecepientNotification = new EventNotification
                        {
                            Description = pulse.Message,
                            EventName = "Pulse - Direct receipt",
                            Subject = pulse.SenderUserName + " has replied to your pulse",
                            NotifyingUserID = securityContext.GetUserIDForUserName(pulse.ReplyToUserName)

                        };
                        pulseRecepientNotification.Details.Add("Sender", pulse.SenderUserName);
                        pulseRecepientNotification.Details.Add("Date sent", pulse.LocalTimestamp.ToShortDateString());
                        pulseRecepientNotification.Details.Add("Time sent", pulse.LocalTimestamp.ToShortTimeString());
                        pulseRecepientNotification.Details.Add("Server", Environment.MachineName);
                        EventHelper.AddNewEventNotification(operationalContext, pulseRecepientNotification, connectionStrings);
                    }
                    else
                    {
                        // A non-reply sends one "new pulse" notification per listed recipient.
                        if (pulse.RecipientUserNames != null)
                        {
                            foreach (var recpient in pulse.RecipientUserNames)
                            {
                                EventNotification pulseRecepientNotification = new EventNotification
                                {
                                    Description = pulse.Message,
                                    EventName = "Pulse - Direct receipt",
                                    Subject = pulse.SenderUserName + " has sent you a new pulse",
                                    NotifyingUserID = securityContext.GetUserIDForUserName(recpient)

                                };
                                pulseRecepientNotification.Details.Add("Sender", pulse.SenderUserName);
                                pulseRecepientNotification.Details.Add("Date sent", pulse.LocalTimestamp.ToShortDateString());
                                pulseRecepientNotification.Details.Add("Time sent", pulse.LocalTimestamp.ToShortTimeString());
                                pulseRecepientNotification.Details.Add("Server", Environment.MachineName);
                                EventHelper.AddNewEventNotification(operationalContext, pulseRecepientNotification, connectionStrings);
                            }
                        }
                    }

                    // Notify users who have worked with this file previously.
                    foreach (var attach in pulse.PulseAttachments)
                    {
                        // Attachments whose lookup failed are not in the dictionary, so they are
                        // skipped here.
                        if (auditFileDetails.ContainsKey(attach.ObjectID))
                        {
                            FileUserDetails objectDetails = auditFileDetails[attach.ObjectID];
                            if (objectDetails.Users != null && objectDetails.File != null)
                            {
                                foreach (string user in objectDetails.Users)
                                {
                                    // The sender is never notified about their own message. A
                                    // recipient who also worked on the file gets both a direct
                                    // notification and a related-object one.
                                    if (user != pulse.SenderUserName)
                                    {
                                        EventNotification related = new EventNotification
                                        {
                                            Description = pulse.Message,
                                            EventName = "Pulse - Related object",
                                            Subject = string.Format($"Pulse received relating to an object you have worked with", pulse.SenderUserName),
                                            NotifyingUserID = securityContext.GetUserIDForUserName(user)
                                        };
                                        related.Details.Add("Sender", pulse.SenderUserName);
                                        related.Details.Add("File name", objectDetails.File.Name);
                                        related.Details.Add("File type", objectDetails.File.Type);
                                        related.Details.Add("Date sent", pulse.LocalTimestamp.ToShortDateString());
                                        related.Details.Add("Time sent", pulse.LocalTimestamp.ToShortTimeString());
                                        related.Details.Add("Server", Environment.MachineName);
                                        EventHelper.AddNewEventNotification(operationalContext, related, connectionStrings);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Logs the exception and rethrows it unchanged. Any step that already ran, such as
                // the audit row save, is not undone here.
                LoggerHelper.HandleException(x, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Posts the message as a reply to a different message.
        /// </summary>
        public static void PostReply(ConnectionStrings connectionStrings, PulseMessage pulse, PulseMessage replyToMessage)
        {
            // Sets the reply fields from the original message, so the posting step targets the
            // original sender with its reply notification.
            pulse.IsReply = true;
            pulse.ReplyToUserName = replyToMessage.SenderUserName;
            // Copying the thread ID puts the reply in the original's thread, and a nonzero value
            // stops posting from starting a new thread.
            pulse.MessageThreadID = replyToMessage.MessageThreadID;
            PostPulseMessage(connectionStrings, pulse);
        }

        /// <summary>
        /// Removes only the row with this exact message ID. Replies in the same thread keep their
        /// own IDs and are not deleted. An unknown ID removes nothing and raises no error.
        /// </summary>
        public static void DeletePulseMessage(string databaseConnection, int messageID)
        {
            try
            {
                using (var context = ContextHelper.GetClientAuditContext(databaseConnection))
                {
                    context.PulseMessages.RemoveRange(context.PulseMessages.Where(pm => pm.MessageId == messageID));
                    context.SaveChanges();
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new list on each call. SearchPulseMessages uses the FieldName values as the
        /// allow-list for generic criteria and as column names in the SQL. RecipientUserNames,
        /// FileAttachments and the "Is Mentioned" entry are handled by special branches instead.
        /// </summary>
        public static List<SearchField> GetSearchFields()
        {
            var fields = new List<SearchField>
            {
                new SearchField
                {
                    Name = "Sender's user name",
                    FieldName = "SenderUserName",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Pulse timestamp",
                    FieldName = "PulseTimestamp",
                    FieldDataType = FieldDataType.DateTime
                },
                new SearchField
                {
                    Name = "Recipient's user name",
                    FieldName = "RecipientUserNames",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Private messages only",
                    FieldName = "IsPrivate",
                    FieldDataType = FieldDataType.Boolean
                },
                new SearchField
                {
                    Name = "Replies only",
                    FieldName = "IsReply",
                    FieldDataType = FieldDataType.Boolean
                },
                new SearchField
                {
                    Name = "Message",
                    FieldName = "Message",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Is a system generated message",
                    FieldName = "IsSystemGenerated",
                    FieldDataType = FieldDataType.Boolean
                },
                new SearchField
                {
                    Name = "Replies to this user",
                    FieldName = "ReplyToUserName",
                    FieldDataType = FieldDataType.String
                },
                new SearchField
                {
                    Name = "Message ID",
                    FieldName = "MessageID",
                    FieldDataType = FieldDataType.Integer
                },
                new SearchField
                {
                    Name = "File attachment",
                    FieldName = "FileAttachments",
                    FieldDataType = FieldDataType.Guid
                },
                new SearchField
                {
                    Name = "Message thread ID",
                    FieldName = "MessageThreadID",
                    FieldDataType = FieldDataType.Integer
                },
                new SearchField
                {
                    Name = "Is Mentioned",
                    FieldName = "IsMentioned",
                    FieldDataType = FieldDataType.String
                },
            };
            return fields;
        }

        /// <summary>
        /// Builds one SQL query over the audit database, with criteria joined by AND, sorted by
        /// MessageID newest first and capped at maxNoRows. When applyFolderPermissions is set, the
        /// results are then filtered by currentUserID's read access to attached files.
        /// </summary>
        public static List<PulseMessage> SearchPulseMessages(string operationalDatabaseConnection, string auditDatabaseConnection, List<SearchCriteria> searches, int maxNoRows, bool applyFolderPermissions, Guid currentUserID)
        {
            try
            {
                using (var context = ContextHelper.GetClientAuditContext(auditDatabaseConnection))
                {
                    // Helper for database-specific SQL: quoting names, XPath tests, boolean
                    // constants, row limits and parameter objects.
                    var helper = context.OpsDatabaseContextHelper;

                    // Add parameters to assign.
                    Dictionary<string, object> parameters = new Dictionary<string, object>();

                    StringBuilder queryBuilder = new StringBuilder(256);
                    // The allow-list ignores case, so "senderusername" passes the check but is
                    // then written into the SQL in the caller's spelling.
                    var searchableFieldNames = new HashSet<string>(GetSearchFields().Select(f => f.FieldName), StringComparer.OrdinalIgnoreCase);
                    foreach (SearchCriteria search in searches)
                    {
                        // Adds AND before every criterion except the first. For example, two
                        // criteria give "X AND Y".
                        if (queryBuilder.Length > 0)
                        {
                            queryBuilder.Append(" AND ");
                        }
                        // Recipients are stored as XML, so the test uses the rn/@n path on the XML
                        // column. Passing NotEqualTo sets the fifth argument to false, and every
                        // other operator passes true.
                        if (search.Field.FieldName == "RecipientUserNames")
                        {
                            var recipientTempId = AddQueryParameter(parameters, search.Value == null ? string.Empty : search.Value.ToString());
                            queryBuilder.Append(
                                helper.GetXPathExistsFunction(
                                    "RecipientUserNames",
                                    "rn",
                                    "@n",
                                    recipientTempId,
                                    search.Operator != ExpressionOperator.NotEqualTo,
                                    true,
                                    search.Value == null ? string.Empty : search.Value.ToString()));
                        }
                        else if (search.Field.FieldName == "FileAttachments")
                        {
                            // Matches on the v attribute, so the search value is compared with
                            // attachment version IDs rather than object IDs.
                            var versionIdTempId = AddQueryParameter(parameters, search.Value == null ? string.Empty : search.Value.ToString());
                            queryBuilder.Append(
                                helper.GetXPathExistsFunction(
                                    "FileAttachments",
                                    "a",
                                    "@v",
                                    versionIdTempId,
                                    search.Operator != ExpressionOperator.NotEqualTo,
                                    true,
                                    search.Value == null ? string.Empty : search.Value.ToString()));
                        }
                        else if (search.Field.Name == "Is Mentioned")
                        {
                            // Matched on the display Name, not FieldName. It builds one
                            // parenthesised OR over sender, reply-to and recipient list, all three
                            // using the same parameter. The operator is ignored.
                            var recipientTempId = AddQueryParameter(parameters, search.Value == null ? string.Empty : search.Value.ToString());
                            queryBuilder.Append($"({helper.WrapDatabaseObject("SenderUserName")} = {recipientTempId}");
                            queryBuilder.Append($" OR {helper.WrapDatabaseObject("ReplyToUserName")} = {recipientTempId}");
                            queryBuilder.Append($" OR {helper.GetXPathExistsFunction("RecipientUserNames", "rn", "@n", recipientTempId, true, true, search.Value == null ? string.Empty : search.Value.ToString())})");
                        }
                        else
                        {
                            // Only generic fields reach this check. A null or unknown FieldName
                            // throws, and the outer catch logs and rethrows the exception.
                            if (search.Field.FieldName == null || !searchableFieldNames.Contains(search.Field.FieldName))
                            {
                                throw new ArgumentException($"Unknown search field '{search.Field.FieldName}'.", nameof(searches));
                            }

                            String tempId = string.Empty;
                            switch (search.Field.FieldDataType)
                            {
                                // Stored timestamps are UTC, so the date is converted before
                                // comparison. The value must be a boxed DateTime, or the cast
                                // throws.
                                case FieldDataType.DateTime:
                                    tempId = AddQueryParameter(parameters, ((DateTime)search.Value).ToUniversalTime());
                                    break;
                                // The value must be a boxed bool. It is passed through the
                                // helper's boolean constant rather than as a raw bool.
                                case FieldDataType.Boolean:
                                    tempId = AddQueryParameter(parameters, helper.GetBoolConstant((bool)search.Value));
                                    break;
                                default:
                                    tempId = AddQueryParameter(parameters, (search.Value));
                                    break;
                            }

                            // Contains uses the helper's string-contains form, so no comparison
                            // operator is chosen.
                            if (search.Operator == ExpressionOperator.Contains)
                            {
                                queryBuilder.Append(helper.GetSQLStringContains(search.Field.FieldName, tempId));
                            }
                            else
                            {
                                string o = string.Empty;
                                switch (search.Operator)
                                {
                                    case ExpressionOperator.EqualTo:
                                        o = "=";
                                        break;
                                    case ExpressionOperator.LessThan:
                                        o = "<";
                                        break;
                                    case ExpressionOperator.LessThanOrEqualTo:
                                        o = "<=";
                                        break;
                                    case ExpressionOperator.MoreThan:
                                        o = ">";
                                        break;
                                    case ExpressionOperator.MoreThanOrEqualTo:
                                        o = ">=";
                                        break;
                                    case ExpressionOperator.NotEqualTo:
                                        o = "<>";
                                        break;
                                }

                                // Produces text such as the wrapped column name followed by "=@p1
                                // ", with a trailing space before any following AND.
                                queryBuilder.Append($"{helper.WrapDatabaseObject((search.Field.FieldName))}{o}{tempId} ");
                            }
                        }
                    }

                    string query = string.Empty;
                    List<object> sqlParameters = new List<object>();

                    // With no criteria, no WHERE clause is built and the parameter list stays
                    // empty, so every message is eligible up to maxNoRows.
                    if (queryBuilder.Length == 0)
                    {
                        query = helper.AddSelectLimit($"* From {helper.WrapDatabaseObject("PulseMessages")} Order By {helper.WrapDatabaseObject("MessageID")} desc", maxNoRows);
                    }
                    else
                    {
                        foreach (var entry in parameters)
                        {
                            sqlParameters.Add(helper.GetParameter(entry.Key, entry.Value));
                        }

                        // Parameters are bound by name from the dictionary, so their order in
                        // sqlParameters does not matter.
                        query = helper.AddSelectLimit($"* From {helper.WrapDatabaseObject("PulseMessages")} Where {queryBuilder} Order By {helper.WrapDatabaseObject("MessageID")} desc", maxNoRows);
                    }

                    // The query runs when the foreach below enumerates it, which must happen while
                    // the audit context is still open.
                    var pulse = context.PulseMessages.FromSqlRaw(query, sqlParameters.ToArray());

                    StorageDataContext fileStorage = null;
                    List<PulseMessage> messages = new List<PulseMessage>();
                    // Get all of the pulse messages.
                    foreach (PulseMessages resultPulse in pulse)
                    {
                        // Folder checks happen after the SQL limit is applied, so filtering can
                        // return fewer than maxNoRows messages.
                        PulseMessage message = GetPulseMessage(resultPulse);
                        if (applyFolderPermissions)
                        {
                            // Messages without attachments are always visible, because there is no
                            // folder to check.
                            if (!message.PulseAttachments.Any())
                            {
                                messages.Add(message);
                                continue;
                            }

                            bool hasAccessToAttachments = false;
                            foreach (PulseAttachment attach in message.PulseAttachments)
                            {
                                // Created only when an attachment actually needs checking, then
                                // reused for all remaining messages and disposed after the loop.
                                if (fileStorage == null)
                                {
                                    fileStorage = new StorageDataContext(operationalDatabaseConnection, currentUserID);
                                }
                                File file = fileStorage.GetLatest(attach.ObjectID);
                                // One readable attachment is enough to show the message, and the
                                // loop stops at the first one found.
                                if (fileStorage.FileHasReadAccess(file.Folder))
                                {
                                    hasAccessToAttachments = true;
                                    break;
                                }
                            }

                            if (hasAccessToAttachments)
                            {
                                messages.Add(message);
                            }
                        }
                        else
                        {
                            messages.Add(message);
                        }
                    }
                    // Errors from disposing the storage context are ignored, so the messages
                    // already gathered are still returned.
                    if (fileStorage != null)
                    {
                        try
                        {
                            fileStorage.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return messages;
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x, "Business Error");
                throw;
            }
        }

        private static string AddQueryParameter(Dictionary<string, object> parameters, object value)
        {
            parameters.Add(($"p{parameters.Count + 1}"), value);
            return $"@p{parameters.Count}";
        }

        /// <summary>
        /// Calls the PulseMessages_Search_LinkedFileType stored procedure with the file types
        /// packed into one string, and converts each returned row into a PulseMessage.
        /// </summary>
        public static List<PulseMessage> GetPulseByFileType(string loggingDatabaseConnection, List<string> fileTypes, string userName, int? limit)
        {
            try
            {
                using (var context = ContextHelper.GetClientAuditContext(loggingDatabaseConnection))
                {
                    // Create the filetype list for the query
                    StringBuilder types = new StringBuilder();
                    foreach (var fileType in fileTypes)
                    {
                        if (types.Length > 0)
                        {
                            types.Append(",");
                        }

                        // Quotes each type and doubles any embedded quote. For example, pdf and
                        // o'x become 'pdf','o''x'. A null entry becomes ''.
                        types.Append($"'{fileType?.Replace("'", "''")}'");
                    }

                    // A null limit is passed as 0. What 0 means is decided by the stored
                    // procedure.
                    int resultLimit = 0;
                    if (limit != null)
                    {
                        resultLimit = (int)limit;
                    }
                    Dictionary<string, object> storedProcedureParameters = new Dictionary<string, object>
                    {
                        { "fileTypes", types.ToString() },
                        { "limit", resultLimit }
                    };
                    var pulseMessages = ContextHelper.ExecuteStoreProcedure<PulseMessages>(context.PulseMessages, context.OpsDatabaseContextHelper, "PulseMessages_Search_LinkedFileType", storedProcedureParameters);
                    List<PulseMessage> messages = new List<PulseMessage>();
                    foreach (var message in pulseMessages)
                    {
                        messages.Add(GetPulseMessage(message));
                    }

                    return messages;
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the pulse message from the logged pulse object.
        /// </summary>
        static PulseMessage GetPulseMessage(PulseMessages pulse)
        {
            // Reverses the packing done when posting: it copies the scalar columns, then rebuilds
            // the attachment and recipient lists from the stored XML. The private ImageAttachment
            // object is not set, only the byte array.
            try
            {
                // The stored UTC time is converted to local, and the LocalTimestamp setter
                // converts it back, so the UTC instant is kept.
                var pulseMessage = new PulseMessage
                {
                    IsPrivate = pulse.IsPrivate,
                    IsReply = pulse.IsReply,
                    IsSystemGenerated = pulse.IsSystemGenerated,
                    LocalTimestamp = pulse.PulseTimestamp.ToLocalTime(),
                    Message = pulse.Message,
                    MessageID = pulse.MessageId,
                    MessageThreadID = pulse.MessageThreadId,
                    ReplyToUserName = pulse.ReplyToUserName,
                    SenderUserName = pulse.SenderUserName,
                    HasImageAttachment = pulse.HasImageAttachment,
                };
                // The bytes are copied only when the flag is set. A row with bytes but a false
                // flag loads with a null ImageArray.
                if (pulse.HasImageAttachment && pulse.ImageAttachment != null)
                {
                    pulseMessage.ImageArray = pulse.ImageAttachment;
                }

                if (!string.IsNullOrWhiteSpace(pulse.FileAttachments))
                {
                    XElement attachmentsElement = XElement.Parse(pulse.FileAttachments);
                    foreach (XElement attachmentElement in attachmentsElement.Elements("a"))
                    {
                        PulseAttachment attach = new PulseAttachment();
                        // A missing i attribute leaves ObjectID as Guid.Empty. A value that is not
                        // a GUID makes the constructor throw, which the catch logs and rethrows.
                        if (attachmentElement.Attribute("i") != null)
                        {
                            attach.ObjectID = new Guid(attachmentElement.Attribute("i").Value);
                        }

                        // A missing v attribute leaves VersionControlID null, the same as "latest"
                        // when posting.
                        if (attachmentElement.Attribute("v") != null)
                        {
                            attach.VersionControlID = new Guid(attachmentElement.Attribute("v").Value);
                        }

                        pulseMessage.PulseAttachments.Add(attach);
                    }
                }

                if (!string.IsNullOrWhiteSpace(pulse.RecipientUserNames))
                {
                    // A blank column leaves the list empty. Otherwise every rn element is read, in
                    // document order.
                    XElement recipientElement = XElement.Parse(pulse.RecipientUserNames);
                    foreach (XElement nameElement in recipientElement.Elements("rn"))
                    {
                        // An rn element without an n attribute adds a null entry rather than being
                        // skipped.
                        pulseMessage.RecipientUserNames.Add(nameElement.Attribute("n")?.Value);
                    }
                }

                return pulseMessage;
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x, "Business Error");
                throw;
            }
        }

    }

    /// <summary>
    /// Pairs a looked-up file with the user names that created or modified it, for related-object
    /// notifications during posting. Users starts empty rather than null.
    /// </summary>
    public class FileUserDetails
    {
        public File File { get; set; } = null;

        public List<string> Users { get; set; } = new List<string>();
    }
}
