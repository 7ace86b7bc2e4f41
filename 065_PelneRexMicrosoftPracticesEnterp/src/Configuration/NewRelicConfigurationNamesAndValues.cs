namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic.Configuration
{
    /// <summary>
    /// Field names are shared by the app config attributes and the ini file keys, so renaming one
    /// changes both formats.
    /// </summary>
    public static class NewRelicConfigurationNamesAndValues
    {
        public const string NewRelicInsertKeyFieldName = "newRelicInsertKey";

        public const string NewRelicInsertKeyDefaultValue = "NRII-xxxxxxxxxxxxxxxxxxxxxxxx-xxxxxxx";

        public const string OptionalHttpsEndpointFieldName = "optionalHttpsEndpoint";

        public const string OptionalHttpsEndpointDefaultValue = "https://log-api.newrelic.com/log/v1";

        public const string OptionalAttributesFieldName = "optionalAttributes";
    }
}
