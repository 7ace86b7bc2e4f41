namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;


[GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThroughAttribute()]
[XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
public class CampaignHistory : sObject {
    
    private Campaign campaignField;
    
    private string campaignIdField;
    
    private sObject createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private string dataTypeField;
    
    private string fieldField;
    
    private System.Nullable<bool> isDeletedField;
    
    private bool isDeletedFieldSpecified;
    
    private object newValueField;

    private object oldValueField;
    
    [XmlElementAttribute(IsNullable=true, Order=0)]
    public Campaign Campaign {
        get {
            return this.campaignField;
        }
        set {
            this.campaignField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=1)]
    public string CampaignId {
        get {
            return this.campaignIdField;
        }
        set {
            this.campaignIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=2)]
    public sObject CreatedBy {
        get {
            return this.createdByField;
        }
        set {
            this.createdByField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=3)]
    public string CreatedById {
        get {
            return this.createdByIdField;
        }
        set {
            this.createdByIdField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=4)]
    public System.Nullable<System.DateTime> CreatedDate {
        get {
            return this.createdDateField;
        }
        set {
            this.createdDateField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool CreatedDateSpecified {
        get {
            return this.createdDateFieldSpecified;
        }
        set {
            this.createdDateFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=5)]
    public string DataType {
        get {
            return this.dataTypeField;
        }
        set {
            this.dataTypeField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=6)]
    public string Field {
        get {
            return this.fieldField;
        }
        set {
            this.fieldField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=7)]
    public System.Nullable<bool> IsDeleted {
        get {
            return this.isDeletedField;
        }
        set {
            this.isDeletedField = value;
        }
    }
    
    [XmlIgnoreAttribute()]
    public bool IsDeletedSpecified {
        get {
            return this.isDeletedFieldSpecified;
        }
        set {
            this.isDeletedFieldSpecified = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=8)]
    public object NewValue {
        get {
            return this.newValueField;
        }
        set {
            this.newValueField = value;
        }
    }
    
    [XmlElementAttribute(IsNullable=true, Order=9)]
    public object OldValue {
        get {
            return this.oldValueField;
        }
        set {
            this.oldValueField = value;
        }
    }
}
