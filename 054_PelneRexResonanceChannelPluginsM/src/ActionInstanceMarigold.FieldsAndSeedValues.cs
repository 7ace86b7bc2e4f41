/*
 * Holds per-run lookup state for a Marigold channel action, plus helpers that turn raw seed values
 * and preview parameters into typed data. GetNativeValue maps a seed field value to a CLR value
 * chosen by the column data type. ConvertToDataSamplerAttributes builds one sampler attribute list
 * per contact address: the contact value comes first, followed by preview values resolved against
 * ExportedAttributes. GetQueueInstance finds the channel's personalize-content queue connector by
 * name and opens it at the instance's queue path. Each helper logs any exception as a business
 * error and rethrows it.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;
using PelneRex.Resonance.ChannelPlugins.Marigold.Content;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Dynamic;
using System.Net.Http.Json;
using System.Net.Mime;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

public partial class ActionInstanceMarigold
    : ActionInstanceChannelExecutionBase
{
    private readonly Dictionary<string, DynamicAssetInfo> _dynamicAssets
        = new Dictionary<string, DynamicAssetInfo>();

    private readonly Dictionary<Guid, int> _topLevelEmbeddedObjects
        = new Dictionary<Guid, int>();

    private readonly Dictionary<Guid, object> _personalizeLinkParameters
        = new Dictionary<Guid, object>();

    /// <summary>
    /// Contains emails addresses that were used as sender addresses.
    /// </summary>
    private readonly HashSet<string> _exportedSenderAddresses
        = new HashSet<string>(StringComparer.OrdinalIgnoreCase);


    #region lock variables

    /// <summary>
    /// Both lock objects are static, so a lock taken on either one is shared by every instance of
    /// the class in the process, not held per action instance.
    /// </summary>
    private static readonly object Locker = new object();
    private static readonly Mutex MutexLock = new Mutex();

    #endregion

    internal enum EmptyReadVerdict
    {
        ReadAgain,
        Drained,
        Unreadable,
    }

    /// <summary>
    /// Returns null both for a missing value and for a value that fails to parse for its type, so
    /// callers cannot tell the two cases apart.
    /// </summary>
    private static object GetNativeValue(
        ColumnDataType dataType,
        object seedFieldValue)
    {
        try
        {
            if (seedFieldValue == null || seedFieldValue == System.DBNull.Value) 
            { 
                return null; 
            }

            // Every branch parses this string form. For example, "3.5" with the Integer type fails
            // int.TryParse and yields null rather than throwing.
            var seedStringValue = seedFieldValue.ToString();

            switch (dataType)
            {
                case ColumnDataType.Integer:
                    if (int.TryParse(seedStringValue, out int intValue))
                    {
                        return intValue;
                    }
                    return null;

                // Double and Money both come back as decimal, not double. For example, "12.50"
                // becomes 12.50m.
                case ColumnDataType.Double:
                case ColumnDataType.Money:
                    if (decimal.TryParse(seedStringValue, out decimal decValue))
                    {
                        return decValue;
                    }
                    return null;

                case ColumnDataType.DateTime:
                case ColumnDataType.Date:
                    // DateTime.TryParse reads the string using the current culture, so the same
                    // text can parse differently on differently configured hosts.
                    if (DateTime.TryParse(seedStringValue, out DateTime dateValue))
                    {
                        return dateValue;
                    }
                    return null;

                case ColumnDataType.BigInteger:
                    if (long.TryParse(seedStringValue, out long longValue))
                    {
                        return longValue;
                    }
                    return null;

                case ColumnDataType.Bool:
                    if (bool.TryParse(seedStringValue, out bool boolValue))
                    {
                        return boolValue;
                    }
                    return null;

                // Any other data type, such as String, is returned as the ToString text of the
                // value.
                default:
                    return seedStringValue;
            }
        }
        catch (Exception ex)
        {
            // The TryParse calls do not throw, so this handler mainly covers a failing ToString on
            // the seed value.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Builds one list of Marigold offer data sampler attributes for each contact address.
    /// </summary>
    /// <remarks>Each list starts with the contact address, stored under the contact key's column name
    /// or the Marigold standard email field name.</remarks>
    /// <param name="distinctPreviewParameters">The distinct preview parameters whose attribute values are added to each list; may be null.</param>
    /// <param name="contactAddresses">The contact addresses, one list being built for each.</param>
    /// <returns>One list of Marigold offer data sampler attributes per contact address, in the order of the addresses.</returns>
    private IEnumerable<List<MarigoldOfferDataSamplerAttribute>> ConvertToDataSamplerAttributes(
                                                                    IEnumerable<PreviewParameter> distinctPreviewParameters,
                                                                    IEnumerable<string> contactAddresses)
    {
        try
        {
            List<List<MarigoldOfferDataSamplerAttribute>> listOfDataSamplersAttributes = new List<List<MarigoldOfferDataSamplerAttribute>>();
            List<PreviewParameter> pps = new List<PreviewParameter>();


            // A null parameter set is treated as empty, so each list then holds only the contact
            // attribute.
            if(distinctPreviewParameters != null)
            {
                // The parameters are materialized once and reused for every contact address,
                // rather than enumerated again for each one.
                pps = distinctPreviewParameters.ToList();
            }


            foreach (var contactAddress in contactAddresses)
            {
                var contactDatabaseColumnName = this.InstanceContactKey?.DatabaseColumnName ?? AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName;

                List<MarigoldOfferDataSamplerAttribute> dsList = new List<MarigoldOfferDataSamplerAttribute>()
                {
                    new MarigoldOfferDataSamplerAttribute()
                        {
                            // With no instance contact key, the contact entry gets Guid.Empty and
                            // the standard email column name.
                            AttributeId = this.InstanceContactKey?.AttributeStaticID ?? Guid.Empty,
                            DatabaseColumnName = contactDatabaseColumnName,
                            DataType = ColumnDataType.String,
                            Value = contactAddress
                        }
                };

                foreach (var pp in pps)
                {
                        // Parameters that are not AttributeBase are skipped. Parameters for the
                        // contact key attribute are also skipped, so the contact value is not
                        // added twice. For example, two addresses and three parameters, one of
                        // them the contact key, give two lists of three entries each.
                        if(pp.Attribute is AttributeBase attributeColumn && this.InstanceContactKey?.AttributeStaticID != attributeColumn.AttributeStaticID)
                        {
                            var previewValue = pp.PreviewValue;

                            //Finding the attribute found from exportedAttributes, as the pp is still AttributeColumn
                            //Hence setting this attribute to concretized value
                            var exportedAttribute = ExportedAttributes
                                                      .Where(attr => attr.AttributeStaticID == attributeColumn.AttributeStaticID)
                                                      .FirstOrDefault() ?? attributeColumn;

                            // The preview value is added as is; it is not converted through
                            // GetNativeValue to the attribute's data type.
                            dsList.Add(new MarigoldOfferDataSamplerAttribute
                            {
                                AttributeId = exportedAttribute.AttributeStaticID,
                                DatabaseColumnName = exportedAttribute.DatabaseColumnName,
                                DataType = exportedAttribute.DataType,
                                Value = previewValue
                            });
                         }
                }

                listOfDataSamplersAttributes.Add(dsList);
            }

            // The lists are built eagerly, so an exception surfaces inside this method and is
            // logged here, not later during enumeration.
            return listOfDataSamplersAttributes;

        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private IQueueInstance GetQueueInstance(QueueFunction queueFunction, out string queuePath, out string queueProviderName)
    {
        try
        {
            // Sets the provider name to empty up front; it stays empty if the lookup below throws
            // before the provider is found.
            queueProviderName = string.Empty;
            var action = (ActionChannelExecution)this.ProcessAction;
            // Matches the connector by name only, and the first match wins if several connectors
            // share that name.
            var queueProvider = this.ProcessInstance.ConnectionStrings.OperationDatabase.GetObjectCollection<QueueConnectors>()
                                .Where(q => q.Name == action.Channel.PersonalizeContentSendQueueConnector?.Name)
                                .FirstOrDefault();

            // A missing connector is turned into a PelneRexException, which the handler below logs
            // and rethrows.
            if (queueProvider == null)
            {
                throw new PelneRexException("Personalize content queue provider not found");
            }
            queueProviderName = queueProvider.Name;
            // The queue path returned to the caller is the same path passed to GetInstance, so
            // callers can report where the instance points.
            queuePath = this.PersonalizeContentQueuePath;
            var queueInstance = queueProvider.GetInstance(this.PersonalizeContentQueuePath, queueFunction);
            return queueInstance;
        }
        catch (Exception ex)
                {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }

    }

}
