using System;
using System.Configuration;
using System.Globalization;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging.Configuration
{
    /// <summary>
    /// The configuration for the <see cref="MongoDBExceptionHandler"/>
    /// </summary>
    [ResourceDescription(typeof(DesignResources), "MongoDBExceptionHandlerDataDescription")]
    [ResourceDisplayName(typeof(DesignResources), "MongoDBExceptionHandlerDataDisplayName")]
    [AddSateliteProviderCommand("loggingConfiguration", typeof(LoggingSettings), "DefaultCategory", "LogCategory")]
    public class MongoDBExceptionHandlerData : ExceptionHandlerData
    {
        /// <summary>
        /// Initializes a <see cref="MongoDBExceptionHandlerData"/> instance with default values.
        /// </summary>
        public MongoDBExceptionHandlerData() : base("MongoDB Logging Handler" + "-" + DateTime.UtcNow.Ticks, typeof(MongoDBExceptionHandler))
        {
        }

        /// <summary>
        /// Initializes a <see cref="MongoDBExceptionHandlerData"/> instance with a name.
        /// </summary>
        /// <param name="name">The prefix handler name.</param>
        public MongoDBExceptionHandlerData(string name) : base(string.Equals("MongoDB Logging Handler", name, StringComparison.InvariantCultureIgnoreCase) ? name + DateTime.UtcNow.Ticks : name, typeof(MongoDBExceptionHandler))
        {
        }

        /// <summary>
        /// Gets or sets the name of the ConnectionStrings key.
        /// </summary>
        /// <value>The key name.</value>
        [ConfigurationProperty("connectionStringsName", IsRequired = false, DefaultValue = "LoggingDatabase-MongoDB")]
        [ResourceDescription(typeof(DesignResources), nameof(DesignResources.MongoDBExceptionHandlerDataConnectionStringsNameDescription))]
        [ResourceDisplayName(typeof(DesignResources), nameof(DesignResources.MongoDBExceptionHandlerDataConnectionStringsNameDisplayName))]
        public String ConnectionStringsName {
            // The default connection key is LoggingDatabase-MongoDB, used when the attribute is
            // omitted.
            get { return (String)this["connectionStringsName"]; }
            set { this["connectionStringsName"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the Database that Logs will be saved to.
        /// </summary>
        /// <value>The DatabaseName.</value>
        [ConfigurationProperty("databaseName", IsRequired = false, DefaultValue = "log")]
        [ResourceDescription(typeof(DesignResources), nameof(DesignResources.MongoDBExceptionHandlerDataDatabaseNameNameDescription))]
        [ResourceDisplayName(typeof(DesignResources), nameof(DesignResources.MongoDBExceptionHandlerDataDatabaseNameNameDisplayName))]
        public String DatabaseName {
            // Defaults to the database named log when the attribute is omitted.
            get { return (String)this["databaseName"]; }
            set { this["databaseName"] = value; }
        }

        /// <summary>
        /// Gets or sets the name of the Collection that Logs will be saved to.
        /// </summary>
        /// <value>The CollectionName.</value>
        [ConfigurationProperty("collectionName", IsRequired = false, DefaultValue = "logEntry")]
        [ResourceDescription(typeof(DesignResources), nameof(DesignResources.MongoDBExceptionHandlerDataCollectionNameNameDescription))]
        [ResourceDisplayName(typeof(DesignResources), nameof(DesignResources.MongoDBExceptionHandlerDataCollectionNameNameDisplayName))]
        public String CollectionName {
            // Defaults to the collection named logEntry when the attribute is omitted.
            get { return (String)this["collectionName"]; }
            set { this["collectionName"] = value; }
        }

        /// <summary>
        /// When implemented by a derived type, uses the information stored in the current <see cref="T:PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration.ExceptionHandlerData"/> to create a new <see cref="T:PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.IExceptionHandler"/> instance.
        /// </summary>        
        /// <returns>
        /// A concrete <see cref="T:PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.IExceptionHandler"/> instance.
        /// </returns>
        public override IExceptionHandler BuildExceptionHandler () {
            // Every missing-setting error shares this template; the argument names the attribute
            // or connection entry that was absent.
            String errorMessageTemplate = "The MongoDB exception handler '{0}' xml property missing in config";

            String connectionStringsName = ConnectionStringsName;
            // The attribute defaults give non-blank values, so these checks fire only when a
            // setting is explicitly written as empty or whitespace.
            if (String.IsNullOrWhiteSpace(connectionStringsName))
                throw new ConfigurationErrorsException(String.Format(CultureInfo.CurrentCulture, errorMessageTemplate, "connectionStringsName"));

            String databaseName = DatabaseName;
            if (String.IsNullOrWhiteSpace(databaseName))
                throw new ConfigurationErrorsException(String.Format(CultureInfo.CurrentCulture, errorMessageTemplate, "databaseName"));

            String collectionName = CollectionName;
            if (String.IsNullOrWhiteSpace(collectionName))
                throw new ConfigurationErrorsException(String.Format(CultureInfo.CurrentCulture, errorMessageTemplate, "collectionName"));

            // The key is resolved against the application's connectionStrings section, not any
            // value stored in this element; the connection string itself is passed on unchecked.
            ConnectionStringSettings conn = ConfigurationManager.ConnectionStrings[connectionStringsName];
            // A key with no matching entry yields null from the indexer rather than throwing, so
            // this explicit check is what turns it into a configuration error.
            if (conn == null)
                throw new ConfigurationErrorsException(String.Format(CultureInfo.CurrentCulture, errorMessageTemplate, "ConnectionStrings - " + connectionStringsName));

            // Construction opens the client immediately; if that fails, the returned handler is
            // already disabled instead of throwing here.
            return new MongoDBExceptionHandler(conn.ConnectionString, databaseName, collectionName);
        }
    }
}
