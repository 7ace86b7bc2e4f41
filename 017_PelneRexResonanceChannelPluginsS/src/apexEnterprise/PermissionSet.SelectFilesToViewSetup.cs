/*
 * Holds a run of the PermissionSet record's yes/no permission flags in the shape the XmlSerializer
 * reads and writes. Each flag is a nullable bool property paired with a bool property of the same
 * name plus Specified. On writing, the serializer emits a flag's element only while its Specified
 * partner is true; on reading, it sets that partner to true for each element it finds, so presence
 * and value travel separately. The value properties carry Order 237 through 291 with no gaps,
 * which fixes the sequence of their elements in the output. Every accessor just reads or writes
 * its own backing field, with no checks and no effect on any other property.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    public partial class PermissionSet : sObject {

        /// <summary>
        /// Switch for the PermissionsSelectFilesFromSalesforce element. The XmlSerializer links it
        /// to that property purely by the property name plus the Specified suffix, and XmlIgnore
        /// keeps the switch itself from being written as an element. Renaming either side without
        /// the other breaks the link.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSelectFilesFromSalesforceSpecified {
            // Reports only what was last stored and never looks at the flag's value, so a stored
            // value of true with this returning false is still left out of the XML.
            get {
                return this.permissionsSelectFilesFromSalesforceFieldSpecified;
            }
            // The XmlSerializer calls this with true when it reads the matching element; code
            // building a record to send must set it to true itself before serializing, or the flag
            // is not written.
            set {
                this.permissionsSelectFilesFromSalesforceFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 237 is the lowest rank among these flags, so when specified this element comes
        /// before every other flag element here. IsNullable=true decides what a null becomes: with
        /// PermissionsSendAnnouncementEmailsSpecified true and the value null, the output is an
        /// empty element marked xsi:nil="true" rather than no element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=237)]
        public System.Nullable<bool> PermissionsSendAnnouncementEmails {
            get {
                return this.permissionsSendAnnouncementEmailsField;
            }
            set {
                // Storing a value leaves PermissionsSendAnnouncementEmailsSpecified as it was. For
                // example, assigning true on a fresh instance and serializing writes nothing for
                // this flag until the Specified property is also set to true.
                this.permissionsSendAnnouncementEmailsField = value;
            }
        }
        
        /// <summary>
        /// After a read this tells whether the incoming XML contained the element at all, which
        /// lets a reader tell a flag that was missing from one that was sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSendAnnouncementEmailsSpecified {
            get {
                return this.permissionsSendAnnouncementEmailsFieldSpecified;
            }
            set {
                this.permissionsSendAnnouncementEmailsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// No ElementName is given, so the element name is the property name itself, here
        /// PermissionsSendCustomNotifications at rank 238. Renaming the property changes the XML
        /// name the other side must match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=238)]
        public System.Nullable<bool> PermissionsSendCustomNotifications {
            get {
                return this.permissionsSendCustomNotificationsField;
            }
            set {
                // When the Specified partner is true, the three states map to output as follows:
                // true writes true, false writes false, null writes an xsi:nil element. When the
                // partner is false, all three produce nothing.
                this.permissionsSendCustomNotificationsField = value;
            }
        }
        
        /// <summary>
        /// Setting this back to false after a read drops the element from the next write while
        /// keeping the stored value, so a record that was read and is sent again can leave this
        /// flag out without losing it locally.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSendCustomNotificationsSpecified {
            get {
                return this.permissionsSendCustomNotificationsFieldSpecified;
            }
            set {
                this.permissionsSendCustomNotificationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 239. Order values rank elements relative to each other rather than naming slots: if
        /// only this flag and PermissionsViewSetup (291) are specified, the output holds exactly
        /// those two flag elements, this one first, with nothing between them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=239)]
        public System.Nullable<bool> PermissionsSendSitRequests {
            get {
                return this.permissionsSendSitRequestsField;
            }
            set {
                // Any of the three states is stored as given; no value is rejected or normalised
                // here.
                this.permissionsSendSitRequestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSendSitRequestsSpecified {
            get {
                return this.permissionsSendSitRequestsFieldSpecified;
            }
            set {
                this.permissionsSendSitRequestsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 240. Once any serialized element member of a type carries Order, XmlSerializer
        /// requires Order on all of them and throws when the serializer is built if one lacks it.
        /// The Specified properties escape that rule because XmlIgnore takes them out of
        /// serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=240)]
        public System.Nullable<bool> PermissionsShareInternalArticles {
            get {
                return this.permissionsShareInternalArticlesField;
            }
            set {
                this.permissionsShareInternalArticlesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsShareInternalArticlesSpecified {
            get {
                return this.permissionsShareInternalArticlesFieldSpecified;
            }
            set {
                this.permissionsShareInternalArticlesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 241 follows 240 directly. Order values are integers, so there is no number left
        /// between adjacent flags; putting a new element between these two means raising the Order
        /// of this one and of every later one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=241)]
        public System.Nullable<bool> PermissionsShowCompanyNameAsUserBadge {
            get {
                return this.permissionsShowCompanyNameAsUserBadgeField;
            }
            set {
                this.permissionsShowCompanyNameAsUserBadgeField = value;
            }
        }
        
        /// <summary>
        /// Reading XML in which this element is missing never calls this setter, so whatever the
        /// instance held for it before the read stays unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsShowCompanyNameAsUserBadgeSpecified {
            get {
                return this.permissionsShowCompanyNameAsUserBadgeFieldSpecified;
            }
            set {
                this.permissionsShowCompanyNameAsUserBadgeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 242. The getter passes the stored bool through unchanged, and the serializer writes
        /// it as the lowercase text true or false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=242)]
        public System.Nullable<bool> PermissionsSkipIdentityConfirmation {
            get {
                return this.permissionsSkipIdentityConfirmationField;
            }
            set {
                // Accepts null as well as true or false; null is a valid state here, not an error,
                // and it only reaches the output if the Specified partner is true.
                this.permissionsSkipIdentityConfirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSkipIdentityConfirmationSpecified {
            get {
                return this.permissionsSkipIdentityConfirmationFieldSpecified;
            }
            set {
                this.permissionsSkipIdentityConfirmationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 243. Reading uses the XML Schema boolean forms, so an incoming 1 or 0 arrives here
        /// as true or false, the same as the words do.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=243)]
        public System.Nullable<bool> PermissionsSolutionImport {
            get {
                return this.permissionsSolutionImportField;
            }
            set {
                this.permissionsSolutionImportField = value;
            }
        }
        
        /// <summary>
        /// Worked case: after reading an element PermissionsSolutionImport with text true, this is
        /// true and the value is true; after reading a record without that element, neither
        /// property is touched.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSolutionImportSpecified {
            get {
                return this.permissionsSolutionImportFieldSpecified;
            }
            set {
                this.permissionsSolutionImportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 244. Each element's position comes from its own Order value, not from where the
        /// property sits in the source, although here the two happen to agree.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=244)]
        public System.Nullable<bool> PermissionsStdAutomaticActivityCapture {
            get {
                return this.permissionsStdAutomaticActivityCaptureField;
            }
            set {
                this.permissionsStdAutomaticActivityCaptureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsStdAutomaticActivityCaptureSpecified {
            // Returns the stored flag only; it is not derived from whether
            // PermissionsStdAutomaticActivityCapture is null.
            get {
                return this.permissionsStdAutomaticActivityCaptureFieldSpecified;
            }
            set {
                this.permissionsStdAutomaticActivityCaptureFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 245. With PermissionsSubmitMacrosAllowedSpecified true and the value false, the
        /// element is written with false. That differs from leaving it out: the reader sees the
        /// flag as sent and set off.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=245)]
        public System.Nullable<bool> PermissionsSubmitMacrosAllowed {
            get {
                return this.permissionsSubmitMacrosAllowedField;
            }
            set {
                this.permissionsSubmitMacrosAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubmitMacrosAllowedSpecified {
            get {
                return this.permissionsSubmitMacrosAllowedFieldSpecified;
            }
            set {
                this.permissionsSubmitMacrosAllowedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 246. Ranks 246 through 249 are consecutive, so if all four are specified their
        /// elements appear back to back in that order, whatever order the code assigned them in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=246)]
        public System.Nullable<bool> PermissionsSubscribeDashboardRolesGrps {
            get {
                return this.permissionsSubscribeDashboardRolesGrpsField;
            }
            set {
                this.permissionsSubscribeDashboardRolesGrpsField = value;
            }
        }
        
        /// <summary>
        /// The order of assigning this and the value does not matter, because the serializer reads
        /// both only at the moment it writes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeDashboardRolesGrpsSpecified {
            get {
                return this.permissionsSubscribeDashboardRolesGrpsFieldSpecified;
            }
            set {
                this.permissionsSubscribeDashboardRolesGrpsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 247. In a schema exported from this type, the Specified pairing makes the element
        /// optional and IsNullable=true marks it nillable, so the two properties together describe
        /// both traits.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=247)]
        public System.Nullable<bool> PermissionsSubscribeDashboardToOtherUsers {
            get {
                return this.permissionsSubscribeDashboardToOtherUsersField;
            }
            set {
                this.permissionsSubscribeDashboardToOtherUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeDashboardToOtherUsersSpecified {
            // Value and presence are stored in two separate fields, so copying a record by its
            // values alone loses which flags were present.
            get {
                return this.permissionsSubscribeDashboardToOtherUsersFieldSpecified;
            }
            set {
                this.permissionsSubscribeDashboardToOtherUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 248. The value property has a public getter and setter, which XmlSerializer needs
        /// in order to write it and to fill it on reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=248)]
        public System.Nullable<bool> PermissionsSubscribeReportRolesGrps {
            get {
                return this.permissionsSubscribeReportRolesGrpsField;
            }
            set {
                // Stores the passed value without comparing it to the current one, so assigning
                // the same value twice changes nothing else.
                this.permissionsSubscribeReportRolesGrpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeReportRolesGrpsSpecified {
            get {
                return this.permissionsSubscribeReportRolesGrpsFieldSpecified;
            }
            set {
                this.permissionsSubscribeReportRolesGrpsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 249 ends the run of four that starts at 246. If
        /// PermissionsSubscribeReportsRunAsUser (250) is not specified, the next flag element
        /// written after this one is the next specified rank above 250.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=249)]
        public System.Nullable<bool> PermissionsSubscribeReportToOtherUsers {
            get {
                return this.permissionsSubscribeReportToOtherUsersField;
            }
            set {
                this.permissionsSubscribeReportToOtherUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeReportToOtherUsersSpecified {
            get {
                return this.permissionsSubscribeReportToOtherUsersFieldSpecified;
            }
            set {
                this.permissionsSubscribeReportToOtherUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 250. A null here with the Specified partner false means the flag is simply not
        /// sent, not that it is sent as off.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=250)]
        public System.Nullable<bool> PermissionsSubscribeReportsRunAsUser {
            get {
                return this.permissionsSubscribeReportsRunAsUserField;
            }
            set {
                this.permissionsSubscribeReportsRunAsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeReportsRunAsUserSpecified {
            // The setter must stay public: XmlSerializer sets it on reading, and a flag it cannot
            // set would not report that the element arrived.
            get {
                return this.permissionsSubscribeReportsRunAsUserFieldSpecified;
            }
            set {
                this.permissionsSubscribeReportsRunAsUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 251. XML element names are case sensitive, so the receiving side must match
        /// PermissionsSubscribeToLightningDashboards letter for letter.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=251)]
        public System.Nullable<bool> PermissionsSubscribeToLightningDashboards {
            get {
                return this.permissionsSubscribeToLightningDashboardsField;
            }
            set {
                this.permissionsSubscribeToLightningDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeToLightningDashboardsSpecified {
            get {
                return this.permissionsSubscribeToLightningDashboardsFieldSpecified;
            }
            set {
                // Each instance keeps its own field, so turning this on for one record has no
                // effect on any other PermissionSet object.
                this.permissionsSubscribeToLightningDashboardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 252, directly before PermissionsTraceXdsQueries (253); these two are neighbours
        /// only by rank, and neither property reads the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=252)]
        public System.Nullable<bool> PermissionsSubscribeToLightningReports {
            get {
                return this.permissionsSubscribeToLightningReportsField;
            }
            set {
                this.permissionsSubscribeToLightningReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsSubscribeToLightningReportsSpecified {
            get {
                return this.permissionsSubscribeToLightningReportsFieldSpecified;
            }
            set {
                this.permissionsSubscribeToLightningReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 253. The name is used as it stands for the element, with its casing intact.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=253)]
        public System.Nullable<bool> PermissionsTraceXdsQueries {
            get {
                return this.permissionsTraceXdsQueriesField;
            }
            set {
                this.permissionsTraceXdsQueriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTraceXdsQueriesSpecified {
            // False is the usual setting before writing when the caller means to leave this flag
            // as the receiver already has it, since then no element is sent for it.
            get {
                return this.permissionsTraceXdsQueriesFieldSpecified;
            }
            set {
                this.permissionsTraceXdsQueriesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 254. Even when the value is null, setting the Specified partner to true still
        /// produces an element, carrying xsi:nil, at this rank.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=254)]
        public System.Nullable<bool> PermissionsTransactionalEmailSend {
            get {
                return this.permissionsTransactionalEmailSendField;
            }
            set {
                this.permissionsTransactionalEmailSendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransactionalEmailSendSpecified {
            get {
                return this.permissionsTransactionalEmailSendFieldSpecified;
            }
            set {
                this.permissionsTransactionalEmailSendFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 255. Worked example: if 255, 256 and 257 are all specified with values false, null
        /// and true, the output runs PermissionsTransferAnyCase with false,
        /// PermissionsTransferAnyEntity as an xsi:nil element, then PermissionsTransferAnyLead with
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=255)]
        public System.Nullable<bool> PermissionsTransferAnyCase {
            get {
                return this.permissionsTransferAnyCaseField;
            }
            set {
                this.permissionsTransferAnyCaseField = value;
            }
        }
        
        /// <summary>
        /// Switch for rank 255 only; turning it on does not bring in the neighbouring transfer
        /// flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransferAnyCaseSpecified {
            get {
                return this.permissionsTransferAnyCaseFieldSpecified;
            }
            set {
                this.permissionsTransferAnyCaseFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 256. Its Specified partner is independent of the ones for 255 and 257, so any
        /// subset of the three can be sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=256)]
        public System.Nullable<bool> PermissionsTransferAnyEntity {
            get {
                return this.permissionsTransferAnyEntityField;
            }
            set {
                this.permissionsTransferAnyEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransferAnyEntitySpecified {
            get {
                return this.permissionsTransferAnyEntityFieldSpecified;
            }
            set {
                this.permissionsTransferAnyEntityFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 257. The code keeps no relationship between this flag and the other transfer flags;
        /// any combination of values is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=257)]
        public System.Nullable<bool> PermissionsTransferAnyLead {
            get {
                return this.permissionsTransferAnyLeadField;
            }
            set {
                this.permissionsTransferAnyLeadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTransferAnyLeadSpecified {
            get {
                return this.permissionsTransferAnyLeadFieldSpecified;
            }
            set {
                this.permissionsTransferAnyLeadFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 258. The property is just a stored tri-state bool; nothing here checks or enforces
        /// what the flag means.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=258)]
        public System.Nullable<bool> PermissionsTwoFactorApi {
            get {
                return this.permissionsTwoFactorApiField;
            }
            set {
                this.permissionsTwoFactorApiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsTwoFactorApiSpecified {
            get {
                return this.permissionsTwoFactorApiFieldSpecified;
            }
            set {
                this.permissionsTwoFactorApiFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 259. The capital APIs at the end is part of the element name and must match exactly
        /// when the XML is read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=259)]
        public System.Nullable<bool> PermissionsUseOmnichannelInventoryAPIs {
            get {
                return this.permissionsUseOmnichannelInventoryAPIsField;
            }
            set {
                this.permissionsUseOmnichannelInventoryAPIsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseOmnichannelInventoryAPIsSpecified {
            // A false here after a read means the sender omitted the element, not that the flag is
            // off; the value tells the state only when this is true.
            get {
                return this.permissionsUseOmnichannelInventoryAPIsFieldSpecified;
            }
            set {
                this.permissionsUseOmnichannelInventoryAPIsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 260. PermissionsUseReturnOrder and PermissionsUseReturnOrderAPIs (261) are separate
        /// flags with separate Specified partners; one being present says nothing about the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=260)]
        public System.Nullable<bool> PermissionsUseReturnOrder {
            get {
                return this.permissionsUseReturnOrderField;
            }
            set {
                this.permissionsUseReturnOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseReturnOrderSpecified {
            get {
                return this.permissionsUseReturnOrderFieldSpecified;
            }
            set {
                this.permissionsUseReturnOrderFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 261, directly after PermissionsUseReturnOrder. XmlSerializer matches elements by
        /// their whole name, so the shared prefix does not link them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=261)]
        public System.Nullable<bool> PermissionsUseReturnOrderAPIs {
            get {
                return this.permissionsUseReturnOrderAPIsField;
            }
            set {
                this.permissionsUseReturnOrderAPIsField = value;
            }
        }
        
        /// <summary>
        /// Kept in its own field apart from the value, so clearing the value to null does not clear
        /// this switch.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseReturnOrderAPIsSpecified {
            get {
                return this.permissionsUseReturnOrderAPIsFieldSpecified;
            }
            set {
                this.permissionsUseReturnOrderAPIsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 262. A flag that arrives with text true on reading sets both this value and its
        /// partner, ready to be written back unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=262)]
        public System.Nullable<bool> PermissionsUseSubscriptionEmails {
            get {
                return this.permissionsUseSubscriptionEmailsField;
            }
            set {
                this.permissionsUseSubscriptionEmailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseSubscriptionEmailsSpecified {
            get {
                return this.permissionsUseSubscriptionEmailsFieldSpecified;
            }
            set {
                this.permissionsUseSubscriptionEmailsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 263. The getter exposes the stored field directly, so the serializer writes the
        /// value that was last set through the setter or by a previous read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=263)]
        public System.Nullable<bool> PermissionsUseTeamReassignWizards {
            get {
                return this.permissionsUseTeamReassignWizardsField;
            }
            set {
                this.permissionsUseTeamReassignWizardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseTeamReassignWizardsSpecified {
            get {
                return this.permissionsUseTeamReassignWizardsFieldSpecified;
            }
            set {
                // Assigning true here is the only step that makes a stored
                // PermissionsUseTeamReassignWizards value reach the output.
                this.permissionsUseTeamReassignWizardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 264, between PermissionsUseTeamReassignWizards (263) and PermissionsUseWebLink
        /// (265).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=264)]
        public System.Nullable<bool> PermissionsUseTemplatedApp {
            get {
                return this.permissionsUseTemplatedAppField;
            }
            set {
                this.permissionsUseTemplatedAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseTemplatedAppSpecified {
            get {
                return this.permissionsUseTemplatedAppFieldSpecified;
            }
            set {
                this.permissionsUseTemplatedAppFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 265, the last of the Use flags here; with rank 266 next, the View flags follow in
        /// alphabetical order through 291.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=265)]
        public System.Nullable<bool> PermissionsUseWebLink {
            get {
                return this.permissionsUseWebLinkField;
            }
            set {
                this.permissionsUseWebLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsUseWebLinkSpecified {
            get {
                return this.permissionsUseWebLinkFieldSpecified;
            }
            set {
                this.permissionsUseWebLinkFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 266. Specified with the value false sends an explicit off, which the receiver can
        /// tell apart from the flag being missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=266)]
        public System.Nullable<bool> PermissionsViewAllActivities {
            get {
                return this.permissionsViewAllActivitiesField;
            }
            set {
                this.permissionsViewAllActivitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllActivitiesSpecified {
            get {
                return this.permissionsViewAllActivitiesFieldSpecified;
            }
            set {
                this.permissionsViewAllActivitiesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 267. The nullable type lets a read keep the nil state instead of turning it into
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=267)]
        public System.Nullable<bool> PermissionsViewAllCustomSettings {
            get {
                return this.permissionsViewAllCustomSettingsField;
            }
            set {
                this.permissionsViewAllCustomSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllCustomSettingsSpecified {
            get {
                return this.permissionsViewAllCustomSettingsFieldSpecified;
            }
            set {
                this.permissionsViewAllCustomSettingsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 268. The code keeps no rule linking this flag to other View flags such as
        /// PermissionsViewAllUsers (271); each is set and sent on its own.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=268)]
        public System.Nullable<bool> PermissionsViewAllData {
            get {
                return this.permissionsViewAllDataField;
            }
            set {
                this.permissionsViewAllDataField = value;
            }
        }
        
        /// <summary>
        /// Checked by the serializer each time it writes, so toggling it between two writes of the
        /// same instance changes only whether the element appears.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllDataSpecified {
            get {
                return this.permissionsViewAllDataFieldSpecified;
            }
            set {
                this.permissionsViewAllDataFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 269, directly before PermissionsViewAllProfiles (270).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=269)]
        public System.Nullable<bool> PermissionsViewAllForeignKeyNames {
            get {
                return this.permissionsViewAllForeignKeyNamesField;
            }
            set {
                this.permissionsViewAllForeignKeyNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllForeignKeyNamesSpecified {
            get {
                return this.permissionsViewAllForeignKeyNamesFieldSpecified;
            }
            set {
                this.permissionsViewAllForeignKeyNamesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 270. Worked example: with 268 and 270 specified and 269 not, PermissionsViewAllData
        /// is followed directly by PermissionsViewAllProfiles in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=270)]
        public System.Nullable<bool> PermissionsViewAllProfiles {
            get {
                return this.permissionsViewAllProfilesField;
            }
            set {
                this.permissionsViewAllProfilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllProfilesSpecified {
            get {
                return this.permissionsViewAllProfilesFieldSpecified;
            }
            set {
                this.permissionsViewAllProfilesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 271. A nil element for this flag is written only when the value is null and its
        /// Specified partner is true together.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=271)]
        public System.Nullable<bool> PermissionsViewAllUsers {
            get {
                return this.permissionsViewAllUsersField;
            }
            set {
                this.permissionsViewAllUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAllUsersSpecified {
            get {
                return this.permissionsViewAllUsersFieldSpecified;
            }
            set {
                this.permissionsViewAllUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 272. Like every value property here, the getter and setter touch only this flag's
        /// own field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=272)]
        public System.Nullable<bool> PermissionsViewAnomalyEvents {
            get {
                return this.permissionsViewAnomalyEventsField;
            }
            set {
                this.permissionsViewAnomalyEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewAnomalyEventsSpecified {
            get {
                return this.permissionsViewAnomalyEventsFieldSpecified;
            }
            set {
                this.permissionsViewAnomalyEventsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 273. The stored value is what the serializer writes, with no defaulting when it is
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=273)]
        public System.Nullable<bool> PermissionsViewContent {
            get {
                return this.permissionsViewContentField;
            }
            set {
                this.permissionsViewContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewContentSpecified {
            get {
                return this.permissionsViewContentFieldSpecified;
            }
            set {
                this.permissionsViewContentFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 274, directly before PermissionsViewDataCategories (275).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=274)]
        public System.Nullable<bool> PermissionsViewDataAssessment {
            get {
                return this.permissionsViewDataAssessmentField;
            }
            set {
                this.permissionsViewDataAssessmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDataAssessmentSpecified {
            get {
                return this.permissionsViewDataAssessmentFieldSpecified;
            }
            set {
                this.permissionsViewDataAssessmentFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 275. If the XML carries this element twice, each occurrence is read in turn into
        /// the same property, and only the last one's value remains.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=275)]
        public System.Nullable<bool> PermissionsViewDataCategories {
            get {
                return this.permissionsViewDataCategoriesField;
            }
            set {
                this.permissionsViewDataCategoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDataCategoriesSpecified {
            get {
                return this.permissionsViewDataCategoriesFieldSpecified;
            }
            set {
                this.permissionsViewDataCategoriesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 276. The element is optional on the wire, controlled only by its Specified partner.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=276)]
        public System.Nullable<bool> PermissionsViewDataLeakageEvents {
            get {
                return this.permissionsViewDataLeakageEventsField;
            }
            set {
                this.permissionsViewDataLeakageEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDataLeakageEventsSpecified {
            get {
                return this.permissionsViewDataLeakageEventsFieldSpecified;
            }
            set {
                this.permissionsViewDataLeakageEventsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 277. A record that was read and is written back sends this element only if it was
        /// present on the read, unless code changes the Specified partner in between.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=277)]
        public System.Nullable<bool> PermissionsViewDeveloperName {
            get {
                return this.permissionsViewDeveloperNameField;
            }
            set {
                this.permissionsViewDeveloperNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewDeveloperNameSpecified {
            get {
                return this.permissionsViewDeveloperNameFieldSpecified;
            }
            set {
                this.permissionsViewDeveloperNameFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 278. The value is a plain flag here; nothing in these accessors reads, changes or
        /// protects any other data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=278)]
        public System.Nullable<bool> PermissionsViewEncryptedData {
            get {
                return this.permissionsViewEncryptedDataField;
            }
            set {
                this.permissionsViewEncryptedDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewEncryptedDataSpecified {
            get {
                return this.permissionsViewEncryptedDataFieldSpecified;
            }
            set {
                this.permissionsViewEncryptedDataFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 279, between PermissionsViewEncryptedData (278) and PermissionsViewHealthCheck
        /// (280).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=279)]
        public System.Nullable<bool> PermissionsViewEventLogFiles {
            get {
                return this.permissionsViewEventLogFilesField;
            }
            set {
                this.permissionsViewEventLogFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewEventLogFilesSpecified {
            get {
                return this.permissionsViewEventLogFilesFieldSpecified;
            }
            set {
                this.permissionsViewEventLogFilesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 280. Element text is lowercase true or false on output, whatever form was read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=280)]
        public System.Nullable<bool> PermissionsViewHealthCheck {
            get {
                return this.permissionsViewHealthCheckField;
            }
            set {
                this.permissionsViewHealthCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewHealthCheckSpecified {
            get {
                return this.permissionsViewHealthCheckFieldSpecified;
            }
            set {
                this.permissionsViewHealthCheckFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 281. Null and false are distinct here: null with its partner on writes nil, false
        /// writes the text false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=281)]
        public System.Nullable<bool> PermissionsViewHelpLink {
            get {
                return this.permissionsViewHelpLinkField;
            }
            set {
                this.permissionsViewHelpLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewHelpLinkSpecified {
            get {
                return this.permissionsViewHelpLinkFieldSpecified;
            }
            set {
                this.permissionsViewHelpLinkFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 282. Setting the value alone is not enough to send it; the Specified partner must
        /// also be true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=282)]
        public System.Nullable<bool> PermissionsViewMyTeamsDashboards {
            get {
                return this.permissionsViewMyTeamsDashboardsField;
            }
            set {
                this.permissionsViewMyTeamsDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewMyTeamsDashboardsSpecified {
            get {
                return this.permissionsViewMyTeamsDashboardsFieldSpecified;
            }
            set {
                this.permissionsViewMyTeamsDashboardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 283. The name is used exactly as written for the element, with its casing intact.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=283)]
        public System.Nullable<bool> PermissionsViewOnlyEmbeddedAppUser {
            get {
                return this.permissionsViewOnlyEmbeddedAppUserField;
            }
            set {
                this.permissionsViewOnlyEmbeddedAppUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewOnlyEmbeddedAppUserSpecified {
            get {
                return this.permissionsViewOnlyEmbeddedAppUserFieldSpecified;
            }
            set {
                this.permissionsViewOnlyEmbeddedAppUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 284, directly before PermissionsViewPrivateStaticResources (285).
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=284)]
        public System.Nullable<bool> PermissionsViewPlatformEvents {
            get {
                return this.permissionsViewPlatformEventsField;
            }
            set {
                this.permissionsViewPlatformEventsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPlatformEventsSpecified {
            get {
                return this.permissionsViewPlatformEventsFieldSpecified;
            }
            set {
                this.permissionsViewPlatformEventsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 285. Like the others, it starts out unsent until its Specified partner is turned
        /// on.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=285)]
        public System.Nullable<bool> PermissionsViewPrivateStaticResources {
            get {
                return this.permissionsViewPrivateStaticResourcesField;
            }
            set {
                this.permissionsViewPrivateStaticResourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPrivateStaticResourcesSpecified {
            get {
                return this.permissionsViewPrivateStaticResourcesFieldSpecified;
            }
            set {
                this.permissionsViewPrivateStaticResourcesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 286. PermissionsViewPublicDashboards and PermissionsViewPublicReports (287) share a
        /// prefix but are matched by their whole names and sent independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=286)]
        public System.Nullable<bool> PermissionsViewPublicDashboards {
            get {
                return this.permissionsViewPublicDashboardsField;
            }
            set {
                this.permissionsViewPublicDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPublicDashboardsSpecified {
            get {
                return this.permissionsViewPublicDashboardsFieldSpecified;
            }
            set {
                this.permissionsViewPublicDashboardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 287, right after PermissionsViewPublicDashboards when both are specified.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=287)]
        public System.Nullable<bool> PermissionsViewPublicReports {
            get {
                return this.permissionsViewPublicReportsField;
            }
            set {
                this.permissionsViewPublicReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewPublicReportsSpecified {
            get {
                return this.permissionsViewPublicReportsFieldSpecified;
            }
            set {
                this.permissionsViewPublicReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 288. A long name here still becomes the element name unchanged, so any rename has
        /// to be matched by the receiving side.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=288)]
        public System.Nullable<bool> PermissionsViewRestrictionAndScopingRules {
            get {
                return this.permissionsViewRestrictionAndScopingRulesField;
            }
            set {
                this.permissionsViewRestrictionAndScopingRulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewRestrictionAndScopingRulesSpecified {
            get {
                return this.permissionsViewRestrictionAndScopingRulesFieldSpecified;
            }
            set {
                this.permissionsViewRestrictionAndScopingRulesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 289, two places before the last rank used here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=289)]
        public System.Nullable<bool> PermissionsViewRoles {
            get {
                return this.permissionsViewRolesField;
            }
            set {
                this.permissionsViewRolesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewRolesSpecified {
            get {
                return this.permissionsViewRolesFieldSpecified;
            }
            set {
                this.permissionsViewRolesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 290. When both this and PermissionsViewSetup are specified, this element comes
        /// immediately before it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=290)]
        public System.Nullable<bool> PermissionsViewSecurityCommandCenter {
            get {
                return this.permissionsViewSecurityCommandCenterField;
            }
            set {
                this.permissionsViewSecurityCommandCenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PermissionsViewSecurityCommandCenterSpecified {
            get {
                return this.permissionsViewSecurityCommandCenterFieldSpecified;
            }
            set {
                this.permissionsViewSecurityCommandCenterFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Rank 291 is the highest Order here, so when specified this element comes after every
        /// other flag element in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=291)]
        public System.Nullable<bool> PermissionsViewSetup {
            get {
                return this.permissionsViewSetupField;
            }
            set {
                this.permissionsViewSetupField = value;
            }
        }
    }
}
