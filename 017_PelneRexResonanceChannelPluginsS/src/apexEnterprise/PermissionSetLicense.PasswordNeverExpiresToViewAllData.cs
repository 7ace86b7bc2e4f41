/*
 * Holds a run of nullable permission flags on the PermissionSetLicense record, which XmlSerializer
 * reads from and writes to the Salesforce SOAP XML. Each flag is a pair of properties: a
 * Nullable<bool> value emitted as an element at a fixed Order, and an XmlIgnore bool named after
 * it with a Specified suffix. The serializer checks that bool to decide whether the element is
 * written at all. The two properties only read and write their own backing fields, so nothing in
 * the code links them except that naming convention. A caller who assigns a value must also set
 * its Specified flag before the value will be sent.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    public partial class PermissionSetLicense : sObject {
        
        /// <summary>
        /// Order 212 fixes where this element falls among the type's serialized members. The
        /// serializer writes elements in ascending Order, so MaximumPermissionsPasswordNeverExpires
        /// at 212 comes out before MaximumPermissionsPaymentsAPIUser at 213. Changing the number
        /// moves the element on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=212)]
        public System.Nullable<bool> MaximumPermissionsPasswordNeverExpires {
            get {
                // Returns the stored flag exactly as held. Null means no value and is distinct
                // from false, so code reading it has to check HasValue or use GetValueOrDefault
                // rather than treat it as a plain bool.
                return this.maximumPermissionsPasswordNeverExpiresField;
            }
            set {
                // Assigning here leaves MaximumPermissionsPasswordNeverExpiresSpecified unchanged.
                // An object built in code therefore sends nothing for this flag until that
                // companion is also set to true.
                this.maximumPermissionsPasswordNeverExpiresField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this bool out of the XML itself. XmlSerializer still finds it by its
        /// exact name, the value property's name plus Specified, and uses it to decide whether that
        /// element is emitted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsPasswordNeverExpiresSpecified {
            get {
                // Trace: value true with this flag false writes no element at all. Value true with
                // this flag true writes the element with the text true.
                return this.maximumPermissionsPasswordNeverExpiresFieldSpecified;
            }
            set {
                // When XmlSerializer reads a message that contains the element, it sets this flag
                // to true along with the value. After deserialization the flag therefore reports
                // whether the element was present.
                this.maximumPermissionsPasswordNeverExpiresFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// No ElementName is given, so the element name is the property name itself. Renaming
        /// MaximumPermissionsPaymentsAPIUser changes the XML element it reads and writes, not just
        /// the C# member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=213)]
        public System.Nullable<bool> MaximumPermissionsPaymentsAPIUser {
            get {
                // If an incoming message lacks this element, the serializer never calls the
                // setter, so the value keeps whatever it held before reading.
                return this.maximumPermissionsPaymentsAPIUserField;
            }
            set {
                this.maximumPermissionsPaymentsAPIUserField = value;
            }
        }
        
        /// <summary>
        /// The pairing is by name only. If this property or MaximumPermissionsPaymentsAPIUser is
        /// renamed without the other, the serializer stops treating this as a presence flag. The
        /// value element would then be written every time, as nil when null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsPaymentsAPIUserSpecified {
            get {
                return this.maximumPermissionsPaymentsAPIUserFieldSpecified;
            }
            set {
                // Setting false before sending suppresses the element even when a value is stored.
                // This is how a caller sends the record without mentioning this permission at all.
                this.maximumPermissionsPaymentsAPIUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true matters when the value is null but
        /// MaximumPermissionsPreventClassicExperienceSpecified is true. In that case the element is
        /// written with xsi:nil set to true instead of being left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=214)]
        public System.Nullable<bool> MaximumPermissionsPreventClassicExperience {
            get {
                return this.maximumPermissionsPreventClassicExperienceField;
            }
            set {
                // Any of the three values is stored as given. No check here ties this flag to any
                // other permission on the record.
                this.maximumPermissionsPreventClassicExperienceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsPreventClassicExperienceSpecified {
            get {
                // This flag and the value together give four outcomes on the wire. False omits the
                // element; true writes it as true, false, or nil depending on the value.
                return this.maximumPermissionsPreventClassicExperienceFieldSpecified;
            }
            set {
                this.maximumPermissionsPreventClassicExperienceFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order values only have to ascend in the wanted sequence; they need not be consecutive.
        /// Here they run without gaps from 212 to 261, one per value property, and the Specified
        /// properties carry none because they are ignored.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=215)]
        public System.Nullable<bool> MaximumPermissionsPrivacyDataAccess {
            get {
                // Neither accessor converts or validates anything. A value read back is exactly
                // the one last assigned or deserialized.
                return this.maximumPermissionsPrivacyDataAccessField;
            }
            set {
                this.maximumPermissionsPrivacyDataAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsPrivacyDataAccessSpecified {
            get {
                // Only the serializer's write path depends on this result. Reading
                // MaximumPermissionsPrivacyDataAccess directly ignores it, so in-memory code can
                // see a value that would not be sent.
                return this.maximumPermissionsPrivacyDataAccessFieldSpecified;
            }
            set {
                this.maximumPermissionsPrivacyDataAccessFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Trace for a null value: with MaximumPermissionsPublishPackagingSpecified true, an empty
        /// MaximumPermissionsPublishPackaging element flagged xsi:nil is written. With it false,
        /// nothing is written, so a receiver can tell an explicit null from an absent element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=216)]
        public System.Nullable<bool> MaximumPermissionsPublishPackaging {
            get {
                return this.maximumPermissionsPublishPackagingField;
            }
            set {
                // Setting null does not clear the Specified flag. A caller who wants the element
                // dropped must set that flag to false; setting the value to null alone sends nil.
                this.maximumPermissionsPublishPackagingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsPublishPackagingSpecified {
            get {
                return this.maximumPermissionsPublishPackagingFieldSpecified;
            }
            set {
                // Setting this back to false after a message was read makes a later serialization
                // of the same object drop the element, while the value stays in memory.
                this.maximumPermissionsPublishPackagingFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 217 places this element after MaximumPermissionsPublishPackaging at 216 and before
        /// MaximumPermissionsQuipMetricsAccess at 218.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=217)]
        public System.Nullable<bool> MaximumPermissionsQueryAllFiles {
            get {
                return this.maximumPermissionsQueryAllFilesField;
            }
            set {
                // Trace for false: with MaximumPermissionsQueryAllFilesSpecified true, the element
                // is written with the text false. This is an explicit denial, unlike the nil or
                // omitted forms.
                this.maximumPermissionsQueryAllFilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsQueryAllFilesSpecified {
            get {
                // False here means MaximumPermissionsQueryAllFiles is left out of outgoing XML,
                // whatever that property holds.
                return this.maximumPermissionsQueryAllFilesFieldSpecified;
            }
            set {
                this.maximumPermissionsQueryAllFilesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Like every value property here, this one is a Nullable&lt;bool&gt;. A reader thus has
        /// three values to handle, plus whether the element was present at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=218)]
        public System.Nullable<bool> MaximumPermissionsQuipMetricsAccess {
            get {
                return this.maximumPermissionsQuipMetricsAccessField;
            }
            set {
                this.maximumPermissionsQuipMetricsAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsQuipMetricsAccessSpecified {
            get {
                return this.maximumPermissionsQuipMetricsAccessFieldSpecified;
            }
            set {
                // The serializer assigns true here while reading whenever the element appears,
                // including when it carries xsi:nil. A nil element therefore yields a null value
                // with this flag true.
                this.maximumPermissionsQuipMetricsAccessFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 219 puts this element directly after MaximumPermissionsQuipMetricsAccess. Neither
        /// the attribute nor the accessors constrain the value beyond the Nullable&lt;bool&gt;
        /// type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=219)]
        public System.Nullable<bool> MaximumPermissionsQuipUserEngagementMetrics {
            get {
                return this.maximumPermissionsQuipUserEngagementMetricsField;
            }
            set {
                this.maximumPermissionsQuipUserEngagementMetricsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsQuipUserEngagementMetricsSpecified {
            get {
                return this.maximumPermissionsQuipUserEngagementMetricsFieldSpecified;
            }
            set {
                // Assigning true while MaximumPermissionsQuipUserEngagementMetrics is null is
                // enough to emit a nil element for it.
                this.maximumPermissionsQuipUserEngagementMetricsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// With IsNullable=true and the flag set, the outgoing element for a null value carries the
        /// xsi:nil attribute rather than disappearing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=220)]
        public System.Nullable<bool> MaximumPermissionsRemoveDirectMessageMembers {
            get {
                return this.maximumPermissionsRemoveDirectMessageMembersField;
            }
            set {
                // The setter keeps no history. A second assignment overwrites the first, and the
                // last value stored before serialization is the one written.
                this.maximumPermissionsRemoveDirectMessageMembersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsRemoveDirectMessageMembersSpecified {
            get {
                return this.maximumPermissionsRemoveDirectMessageMembersFieldSpecified;
            }
            set {
                // Both properties in this pair are independent public setters. The object stays
                // consistent for sending only if callers update the value and this flag together.
                this.maximumPermissionsRemoveDirectMessageMembersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 221 places this element after MaximumPermissionsRemoveDirectMessageMembers at 220.
        /// The element's tag comes from the property name because no ElementName is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=221)]
        public System.Nullable<bool> MaximumPermissionsResetPasswords {
            get {
                return this.maximumPermissionsResetPasswordsField;
            }
            set {
                this.maximumPermissionsResetPasswordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsResetPasswordsSpecified {
            get {
                // A deserialized record can report true here with the value null, when the element
                // came in as nil. It can also report false with the value null, when the element
                // was absent.
                return this.maximumPermissionsResetPasswordsFieldSpecified;
            }
            set {
                this.maximumPermissionsResetPasswordsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Trace with the flag true: a stored true writes the text true and a stored false writes
        /// false. Null writes an empty element marked xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=222)]
        public System.Nullable<bool> MaximumPermissionsRunFlow {
            get {
                return this.maximumPermissionsRunFlowField;
            }
            set {
                this.maximumPermissionsRunFlowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsRunFlowSpecified {
            get {
                return this.maximumPermissionsRunFlowFieldSpecified;
            }
            set {
                // Clearing this flag is the only way, through this pair, to leave
                // MaximumPermissionsRunFlow out of outgoing XML.
                this.maximumPermissionsRunFlowFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 223 keeps this element between MaximumPermissionsRunFlow at 222 and
        /// MaximumPermissionsSalesConsole at 224.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=223)]
        public System.Nullable<bool> MaximumPermissionsRunReports {
            get {
                return this.maximumPermissionsRunReportsField;
            }
            set {
                this.maximumPermissionsRunReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsRunReportsSpecified {
            get {
                // The serializer reads this getter when writing, before deciding whether to emit
                // MaximumPermissionsRunReports.
                return this.maximumPermissionsRunReportsFieldSpecified;
            }
            set {
                this.maximumPermissionsRunReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Like its neighbours, this is a plain stored Nullable&lt;bool&gt;; null is kept as its
        /// own state rather than folded into false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=224)]
        public System.Nullable<bool> MaximumPermissionsSalesConsole {
            get {
                return this.maximumPermissionsSalesConsoleField;
            }
            set {
                this.maximumPermissionsSalesConsoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSalesConsoleSpecified {
            get {
                return this.maximumPermissionsSalesConsoleFieldSpecified;
            }
            set {
                // The serializer uses this flag only for MaximumPermissionsSalesConsole; no other
                // flag in the type is tied to it.
                this.maximumPermissionsSalesConsoleFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 225 sits midway through the run that ends at 261. Inserting a new flag here needs
        /// a number that keeps every later element after it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=225)]
        public System.Nullable<bool> MaximumPermissionsSandboxTestingInCommunityApp {
            get {
                return this.maximumPermissionsSandboxTestingInCommunityAppField;
            }
            set {
                this.maximumPermissionsSandboxTestingInCommunityAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSandboxTestingInCommunityAppSpecified {
            get {
                return this.maximumPermissionsSandboxTestingInCommunityAppFieldSpecified;
            }
            set {
                // False, the value for a record nobody has touched, keeps
                // MaximumPermissionsSandboxTestingInCommunityApp out of the XML.
                this.maximumPermissionsSandboxTestingInCommunityAppFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Element name, position and nullability all come from this attribute and the property
        /// name. The accessors themselves carry no serialization logic.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=226)]
        public System.Nullable<bool> MaximumPermissionsScheduleReports {
            get {
                return this.maximumPermissionsScheduleReportsField;
            }
            set {
                this.maximumPermissionsScheduleReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsScheduleReportsSpecified {
            get {
                return this.maximumPermissionsScheduleReportsFieldSpecified;
            }
            set {
                // Example: assigning MaximumPermissionsScheduleReports = true and this flag = true
                // sends the element with the text true. Assigning only the value sends nothing.
                this.maximumPermissionsScheduleReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 227 places this element after MaximumPermissionsScheduleReports at 226 and before
        /// MaximumPermissionsSchedulingLineAmbassador at 228.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=227)]
        public System.Nullable<bool> MaximumPermissionsSchedulingFacilityManager {
            get {
                return this.maximumPermissionsSchedulingFacilityManagerField;
            }
            set {
                this.maximumPermissionsSchedulingFacilityManagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSchedulingFacilityManagerSpecified {
            get {
                return this.maximumPermissionsSchedulingFacilityManagerFieldSpecified;
            }
            set {
                this.maximumPermissionsSchedulingFacilityManagerFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// As with the other value properties, a nil element and a null value are the same in
        /// memory; only the Specified flag tells them apart from absence.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=228)]
        public System.Nullable<bool> MaximumPermissionsSchedulingLineAmbassador {
            get {
                return this.maximumPermissionsSchedulingLineAmbassadorField;
            }
            set {
                this.maximumPermissionsSchedulingLineAmbassadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSchedulingLineAmbassadorSpecified {
            get {
                return this.maximumPermissionsSchedulingLineAmbassadorFieldSpecified;
            }
            set {
                this.maximumPermissionsSchedulingLineAmbassadorFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 229 continues the ascending run. The XML element name is taken verbatim from the
        /// property name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=229)]
        public System.Nullable<bool> MaximumPermissionsSelectFilesFromSalesforce {
            get {
                return this.maximumPermissionsSelectFilesFromSalesforceField;
            }
            set {
                this.maximumPermissionsSelectFilesFromSalesforceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSelectFilesFromSalesforceSpecified {
            get {
                return this.maximumPermissionsSelectFilesFromSalesforceFieldSpecified;
            }
            set {
                // Set true by the serializer on reading when the element is present. Set by
                // callers before writing to decide whether it is emitted.
                this.maximumPermissionsSelectFilesFromSalesforceFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// With Order 230, this element follows MaximumPermissionsSelectFilesFromSalesforce in
        /// every message this type writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=230)]
        public System.Nullable<bool> MaximumPermissionsSendAnnouncementEmails {
            get {
                return this.maximumPermissionsSendAnnouncementEmailsField;
            }
            set {
                this.maximumPermissionsSendAnnouncementEmailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSendAnnouncementEmailsSpecified {
            get {
                return this.maximumPermissionsSendAnnouncementEmailsFieldSpecified;
            }
            set {
                this.maximumPermissionsSendAnnouncementEmailsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Trace: with the value null and the flag false, neither an element nor a nil marker is
        /// written for MaximumPermissionsSendCustomNotifications.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=231)]
        public System.Nullable<bool> MaximumPermissionsSendCustomNotifications {
            get {
                return this.maximumPermissionsSendCustomNotificationsField;
            }
            set {
                this.maximumPermissionsSendCustomNotificationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSendCustomNotificationsSpecified {
            get {
                return this.maximumPermissionsSendCustomNotificationsFieldSpecified;
            }
            set {
                this.maximumPermissionsSendCustomNotificationsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The property name is used as given for the element name. Changing its spelling would
        /// change which incoming element fills it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=232)]
        public System.Nullable<bool> MaximumPermissionsSendSitRequests {
            get {
                return this.maximumPermissionsSendSitRequestsField;
            }
            set {
                this.maximumPermissionsSendSitRequestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSendSitRequestsSpecified {
            get {
                return this.maximumPermissionsSendSitRequestsFieldSpecified;
            }
            set {
                this.maximumPermissionsSendSitRequestsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 233 keeps this element between MaximumPermissionsSendSitRequests at 232 and
        /// MaximumPermissionsShowCompanyNameAsUserBadge at 234.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=233)]
        public System.Nullable<bool> MaximumPermissionsShareInternalArticles {
            get {
                return this.maximumPermissionsShareInternalArticlesField;
            }
            set {
                this.maximumPermissionsShareInternalArticlesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsShareInternalArticlesSpecified {
            get {
                return this.maximumPermissionsShareInternalArticlesFieldSpecified;
            }
            set {
                // Copying a record field by field must include this flag. Without it, the copy's
                // MaximumPermissionsShareInternalArticles would not be sent.
                this.maximumPermissionsShareInternalArticlesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=234)]
        public System.Nullable<bool> MaximumPermissionsShowCompanyNameAsUserBadge {
            get {
                return this.maximumPermissionsShowCompanyNameAsUserBadgeField;
            }
            set {
                this.maximumPermissionsShowCompanyNameAsUserBadgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsShowCompanyNameAsUserBadgeSpecified {
            get {
                return this.maximumPermissionsShowCompanyNameAsUserBadgeFieldSpecified;
            }
            set {
                this.maximumPermissionsShowCompanyNameAsUserBadgeFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// IsNullable=true lets an explicit null for MaximumPermissionsSkipIdentityConfirmation
        /// reach the other side as nil when its flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=235)]
        public System.Nullable<bool> MaximumPermissionsSkipIdentityConfirmation {
            get {
                return this.maximumPermissionsSkipIdentityConfirmationField;
            }
            set {
                this.maximumPermissionsSkipIdentityConfirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSkipIdentityConfirmationSpecified {
            get {
                return this.maximumPermissionsSkipIdentityConfirmationFieldSpecified;
            }
            set {
                this.maximumPermissionsSkipIdentityConfirmationFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 236 gives this element a fixed slot after
        /// MaximumPermissionsSkipIdentityConfirmation. As elsewhere, the accessors just store and
        /// return the value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=236)]
        public System.Nullable<bool> MaximumPermissionsSolutionImport {
            get {
                return this.maximumPermissionsSolutionImportField;
            }
            set {
                this.maximumPermissionsSolutionImportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSolutionImportSpecified {
            get {
                return this.maximumPermissionsSolutionImportFieldSpecified;
            }
            set {
                this.maximumPermissionsSolutionImportFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The element name keeps the property's exact spelling, including the Std prefix, because
        /// no ElementName overrides it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=237)]
        public System.Nullable<bool> MaximumPermissionsStdAutomaticActivityCapture {
            get {
                return this.maximumPermissionsStdAutomaticActivityCaptureField;
            }
            set {
                this.maximumPermissionsStdAutomaticActivityCaptureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsStdAutomaticActivityCaptureSpecified {
            get {
                return this.maximumPermissionsStdAutomaticActivityCaptureFieldSpecified;
            }
            set {
                this.maximumPermissionsStdAutomaticActivityCaptureFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 238 places this element after MaximumPermissionsStdAutomaticActivityCapture at
        /// 237.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=238)]
        public System.Nullable<bool> MaximumPermissionsSubmitMacrosAllowed {
            get {
                return this.maximumPermissionsSubmitMacrosAllowedField;
            }
            set {
                this.maximumPermissionsSubmitMacrosAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubmitMacrosAllowedSpecified {
            get {
                return this.maximumPermissionsSubmitMacrosAllowedFieldSpecified;
            }
            set {
                this.maximumPermissionsSubmitMacrosAllowedFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 239 starts the group of Subscribe flags, which run through 245 in the order
        /// written here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=239)]
        public System.Nullable<bool> MaximumPermissionsSubscribeDashboardRolesGrps {
            get {
                return this.maximumPermissionsSubscribeDashboardRolesGrpsField;
            }
            set {
                this.maximumPermissionsSubscribeDashboardRolesGrpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeDashboardRolesGrpsSpecified {
            get {
                return this.maximumPermissionsSubscribeDashboardRolesGrpsFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeDashboardRolesGrpsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// A stored value is sent only while
        /// MaximumPermissionsSubscribeDashboardToOtherUsersSpecified is true; the value alone does
        /// not trigger output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=240)]
        public System.Nullable<bool> MaximumPermissionsSubscribeDashboardToOtherUsers {
            get {
                return this.maximumPermissionsSubscribeDashboardToOtherUsersField;
            }
            set {
                this.maximumPermissionsSubscribeDashboardToOtherUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeDashboardToOtherUsersSpecified {
            get {
                return this.maximumPermissionsSubscribeDashboardToOtherUsersFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeDashboardToOtherUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 241 follows MaximumPermissionsSubscribeDashboardToOtherUsers at 240; each pair in
        /// the group keeps its own number and its own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=241)]
        public System.Nullable<bool> MaximumPermissionsSubscribeReportRolesGrps {
            get {
                return this.maximumPermissionsSubscribeReportRolesGrpsField;
            }
            set {
                this.maximumPermissionsSubscribeReportRolesGrpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeReportRolesGrpsSpecified {
            get {
                return this.maximumPermissionsSubscribeReportRolesGrpsFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeReportRolesGrpsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=242)]
        public System.Nullable<bool> MaximumPermissionsSubscribeReportToOtherUsers {
            get {
                return this.maximumPermissionsSubscribeReportToOtherUsersField;
            }
            set {
                this.maximumPermissionsSubscribeReportToOtherUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeReportToOtherUsersSpecified {
            get {
                return this.maximumPermissionsSubscribeReportToOtherUsersFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeReportToOtherUsersFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Trace for a message that carries this element with the text false: after reading, the
        /// value is false and MaximumPermissionsSubscribeReportsRunAsUserSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=243)]
        public System.Nullable<bool> MaximumPermissionsSubscribeReportsRunAsUser {
            get {
                return this.maximumPermissionsSubscribeReportsRunAsUserField;
            }
            set {
                this.maximumPermissionsSubscribeReportsRunAsUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeReportsRunAsUserSpecified {
            get {
                return this.maximumPermissionsSubscribeReportsRunAsUserFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeReportsRunAsUserFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 244 leaves only MaximumPermissionsSubscribeToLightningReports at 245 before the
        /// Trace and Transfer flags begin.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=244)]
        public System.Nullable<bool> MaximumPermissionsSubscribeToLightningDashboards {
            get {
                return this.maximumPermissionsSubscribeToLightningDashboardsField;
            }
            set {
                this.maximumPermissionsSubscribeToLightningDashboardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeToLightningDashboardsSpecified {
            get {
                return this.maximumPermissionsSubscribeToLightningDashboardsFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeToLightningDashboardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=245)]
        public System.Nullable<bool> MaximumPermissionsSubscribeToLightningReports {
            get {
                return this.maximumPermissionsSubscribeToLightningReportsField;
            }
            set {
                this.maximumPermissionsSubscribeToLightningReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsSubscribeToLightningReportsSpecified {
            get {
                return this.maximumPermissionsSubscribeToLightningReportsFieldSpecified;
            }
            set {
                this.maximumPermissionsSubscribeToLightningReportsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The property name is taken verbatim as the element name, so its exact spelling must
        /// match the incoming XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=246)]
        public System.Nullable<bool> MaximumPermissionsTraceXdsQueries {
            get {
                return this.maximumPermissionsTraceXdsQueriesField;
            }
            set {
                this.maximumPermissionsTraceXdsQueriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsTraceXdsQueriesSpecified {
            get {
                return this.maximumPermissionsTraceXdsQueriesFieldSpecified;
            }
            set {
                this.maximumPermissionsTraceXdsQueriesFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 247 puts this element after MaximumPermissionsTraceXdsQueries at 246.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=247)]
        public System.Nullable<bool> MaximumPermissionsTransactionalEmailSend {
            get {
                return this.maximumPermissionsTransactionalEmailSendField;
            }
            set {
                this.maximumPermissionsTransactionalEmailSendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsTransactionalEmailSendSpecified {
            get {
                return this.maximumPermissionsTransactionalEmailSendFieldSpecified;
            }
            set {
                this.maximumPermissionsTransactionalEmailSendFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Orders 248 to 250 put the three Transfer flags in sequence: Case, then Entity, then
        /// Lead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=248)]
        public System.Nullable<bool> MaximumPermissionsTransferAnyCase {
            get {
                return this.maximumPermissionsTransferAnyCaseField;
            }
            set {
                this.maximumPermissionsTransferAnyCaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsTransferAnyCaseSpecified {
            get {
                return this.maximumPermissionsTransferAnyCaseFieldSpecified;
            }
            set {
                this.maximumPermissionsTransferAnyCaseFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=249)]
        public System.Nullable<bool> MaximumPermissionsTransferAnyEntity {
            get {
                return this.maximumPermissionsTransferAnyEntityField;
            }
            set {
                this.maximumPermissionsTransferAnyEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsTransferAnyEntitySpecified {
            get {
                return this.maximumPermissionsTransferAnyEntityFieldSpecified;
            }
            set {
                // As for every flag here, false suppresses output, and the serializer flips it to
                // true when the element is read in.
                this.maximumPermissionsTransferAnyEntityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=250)]
        public System.Nullable<bool> MaximumPermissionsTransferAnyLead {
            get {
                return this.maximumPermissionsTransferAnyLeadField;
            }
            set {
                this.maximumPermissionsTransferAnyLeadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsTransferAnyLeadSpecified {
            get {
                return this.maximumPermissionsTransferAnyLeadFieldSpecified;
            }
            set {
                this.maximumPermissionsTransferAnyLeadFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 251 places this element after MaximumPermissionsTransferAnyLead and before
        /// MaximumPermissionsUseOmnichannelInventoryAPIs at 252.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=251)]
        public System.Nullable<bool> MaximumPermissionsTwoFactorApi {
            get {
                return this.maximumPermissionsTwoFactorApiField;
            }
            set {
                this.maximumPermissionsTwoFactorApiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsTwoFactorApiSpecified {
            get {
                return this.maximumPermissionsTwoFactorApiFieldSpecified;
            }
            set {
                this.maximumPermissionsTwoFactorApiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=252)]
        public System.Nullable<bool> MaximumPermissionsUseOmnichannelInventoryAPIs {
            get {
                return this.maximumPermissionsUseOmnichannelInventoryAPIsField;
            }
            set {
                this.maximumPermissionsUseOmnichannelInventoryAPIsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseOmnichannelInventoryAPIsSpecified {
            get {
                return this.maximumPermissionsUseOmnichannelInventoryAPIsFieldSpecified;
            }
            set {
                this.maximumPermissionsUseOmnichannelInventoryAPIsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Orders 253 and 254 separate MaximumPermissionsUseReturnOrder from
        /// MaximumPermissionsUseReturnOrderAPIs. They are distinct elements, each with its own
        /// presence flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=253)]
        public System.Nullable<bool> MaximumPermissionsUseReturnOrder {
            get {
                return this.maximumPermissionsUseReturnOrderField;
            }
            set {
                this.maximumPermissionsUseReturnOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseReturnOrderSpecified {
            get {
                return this.maximumPermissionsUseReturnOrderFieldSpecified;
            }
            set {
                this.maximumPermissionsUseReturnOrderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=254)]
        public System.Nullable<bool> MaximumPermissionsUseReturnOrderAPIs {
            get {
                return this.maximumPermissionsUseReturnOrderAPIsField;
            }
            set {
                this.maximumPermissionsUseReturnOrderAPIsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseReturnOrderAPIsSpecified {
            get {
                return this.maximumPermissionsUseReturnOrderAPIsFieldSpecified;
            }
            set {
                this.maximumPermissionsUseReturnOrderAPIsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 255 continues the run of Use flags, which ends at 258 with
        /// MaximumPermissionsUseWebLink.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=255)]
        public System.Nullable<bool> MaximumPermissionsUseSubscriptionEmails {
            get {
                return this.maximumPermissionsUseSubscriptionEmailsField;
            }
            set {
                this.maximumPermissionsUseSubscriptionEmailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseSubscriptionEmailsSpecified {
            get {
                return this.maximumPermissionsUseSubscriptionEmailsFieldSpecified;
            }
            set {
                this.maximumPermissionsUseSubscriptionEmailsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=256)]
        public System.Nullable<bool> MaximumPermissionsUseTeamReassignWizards {
            get {
                return this.maximumPermissionsUseTeamReassignWizardsField;
            }
            set {
                this.maximumPermissionsUseTeamReassignWizardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseTeamReassignWizardsSpecified {
            get {
                return this.maximumPermissionsUseTeamReassignWizardsFieldSpecified;
            }
            set {
                this.maximumPermissionsUseTeamReassignWizardsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Like the other value properties, this holds null until assigned or read from XML with a
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=257)]
        public System.Nullable<bool> MaximumPermissionsUseTemplatedApp {
            get {
                return this.maximumPermissionsUseTemplatedAppField;
            }
            set {
                this.maximumPermissionsUseTemplatedAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseTemplatedAppSpecified {
            get {
                return this.maximumPermissionsUseTemplatedAppFieldSpecified;
            }
            set {
                this.maximumPermissionsUseTemplatedAppFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=258)]
        public System.Nullable<bool> MaximumPermissionsUseWebLink {
            get {
                return this.maximumPermissionsUseWebLinkField;
            }
            set {
                this.maximumPermissionsUseWebLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsUseWebLinkSpecified {
            get {
                return this.maximumPermissionsUseWebLinkFieldSpecified;
            }
            set {
                this.maximumPermissionsUseWebLinkFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Orders 259 to 261 close the run with the three ViewAll flags, written in that sequence
        /// after MaximumPermissionsUseWebLink.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=259)]
        public System.Nullable<bool> MaximumPermissionsViewAllActivities {
            get {
                return this.maximumPermissionsViewAllActivitiesField;
            }
            set {
                this.maximumPermissionsViewAllActivitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAllActivitiesSpecified {
            get {
                return this.maximumPermissionsViewAllActivitiesFieldSpecified;
            }
            set {
                this.maximumPermissionsViewAllActivitiesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=260)]
        public System.Nullable<bool> MaximumPermissionsViewAllCustomSettings {
            get {
                return this.maximumPermissionsViewAllCustomSettingsField;
            }
            set {
                this.maximumPermissionsViewAllCustomSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAllCustomSettingsSpecified {
            get {
                return this.maximumPermissionsViewAllCustomSettingsFieldSpecified;
            }
            set {
                this.maximumPermissionsViewAllCustomSettingsFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Order 261 is the highest Order among these members, so this element comes last among
        /// them when serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=261)]
        public System.Nullable<bool> MaximumPermissionsViewAllData {
            get {
                return this.maximumPermissionsViewAllDataField;
            }
            set {
                this.maximumPermissionsViewAllDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsViewAllDataSpecified {
            get {
                return this.maximumPermissionsViewAllDataFieldSpecified;
            }
            set {
                // Like every Specified setter here, this stores the flag without touching
                // MaximumPermissionsViewAllData. Sending that value requires both to be set.
                this.maximumPermissionsViewAllDataFieldSpecified = value;
            }
        }
    }
}
