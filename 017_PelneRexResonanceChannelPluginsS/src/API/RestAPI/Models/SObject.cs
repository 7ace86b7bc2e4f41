/*
 * Serves as the base model for Salesforce REST records: its constructor creates the attributes
 * object and sets the type from the runtime class name. The paired bool "Specified" flags are
 * excluded from JSON, so only the values themselves are serialized.
 */
using Newtonsoft.Json;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    public class SObject
    {
        [JsonProperty("attributes")]
        public SObjectAttributes Attributes { get; set; }
        public SObject()
        {
            this.Attributes = new SObjectAttributes();
            // GetType returns the runtime derived class, so subclasses get their own name here.
            var type = this.GetType().Name;
            if (type.StartsWith("Salesforce"))
            {
                // Drops the ten-character "Salesforce" prefix, so SalesforceAccount yields
                // "Account"; other names leave Type null.
                this.Attributes.Type = type.Substring(10);
            }
        }

        public string Id { get; set; }

        public string Active__c { get; set; }

        public string NumberOfLocation__c { get; set; }

        public string AddressKey__c { get; set; }

        public string ClientID__c { get; set; }

        public double? ChannelExecutionID__c { get; set; }

        [JsonIgnore]
        public bool ChannelExecutionID__cSpecified { get; set; }

        public string ExecutionID__c { get; set; }

        public double? RPContactId__c { get; set; }

        [JsonIgnore]
        public bool RPContactId__cSpecified { get; set; }

        public double? NumberofLocations__c { get; set; }

        [JsonIgnore]
        public bool NumberofLocations__cSpecified { get; set; }

        public string NORTALIAExtID__c { get; set; }

        public string NORTALIAAcctRefID__c { get; set; }

        [JsonIgnore]
        public bool SLAExpirationDate__cSpecified { get; set; }

        public DateTime? SLAExpirationDate__c { get; set; }
    }
}
