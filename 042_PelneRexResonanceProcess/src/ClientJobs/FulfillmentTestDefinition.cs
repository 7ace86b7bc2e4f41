/*
 * Defines a fulfillment test job. It holds the list of test sends, whether dynamic sending is
 * active, an optional maximum number of dynamic sends, and an optional dynamic content filter. The
 * simple properties are tagged with short keys for the Serializor base. The filter has no such
 * tag; instead the PropertiesXML override stores it as DataContract XML text in a "dSF" attribute
 * and rebuilds it from that attribute when properties are loaded. CreateJob hands these four
 * values to a new FulfillmentTestJob, and the remaining members give the job's fixed type name,
 * description, permission answer and lifetime.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Xml.Linq;

    public class FulfillmentTestDefinition : SerializorBase, IClientJobDefinition
    {
        #region Constructors

        public FulfillmentTestDefinition()
        {
            // Starts with an empty list so TestSendDefinitions is never null after construction,
            // unless null is assigned later.
            this.TestSendDefinitions = new List<TestSendDefinition>();
        }

        #endregion

        #region Properties

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        [SerializorProperty("tsD")]
        public List<TestSendDefinition> TestSendDefinitions
        {
            get
            {
                return _testSendDefinitions;
            }
            set
            {
                // This is a reference comparison for the list. Assigning the same list instance
                // raises nothing, and adding or removing items raises nothing either.
                if (_testSendDefinitions == value)
                {
                    return;
                }
                _testSendDefinitions = value;
                this.RaisePropertyChanged(nameof(TestSendDefinitions));
            }
        }

        [SerializorProperty("iDSA")]
        public bool IsDynamicSendActive
        {
            get
            {
                return _isDynamicSendActive;
            }
            set
            {
                if (_isDynamicSendActive == value)
                {
                    return;
                }
                _isDynamicSendActive = value;
                this.RaisePropertyChanged(nameof(IsDynamicSendActive));
            }
        }

        [SerializorProperty("mDS")]
        public int? MaximumDynamicSends
        {
            get
            {
                return _maximumDynamicSends;
            }
            set
            {
                if (_maximumDynamicSends == value)
                {
                    return;
                }
                _maximumDynamicSends = value;
                this.RaisePropertyChanged(nameof(MaximumDynamicSends));
            }
        }

        /// <summary>
        /// Not tagged with SerializorProperty; it is persisted only through the PropertiesXML
        /// override below.
        /// </summary>
        public DynamicContentInstance? DynamicSendFilter
        {
            get
            {
                return _dynamicSendFilter;
            }
            set
            {
                if (_dynamicSendFilter == value)
                {
                    return;
                }
                _dynamicSendFilter = value;
                this.RaisePropertyChanged(nameof(DynamicSendFilter));
            }
        }

        protected override XElement? PropertiesXML
        {
            get
            {
                // The base builds the element holding the tagged properties; the filter is then
                // added as an extra attribute on that same element.
                XElement e = base.PropertiesXML;
                if (_dynamicSendFilter != null)
                {
                    DataContractSerializer s = new DataContractSerializer(typeof(DynamicContentInstance));
                    using (var m = new MemoryStream())
                    {
                        s.WriteObject(m, _dynamicSendFilter);
                        // The serializer writes into memory, and the bytes are decoded as UTF-8
                        // text so they fit in an attribute value. The XML is escaped by the
                        // attribute and read back intact on load.
                        e.SetAttributeValue("dSF", Encoding.UTF8.GetString(m.ToArray()));
                    }
                }
                return e;
            }
            set
            {
                // The base must load the tagged properties first; after that, only the filter is
                // handled here.
                base.PropertiesXML = value;

                // When "dSF" is absent, the filter is cleared rather than kept. Loading an element
                // without a filter therefore removes any filter set earlier.
                if (value.Attribute("dSF") != null)
                {
                    DataContractSerializer s = new DataContractSerializer(typeof(DynamicContentInstance));
                    using (var reader = new StringReader(value.Attribute("dSF")!.Value))
                    {
                        // This assignment writes the field directly, so loading the filter raises
                        // no DynamicSendFilter change notification.
                        _dynamicSendFilter = (DynamicContentInstance)s.ReadObject(System.Xml.XmlReader.Create(reader))!;
                    }
                }
                else
                {
                    _dynamicSendFilter = null;
                }
            }
        }

        #endregion

        #region Methods

        public IClientJob CreateJob()
        {
            // Reads the backing fields rather than the properties, so the job receives the same
            // list instance held here.
            return new FulfillmentTestJob
            {
                IsDynamicSendActive = _isDynamicSendActive,
                DynamicSendFilter = _dynamicSendFilter,
                MaximumDynamicSends = _maximumDynamicSends,
                TestSendDefinitions = _testSendDefinitions
            };
        }

        public IAuditItem? GetAuditItem()
        {
            // Returns null, so this job kind supplies no audit entry.
            return null;
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            // Every user is allowed, with an empty message, whatever the context and user ID.
            informationalMessage = string.Empty;
            return true;
        }

        public string JobType
        {
            get
            {
                return "Fulfillment test";
            }
        }

        public string SystemDescription
        {
            get
            {
                return "Sends test versions of the offer content via the chosen channel";
            }
        }

        public int DaysLifetime
        {
            get
            {
                // A fixed value of 90 for every job of this kind.
                return 90;
            }
        }

        #endregion

        #region Fields

        private List<TestSendDefinition> _testSendDefinitions;
        private Boolean _isDynamicSendActive;
        private Int32? _maximumDynamicSends;
        private DynamicContentInstance? _dynamicSendFilter;

        #endregion
    }
}
