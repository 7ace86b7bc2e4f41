using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Services;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// A client job definition for refreshing the list of often used attribute values
    /// </summary>
    public class AttributeValueJobDefinition : SerializorBase, IClientJobDefinition
    {
        private IAttribute _attribute;
        private bool _refreshValues = false;

        /// <summary>
        /// Create a new client instance based on this definition.
        /// </summary>
        /// <returns>The client job implementation to process this request.</returns>
        public IClientJob CreateJob()
        {
            // The job gets its own copy of the settings, so later changes to this definition do
            // not affect a job already created.
            return new AttributeValueJob()
            {
                Attribute = this.Attribute,
                RefreshValues = this.RefreshValues
            };
        }

        /// <summary>
        /// The attribute that the job should be run against for refreshing its values
        /// </summary>
        [SerializorProperty("attr")]
        public IAttribute Attribute
        {
            get
            {
                return _attribute;
            }
            set
            {
                // The change event is raised only when the reference changes, so setting the same
                // attribute again raises nothing.
                if (_attribute == value)
                {
                    return;
                }
                _attribute = value;
                RaisePropertyChanged("Attribute");
            }
        }


        /// <summary>
        /// Indicate if a refresh should be done by finding values in the data or just reading from the cache.
        /// </summary>
        [SerializorProperty("rVal")]
        public bool RefreshValues
        {
            get
            {
                return _refreshValues;
            }
            set
            {
                if (_refreshValues == value)
                {
                    return;
                }
                _refreshValues = value;
                RaisePropertyChanged("RefreshValues");
            }
        }

        /// <summary>
        /// Gets the number of days the job should stay in the queue for.
        /// </summary>
        public int DaysLifetime { get { return 90; } }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is client side only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is client side only; otherwise, <c>false</c>.
        /// </value>
        public bool IsClientSideOnly { get { return false; } }

        /// <summary>
        /// Human readable description of what this job does.
        /// </summary>
        public string JobType { get { return "Cache attribute values"; } }

        /// <summary>
        /// Human readable description for the system of what this job actually does.
        /// </summary>
        public string SystemDescription
        {
            get
            {
                // Without an attribute the description is empty rather than naming one.
                if (_attribute == null)
                {
                    return "";
                }
                return string.Format("Gets the most common values in the database for attribute '{0}'", _attribute.Name);
            }
        }

        /// <summary>
        /// Gets the audit item that represents this job definition.
        /// </summary>
        /// <returns></returns>
        public IAuditItem GetAuditItem()
        {
            // this type of audit item not revealed in UI
            return null;
        }
        /// <summary>
        /// Checks if the user has permission to view this client job.
        /// </summary>
        /// <param name="opsContext">Data context into ops database to check permissions etc.</param>
        /// <param name="userID">The user to check permissions for (can also be AppSettings.SystemUserID)</param>
        /// <param name="informationalMessage">Output a message that describes the permissions on this action to the user.</param>
        /// <returns>True if the user has permission to view this log, false otherwise.</returns>
        public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // Every user may view this job; no permission rule applies.
            informationalMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// A client job for refreshing the list of often used attribute values
    /// </summary>
    public class AttributeValueJob : ClientJobBase
    {
        /// <summary>
        /// The attribute to refresh the values for
        /// </summary>
        public IAttribute Attribute { get; set; }

        /// <summary>
        /// Indicate if a refresh should be done by finding values in the data or just reading from the cache
        /// </summary>
        public bool RefreshValues { get; set; }

        /// <summary>
        /// Execute this client job and generate a response serializor.
        /// </summary>
        /// <param name="connectionDetails">The connection details to use for reading from the database.</param>
        /// <param name="userName">The name of the user executing the job.</param>
        /// <param name="jobID">The ID of the job being executed.</param>
        /// <returns>A Serializer that represents the response.</returns>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            StorageDataContext storageContext = null;
            try
            {
                // Check attribute exists
                if (this.Attribute == null)
                {
                    // The job cannot run without an attribute, so it fails before any database is
                    // opened.
                    throw ClientJobsException.AttributeHasNotBeenSet();
                }
                storageContext = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase);


                // Get the attribute type, which has the value list in it, and the limit case as to how many values to return
                var attrDataFile = storageContext.GetFile(this.Attribute.ID, false, false, false);
                // Stays Guid.Empty when the attribute has no stored file; that value is still
                // passed to the value service.
                Guid versionControlID = Guid.Empty;
                if (attrDataFile != null)
                {
                    versionControlID = attrDataFile.VersionControlID;
                }
                var result = new AttributeValueJobResults();
                bool isFullList;
                if (this.Attribute.IsGetValueListSupported)
                {
                    var attributeValueService = new AttributeValueService(storageContext.Context);
                    var timeout = connectionDetails.ConnectionStrings.DataWarehouseTimeout;
                    // A timeout of zero counts as unset and is replaced by 3600.
                    if (timeout == 0)
                    {
                        timeout = 3600;
                    }
                    // The connection context is cloned for the attribute's own database, so the
                    // lookup runs there and not on the job's default database.
                    DatabaseAdapterObjects currentDatabaseDetails = DatabaseAdapterFactory.CreateDatabaseObjects(connectionDetails.ConnectionStrings, timeout, this.Attribute.DatabaseID,
                        useSqlContext: true, sqlContext: connectionDetails?.ConnectionContext?.Clone(databaseID: this.Attribute.DatabaseID));
                    var valueListSize = ConfigurationHelper.GetValue<int>(connectionDetails.ConnectionStrings.OperationDatabase, "AttributeValueListSize");
                    if (currentDatabaseDetails == null)
                    {
                        throw ClientJobsException.DatabaseReferencedByAttributeCannotBeFound(Attribute.Name);
                    }
                    if (currentDatabaseDetails.IsDocumentDatabaseMode)
                    {
                        // Value counting is not supported on document databases, so they are
                        // rejected before any query.
                        throw ClientJobsException.NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts();
                    }
                    // Retries are turned off for this adapter, so a failed value query fails the
                    // job at once.
                    currentDatabaseDetails.DatabaseAccess.IsRetryEnabled = false;
                    result.Values = attributeValueService.GetAttributeValueList(
                        this.Attribute,
                        currentDatabaseDetails,
                        valueListSize,
                        versionControlID,
                        this.RefreshValues,
                        out isFullList);
                    // isFullList tells callers whether the service returned every value or stopped
                    // at the configured list size.
                    result.IsFullList = isFullList;
                }
                else
                {
                    result.Values = new List<ValueAttribute>();
                    // An attribute without value list support returns an empty list that is marked
                    // complete, so callers do not ask for more.
                    isFullList = true;
                    result.IsFullList = isFullList;
                }
                return result;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Disposed in finally, so the storage context is released on success and on
                // failure; it is still null if the attribute check threw.
                storageContext?.Dispose();
            }
        }
    }
    /// <summary>
    /// The results from running the attribute value job.
    /// </summary>
    public class AttributeValueJobResults : SerializorBase, IClientJobResults
    {

        /// <summary>
        /// The value list is not a serializor property; the PropertiesXML override stores and
        /// restores it by hand.
        /// </summary>
        private List<ValueAttribute> _values = null;
        private bool _isFullList = false;

        /// <summary>
        /// Construct a new job results
        /// </summary>
        public AttributeValueJobResults()
        {
            // Starts with an empty list, so Values is not null before any result is set.
            Values = new List<ValueAttribute>();
        }

        /// <summary>
        /// The attribute values found for the attribute
        /// </summary>
        public List<ValueAttribute> Values
        {
            get
            {
                return _values;
            }
            set
            {
                if (_values == value)
                {
                    return;
                }
                _values = value;
                RaisePropertyChanged("Values");
            }
        }

        /// <summary>
        /// True if the values is the complete list
        /// </summary>
        [SerializorProperty("iFL")]
        public bool IsFullList
        {
            get
            {
                return _isFullList;
            }
            set
            {
                if (_isFullList == value)
                {
                    return;
                }
                _isFullList = value;
                RaisePropertyChanged("IsFullList");
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                // Values are stored as DataContractSerializer XML inside the "vals" attribute, and
                // only when the list is not null.
                var props = base.PropertiesXML;
                if (_values != null)
                {
                    var dcs = new DataContractSerializer(typeof(List<ValueAttribute>));
                    using (var ms = new MemoryStream())
                    {
                        dcs.WriteObject(ms, _values);
                        props.SetAttributeValue("vals", Encoding.UTF8.GetString(ms.ToArray()));
                    }
                }
                return props;
            }
            set
            {
                base.PropertiesXML = value;
                // A missing "vals" attribute restores an empty list, so Values is never left null
                // after loading.
                if (value.Attribute("vals") != null)
                {
                    var dcs = new DataContractSerializer(typeof(List<ValueAttribute>));
                    using (var reader = new StringReader(value.Attribute("vals").Value))
                    {
                        // The field is set directly, so no change event is raised while loading.
                        _values = (List<ValueAttribute>)dcs.ReadObject(XmlReader.Create(reader));
                    }
                }
                else
                {
                    _values = new List<ValueAttribute>();
                }
            }
        }

        /// <summary>
        /// Indicate that the response is page awares
        /// </summary>
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get a page index representation of the results.
        /// </summary>
        /// <param name="opsConnection">The ops database connection to use</param>
        /// <param name="pageNumber">The page number to load</param>
        /// <returns></returns>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // The results are not page aware
            return this;
        }
    }
}
