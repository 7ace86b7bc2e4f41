namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum UnsubscribeBehaviorEnum {
        
        ENTIRE_ENTERPRISE,
        
        BUSINESS_UNIT_ONLY,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SubscriberAddressStatus {
        
        OptedIn,
        
        OptedOut,
        
        InActive,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SubscriberStatus {
        
        Active,
        
        Bounced,
        
        Held,
        
        Unsubscribed,
        
        Deleted,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SaveAction {
        
        AddOnly,
        
        Default,
        
        Nothing,
        
        UpdateAdd,
        
        UpdateOnly,
        
        Delete,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SendClassificationTypeEnum {
        
        Operational,
        
        Marketing,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SendDefinitionListTypeEnum {
        
        SourceList,
        
        ExclusionList,
        
        DomainExclusion,
        
        OptOutList,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SimpleOperators {
        
        equals,
        
        notEquals,
        
        greaterThan,
        
        lessThan,
        
        isNull,
        
        isNotNull,
        
        greaterThanOrEqual,
        
        lessThanOrEqual,
        
        between,
        
        IN,
        
        like,
        
        existsInString,
        
        existsInStringAsAWord,
        
        notExistsInString,
        
        beginsWith,
        
        endsWith,
        
        contains,
        
        notContains,
        
        isAnniversary,
        
        isNotAnniversary,
        
        greaterThanAnniversary,
        
        lessThanAnniversary,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum SystemStatusType {
        
        OK,
        
        UnplannedOutage,
        
        InMaintenance,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum TriggeredSendStatusEnum {
        
        New,
        
        Inactive,
        
        Active,
        
        Canceled,
        
        Deleted,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum TriggeredSendTypeEnum {
        
        Continuous,
        
        Batched,
        
        Scheduled,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum WeekOfMonthEnum {
        
        first,
        
        second,
        
        third,
        
        fourth,
        
        last,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum WeeklyRecurrencePatternTypeEnum {
        
        ByDay,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI")]
    public enum YearlyRecurrencePatternTypeEnum {
        
        ByDay,
        
        ByWeek,
        
        ByMonth,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://exacttarget.com/wsdl/partnerAPI", ConfigurationName="ExactTargetClient.Soap")]
    public interface Soap {
        
        // CODEGEN: Generating message contract since the operation Create is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Create", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateResponse Create(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateRequest request);
        
        // CODEGEN: Generating message contract since the operation Retrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Retrieve", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveResponse Retrieve(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveRequest1 request);
        
        // CODEGEN: Generating message contract since the operation Update is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Update", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateResponse Update(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation Delete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Delete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteResponse Delete(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation Query is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Query", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryResponse Query(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryRequest1 request);
        
        // CODEGEN: Generating message contract since the operation Describe is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Describe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeResponse Describe(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeRequest request);
        
        // CODEGEN: Generating message contract since the operation Execute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Execute", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteResponse1 Execute(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteRequest1 request);
        
        // CODEGEN: Generating message contract since the operation Perform is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Perform", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformResponse Perform(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformRequest request);
        
        // CODEGEN: Generating message contract since the operation Configure is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Configure", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureResponse Configure(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureRequest request);
        
        // CODEGEN: Generating message contract since the operation Schedule is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Schedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleResponse Schedule(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleRequest request);
        
        // CODEGEN: Generating message contract since the operation VersionInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="VersionInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoResponse1 VersionInfo(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation Extract is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Extract", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractResponse Extract(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetSystemStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="GetSystemStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ParameterDescription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SaveOption[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PermissionSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Permission[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PicklistItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TrackingUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.FieldMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.BusinessUnit[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Subscriber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ActivityInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.TaskInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Activity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ValidationResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Request[]))]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusResponse GetSystemStatus(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusRequest request);
    }
}
