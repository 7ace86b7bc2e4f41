/*
 * Holds a run of nullable boolean values of MutingPermissionSet for XmlSerializer, each written as
 * its own XML element in a fixed sequence. Most values pair with an XmlIgnore'd bool Specified
 * switch that the serializer checks before it writes the element and sets to true when it reads
 * one. A value reaches the XML only when its switch is true. Null is then sent as an explicit nil,
 * so null, true and false stay three distinct states. None of the accessors validate, convert or
 * link one member to another; each only reads or writes its own backing field.
 */
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;

using System;

public partial class MutingPermissionSet : sObject
{

    /// <summary>
    /// XmlIgnore keeps this flag out of the XML itself. By the serializer's naming rule it governs
    /// whether the element named without the Specified suffix is written, and it is set to true
    /// when that element is read.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsShowCompanyNameAsUserBadgeSpecified
    {
        // Returns only the stored flag and never looks at a value, so a non-null value is still
        // left out while this reads false.
        get
        {
            return this.permissionsShowCompanyNameAsUserBadgeFieldSpecified;
        }
        // Callers set this to true on any object they build for sending; the field starts false,
        // so skipping it omits the element silently.
        set
        {
            this.permissionsShowCompanyNameAsUserBadgeFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 231 puts this element after every element of the sequence with a lower Order.
    /// IsNullable = true writes null as xsi:nil="true" instead of dropping the element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 231)]
    public Nullable<bool> PermissionsSkipIdentityConfirmation
    {
        // Yields null when nothing was assigned, or when the element was absent or nil on read;
        // callers distinguish null from false.
        get
        {
            return this.permissionsSkipIdentityConfirmationField;
        }
        // This setter leaves PermissionsSkipIdentityConfirmationSpecified as it was, so assigning
        // a value alone does not make it appear in the XML.
        set
        {
            this.permissionsSkipIdentityConfirmationField = value;
        }
    }

    /// <summary>
    /// The bool backing field starts false, so a newly built object leaves out the
    /// SkipIdentityConfirmation element until a caller sets this.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSkipIdentityConfirmationSpecified
    {
        get
        {
            return this.permissionsSkipIdentityConfirmationFieldSpecified;
        }
        set
        {
            this.permissionsSkipIdentityConfirmationFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 232 puts this element between SkipIdentityConfirmation (231) and
    /// StdAutomaticActivityCapture (233). Changing the number moves the element within the XML
    /// sequence.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 232)]
    public Nullable<bool> PermissionsSolutionImport
    {
        get
        {
            return this.permissionsSolutionImportField;
        }
        set
        {
            this.permissionsSolutionImportField = value;
        }
    }

    /// <summary>
    /// While false, the SolutionImport element is omitted whatever the value holds, including true
    /// or false; it is never written as nil then.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSolutionImportSpecified
    {
        get
        {
            return this.permissionsSolutionImportFieldSpecified;
        }
        set
        {
            this.permissionsSolutionImportFieldSpecified = value;
        }
    }

    /// <summary>
    /// Once its switch is on, this element has three outcomes in the XML: true, false, or nil for
    /// null, at position 233.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 233)]
    public Nullable<bool> PermissionsStdAutomaticActivityCapture
    {
        get
        {
            return this.permissionsStdAutomaticActivityCaptureField;
        }
        set
        {
            this.permissionsStdAutomaticActivityCaptureField = value;
        }
    }

    /// <summary>
    /// After deserialization this reads true only when the StdAutomaticActivityCapture element was
    /// present in the XML that was read.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsStdAutomaticActivityCaptureSpecified
    {
        get
        {
            return this.permissionsStdAutomaticActivityCaptureFieldSpecified;
        }
        set
        {
            this.permissionsStdAutomaticActivityCaptureFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 234: the element follows StdAutomaticActivityCapture and precedes
    /// SubscribeDashboardRolesGrps in the written sequence.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 234)]
    public Nullable<bool> PermissionsSubmitMacrosAllowed
    {
        get
        {
            // Plain field read; no default is substituted, so an unsent value comes back as null
            // rather than false.
            return this.permissionsSubmitMacrosAllowedField;
        }
        set
        {
            this.permissionsSubmitMacrosAllowedField = value;
        }
    }

    /// <summary>
    /// Pairs with PermissionsSubmitMacrosAllowed. True together with a null value sends
    /// xsi:nil="true"; false sends nothing at all.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubmitMacrosAllowedSpecified
    {
        get
        {
            return this.permissionsSubmitMacrosAllowedFieldSpecified;
        }
        set
        {
            this.permissionsSubmitMacrosAllowedFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 235. IsNullable = true means a null value still produces an element, as long as the
    /// Specified switch below is true.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 235)]
    public Nullable<bool> PermissionsSubscribeDashboardRolesGrps
    {
        get
        {
            return this.permissionsSubscribeDashboardRolesGrpsField;
        }
        set
        {
            this.permissionsSubscribeDashboardRolesGrpsField = value;
        }
    }

    /// <summary>
    /// Both the serializer and callers write this flag; the serializer sets it on read, and callers
    /// set it before sending.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeDashboardRolesGrpsSpecified
    {
        get
        {
            return this.permissionsSubscribeDashboardRolesGrpsFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeDashboardRolesGrpsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 236 keeps this element right after SubscribeDashboardRolesGrps; the Order values climb
    /// by one per value property here.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 236)]
    public Nullable<bool> PermissionsSubscribeDashboardToOtherUsers
    {
        get
        {
            return this.permissionsSubscribeDashboardToOtherUsersField;
        }
        // Stores the value as given, with no check against the paired switch; the two are kept in
        // step by the caller.
        set
        {
            this.permissionsSubscribeDashboardToOtherUsersField = value;
        }
    }

    /// <summary>
    /// Left false, the SubscribeDashboardToOtherUsers element is dropped from output even when the
    /// value was deliberately set to false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeDashboardToOtherUsersSpecified
    {
        get
        {
            return this.permissionsSubscribeDashboardToOtherUsersFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeDashboardToOtherUsersFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 237. A null here, sent with its switch on, serializes as an empty element carrying
    /// xsi:nil="true".
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 237)]
    public Nullable<bool> PermissionsSubscribeReportRolesGrps
    {
        get
        {
            return this.permissionsSubscribeReportRolesGrpsField;
        }
        set
        {
            this.permissionsSubscribeReportRolesGrpsField = value;
        }
    }

    /// <summary>
    /// Reading XML without a SubscribeReportRolesGrps element leaves this false and the value null,
    /// so both show the element as absent.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeReportRolesGrpsSpecified
    {
        get
        {
            return this.permissionsSubscribeReportRolesGrpsFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeReportRolesGrpsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 238 comes between SubscribeReportRolesGrps (237) and SubscribeReportsRunAsUser (239)
    /// in the element sequence.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 238)]
    public Nullable<bool> PermissionsSubscribeReportToOtherUsers
    {
        get
        {
            // Returns the raw nullable field; HasValue false here means either nil was received or
            // nothing was set.
            return this.permissionsSubscribeReportToOtherUsersField;
        }
        set
        {
            this.permissionsSubscribeReportToOtherUsersField = value;
        }
    }

    /// <summary>
    /// Gate for SubscribeReportToOtherUsers. Turning it on with the value still null asks the
    /// serializer for an explicit nil.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeReportToOtherUsersSpecified
    {
        get
        {
            return this.permissionsSubscribeReportToOtherUsersFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeReportToOtherUsersFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 239. As with the other nullable elements, false is sent as a real value and is not
    /// treated as absent.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 239)]
    public Nullable<bool> PermissionsSubscribeReportsRunAsUser
    {
        get
        {
            return this.permissionsSubscribeReportsRunAsUserField;
        }
        set
        {
            this.permissionsSubscribeReportsRunAsUserField = value;
        }
    }

    /// <summary>
    /// XmlIgnore keeps this switch from becoming an element of its own; it only steers whether
    /// SubscribeReportsRunAsUser is written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeReportsRunAsUserSpecified
    {
        get
        {
            return this.permissionsSubscribeReportsRunAsUserFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeReportsRunAsUserFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 240 sits midway through this run; the first value here is 231 and the last is 285.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 240)]
    public Nullable<bool> PermissionsSubscribeToLightningDashboards
    {
        get
        {
            return this.permissionsSubscribeToLightningDashboardsField;
        }
        // The assignment is kept as given; a later change to the switch, not this setter, decides
        // if it is sent.
        set
        {
            this.permissionsSubscribeToLightningDashboardsField = value;
        }
    }

    /// <summary>
    /// Starts false. Set it to true to send SubscribeToLightningDashboards, including the case of
    /// sending nil on purpose.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeToLightningDashboardsSpecified
    {
        get
        {
            return this.permissionsSubscribeToLightningDashboardsFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeToLightningDashboardsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 241, after SubscribeToLightningDashboards. A nil on read comes back through the getter
    /// as null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 241)]
    public Nullable<bool> PermissionsSubscribeToLightningReports
    {
        get
        {
            return this.permissionsSubscribeToLightningReportsField;
        }
        set
        {
            this.permissionsSubscribeToLightningReportsField = value;
        }
    }

    /// <summary>
    /// On read the serializer sets this to true when it meets the SubscribeToLightningReports
    /// element, so it records presence apart from the value.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsSubscribeToLightningReportsSpecified
    {
        get
        {
            return this.permissionsSubscribeToLightningReportsFieldSpecified;
        }
        set
        {
            this.permissionsSubscribeToLightningReportsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 242. Null is allowed here by IsNullable and is written as xsi:nil rather than by
    /// dropping the element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 242)]
    public Nullable<bool> PermissionsTraceXdsQueries
    {
        get
        {
            // Returns null for an unset value; code that needs a plain bool must choose how to
            // treat that null itself.
            return this.permissionsTraceXdsQueriesField;
        }
        set
        {
            this.permissionsTraceXdsQueriesField = value;
        }
    }

    /// <summary>
    /// Only this flag decides if TraceXdsQueries is written; the value's HasValue plays no part in
    /// that choice.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsTraceXdsQueriesSpecified
    {
        get
        {
            return this.permissionsTraceXdsQueriesFieldSpecified;
        }
        set
        {
            this.permissionsTraceXdsQueriesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 243 puts this element right after TraceXdsQueries and before TransferAnyCase in
    /// output.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 243)]
    public Nullable<bool> PermissionsTransactionalEmailSend
    {
        get
        {
            return this.permissionsTransactionalEmailSendField;
        }
        // Writing a value here does not turn on PermissionsTransactionalEmailSendSpecified; both
        // are needed for the element to appear.
        set
        {
            this.permissionsTransactionalEmailSendField = value;
        }
    }

    /// <summary>
    /// A false default means objects built for sending leave out TransactionalEmailSend unless the
    /// caller opts in.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsTransactionalEmailSendSpecified
    {
        get
        {
            return this.permissionsTransactionalEmailSendFieldSpecified;
        }
        set
        {
            this.permissionsTransactionalEmailSendFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 244. With its switch on, a false value is written as false, so the receiver gets an
    /// explicit false rather than no element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 244)]
    public Nullable<bool> PermissionsTransferAnyCase
    {
        get
        {
            return this.permissionsTransferAnyCaseField;
        }
        set
        {
            this.permissionsTransferAnyCaseField = value;
        }
    }

    /// <summary>
    /// After a read, true here with a null value shows that TransferAnyCase arrived as an explicit
    /// nil element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsTransferAnyCaseSpecified
    {
        get
        {
            return this.permissionsTransferAnyCaseFieldSpecified;
        }
        set
        {
            this.permissionsTransferAnyCaseFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 245 follows TransferAnyCase (244); inserting a new element between them would need the
    /// numbers after it shifted.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 245)]
    public Nullable<bool> PermissionsTransferAnyEntity
    {
        get
        {
            // Plain getter; the nullable type lets the unset and nil cases surface as null without
            // a sentinel value.
            return this.permissionsTransferAnyEntityField;
        }
        set
        {
            this.permissionsTransferAnyEntityField = value;
        }
    }

    /// <summary>
    /// Controls TransferAnyEntity only; each value in this run has its own independent switch, and
    /// none affects another.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsTransferAnyEntitySpecified
    {
        get
        {
            return this.permissionsTransferAnyEntityFieldSpecified;
        }
        set
        {
            this.permissionsTransferAnyEntityFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 246. IsNullable = true permits nil; with its switch off, the element is left out
    /// rather than sent as nil.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 246)]
    public Nullable<bool> PermissionsTransferAnyLead
    {
        get
        {
            return this.permissionsTransferAnyLeadField;
        }
        // Assigns the field directly; any mix of value and switch is accepted without complaint.
        set
        {
            this.permissionsTransferAnyLeadField = value;
        }
    }

    /// <summary>
    /// False skips TransferAnyLead in output; true writes it, as nil when the value is null.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsTransferAnyLeadSpecified
    {
        get
        {
            return this.permissionsTransferAnyLeadFieldSpecified;
        }
        set
        {
            this.permissionsTransferAnyLeadFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 247 places TwoFactorApi after TransferAnyLead and before UseOmnichannelInventoryAPIs.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 247)]
    public Nullable<bool> PermissionsTwoFactorApi
    {
        get
        {
            // A missing TwoFactorApi element on read leaves this null, because the field is never
            // assigned in that case.
            return this.permissionsTwoFactorApiField;
        }
        set
        {
            this.permissionsTwoFactorApiField = value;
        }
    }

    /// <summary>
    /// The serializer reads this through the getter when writing and sets it through the setter
    /// when it reads the element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsTwoFactorApiSpecified
    {
        get
        {
            return this.permissionsTwoFactorApiFieldSpecified;
        }
        set
        {
            this.permissionsTwoFactorApiFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 248. Element order follows these numbers and not the order of the declarations.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 248)]
    public Nullable<bool> PermissionsUseOmnichannelInventoryAPIs
    {
        get
        {
            return this.permissionsUseOmnichannelInventoryAPIsField;
        }
        // This setter does not touch PermissionsUseOmnichannelInventoryAPIsSpecified; set that
        // flag separately when the value must be sent.
        set
        {
            this.permissionsUseOmnichannelInventoryAPIsField = value;
        }
    }

    /// <summary>
    /// Defaults to false through its bool field, so UseOmnichannelInventoryAPIs stays out of XML
    /// built from a new object.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseOmnichannelInventoryAPIsSpecified
    {
        get
        {
            return this.permissionsUseOmnichannelInventoryAPIsFieldSpecified;
        }
        set
        {
            this.permissionsUseOmnichannelInventoryAPIsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 249, directly before UseReturnOrderAPIs at 250. The element carries true, false, or
    /// nil.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 249)]
    public Nullable<bool> PermissionsUseReturnOrder
    {
        get
        {
            return this.permissionsUseReturnOrderField;
        }
        set
        {
            this.permissionsUseReturnOrderField = value;
        }
    }

    /// <summary>
    /// Presence marker for UseReturnOrder: false after a read means the element was not there,
    /// whatever the value's default.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseReturnOrderSpecified
    {
        get
        {
            return this.permissionsUseReturnOrderFieldSpecified;
        }
        set
        {
            this.permissionsUseReturnOrderFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 250. Null with its switch on produces an empty element carrying xsi:nil="true".
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 250)]
    public Nullable<bool> PermissionsUseReturnOrderAPIs
    {
        get
        {
            // Returns exactly what was last stored, either by a caller or by the deserializer.
            return this.permissionsUseReturnOrderAPIsField;
        }
        set
        {
            this.permissionsUseReturnOrderAPIsField = value;
        }
    }

    /// <summary>
    /// Not serialized itself because of XmlIgnore; it exists only to decide whether
    /// UseReturnOrderAPIs is written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseReturnOrderAPIsSpecified
    {
        get
        {
            return this.permissionsUseReturnOrderAPIsFieldSpecified;
        }
        set
        {
            this.permissionsUseReturnOrderAPIsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 251 follows UseReturnOrderAPIs. Sending false needs its switch on, since false is a
    /// real value here.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 251)]
    public Nullable<bool> PermissionsUseSubscriptionEmails
    {
        get
        {
            return this.permissionsUseSubscriptionEmailsField;
        }
        // Value and switch are stored apart, so resetting this to null does not remove the element
        // unless the switch is also cleared.
        set
        {
            this.permissionsUseSubscriptionEmailsField = value;
        }
    }

    /// <summary>
    /// Clear this to stop UseSubscriptionEmails being sent; setting the value to null while this
    /// stays true sends nil.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseSubscriptionEmailsSpecified
    {
        get
        {
            return this.permissionsUseSubscriptionEmailsFieldSpecified;
        }
        set
        {
            this.permissionsUseSubscriptionEmailsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 252, between UseSubscriptionEmails (251) and UseTemplatedApp (253).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 252)]
    public Nullable<bool> PermissionsUseTeamReassignWizards
    {
        get
        {
            // Reads back null when the element was nil or absent; the paired switch tells those
            // two cases apart.
            return this.permissionsUseTeamReassignWizardsField;
        }
        set
        {
            this.permissionsUseTeamReassignWizardsField = value;
        }
    }

    /// <summary>
    /// True after reading UseTeamReassignWizards; a caller that reuses the object for output keeps
    /// the element unless it clears this.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseTeamReassignWizardsSpecified
    {
        get
        {
            return this.permissionsUseTeamReassignWizardsFieldSpecified;
        }
        set
        {
            this.permissionsUseTeamReassignWizardsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 253. Declared with IsNullable = true, like every value element in this run.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 253)]
    public Nullable<bool> PermissionsUseTemplatedApp
    {
        get
        {
            return this.permissionsUseTemplatedAppField;
        }
        // Simple assignment; no change notification, so callers relying on a value changing see
        // nothing from here.
        set
        {
            this.permissionsUseTemplatedAppField = value;
        }
    }

    /// <summary>
    /// Switch for UseTemplatedApp; only a true value here lets the serializer emit the element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseTemplatedAppSpecified
    {
        get
        {
            return this.permissionsUseTemplatedAppFieldSpecified;
        }
        set
        {
            this.permissionsUseTemplatedAppFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 254 puts UseWebLink right after UseTemplatedApp and before ViewAllActivities.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 254)]
    public Nullable<bool> PermissionsUseWebLink
    {
        get
        {
            return this.permissionsUseWebLinkField;
        }
        // Does not set PermissionsUseWebLinkSpecified; forgetting that step leaves the new value
        // out of the XML.
        set
        {
            this.permissionsUseWebLinkField = value;
        }
    }

    /// <summary>
    /// False by default. With it false, UseWebLink is neither written nor reported as present after
    /// a read.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsUseWebLinkSpecified
    {
        get
        {
            return this.permissionsUseWebLinkFieldSpecified;
        }
        set
        {
            this.permissionsUseWebLinkFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 255. The number sets ViewAllActivities' place in the sequence and has no effect on its
    /// value.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 255)]
    public Nullable<bool> PermissionsViewAllActivities
    {
        get
        {
            // A null result does not say whether the element was sent; check
            // PermissionsViewAllActivitiesSpecified for that.
            return this.permissionsViewAllActivitiesField;
        }
        set
        {
            this.permissionsViewAllActivitiesField = value;
        }
    }

    /// <summary>
    /// Read by the serializer when writing; a true value with a null ViewAllActivities writes
    /// xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAllActivitiesSpecified
    {
        get
        {
            return this.permissionsViewAllActivitiesFieldSpecified;
        }
        set
        {
            this.permissionsViewAllActivitiesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 256 follows ViewAllActivities (255) and precedes ViewAllData (257).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 256)]
    public Nullable<bool> PermissionsViewAllCustomSettings
    {
        get
        {
            return this.permissionsViewAllCustomSettingsField;
        }
        set
        {
            this.permissionsViewAllCustomSettingsField = value;
        }
    }

    /// <summary>
    /// The serializer sets this on read when it sees ViewAllCustomSettings, so after a read it
    /// shows whether the element was present.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAllCustomSettingsSpecified
    {
        get
        {
            return this.permissionsViewAllCustomSettingsFieldSpecified;
        }
        set
        {
            this.permissionsViewAllCustomSettingsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 257. Three-state element: true, false, or nil when null is sent with its switch on.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 257)]
    public Nullable<bool> PermissionsViewAllData
    {
        get
        {
            // Returns the stored nullable directly; nothing is computed or cached here.
            return this.permissionsViewAllDataField;
        }
        set
        {
            this.permissionsViewAllDataField = value;
        }
    }

    /// <summary>
    /// Without this set to true, ViewAllData is never written, even with a non-null value assigned.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAllDataSpecified
    {
        get
        {
            return this.permissionsViewAllDataFieldSpecified;
        }
        set
        {
            this.permissionsViewAllDataFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 258 places ViewAllForeignKeyNames after ViewAllData and ahead of ViewAllProfiles.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 258)]
    public Nullable<bool> PermissionsViewAllForeignKeyNames
    {
        get
        {
            return this.permissionsViewAllForeignKeyNamesField;
        }
        // Stores the value only; the matching Specified flag must be switched on by the caller
        // before sending.
        set
        {
            this.permissionsViewAllForeignKeyNamesField = value;
        }
    }

    /// <summary>
    /// Kept out of XML by XmlIgnore; its sole role is to mark ViewAllForeignKeyNames as present or
    /// absent.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAllForeignKeyNamesSpecified
    {
        get
        {
            return this.permissionsViewAllForeignKeyNamesFieldSpecified;
        }
        set
        {
            this.permissionsViewAllForeignKeyNamesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 259. IsNullable = true means null is sent as xsi:nil once the switch below is on.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 259)]
    public Nullable<bool> PermissionsViewAllProfiles
    {
        get
        {
            return this.permissionsViewAllProfilesField;
        }
        set
        {
            this.permissionsViewAllProfilesField = value;
        }
    }

    /// <summary>
    /// After a read, false here means ViewAllProfiles was not in the XML and the value still holds
    /// its null default.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAllProfilesSpecified
    {
        get
        {
            return this.permissionsViewAllProfilesFieldSpecified;
        }
        set
        {
            this.permissionsViewAllProfilesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 260, the midpoint between ViewAllProfiles (259) and ViewAnomalyEvents (261).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 260)]
    public Nullable<bool> PermissionsViewAllUsers
    {
        get
        {
            // Unset reads as null, not false; treat the two apart when mapping to a plain bool.
            return this.permissionsViewAllUsersField;
        }
        set
        {
            this.permissionsViewAllUsersField = value;
        }
    }

    /// <summary>
    /// Switch for ViewAllUsers. Each switch here is independent, so setting one leaves all the
    /// others as they were.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAllUsersSpecified
    {
        get
        {
            return this.permissionsViewAllUsersFieldSpecified;
        }
        set
        {
            this.permissionsViewAllUsersFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 261. A false value is written as false; only a cleared switch removes the element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 261)]
    public Nullable<bool> PermissionsViewAnomalyEvents
    {
        get
        {
            return this.permissionsViewAnomalyEventsField;
        }
        // No guard on input; null, true and false are all stored as given.
        set
        {
            this.permissionsViewAnomalyEventsField = value;
        }
    }

    /// <summary>
    /// The serializer sets this true when it finds ViewAnomalyEvents while reading, separately from
    /// the value.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewAnomalyEventsSpecified
    {
        get
        {
            return this.permissionsViewAnomalyEventsFieldSpecified;
        }
        set
        {
            this.permissionsViewAnomalyEventsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 262 sits after ViewAnomalyEvents and before ViewDataAssessment in the element
    /// sequence.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 262)]
    public Nullable<bool> PermissionsViewContent
    {
        get
        {
            return this.permissionsViewContentField;
        }
        set
        {
            this.permissionsViewContentField = value;
        }
    }

    /// <summary>
    /// Default false keeps ViewContent out of output until a caller sets it true.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewContentSpecified
    {
        get
        {
            return this.permissionsViewContentFieldSpecified;
        }
        set
        {
            this.permissionsViewContentFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 263. Reading a nil element returns null through this property's getter.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 263)]
    public Nullable<bool> PermissionsViewDataAssessment
    {
        get
        {
            return this.permissionsViewDataAssessmentField;
        }
        // Assigning here alone does not put ViewDataAssessment into the XML;
        // PermissionsViewDataAssessmentSpecified decides that.
        set
        {
            this.permissionsViewDataAssessmentField = value;
        }
    }

    /// <summary>
    /// Presence flag for ViewDataAssessment. True with a null value is how an explicit nil
    /// round-trips.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewDataAssessmentSpecified
    {
        get
        {
            return this.permissionsViewDataAssessmentFieldSpecified;
        }
        set
        {
            this.permissionsViewDataAssessmentFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 264, after ViewDataAssessment (263) and before ViewDataLeakageEvents (265).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 264)]
    public Nullable<bool> PermissionsViewDataCategories
    {
        get
        {
            // Returns null when the element was absent or nil on read; the switch separates those
            // cases.
            return this.permissionsViewDataCategoriesField;
        }
        set
        {
            this.permissionsViewDataCategoriesField = value;
        }
    }

    /// <summary>
    /// Left false, ViewDataCategories is omitted from output even if a non-null value was assigned.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewDataCategoriesSpecified
    {
        get
        {
            return this.permissionsViewDataCategoriesFieldSpecified;
        }
        set
        {
            this.permissionsViewDataCategoriesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 265. Null is valid input and serializes as nil when its switch is on.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 265)]
    public Nullable<bool> PermissionsViewDataLeakageEvents
    {
        get
        {
            return this.permissionsViewDataLeakageEventsField;
        }
        set
        {
            this.permissionsViewDataLeakageEventsField = value;
        }
    }

    /// <summary>
    /// Set by the serializer while reading and by callers while preparing output; nothing here
    /// resets it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewDataLeakageEventsSpecified
    {
        get
        {
            return this.permissionsViewDataLeakageEventsFieldSpecified;
        }
        set
        {
            this.permissionsViewDataLeakageEventsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 266 follows ViewDataLeakageEvents and precedes ViewEncryptedData.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 266)]
    public Nullable<bool> PermissionsViewDeveloperName
    {
        get
        {
            return this.permissionsViewDeveloperNameField;
        }
        // Plain store; pair it with PermissionsViewDeveloperNameSpecified = true when the value
        // must be sent.
        set
        {
            this.permissionsViewDeveloperNameField = value;
        }
    }

    /// <summary>
    /// XmlIgnore'd gate for ViewDeveloperName; its bool default of false means not sent.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewDeveloperNameSpecified
    {
        get
        {
            return this.permissionsViewDeveloperNameFieldSpecified;
        }
        set
        {
            this.permissionsViewDeveloperNameFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 267. The element is written as true, false, or nil according to this value.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 267)]
    public Nullable<bool> PermissionsViewEncryptedData
    {
        get
        {
            return this.permissionsViewEncryptedDataField;
        }
        set
        {
            this.permissionsViewEncryptedDataField = value;
        }
    }

    /// <summary>
    /// After a read, true here confirms ViewEncryptedData was present even if its value came back
    /// null.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewEncryptedDataSpecified
    {
        get
        {
            return this.permissionsViewEncryptedDataFieldSpecified;
        }
        set
        {
            this.permissionsViewEncryptedDataFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 268, between ViewEncryptedData (267) and ViewHealthCheck (269).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 268)]
    public Nullable<bool> PermissionsViewEventLogFiles
    {
        get
        {
            return this.permissionsViewEventLogFilesField;
        }
        // Assigning null while the switch is true makes the serializer emit nil rather than drop
        // the element.
        set
        {
            this.permissionsViewEventLogFilesField = value;
        }
    }

    /// <summary>
    /// Governs ViewEventLogFiles output; clear it to omit the element without touching the stored
    /// value.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewEventLogFilesSpecified
    {
        get
        {
            return this.permissionsViewEventLogFilesFieldSpecified;
        }
        set
        {
            this.permissionsViewEventLogFilesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 269. Like its neighbours, null here is allowed and shown as xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 269)]
    public Nullable<bool> PermissionsViewHealthCheck
    {
        get
        {
            return this.permissionsViewHealthCheckField;
        }
        set
        {
            this.permissionsViewHealthCheckField = value;
        }
    }

    /// <summary>
    /// Stays false unless the serializer meets ViewHealthCheck on read or a caller sets it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewHealthCheckSpecified
    {
        get
        {
            return this.permissionsViewHealthCheckFieldSpecified;
        }
        set
        {
            this.permissionsViewHealthCheckFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 270 puts ViewHelpLink after ViewHealthCheck and before ViewMyTeamsDashboards.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 270)]
    public Nullable<bool> PermissionsViewHelpLink
    {
        get
        {
            // Returns the last stored value, whether that came from a caller or from
            // deserialization.
            return this.permissionsViewHelpLinkField;
        }
        set
        {
            this.permissionsViewHelpLinkField = value;
        }
    }

    /// <summary>
    /// Switch for ViewHelpLink; a true value is needed to send an explicit false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewHelpLinkSpecified
    {
        get
        {
            return this.permissionsViewHelpLinkFieldSpecified;
        }
        set
        {
            this.permissionsViewHelpLinkFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 271. Ordering only matters for the written and read sequence, not for the value
    /// itself.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 271)]
    public Nullable<bool> PermissionsViewMyTeamsDashboards
    {
        get
        {
            return this.permissionsViewMyTeamsDashboardsField;
        }
        // Setting this does not flip PermissionsViewMyTeamsDashboardsSpecified; both must be set
        // to send the value.
        set
        {
            this.permissionsViewMyTeamsDashboardsField = value;
        }
    }

    /// <summary>
    /// Default false. While it stays false, ViewMyTeamsDashboards never appears in the output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewMyTeamsDashboardsSpecified
    {
        get
        {
            return this.permissionsViewMyTeamsDashboardsFieldSpecified;
        }
        set
        {
            this.permissionsViewMyTeamsDashboardsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 272, after ViewMyTeamsDashboards (271) and before ViewPlatformEvents (273).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 272)]
    public Nullable<bool> PermissionsViewOnlyEmbeddedAppUser
    {
        get
        {
            return this.permissionsViewOnlyEmbeddedAppUserField;
        }
        set
        {
            this.permissionsViewOnlyEmbeddedAppUserField = value;
        }
    }

    /// <summary>
    /// True after a read that included ViewOnlyEmbeddedAppUser; false when the element was absent.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewOnlyEmbeddedAppUserSpecified
    {
        get
        {
            return this.permissionsViewOnlyEmbeddedAppUserFieldSpecified;
        }
        set
        {
            this.permissionsViewOnlyEmbeddedAppUserFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 273. IsNullable = true lets a null reach the XML as nil instead of being omitted.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 273)]
    public Nullable<bool> PermissionsViewPlatformEvents
    {
        get
        {
            return this.permissionsViewPlatformEventsField;
        }
        // Stores any nullable bool as given; the paired switch alone decides output.
        set
        {
            this.permissionsViewPlatformEventsField = value;
        }
    }

    /// <summary>
    /// XmlIgnore'd presence flag for ViewPlatformEvents, read before writing and set when reading.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewPlatformEventsSpecified
    {
        get
        {
            return this.permissionsViewPlatformEventsFieldSpecified;
        }
        set
        {
            this.permissionsViewPlatformEventsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 274 follows ViewPlatformEvents and precedes ViewPublicDashboards.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 274)]
    public Nullable<bool> PermissionsViewPrivateStaticResources
    {
        get
        {
            // Null means not set, or received as nil; it does not stand for false.
            return this.permissionsViewPrivateStaticResourcesField;
        }
        set
        {
            this.permissionsViewPrivateStaticResourcesField = value;
        }
    }

    /// <summary>
    /// Until this is true, ViewPrivateStaticResources is left out of serialized output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewPrivateStaticResourcesSpecified
    {
        get
        {
            return this.permissionsViewPrivateStaticResourcesFieldSpecified;
        }
        set
        {
            this.permissionsViewPrivateStaticResourcesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 275. With its switch on, the element carries true, false or nil.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 275)]
    public Nullable<bool> PermissionsViewPublicDashboards
    {
        get
        {
            return this.permissionsViewPublicDashboardsField;
        }
        set
        {
            this.permissionsViewPublicDashboardsField = value;
        }
    }

    /// <summary>
    /// Reading sets this when ViewPublicDashboards is present; reused objects keep that state
    /// unless cleared.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewPublicDashboardsSpecified
    {
        get
        {
            return this.permissionsViewPublicDashboardsFieldSpecified;
        }
        set
        {
            this.permissionsViewPublicDashboardsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 276, between ViewPublicDashboards (275) and ViewRestrictionAndScopingRules (277).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 276)]
    public Nullable<bool> PermissionsViewPublicReports
    {
        get
        {
            return this.permissionsViewPublicReportsField;
        }
        // Does not touch PermissionsViewPublicReportsSpecified; callers keep the value and its
        // switch in step themselves.
        set
        {
            this.permissionsViewPublicReportsField = value;
        }
    }

    /// <summary>
    /// Gate for ViewPublicReports; with it false the element is not written, nil included.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewPublicReportsSpecified
    {
        get
        {
            return this.permissionsViewPublicReportsFieldSpecified;
        }
        set
        {
            this.permissionsViewPublicReportsFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 277. Null round-trips as xsi:nil only when the paired switch is true.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 277)]
    public Nullable<bool> PermissionsViewRestrictionAndScopingRules
    {
        get
        {
            return this.permissionsViewRestrictionAndScopingRulesField;
        }
        set
        {
            this.permissionsViewRestrictionAndScopingRulesField = value;
        }
    }

    /// <summary>
    /// Bool default false; a new object therefore sends no ViewRestrictionAndScopingRules element.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewRestrictionAndScopingRulesSpecified
    {
        get
        {
            return this.permissionsViewRestrictionAndScopingRulesFieldSpecified;
        }
        set
        {
            this.permissionsViewRestrictionAndScopingRulesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 278 places ViewRoles after ViewRestrictionAndScopingRules and before
    /// ViewSecurityCommandCenter.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 278)]
    public Nullable<bool> PermissionsViewRoles
    {
        get
        {
            // Plain getter; an absent element leaves this at its null default.
            return this.permissionsViewRolesField;
        }
        set
        {
            this.permissionsViewRolesField = value;
        }
    }

    /// <summary>
    /// Turn on to send ViewRoles; leaving it off hides even a set value from the XML.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewRolesSpecified
    {
        get
        {
            return this.permissionsViewRolesFieldSpecified;
        }
        set
        {
            this.permissionsViewRolesFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 279. The value is sent as an element only while its Specified switch is true.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 279)]
    public Nullable<bool> PermissionsViewSecurityCommandCenter
    {
        get
        {
            return this.permissionsViewSecurityCommandCenterField;
        }
        set
        {
            this.permissionsViewSecurityCommandCenterField = value;
        }
    }

    /// <summary>
    /// Set true by the serializer when ViewSecurityCommandCenter is read; otherwise it stays as the
    /// caller left it.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewSecurityCommandCenterSpecified
    {
        get
        {
            return this.permissionsViewSecurityCommandCenterFieldSpecified;
        }
        set
        {
            this.permissionsViewSecurityCommandCenterFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 280, after ViewSecurityCommandCenter (279) and before ViewUserPII (281).
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 280)]
    public Nullable<bool> PermissionsViewSetup
    {
        get
        {
            return this.permissionsViewSetupField;
        }
        // Writing the value leaves PermissionsViewSetupSpecified unchanged; set it too, or
        // ViewSetup is not written.
        set
        {
            this.permissionsViewSetupField = value;
        }
    }

    /// <summary>
    /// Controls ViewSetup output only; true with a null value writes an explicit nil.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewSetupSpecified
    {
        get
        {
            return this.permissionsViewSetupFieldSpecified;
        }
        set
        {
            this.permissionsViewSetupFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 281. Null, true and false are the three states this element can carry.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 281)]
    public Nullable<bool> PermissionsViewUserPII
    {
        get
        {
            return this.permissionsViewUserPIIField;
        }
        set
        {
            this.permissionsViewUserPIIField = value;
        }
    }

    /// <summary>
    /// False after a read means ViewUserPII was absent; true means present, with the value possibly
    /// null.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsViewUserPIISpecified
    {
        get
        {
            return this.permissionsViewUserPIIFieldSpecified;
        }
        set
        {
            this.permissionsViewUserPIIFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 282 puts WaveManagePrivateAssetsUser after ViewUserPII and ahead of
    /// WaveTabularDownload.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 282)]
    public Nullable<bool> PermissionsWaveManagePrivateAssetsUser
    {
        get
        {
            return this.permissionsWaveManagePrivateAssetsUserField;
        }
        set
        {
            this.permissionsWaveManagePrivateAssetsUserField = value;
        }
    }

    /// <summary>
    /// Default false; the WaveManagePrivateAssetsUser element is omitted until a caller or the
    /// deserializer sets this.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsWaveManagePrivateAssetsUserSpecified
    {
        get
        {
            return this.permissionsWaveManagePrivateAssetsUserFieldSpecified;
        }
        set
        {
            this.permissionsWaveManagePrivateAssetsUserFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 283. IsNullable = true lets a null value travel as xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 283)]
    public Nullable<bool> PermissionsWaveTabularDownload
    {
        get
        {
            return this.permissionsWaveTabularDownloadField;
        }
        // Stored as given; no link to the switch below beyond the caller keeping them in step.
        set
        {
            this.permissionsWaveTabularDownloadField = value;
        }
    }

    /// <summary>
    /// XmlIgnore keeps this flag out of the XML; true lets WaveTabularDownload be written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsWaveTabularDownloadSpecified
    {
        get
        {
            return this.permissionsWaveTabularDownloadFieldSpecified;
        }
        set
        {
            this.permissionsWaveTabularDownloadFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 284, directly before WorkDotComUserPerm at 285.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 284)]
    public Nullable<bool> PermissionsWorkCalibrationUser
    {
        get
        {
            return this.permissionsWorkCalibrationUserField;
        }
        set
        {
            this.permissionsWorkCalibrationUserField = value;
        }
    }

    /// <summary>
    /// The serializer sets this true when WorkCalibrationUser appears on read; it decides output on
    /// write.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PermissionsWorkCalibrationUserSpecified
    {
        get
        {
            return this.permissionsWorkCalibrationUserFieldSpecified;
        }
        set
        {
            this.permissionsWorkCalibrationUserFieldSpecified = value;
        }
    }

    /// <summary>
    /// Order 285, the highest Order in this run, so this element is written after all those above
    /// it. IsNullable = true lets a null value be written as xsi:nil="true".
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 285)]
    public Nullable<bool> PermissionsWorkDotComUserPerm
    {
        get
        {
            return this.permissionsWorkDotComUserPermField;
        }
        // Plain assignment to the backing field. The value passes through as given with no check
        // or conversion.
        set
        {
            this.permissionsWorkDotComUserPermField = value;
        }
    }
}
