using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
public class ApexSettings : Metadata {
    
    private bool enableAggregateCodeCoverageOnlyField;

    private bool enableAggregateCodeCoverageOnlyFieldSpecified;

    private bool enableApexAccessRightsPrefField;

    private bool enableApexAccessRightsPrefFieldSpecified;

    private bool enableApexApprovalLockUnlockField;

    private bool enableApexApprovalLockUnlockFieldSpecified;

    private bool enableApexCtrlImplicitWithSharingPrefField;

    private bool enableApexCtrlImplicitWithSharingPrefFieldSpecified;

    private bool enableApexPropertyGetterPrefField;

    private bool enableApexPropertyGetterPrefFieldSpecified;

    private bool enableAuraApexCtrlAuthUserAccessCheckPrefField;

    private bool enableAuraApexCtrlAuthUserAccessCheckPrefFieldSpecified;

    private bool enableAuraApexCtrlGuestUserAccessCheckPrefField;

    private bool enableAuraApexCtrlGuestUserAccessCheckPrefFieldSpecified;

    private bool enableCompileOnDeployField;

    private bool enableCompileOnDeployFieldSpecified;

    private bool enableDisableParallelApexTestingField;

    private bool enableDisableParallelApexTestingFieldSpecified;

    private bool enableDoNotEmailDebugLogField;

    private bool enableDoNotEmailDebugLogFieldSpecified;

    private bool enableGaplessTestAutoNumField;

    private bool enableGaplessTestAutoNumFieldSpecified;

    private bool enableMngdCtrlActionAccessPrefField;

    private bool enableMngdCtrlActionAccessPrefFieldSpecified;

    private bool enableNonCertifiedApexMdCrudField;

    private bool enableNonCertifiedApexMdCrudFieldSpecified;

    private bool enableSecureNoArgConstructorPrefField;

    private bool enableSecureNoArgConstructorPrefFieldSpecified;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public bool enableAggregateCodeCoverageOnly {
        get {
            return this.enableAggregateCodeCoverageOnlyField;
        }
        set {
            this.enableAggregateCodeCoverageOnlyField = value;
            this.RaisePropertyChanged("enableAggregateCodeCoverageOnly");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableAggregateCodeCoverageOnlySpecified {
        get {
            return this.enableAggregateCodeCoverageOnlyFieldSpecified;
        }
        set {
            this.enableAggregateCodeCoverageOnlyFieldSpecified = value;
            this.RaisePropertyChanged("enableAggregateCodeCoverageOnlySpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public bool enableApexAccessRightsPref {
        get {
            return this.enableApexAccessRightsPrefField;
        }
        set {
            this.enableApexAccessRightsPrefField = value;
            this.RaisePropertyChanged("enableApexAccessRightsPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableApexAccessRightsPrefSpecified {
        get {
            return this.enableApexAccessRightsPrefFieldSpecified;
        }
        set {
            this.enableApexAccessRightsPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableApexAccessRightsPrefSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public bool enableApexApprovalLockUnlock {
        get {
            return this.enableApexApprovalLockUnlockField;
        }
        set {
            this.enableApexApprovalLockUnlockField = value;
            this.RaisePropertyChanged("enableApexApprovalLockUnlock");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableApexApprovalLockUnlockSpecified {
        get {
            return this.enableApexApprovalLockUnlockFieldSpecified;
        }
        set {
            this.enableApexApprovalLockUnlockFieldSpecified = value;
            this.RaisePropertyChanged("enableApexApprovalLockUnlockSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public bool enableApexCtrlImplicitWithSharingPref {
        get {
            return this.enableApexCtrlImplicitWithSharingPrefField;
        }
        set {
            this.enableApexCtrlImplicitWithSharingPrefField = value;
            this.RaisePropertyChanged("enableApexCtrlImplicitWithSharingPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableApexCtrlImplicitWithSharingPrefSpecified {
        get {
            return this.enableApexCtrlImplicitWithSharingPrefFieldSpecified;
        }
        set {
            this.enableApexCtrlImplicitWithSharingPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableApexCtrlImplicitWithSharingPrefSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public bool enableApexPropertyGetterPref {
        get {
            return this.enableApexPropertyGetterPrefField;
        }
        set {
            this.enableApexPropertyGetterPrefField = value;
            this.RaisePropertyChanged("enableApexPropertyGetterPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableApexPropertyGetterPrefSpecified {
        get {
            return this.enableApexPropertyGetterPrefFieldSpecified;
        }
        set {
            this.enableApexPropertyGetterPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableApexPropertyGetterPrefSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public bool enableAuraApexCtrlAuthUserAccessCheckPref {
        get {
            return this.enableAuraApexCtrlAuthUserAccessCheckPrefField;
        }
        set {
            this.enableAuraApexCtrlAuthUserAccessCheckPrefField = value;
            this.RaisePropertyChanged("enableAuraApexCtrlAuthUserAccessCheckPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableAuraApexCtrlAuthUserAccessCheckPrefSpecified {
        get {
            return this.enableAuraApexCtrlAuthUserAccessCheckPrefFieldSpecified;
        }
        set {
            this.enableAuraApexCtrlAuthUserAccessCheckPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableAuraApexCtrlAuthUserAccessCheckPrefSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public bool enableAuraApexCtrlGuestUserAccessCheckPref {
        get {
            return this.enableAuraApexCtrlGuestUserAccessCheckPrefField;
        }
        set {
            this.enableAuraApexCtrlGuestUserAccessCheckPrefField = value;
            this.RaisePropertyChanged("enableAuraApexCtrlGuestUserAccessCheckPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableAuraApexCtrlGuestUserAccessCheckPrefSpecified {
        get {
            return this.enableAuraApexCtrlGuestUserAccessCheckPrefFieldSpecified;
        }
        set {
            this.enableAuraApexCtrlGuestUserAccessCheckPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableAuraApexCtrlGuestUserAccessCheckPrefSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public bool enableCompileOnDeploy {
        get {
            return this.enableCompileOnDeployField;
        }
        set {
            this.enableCompileOnDeployField = value;
            this.RaisePropertyChanged("enableCompileOnDeploy");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableCompileOnDeploySpecified {
        get {
            return this.enableCompileOnDeployFieldSpecified;
        }
        set {
            this.enableCompileOnDeployFieldSpecified = value;
            this.RaisePropertyChanged("enableCompileOnDeploySpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public bool enableDisableParallelApexTesting {
        get {
            return this.enableDisableParallelApexTestingField;
        }
        set {
            this.enableDisableParallelApexTestingField = value;
            this.RaisePropertyChanged("enableDisableParallelApexTesting");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableDisableParallelApexTestingSpecified {
        get {
            return this.enableDisableParallelApexTestingFieldSpecified;
        }
        set {
            this.enableDisableParallelApexTestingFieldSpecified = value;
            this.RaisePropertyChanged("enableDisableParallelApexTestingSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=9)]
    public bool enableDoNotEmailDebugLog {
        get {
            return this.enableDoNotEmailDebugLogField;
        }
        set {
            this.enableDoNotEmailDebugLogField = value;
            this.RaisePropertyChanged("enableDoNotEmailDebugLog");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableDoNotEmailDebugLogSpecified {
        get {
            return this.enableDoNotEmailDebugLogFieldSpecified;
        }
        set {
            this.enableDoNotEmailDebugLogFieldSpecified = value;
            this.RaisePropertyChanged("enableDoNotEmailDebugLogSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=10)]
    public bool enableGaplessTestAutoNum {
        get {
            return this.enableGaplessTestAutoNumField;
        }
        set {
            this.enableGaplessTestAutoNumField = value;
            this.RaisePropertyChanged("enableGaplessTestAutoNum");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableGaplessTestAutoNumSpecified {
        get {
            return this.enableGaplessTestAutoNumFieldSpecified;
        }
        set {
            this.enableGaplessTestAutoNumFieldSpecified = value;
            this.RaisePropertyChanged("enableGaplessTestAutoNumSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=11)]
    public bool enableMngdCtrlActionAccessPref {
        get {
            return this.enableMngdCtrlActionAccessPrefField;
        }
        set {
            this.enableMngdCtrlActionAccessPrefField = value;
            this.RaisePropertyChanged("enableMngdCtrlActionAccessPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableMngdCtrlActionAccessPrefSpecified {
        get {
            return this.enableMngdCtrlActionAccessPrefFieldSpecified;
        }
        set {
            this.enableMngdCtrlActionAccessPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableMngdCtrlActionAccessPrefSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=12)]
    public bool enableNonCertifiedApexMdCrud {
        get {
            return this.enableNonCertifiedApexMdCrudField;
        }
        set {
            this.enableNonCertifiedApexMdCrudField = value;
            this.RaisePropertyChanged("enableNonCertifiedApexMdCrud");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableNonCertifiedApexMdCrudSpecified {
        get {
            return this.enableNonCertifiedApexMdCrudFieldSpecified;
        }
        set {
            this.enableNonCertifiedApexMdCrudFieldSpecified = value;
            this.RaisePropertyChanged("enableNonCertifiedApexMdCrudSpecified");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=13)]
    public bool enableSecureNoArgConstructorPref {
        get {
            return this.enableSecureNoArgConstructorPrefField;
        }
        set {
            this.enableSecureNoArgConstructorPrefField = value;
            this.RaisePropertyChanged("enableSecureNoArgConstructorPref");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableSecureNoArgConstructorPrefSpecified {
        get {
            return this.enableSecureNoArgConstructorPrefFieldSpecified;
        }
        set {
            this.enableSecureNoArgConstructorPrefFieldSpecified = value;
            this.RaisePropertyChanged("enableSecureNoArgConstructorPrefSpecified");
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
public class ApexEmailNotifications : Metadata {
    
    private ApexEmailNotification[] apexEmailNotificationField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("apexEmailNotification", Order=0)]
    public ApexEmailNotification[] apexEmailNotification {
        get {
            return this.apexEmailNotificationField;
        }
        set {
            this.apexEmailNotificationField = value;
            this.RaisePropertyChanged("apexEmailNotification");
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
public class ApexEmailNotification : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string emailField;

    private string userField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
            this.RaisePropertyChanged("email");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string user {
        get {
            return this.userField;
        }
        set {
            this.userField = value;
            this.RaisePropertyChanged("user");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
public class AnimationRule : Metadata {
    
    private string animationFrequencyField;

    private string developerNameField;

    private bool isActiveField;

    private string masterLabelField;

    private string recordTypeContextField;

    private string recordTypeNameField;

    private string sobjectTypeField;

    private string targetFieldField;

    private string targetFieldChangeToValuesField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string animationFrequency {
        get {
            return this.animationFrequencyField;
        }
        set {
            this.animationFrequencyField = value;
            this.RaisePropertyChanged("animationFrequency");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string developerName {
        get {
            return this.developerNameField;
        }
        set {
            this.developerNameField = value;
            this.RaisePropertyChanged("developerName");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public bool isActive {
        get {
            return this.isActiveField;
        }
        set {
            this.isActiveField = value;
            this.RaisePropertyChanged("isActive");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string masterLabel {
        get {
            return this.masterLabelField;
        }
        set {
            this.masterLabelField = value;
            this.RaisePropertyChanged("masterLabel");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public string recordTypeContext {
        get {
            return this.recordTypeContextField;
        }
        set {
            this.recordTypeContextField = value;
            this.RaisePropertyChanged("recordTypeContext");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public string recordTypeName {
        get {
            return this.recordTypeNameField;
        }
        set {
            this.recordTypeNameField = value;
            this.RaisePropertyChanged("recordTypeName");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public string sobjectType {
        get {
            return this.sobjectTypeField;
        }
        set {
            this.sobjectTypeField = value;
            this.RaisePropertyChanged("sobjectType");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public string targetField {
        get {
            return this.targetFieldField;
        }
        set {
            this.targetFieldField = value;
            this.RaisePropertyChanged("targetField");
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public string targetFieldChangeToValues {
        get {
            return this.targetFieldChangeToValuesField;
        }
        set {
            this.targetFieldChangeToValuesField = value;
            this.RaisePropertyChanged("targetFieldChangeToValues");
        }
    }
}
