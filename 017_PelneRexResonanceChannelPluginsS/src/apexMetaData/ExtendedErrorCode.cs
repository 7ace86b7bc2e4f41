namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public enum ExtendedErrorCode {
        
        /// <remarks/>
        ACTIONCALL_DUPLICATE_INPUT_PARAM,
        
        /// <remarks/>
        ACTIONCALL_DUPLICATE_OUTPUT_PARAM,
        
        /// <remarks/>
        ACTIONCALL_INPUT_VALIDATION_FAILED,
        
        /// <remarks/>
        ACTIONCALL_INVALID_INPUT_PARAM_NAME,
        
        /// <remarks/>
        ACTIONCALL_MISSING_NAME,
        
        /// <remarks/>
        ACTIONCALL_MISSING_REQUIRED_PARAM,
        
        /// <remarks/>
        ACTIONCALL_MISSING_REQUIRED_TYPE,
        
        /// <remarks/>
        ACTIONCALL_NOT_FOUND_WITH_NAME_AND_TYPE,
        
        /// <remarks/>
        ACTIONCALL_NOT_SUPPORTED_FOR_PROCESSTYPE,
        
        /// <remarks/>
        ACTIONCALL_NOT_SUPPORTED_FOR_TRIGGERTYPE,
        
        /// <remarks/>
        ACTIONCALL_TRANSACTION_MODEL_NOT_ALLOWED,
        
        /// <remarks/>
        ACTIONCALL_TRANSACTION_MODEL_NOT_SUPPORTED,
        
        /// <remarks/>
        ACTIONCALL_TRIGGERING_RECORD_MISMATCHED_OBJECTTYPE,
        
        /// <remarks/>
        ACTION_CALL_INVALID_CONFIGURATION,
        
        /// <remarks/>
        ACTION_CALL_INVALID_INPUT_PARAM,
        
        /// <remarks/>
        ACTION_CALL_INVALID_OUTPUT_PARAM,
        
        /// <remarks/>
        ADDING_ATTACHMENT_QUESTIONS_ADDITION_TO_EXISTING_SURVEY,
        
        /// <remarks/>
        APEXCALLOUT_INPUT_DUPLICATE,
        
        /// <remarks/>
        APEXCALLOUT_INPUT_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        APEXCALLOUT_INVALID,
        
        /// <remarks/>
        APEXCALLOUT_MISSING_CLASSNAME,
        
        /// <remarks/>
        APEXCALLOUT_NOT_FOUND,
        
        /// <remarks/>
        APEXCALLOUT_OUTPUT_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        APEXCALLOUT_OUTPUT_INVALID,
        
        /// <remarks/>
        APEXCALLOUT_REQUIRED_INPUT_MISSING,
        
        /// <remarks/>
        APEXCLASS_MISSING_INTERFACE,
        
        /// <remarks/>
        APEX_CLASS_VARIABLE_NOT_FOUND,
        
        /// <remarks/>
        ASSIGNEE_AUTOPROC,
        
        /// <remarks/>
        ASSIGNEE_MISSING,
        
        /// <remarks/>
        ASSIGNMENTITEM_ELEMENT_MISSING_DATATYPE,
        
        /// <remarks/>
        ASSIGNMENTITEM_ELEMENT_NOT_SUPPORTED,
        
        /// <remarks/>
        ASSIGNMENTITEM_FIELD_INVALID_DATATYPE,
        
        /// <remarks/>
        ASSIGNMENTITEM_FIELD_INVALID_DATATYPE_WITH_ELEMENT,
        
        /// <remarks/>
        ASSIGNMENTITEM_INCOMPATIBLE_DATATYPES,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_ASSIGNTOREFERENCE,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_COLLECTION,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_DATATYPE_IN_ELEMENT,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_ELEMENTREFERENCE,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_MERGE_FIELD,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_OPERATOR,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_REFERENCE,
        
        /// <remarks/>
        ASSIGNMENTITEM_INVALID_VALUE,
        
        /// <remarks/>
        ASSIGNMENTITEM_LEFT_DATATYPE_INVALID_FOR_OPERATOR,
        
        /// <remarks/>
        ASSIGNMENTITEM_MODIFIES_NONVARIABLE,
        
        /// <remarks/>
        ASSIGNMENTITEM_NONEXISTENT_REFERENCE,
        
        /// <remarks/>
        ASSIGNMENTITEM_REQUIRED,
        
        /// <remarks/>
        ASSIGNMENTITEM_RIGHT_DATATYPE_INVALID_FOR_OPERATOR,
        
        /// <remarks/>
        AUTOLAUNCHED_CHOICELOOKUP_NOT_SUPPORTED,
        
        /// <remarks/>
        AUTOLAUNCHED_CHOICE_NOT_SUPPORTED,
        
        /// <remarks/>
        AUTOLAUNCHED_SCREEN_NOT_SUPPORTED,
        
        /// <remarks/>
        AUTOLAUNCHED_STEP_NOT_SUPPORTED,
        
        /// <remarks/>
        AUTOLAUNCHED_SUBFLOW_INCOMPATIBLE_FLOWTYPE,
        
        /// <remarks/>
        AUTOLAUNCHED_WAIT_NOT_SUPPORTED,
        
        /// <remarks/>
        BEFORE_SAVE_FLOW_RECORD_UPDATE_CANNOT_HAVE_FAULT_CONNECTOR,
        
        /// <remarks/>
        BEFORE_SAVE_FLOW_RECORD_UPDATE_INVALID_REFERENCE,
        
        /// <remarks/>
        BEFORE_SAVE_FLOW_RECORD_UPDATE_REQUIRES_INPUTASSIGNMENTS,
        
        /// <remarks/>
        BOTH_START_NODE_AND_REFERENCE_FOUND,
        
        /// <remarks/>
        CHOICEFIELD_DEFAULT_CHOICE_NOT_FOUND,
        
        /// <remarks/>
        CHOICEFIELD_MISSING_CHOICE,
        
        /// <remarks/>
        CHOICELOOKUP_DATATYPE_INCOMPATIBLE_WITH_CHOICEFIELD,
        
        /// <remarks/>
        CHOICE_DATATYPE_INCOMPATIBLE_WITH_CHOICEFIELD,
        
        /// <remarks/>
        CHOICE_NOT_SUPPORTED_FOR_SCREENFIELDTYPE,
        
        /// <remarks/>
        CHOICE_USED_MULTIPLE_TIMES_IN_SAME_FIELD,
        
        /// <remarks/>
        COLLECTION_MAP_ITEMS_MISSING,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_INVALID_COLLECTION_REFERENCE,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_INVALID_CONFIGURATION,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_INVALID_CURRENT_VALUE,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_INVALID_OUTPUT_TABLE,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_MAX_SORT_FIELDS_LIMIT_EXCEEDED,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_MISSING_MAP,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_MISSING_MAP_ITEM,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_MISSING_OUTPUT_TABLE,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_MISSING_SORT,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_NOT_SUPPORTED_FOR_API_VERSION,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_REQUIRES_PERM,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_SORT_FIELD_INVALID_FOR_OBJECT,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_TYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        COLLECTION_PROCESSOR_VARIABLE_NULL,
        
        /// <remarks/>
        CONDITION_BUILDER_MISSING_FLOW_VARIABLE,
        
        /// <remarks/>
        CONDITION_BUILDER_MISSING_REQUIRED_PERMISSIONS,
        
        /// <remarks/>
        CONDITION_BUILDER_UNSUPPORTED_FLOW_VARIABLE,
        
        /// <remarks/>
        CONDITION_INVALID_LEFTOPERAND,
        
        /// <remarks/>
        CONDITION_LOGIC_EXCEEDS_LIMIT,
        
        /// <remarks/>
        CONDITION_LOGIC_INVALID,
        
        /// <remarks/>
        CONDITION_LOGIC_MISSING,
        
        /// <remarks/>
        CONDITION_MISSING_DATATYPE,
        
        /// <remarks/>
        CONDITION_MISSING_OPERATOR,
        
        /// <remarks/>
        CONDITION_OPERAND_DATATYPES_INCOMPATIBLE,
        
        /// <remarks/>
        CONDITION_OPERAND_INCOMPATIBLE_WITH_ELEMENT,
        
        /// <remarks/>
        CONDITION_OPERATOR_INCOMPATIBLE,
        
        /// <remarks/>
        CONDITION_REFERENCED_ELEMENT_NOT_FOUND,
        
        /// <remarks/>
        CONDITION_RIGHTOPERAND_NULL,
        
        /// <remarks/>
        CONNECTOR_MISSING_TARGET,
        
        /// <remarks/>
        CONSTANT_INCLUDES_REFERENCES,
        
        /// <remarks/>
        CUSTOMEVENTS_NOT_ENABLED,
        
        /// <remarks/>
        CUSTOMEVENT_MISSING_PROCESSMETADATAVALUES,
        
        /// <remarks/>
        CUSTOMEVENT_OBJECTTYPE_NOT_FOUND,
        
        /// <remarks/>
        CUSTOMEVENT_OBJECTTYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        CUSTOMEVENT_PROCESSMETADATAVALUES_MISSING_NAME,
        
        /// <remarks/>
        CUSTOMEVENT_PROCESSMETADATAVALUES_MORE_THAN_ONE_NAME,
        
        /// <remarks/>
        DATATYPE_INVALID,
        
        /// <remarks/>
        DATATYPE_MISSING,
        
        /// <remarks/>
        DATA_TYPE_NOT_SUPPORTED_FOR_PROCESSTYPE,
        
        /// <remarks/>
        DECISION_DEFAULT_CONNECTOR_MISSING_LABEL,
        
        /// <remarks/>
        DECISION_MISSING_OUTCOME,
        
        /// <remarks/>
        DYNAMIC_TYPE_MAPPING_MISSING,
        
        /// <remarks/>
        ELEMENT_CONNECTS_TO_SELF,
        
        /// <remarks/>
        ELEMENT_COORDINATES_INVALID,
        
        /// <remarks/>
        ELEMENT_INVALID_CONNECTOR,
        
        /// <remarks/>
        ELEMENT_INVALID_REFERENCE,
        
        /// <remarks/>
        ELEMENT_INVALID_REFERENCE_FOR_CONFLICTING_FIELD_VALUE,
        
        /// <remarks/>
        ELEMENT_MISSING_CONNECTOR,
        
        /// <remarks/>
        ELEMENT_MISSING_LABEL,
        
        /// <remarks/>
        ELEMENT_MISSING_NAME,
        
        /// <remarks/>
        ELEMENT_MISSING_REFERENCE,
        
        /// <remarks/>
        ELEMENT_MORE_THAN_ONE_FIELD,
        
        /// <remarks/>
        ELEMENT_NAME_INVALID,
        
        /// <remarks/>
        ELEMENT_NEVER_USED,
        
        /// <remarks/>
        ELEMENT_NOT_SUPPORTED_IN_SUBFLOW_FOR_TRIGGER_TYPE,
        
        /// <remarks/>
        ELEMENT_SCALE_SMALLER_THAN_DEFAULTVALUE,
        
        /// <remarks/>
        ELEMENT_SUBTYPE_NOT_SUPPORTED_FOR_ELEMENTTYPE,
        
        /// <remarks/>
        ELEMENT_SUBTYPE_NOT_SUPPORTED_FOR_PROCESSTYPE,
        
        /// <remarks/>
        EXTERNAL_OBJECTS_NOT_SUPPORTED,
        
        /// <remarks/>
        EXTERNAL_OBJECT_FIELDS_NOT_SUPPORTED,
        
        /// <remarks/>
        EX_AUTOLAUNCHED_SUBFLOW_INCOMPATIBLE_FLOWTYPE,
        
        /// <remarks/>
        FIELDASSIGNMENT_FIELD_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        FIELDASSIGNMENT_INVALID_DATATYPE,
        
        /// <remarks/>
        FIELDASSIGNMENT_INVALID_ELEMENT,
        
        /// <remarks/>
        FIELDASSIGNMENT_INVALID_REFERENCE,
        
        /// <remarks/>
        FIELDASSIGNMENT_MULTIPLE_REFERENCES_SAME_FIELD,
        
        /// <remarks/>
        FIELDASSIGNMENT_PICKLISTFIELD_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        FIELDASSIGNMENT_REFERENCED_ELEMENT_MISSING_DATATYPE,
        
        /// <remarks/>
        FIELDSERVICE_UNSUPPORTED_FIELD_TYPE,
        
        /// <remarks/>
        FIELD_INVALID_VALUE,
        
        /// <remarks/>
        FIELD_NOT_FOUND,
        
        /// <remarks/>
        FIELD_RELATIONSHIP_NOT_SUPPORTED,
        
        /// <remarks/>
        FIELD_TYPE_NOT_SUPPORTED_AS_CHILD_OF_SCREENFIELD_REGION_OR_REGIONCONTAINER,
        
        /// <remarks/>
        FIELD_TYPE_NOT_SUPPORTED_AS_PARENT,
        
        /// <remarks/>
        FIELD_VALUE_REQUIRES_PERM,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_ATTRIBUTE_EXPRESSION_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_ATTRIBUTE_GENERIC_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_ATTRIBUTE_MISSING_REQUIRED,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_ATTRIBUTE_TOO_LONG,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_CUSTOM_VALIDATION_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_DESIGN_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_EVENT_DUPLICATE_TARGET_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_EVENT_EMPTY_TARGET_MAPPING_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_EVENT_INVALID_FORMFACTOR_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_EVENT_INVALID_SERVICE_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_EVENT_SOURCE_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_MAX_LIMIT_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_COMPONENT_RULE_VALIDATION_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_DUPLICATE_PROPERTY_COMPONENT_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_EVENT_ATTRIBUTE_GENERIC_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_INVALID_ITEM_INSTANCE_TYPE_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_INVALID_PROPERTY_TYPE_COMPONENT_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_INVALID_PROPERTY_TYPE_EVENT_TARGET_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_ITEM_INSTANCE_CUSTOM_VALIDATION_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_MAX_INTERACTIONS_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_PICKLIST_INVALID_VALUE_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_RENAMED_COMPONENT_VALIDATION_EXCEPTION,
        
        /// <remarks/>
        FLEXIPAGE_TEMPLATE_INVALID_SWITCH,
        
        /// <remarks/>
        FLOW_ALREADY_OVERRIDDEN,
        
        /// <remarks/>
        FLOW_COMPLEX_VALUE_COLLECTION_TYPE_EXPECTED,
        
        /// <remarks/>
        FLOW_COMPLEX_VALUE_INVALID_JSON,
        
        /// <remarks/>
        FLOW_COMPLEX_VALUE_INVALID_MERGE_FIELD,
        
        /// <remarks/>
        FLOW_COMPLEX_VALUE_NOT_SUPPORTED,
        
        /// <remarks/>
        FLOW_COMPLEX_VALUE_SCALAR_TYPE_EXPECTED,
        
        /// <remarks/>
        FLOW_CONTEXT_RECORD_ASSIGNMENT_VARIABLE_INVALID,
        
        /// <remarks/>
        FLOW_ELEMENT_SCALE_LESS_THAN_ZERO,
        
        /// <remarks/>
        FLOW_IMMEDIATE_PATH_INCOMPATIBLE_WITH_EXTERNAL_CALLOUTS,
        
        /// <remarks/>
        FLOW_IMMEDIATE_PATH_INCOMPATIBLE_WITH_EXTERNAL_OBJECTS,
        
        /// <remarks/>
        FLOW_INCLUDES_STEP,
        
        /// <remarks/>
        FLOW_INTERVIEW_BULK_EXECUTION,
        
        /// <remarks/>
        FLOW_INTERVIEW_HANDLED_ERROR,
        
        /// <remarks/>
        FLOW_INTERVIEW_INPUT_VALIDATION,
        
        /// <remarks/>
        FLOW_INTERVIEW_INTERACTION_NOT_FOUND,
        
        /// <remarks/>
        FLOW_INTERVIEW_INVALID_CHOICE_USER_INPUT,
        
        /// <remarks/>
        FLOW_INTERVIEW_INVALID_FIELD_VALUE,
        
        /// <remarks/>
        FLOW_INTERVIEW_INVALID_START_REQUEST,
        
        /// <remarks/>
        FLOW_INTERVIEW_LIMIT_EXCEEDED,
        
        /// <remarks/>
        FLOW_INTERVIEW_MISSING_CHOICE_FOR_REQUIRED_CHOICE_FIELD,
        
        /// <remarks/>
        FLOW_INTERVIEW_MISSING_VALUE_FOR_REQUIRED_INPUT_FIELD,
        
        /// <remarks/>
        FLOW_INTERVIEW_NAVIGATE,
        
        /// <remarks/>
        FLOW_INTERVIEW_RANGE_VALIDATION,
        
        /// <remarks/>
        FLOW_INTERVIEW_REGEX_VALIDATION,
        
        /// <remarks/>
        FLOW_INTERVIEW_RESUME_INTERVIEW,
        
        /// <remarks/>
        FLOW_INTERVIEW_SAVE_RESULT,
        
        /// <remarks/>
        FLOW_INTERVIEW_SET_CHOICE_SELECTED,
        
        /// <remarks/>
        FLOW_INTERVIEW_START_INTERVIEW,
        
        /// <remarks/>
        FLOW_INTERVIEW_TYPE_CONVERSION,
        
        /// <remarks/>
        FLOW_INVALID_NAME,
        
        /// <remarks/>
        FLOW_NAME_USED_IN_OTHER_CLIENT,
        
        /// <remarks/>
        FLOW_OVERRIDABLE_CANNOT_BE_OVERRIDE,
        
        /// <remarks/>
        FLOW_OVERRIDABLE_CANNOT_BE_TEMPLATE,
        
        /// <remarks/>
        FLOW_OVERRIDDEN_FLOW_INVALID_REFERENCE,
        
        /// <remarks/>
        FLOW_OVERRIDE_EXTRA_VARIABLE,
        
        /// <remarks/>
        FLOW_OVERRIDE_INCOMPATIBLE_PROCESS_TYPE,
        
        /// <remarks/>
        FLOW_OVERRIDE_INCOMPATIBLE_TYPE,
        
        /// <remarks/>
        FLOW_OVERRIDE_INCOMPATIBLE_VARIABLE,
        
        /// <remarks/>
        FLOW_RECORD_PRIOR_AUTOLAUNCH_UPDATE_ONLY,
        
        /// <remarks/>
        FLOW_RECORD_PRIOR_INVALID_IN_RECORD_CREATE,
        
        /// <remarks/>
        FLOW_RECORD_PRIOR_INVALID_IN_RECORD_DELETE,
        
        /// <remarks/>
        FLOW_RECORD_PRIOR_INVALID_IN_RECORD_UPDATE,
        
        /// <remarks/>
        FLOW_RECORD_PRIOR_READ_ONLY,
        
        /// <remarks/>
        FLOW_REFERENCES_APEX_CLASS_NOT_IN_SAME_PACKAGE,
        
        /// <remarks/>
        FLOW_RULE_REQUIRE_RECORD_CHANGED_NEVER_CHECKED_FOR_RECORD_PRIOR,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_ALLOWED_ONE_ASYNCAFTERCOMMIT_PATH,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_ASYNCAFTERCOMMIT_REQUIRES_RECORD_CHANGED_OR_ISCHANGED,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_CANNOT_USE_IS_CHANGED,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_INCOMPATIBLE_TIME_SOURCE,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_INCOMPATIBLE_WHEN_DECISION_REQUIRES_RECORD_CHANGED,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_INCOMPATIBLE_WITH_FLOW_TRIGGER_TYPE,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_INCOMPATIBLE_WITH_RECORD_PRIOR,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_INVALID_BATCH_SIZE,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_INVALID_OFFSET,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_REQUIRES_DEFAULT_WORKFLOW_USER,
        
        /// <remarks/>
        FLOW_SCHEDULED_PATH_REQUIRES_RECORD_CHANGED_TO_MEET_CRITERIA,
        
        /// <remarks/>
        FLOW_SCHEDULE_INFORMATION_INCOMPLETE,
        
        /// <remarks/>
        FLOW_SOBJECT_VARIABLE_NOT_PERSISTED,
        
        /// <remarks/>
        FLOW_SOURCE_TEMPLATE_INVALID_REFERENCE,
        
        /// <remarks/>
        FLOW_STAGE_INCLUDES_REFERENCES,
        
        /// <remarks/>
        FLOW_STAGE_ORDER_DUPLICATE,
        
        /// <remarks/>
        FLOW_STAGE_ORDER_OUT_OF_RANGE,
        
        /// <remarks/>
        FLOW_SYSTEM_VARIABLE_NOT_SUPPORTED_FOR_TRIGGERTYPE,
        
        /// <remarks/>
        FLOW_TRIGGER_TYPE_INCOMPATIBLE_WITH_RECORD_TRIGGER_TYPE,
        
        /// <remarks/>
        FORMULA_CMT_LIMIT_EXCEEDED,
        
        /// <remarks/>
        FORMULA_EXPRESSION_INVALID,
        
        /// <remarks/>
        GLOBAL_VARIABLE_NOT_SUPPORTED_FOR_PROCESSTYPE,
        
        /// <remarks/>
        INCONSISTENT_DYNAMIC_TYPE_MAPPING,
        
        /// <remarks/>
        INCONSISTENT_VALUE_FOR_DYNAMIC_VALUE_FIELD,
        
        /// <remarks/>
        INPUTPARAM_CONFIGURATION_NOT_FOUND,
        
        /// <remarks/>
        INPUTPARAM_INCOMPATIBLE_CONFIGURATION_ONLY,
        
        /// <remarks/>
        INPUTPARAM_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        INPUTPARAM_INCOMPATIBLE_WITH_COLLECTION_VARIABLE,
        
        /// <remarks/>
        INPUTPARAM_INCOMPATIBLE_WITH_NONCOLLECTION_VARIABLE,
        
        /// <remarks/>
        INPUTPARAM_MISMATCHED_OBJECTTYPE,
        
        /// <remarks/>
        INVALID_EMAIL_ADDRESS,
        
        /// <remarks/>
        INVALID_FLOW,
        
        /// <remarks/>
        INVALID_FLOW_INTERVIEW,
        
        /// <remarks/>
        INVALID_REGEX_IN_SURVEY_QUESTIONS,
        
        /// <remarks/>
        INVALID_SENDER_TYPE,
        
        /// <remarks/>
        INVALID_SURVEY_VARIABLE_NAME_OR_TYPE,
        
        /// <remarks/>
        LOOP_ASSIGNNEXTVALUETO_MISMATCHED_APEXCLASSTYPE,
        
        /// <remarks/>
        LOOP_ASSIGNNEXTVALUETO_MISMATCHED_DATATYPE,
        
        /// <remarks/>
        LOOP_ASSIGNNEXTVALUETO_MISMATCHED_OBJECTTYPE,
        
        /// <remarks/>
        LOOP_ASSIGNNEXTVALUETO_MISSING,
        
        /// <remarks/>
        LOOP_ASSIGNNEXTVALUETO_MISSING_VARIABLE,
        
        /// <remarks/>
        LOOP_ASSIGNNEXTVALUETO_REFERENCE_NOT_FOUND,
        
        /// <remarks/>
        LOOP_COLLECTION_ELEMENT_NOT_FOUND,
        
        /// <remarks/>
        LOOP_COLLECTION_NOT_FOUND,
        
        /// <remarks/>
        LOOP_COLLECTION_NOT_SUPPORTED_FOR_FIELD,
        
        /// <remarks/>
        LOOP_MISSING_COLLECTION,
        
        /// <remarks/>
        MISSING_EMAIL_RECIPIENTS,
        
        /// <remarks/>
        MULTIPLE_ASSIGNEES_NOT_ALLOWED,
        
        /// <remarks/>
        NON_EXPOSED_COMPONENT_IN_FLOW,
        
        /// <remarks/>
        NON_GLOBAL_COMPONENT_IN_EXPORTED_FLOW,
        
        /// <remarks/>
        NUMBER_OF_SCREENFIELD_REGIONS_EXCEEDS_LIMIT,
        
        /// <remarks/>
        OBJECTTYPE_INVALID,
        
        /// <remarks/>
        OBJECT_CANNOT_BE_CREATED,
        
        /// <remarks/>
        OBJECT_CANNOT_BE_DELETED,
        
        /// <remarks/>
        OBJECT_CANNOT_BE_QUERIED,
        
        /// <remarks/>
        OBJECT_CANNOT_BE_UPDATED,
        
        /// <remarks/>
        OBJECT_ENCRYPTED_FIELDS_NOT_SUPPORTED,
        
        /// <remarks/>
        OBJECT_NOT_FOUND,
        
        /// <remarks/>
        OBJECT_TYPE_DOES_NOT_EXIST,
        
        /// <remarks/>
        ORG_WIDE_EMAIL_INVALID,
        
        /// <remarks/>
        ORG_WIDE_EMAIL_NOT_USED,
        
        /// <remarks/>
        OUTPUTPARAM_ASSIGNTOREFERENCE_INVALID,
        
        /// <remarks/>
        OUTPUTPARAM_ASSIGNTOREFERENCE_NOTFOUND,
        
        /// <remarks/>
        OUTPUTPARAM_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        OUTPUTPARAM_MISMATCHED_OBJECTTYPE,
        
        /// <remarks/>
        OUTPUTPARAM_MISMATCHED_WITH_COLLECTION_VARIABLE,
        
        /// <remarks/>
        OUTPUTPARAM_MISSING_ASSIGNTOREFERENCE,
        
        /// <remarks/>
        OUTPUTPARAM_MISTMATCHED_WITH_NONCOLLECTION_VARIABLE,
        
        /// <remarks/>
        PARAM_DATATYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        PAST_SCHEDULE_FLOW_WILL_NOT_RUN,
        
        /// <remarks/>
        PROCESSMETADATAVALUES_NOT_SUPPORTED_FOR_PROCESSTYPE,
        
        /// <remarks/>
        PROCESSMETADATAVALUE_NONEXISTENT_ELEMENT,
        
        /// <remarks/>
        PROCESSTYPE_COMPONENTTYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        PROCESSTYPE_ELEMENT_CONFIG_NOT_SUPPORTED,
        
        /// <remarks/>
        PROCESSTYPE_ELEMENT_NOT_SUPPORTED,
        
        /// <remarks/>
        PROCESSTYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        PROCESSTYPE_SCREEN_FIELDTYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        PROCESS_TYPE_INCOMPATIBLE,
        
        /// <remarks/>
        RECOMMENDATION_STRATEGY_EXCEPTION,
        
        /// <remarks/>
        RECORDFILTER_ENCRYPTED_FIELDS_NOT_SUPPORTED,
        
        /// <remarks/>
        RECORDFILTER_GEOLOCATION_FIELDS_NOT_SUPPORTED,
        
        /// <remarks/>
        RECORDFILTER_INVALID_DATATYPE,
        
        /// <remarks/>
        RECORDFILTER_INVALID_ELEMENT,
        
        /// <remarks/>
        RECORDFILTER_INVALID_OPERATOR,
        
        /// <remarks/>
        RECORDFILTER_INVALID_REFERENCE,
        
        /// <remarks/>
        RECORDFILTER_MISSING_DATATYPE,
        
        /// <remarks/>
        RECORDFILTER_MULTIPLE_QUERIES_SAME_FIELD,
        
        /// <remarks/>
        RECORDFILTER_NON_PRIMITIVE,
        
        /// <remarks/>
        RECORDLOOKUP_IDASSIGNMENT_VARIABLE_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        RECORDLOOKUP_IDASSIGNMENT_VARIABLE_NOT_FOUND,
        
        /// <remarks/>
        RECORDUPDATE_MISSING_FILTERS,
        
        /// <remarks/>
        REFERENCED_ELEMENT_NOT_FOUND,
        
        /// <remarks/>
        REQUIRED_VARIABLE_INVALID,
        
        /// <remarks/>
        REQUIRED_VARIABLE_MISSING,
        
        /// <remarks/>
        RULE_MISSING_CONDITION,
        
        /// <remarks/>
        RULE_REQUIRE_RECORD_CHANGED_NEVER_CHECKED,
        
        /// <remarks/>
        SCHEDULE_TRIGGERED_FLOW_REQUIRES_DEFAULT_WORKFLOW_USER,
        
        /// <remarks/>
        SCREENCOMPONENT_CONTAINS_VISIBILITY_RULE,
        
        /// <remarks/>
        SCREENFIELD_API_VERSION_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_BOOLEAN_ISREQUIRED_IS_FALSE,
        
        /// <remarks/>
        SCREENFIELD_CANNOT_HAVE_BOTH_DEFAULTVALUE_AND_DEFAULTSELECTEDCHOICEREFERENCE,
        
        /// <remarks/>
        SCREENFIELD_DEFAULTVALUE_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_DUPLICATE_INPUT_PARAM,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_DUPLICATE_OUTPUT_PARAM,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_IMPLEMENTATION_INVALID,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_INPUT_ATTRIBUTE_INVALID,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_NAME_INVALID,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_NAME_MISSING,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_NAME_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_OUTPUT_ATTRIBUTE_INVALID,
        
        /// <remarks/>
        SCREENFIELD_EXTENSION_REQUIRED_INPUT_MISSING,
        
        /// <remarks/>
        SCREENFIELD_INPUTS_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_INPUTS_ON_NEXT_NAV_TO_ASSOC_SCRN_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_INVALID_DATATYPE,
        
        /// <remarks/>
        SCREENFIELD_MULTISELECTCHOICE_SEMICOLON_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_OBJECTFIELDREFERENCE_INVALID_FORMAT,
        
        /// <remarks/>
        SCREENFIELD_OBJECTPROVIDED_CANNOT_HAVE_DEFAULTVALUE,
        
        /// <remarks/>
        SCREENFIELD_OBJECTPROVIDED_CANNOT_HAVE_HELPTEXT,
        
        /// <remarks/>
        SCREENFIELD_OBJECTPROVIDED_LIGHTNING_RUNTIME_DISABLED,
        
        /// <remarks/>
        SCREENFIELD_OBJECTPROVIDED_MISSING_OBJECTFIELDREFERENCE,
        
        /// <remarks/>
        SCREENFIELD_OUTPUTS_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_REGION_CONTAINS_DUPLICATE_INPUT_PARAMETER_VALUES,
        
        /// <remarks/>
        SCREENFIELD_REGION_INPUT_PARAMETER_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_REGION_MISSING_REQUIRED_PERMISSIONS,
        
        /// <remarks/>
        SCREENFIELD_REGION_NOT_IN_CONTAINER,
        
        /// <remarks/>
        SCREENFIELD_REGION_REQUIRED_INPUT_PARAMETER_MISSING,
        
        /// <remarks/>
        SCREENFIELD_REGION_WIDTH_SUM_EXCEEDS_LIMIT,
        
        /// <remarks/>
        SCREENFIELD_REGION_WIDTH_VALUE_INVALID,
        
        /// <remarks/>
        SCREENFIELD_TYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFIELD_TYPE_NOT_SUPPORTED_FOR_API_VERSION,
        
        /// <remarks/>
        SCREENFIELD_USERINPUT_NOT_SUPPORTED_FOR_CHOICETYPE,
        
        /// <remarks/>
        SCREENFIELD_VALIDATIONRULE_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENFOOTER_MERGEFIELD_NOT_SUPPORTED,
        
        /// <remarks/>
        SCREENRULE_ACTION_INVALID_ATTRIBUTE,
        
        /// <remarks/>
        SCREENRULE_ACTION_INVALID_ATTRIBUTE_FOR_API_VERSION,
        
        /// <remarks/>
        SCREENRULE_ACTION_INVALID_VALUE,
        
        /// <remarks/>
        SCREENRULE_ACTION_MISSING_ATTRIBUTE,
        
        /// <remarks/>
        SCREENRULE_ACTION_MISSING_FIELDREFERENCE,
        
        /// <remarks/>
        SCREENRULE_ACTION_MISSING_VALUE,
        
        /// <remarks/>
        SCREENRULE_ATTRIBUTE_NOT_SUPPORTED_FOR_SCREENFIELD,
        
        /// <remarks/>
        SCREENRULE_FIELD_NOT_FOUND_ON_SCREEN,
        
        /// <remarks/>
        SCREENRULE_MISSING_ACTION,
        
        /// <remarks/>
        SCREENRULE_NOT_SUPPORTED_IN_ORG,
        
        /// <remarks/>
        SCREENRULE_SCREENFIELD_NOT_VISIBLE,
        
        /// <remarks/>
        SCREENRULE_VISIBILITY_NOT_SUPPORTED_IN_ORG,
        
        /// <remarks/>
        SCREEN_ALLOWBACK_ALLOWFINISH_BOTH_FALSE,
        
        /// <remarks/>
        SCREEN_CONTAINS_LIGHTNING_COMPONENT,
        
        /// <remarks/>
        SCREEN_CONTAINS_REGION_CONTAINER_COMPONENT,
        
        /// <remarks/>
        SCREEN_MISSING_FOOTER_AND_LIGHTNING_COMPONENT,
        
        /// <remarks/>
        SCREEN_MISSING_LABEL,
        
        /// <remarks/>
        SCREEN_MULTISELECTFIELD_DOESNT_SUPPORT_CHOICE_WITH_USERINPUT,
        
        /// <remarks/>
        SCREEN_PAUSEDTEXT_NOT_SHOWN_WHEN_ALLOWPAUSE_IS_FALSE,
        
        /// <remarks/>
        SETTING_FIELD_MAKES_OTHER_FIELD_REQUIRED,
        
        /// <remarks/>
        SETTING_FIELD_MAKES_OTHER_FIELD_UNSUPPORTED,
        
        /// <remarks/>
        SETTING_FIELD_VALUE_MAKES_OTHER_FIELD_UNSUPPORTED,
        
        /// <remarks/>
        SETTING_FIELD_VALUE_MAKES_OTHER_FIELD_VALUE_UNSUPPORTED,
        
        /// <remarks/>
        SOBJECT_ELEMENT_INCOMPATIBLE_DATATYPE,
        
        /// <remarks/>
        SOBJECT_ELEMENT_MISMATCHED_OBJECTTYPE,
        
        /// <remarks/>
        SORT_ENCRYPTED_FIELDS_NOT_SUPPORTED,
        
        /// <remarks/>
        SORT_FIELD_MISSING,
        
        /// <remarks/>
        SORT_FIELD_NOT_SUPPORTED,
        
        /// <remarks/>
        SORT_GEOLOCATION_FIELDS_NOT_SUPPORTED,
        
        /// <remarks/>
        SORT_LIMIT_INVALID,
        
        /// <remarks/>
        SORT_ORDER_MISSING,
        
        /// <remarks/>
        SPECIFIC_FIELD_VALUE_MAKES_OTHER_FIELD_REQUIRED,
        
        /// <remarks/>
        STAGE_NAME_NOT_FULLY_QUALIFIED,
        
        /// <remarks/>
        START_ELEMENT_MISSING,
        
        /// <remarks/>
        SUBFLOW_DESKTOP_DESIGNER_FLOWS_NOT_SUPPORTED,
        
        /// <remarks/>
        SUBFLOW_DIFFERENT_RUNMODE,
        
        /// <remarks/>
        SUBFLOW_INPUT_ELEMENT_INCOMPATIBLE_DATATYPES,
        
        /// <remarks/>
        SUBFLOW_INPUT_INVALID_VALUE,
        
        /// <remarks/>
        SUBFLOW_INPUT_MISMATCHED_APEX_CLASS,
        
        /// <remarks/>
        SUBFLOW_INPUT_MISMATCHED_COLLECTIONTYPES,
        
        /// <remarks/>
        SUBFLOW_INPUT_MISMATCHED_OBJECTS,
        
        /// <remarks/>
        SUBFLOW_INPUT_MISSING_NAME,
        
        /// <remarks/>
        SUBFLOW_INPUT_MULTIPLE_ASSIGNMENTS_TO_ONE_VARIABLE,
        
        /// <remarks/>
        SUBFLOW_INPUT_REFERENCES_FIELD_ON_SOBJECT_VARIABLE,
        
        /// <remarks/>
        SUBFLOW_INPUT_VALUE_INCOMPATIBLE_DATATYPES,
        
        /// <remarks/>
        SUBFLOW_INPUT_VARIABLE_NOT_FOUND_IN_MASTERFLOW,
        
        /// <remarks/>
        SUBFLOW_INPUT_VARIABLE_NOT_FOUND_IN_REFERENCEDFLOW,
        
        /// <remarks/>
        SUBFLOW_INPUT_VARIABLE_NO_INPUT_ACCESS,
        
        /// <remarks/>
        SUBFLOW_INVALID_NAME,
        
        /// <remarks/>
        SUBFLOW_INVALID_REFERENCE,
        
        /// <remarks/>
        SUBFLOW_MASTER_FLOW_TYPE_NOT_AUTOLAUNCHED,
        
        /// <remarks/>
        SUBFLOW_MISSING_NAME,
        
        /// <remarks/>
        SUBFLOW_NO_ACTIVE_VERSION,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_INCOMPATIBLE_DATATYPES,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_MISMATCHED_APEX_CLASS,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_MISMATCHED_COLLECTIONTYPES,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_MISMATCHED_OBJECTS,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_MISSING_ASSIGNTOREFERENCE,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_MISSING_NAME,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_MULTIPLE_ASSIGNMENTS_TO_ONE_VARIABLE,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_REFERENCES_FIELD_ON_SOBJECT_VARIABLE,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_TARGET_DOES_NOT_EXIST_IN_MASTER_FLOW,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_VARIABLE_NOT_FOUND_IN_MASTERFLOW,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_VARIABLE_NOT_FOUND_IN_REFERENCEDFLOW,
        
        /// <remarks/>
        SUBFLOW_OUTPUT_VARIABLE_NO_OUTPUT_ACCESS,
        
        /// <remarks/>
        SUBFLOW_PROCESSTYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        SUBFLOW_PROCESS_TYPE_INCOMPATIBLE,
        
        /// <remarks/>
        SUBFLOW_REFERENCES_MASTERFLOW,
        
        /// <remarks/>
        SURVEY_ADVANCED_CONDITION_LOGIC_NOT_SUPPORTED,
        
        /// <remarks/>
        SURVEY_CHOICE_NOT_REFERENCED_BY_A_QUESTION,
        
        /// <remarks/>
        SURVEY_CHOICE_REFERENCED_BY_MULTIPLE_QUESTIONS,
        
        /// <remarks/>
        SURVEY_ELEMENT_NEVER_REACHED,
        
        /// <remarks/>
        SURVEY_ENRICH_INVALID_CONFIGURATION,
        
        /// <remarks/>
        SURVEY_INACTIVE_SUBFLOWS,
        
        /// <remarks/>
        SURVEY_INVALID_ATTACHMENT_QUESTION_CONFIGURATION,
        
        /// <remarks/>
        SURVEY_INVALID_CMT_CONFIGURED,
        
        /// <remarks/>
        SURVEY_INVALID_LINK_TARGET_IN_QUESTION_LABEL,
        
        /// <remarks/>
        SURVEY_INVALID_MERGE_FIELD_CONFIGURATION,
        
        /// <remarks/>
        SURVEY_INVALID_OUTPUT_VARIABLE,
        
        /// <remarks/>
        SURVEY_MISSING_QUESTION_OR_SUBFLOW,
        
        /// <remarks/>
        SURVEY_MISSING_REQUIRED_VARIABLES,
        
        /// <remarks/>
        SURVEY_MULTIPLE_SCREENS_CANNOT_CONNECT_TO_SAME_DECISION,
        
        /// <remarks/>
        SURVEY_NESTED_SUBFLOWS,
        
        /// <remarks/>
        SURVEY_NONSURVEY_SUBFLOWS,
        
        /// <remarks/>
        SURVEY_RULE_INVALID_RIGHT_OPERAND,
        
        /// <remarks/>
        SURVEY_SCREENFIELD_TYPE_NOT_SUPPORTED_FOR_QUESTION,
        
        /// <remarks/>
        SURVEY_START_ELEMENT_INVALID,
        
        /// <remarks/>
        SURVEY_VARIABLE_ACCESS_INVALID,
        
        /// <remarks/>
        SYSTEM_MODE_NOT_ALLOWED,
        
        /// <remarks/>
        TRIGGERED_FLOW_REDUNDANT_QUERY,
        
        /// <remarks/>
        TRIGGERING_RECORD_UPDATE_REQUIRES_INPUTASSIGNMENTS,
        
        /// <remarks/>
        TRIGGER_TYPE_CONTEXT_OBJECT_NOT_SUPPORTED,
        
        /// <remarks/>
        TRIGGER_TYPE_ELEMENT_NOT_SUPPORTED,
        
        /// <remarks/>
        TRIGGER_TYPE_INCOMPATIBLE_WITH_PROCESS_TYPE,
        
        /// <remarks/>
        TRIGGER_TYPE_NOT_ALLOWED_FOR_SUBFLOW,
        
        /// <remarks/>
        TYPE_MAPPING_DUPLICATED,
        
        /// <remarks/>
        TYPE_MAPPING_NAME_MISSING,
        
        /// <remarks/>
        TYPE_MAPPING_NOT_FOUND,
        
        /// <remarks/>
        TYPE_MAPPING_NOT_SUPPORTED,
        
        /// <remarks/>
        TYPE_MAPPING_NOT_SUPPORTED_FOR_API_VERSION,
        
        /// <remarks/>
        TYPE_MAPPING_NOT_SUPPORTED_FOR_PROCESS_TYPE,
        
        /// <remarks/>
        UNEXPECTED_ERROR,
        
        /// <remarks/>
        USER_INVALID,
        
        /// <remarks/>
        VALIDATION_EXCEPTION,
        
        /// <remarks/>
        VALUE_CHAR_LIMIT_EXCEEDED,
        
        /// <remarks/>
        VARIABLE_FIELD_NOT_SUPPORTED_FOR_DATATYPE,
        
        /// <remarks/>
        VARIABLE_FIELD_NOT_SUPPORTED_FOR_DATATYPE_AND_COLLECTION,
        
        /// <remarks/>
        VARIABLE_FIELD_REQUIRED_FOR_DATATYPE,
        
        /// <remarks/>
        VARIABLE_SCALE_EXCEEDS_LIMIT,
        
        /// <remarks/>
        VARIABLE_SCALE_NEGATIVE_INTEGER,
        
        /// <remarks/>
        VARIABLE_SCALE_NULL,
        
        /// <remarks/>
        VERSION_NOT_VALID,
        
        /// <remarks/>
        VISIBILITY_RULE_EXCEEDS_CONDITION_LIMIT,
        
        /// <remarks/>
        VISIBILITY_RULE_NOT_AVAILABLE_IN_ORG,
        
        /// <remarks/>
        VISIBILITY_RULE_NOT_SUPPORTED_FOR_API_VERSION,
        
        /// <remarks/>
        VISIBILITY_RULE_NOT_SUPPORTED_FOR_PROCESSTYPE,
        
        /// <remarks/>
        VISIBILITY_RULE_NO_CONDITIONS,
        
        /// <remarks/>
        WAITEVENT_DEFAULT_CONNECTOR_MISSING_LABEL,
        
        /// <remarks/>
        WAITEVENT_DUPLICATE_INPUT_PARAM,
        
        /// <remarks/>
        WAITEVENT_INPUT_NOT_SUPPORTED_FOR_EVENTTYPE,
        
        /// <remarks/>
        WAITEVENT_INPUT_REQUIRES_LITERAL_VALUE,
        
        /// <remarks/>
        WAITEVENT_INVALID_CONDITION_LOGIC,
        
        /// <remarks/>
        WAITEVENT_MISSING,
        
        /// <remarks/>
        WAITEVENT_MISSING_CONNECTOR,
        
        /// <remarks/>
        WAITEVENT_MISSING_EVENTTYPE,
        
        /// <remarks/>
        WAITEVENT_OBJECT_NOT_SUPPORTED_FOR_EVENTTYPE,
        
        /// <remarks/>
        WAITEVENT_OUTPUT_NOT_SUPPORTED_FOR_EVENTTYPE,
        
        /// <remarks/>
        WAITEVENT_RELATIVEALARM_INVALID_DATETIME_FIELD,
        
        /// <remarks/>
        WAITEVENT_RELATIVEALARM_INVALID_FIELD,
        
        /// <remarks/>
        WAITEVENT_RELATIVEALARM_INVALID_OBJECTTYPE,
        
        /// <remarks/>
        WAITEVENT_RELATIVEALARM_INVALID_OFFSETNUMBER,
        
        /// <remarks/>
        WAITEVENT_RELATIVEALARM_INVALID_OFFSETUNIT,
        
        /// <remarks/>
        WAITEVENT_REQUIRED_INPUT_MISSING,
        
        /// <remarks/>
        WAITEVENT_TYPE_INVALID_OR_NOT_SUPPORTED,
        
        /// <remarks/>
        WORKFLOW_MISSING_PROCESSMETADATAVALUES,
        
        /// <remarks/>
        WORKFLOW_OBJECTTYPE_NOT_FOUND,
        
        /// <remarks/>
        WORKFLOW_OBJECTTYPE_NOT_SUPPORTED,
        
        /// <remarks/>
        WORKFLOW_OBJECTVARIABLE_AND_OLDOBJECTVARIABLE_REFERENCE_SAME_SOBJECT_VARIABLE,
        
        /// <remarks/>
        WORKFLOW_OBJECTVARIABLE_DOESNT_SUPPORT_INPUT,
        
        /// <remarks/>
        WORKFLOW_OLDOBJECTVARIABLE_DOESNT_SUPPORT_INPUT,
        
        /// <remarks/>
        WORKFLOW_PROCESSMETADATAVALUES_MORE_THAN_ONE_NAME,
        
        /// <remarks/>
        WORKFLOW_PROCESS_METADATAVALUES_MISSING_NAME,
        
        /// <remarks/>
        WORKFLOW_RECURSIVECOUNTVARIABLE_DOESNT_SUPPORT_INPUT,
        
        /// <remarks/>
        WORKFLOW_TRIGGERTYPE_INVALID_VALUE,
    }
}
