/*
 * Binds the New Relic handler's settings from an exception-handling configuration section and
 * turns them into a running handler. The three settings live in the configuration element's own
 * property store under the names in NewRelicConfigurationNamesAndValues, and the key and endpoint
 * default to those constants when absent. BuildExceptionHandler copies them into a fresh
 * NewRelicConfiguration and passes it to NewRelicExceptionHandler. If that throws, the error is
 * traced and a TraceExceptionHandler is returned instead of rethrowing.
 */
using System;
using System.Configuration;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic.Configuration
{
    [AddSateliteProviderCommand("loggingConfiguration", typeof(LoggingSettings), "DefaultCategory", "LogCategory")]
    public class NewRelicExceptionHandlerData : ExceptionHandlerData, INewRelicConfiguration
    {
        /// <summary>
        /// Both constructors append the current UTC tick count directly to the name with no
        /// separator, so "Handler" becomes "Handler" followed by the tick digits, and elements
        /// built at different ticks get distinct names.
        /// </summary>
        public NewRelicExceptionHandlerData() :
            base
            (
                "NewRelic Logging Handler-" + DateTime.UtcNow.Ticks,
                typeof(NewRelicExceptionHandler)
            )
        {
        }

        public NewRelicExceptionHandlerData(string name) :
            base
            (
                name + DateTime.UtcNow.Ticks,
                typeof(NewRelicExceptionHandler)
            )
        {
        }

        /// <summary>
        /// Get or set the New Relic Insert key identifing the corresponding account
        /// </summary>
        [ConfigurationProperty(NewRelicConfigurationNamesAndValues.NewRelicInsertKeyFieldName,
            IsRequired = false,
            DefaultValue = NewRelicConfigurationNamesAndValues.NewRelicInsertKeyDefaultValue)]
        public string NewRelicInsertKey
        {
            // Reads go through the element's indexer, which yields the attribute's declared
            // default (here the default key value) when the file omits the setting.
            get
            {
                return (string)this[NewRelicConfigurationNamesAndValues.NewRelicInsertKeyFieldName];
            }
            set
            {
                this[NewRelicConfigurationNamesAndValues.NewRelicInsertKeyFieldName] = value;
            }
        }

        /// <summary>
        /// Get or set the Https Endpoint.
        /// If not specified defaults to https://log-api.newrelic.com/log/v1
        /// </summary>
        [ConfigurationProperty(NewRelicConfigurationNamesAndValues.OptionalHttpsEndpointFieldName,
            IsRequired = false,
            DefaultValue = NewRelicConfigurationNamesAndValues.OptionalHttpsEndpointDefaultValue)]
        public string OptionalHttpsEndpoint
        {
            get
            {
                return (string)this[NewRelicConfigurationNamesAndValues.OptionalHttpsEndpointFieldName];
            }
            set
            {
                this[NewRelicConfigurationNamesAndValues.OptionalHttpsEndpointFieldName] = value;
            }
        }

        [ConfigurationProperty(NewRelicConfigurationNamesAndValues.OptionalAttributesFieldName,
            IsRequired = false,
            DefaultValue = "")]
        public string OptionalAttributes
        {
            get
            {
                return (string)this[NewRelicConfigurationNamesAndValues.OptionalAttributesFieldName];
            }
            set
            {
                this[NewRelicConfigurationNamesAndValues.OptionalAttributesFieldName] = value;
            }
        }

        /// <summary>Create IExceptionHandler instance</summary>
        /// <returns></returns>
        public override IExceptionHandler BuildExceptionHandler()
        {
            try
            {
                // The fixed name "Config" is non-blank, so IsValid's name check passes. The values
                // are copied, so later edits to this element don't reach the built handler.
                var loggyConfigSection =
                    new NewRelicConfiguration("Config")
                        {
                            NewRelicInsertKey = this.NewRelicInsertKey,
                            OptionalHttpsEndpoint = this.OptionalHttpsEndpoint,
                            OptionalAttributes = this.OptionalAttributes
                        };
                
                return new NewRelicExceptionHandler(loggyConfigSection);
            }
            catch (Exception ex)
            {
                // Any exception from building is traced and swallowed, so control falls through to
                // the fallback handler below.
                System.Diagnostics.Trace.TraceError(typeof(NewRelicExceptionHandlerData).FullName + '.' + "BuildExceptionHandler" + Environment.NewLine + ex);
            }

            return new TraceExceptionHandler();
        }
    }
}
