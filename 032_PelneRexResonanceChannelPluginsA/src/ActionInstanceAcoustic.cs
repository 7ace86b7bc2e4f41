/*
 * Builds and delivers Transact messages in four steps. InitializeFulfillmentExecution prepares the
 * saved columns. GetPersonalizeContentCachedRecord turns each sampled record into a DataSourceRow
 * and flags rows with a missing or malformed recipient address. RenderPersonalizeContent drops the
 * flagged rows and packs the rest into serialized XtMailing documents, one string per batch.
 * SendFulfillment uploads one such string as one file. The three SaveColumns tie the steps
 * together: they are created first, forced onto every recipient's personalization, and listed in
 * each message as the columns to save.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Models;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// Sends an email execution through Acoustic Transact: the contacts' rows become XTMAILING messages for the
    /// channel's group (at most MaxRecipientsPerMessage recipients each, every field a personalization tag), which
    /// are uploaded to the channel's outbound folder on its FTP location, where the service picks them up. The
    /// contact id, execution and channel are saved with each message, so the tracking export reads them back.
    /// </summary>
    public class ActionInstanceAcoustic : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// The list columns saved with each sent message.
        /// </summary>
        internal static readonly string[] SaveColumns = { "RPContactID", "ChannelExecutionID", "ChannelID" };

        /// <summary>
        /// Casts on every use. It throws when the action is not an ActionChannelExecution or its
        /// channel is not a ChannelAcoustic.
        /// </summary>
        private ChannelAcoustic Channel => (ChannelAcoustic)((ActionChannelExecution)ProcessAction).Channel;

        public override bool IsSelectedCountRequired => true;

        protected override void InitializeFulfillmentExecution()
        {
            // The three SaveColumns are set up for the channel before any message that names them
            // is built.
            AcousticHelper.TryCreateMailingFields(Channel, SaveColumns);
        }

        protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
        {
            if (record == null)
            {
                // A null record yields no cached record at all, not an invalid one.
                return null;
            }
            // The recipient is the field whose column matches the contact key's database column.
            var recipientColumn = InstanceContactKey?.DatabaseColumnName;
            var fields = record.Select(a => new EmailData(a.DatabaseColumnName, a.DataType, a.Value, false, a.DatabaseColumnName == recipientColumn)).ToList();
            var recipient = fields.FirstOrDefault(f => f.IsRecipient)?.FieldValue?.ToString();
            // A row with no recipient field, a blank recipient, or an address that fails
            // validation is kept but marked invalid, so rendering skips it.
            return new DataSourceRow(fields) { InvalidRecord = string.IsNullOrWhiteSpace(recipient) || !AcousticHelper.IsValidEmailAddress(recipient) };
        }

        protected override IEnumerable<string?> RenderPersonalizeContent(PersonalizeContentConfiguration configuration, IEnumerable<IPersonalizeContentCachedRecord> cachedRecords)
        {
            var channel = Channel;
            var serializer = new XmlSerializer(typeof(XtMailing));
            // OfType drops null entries and any other record type along with the invalid rows.
            var rows = cachedRecords.OfType<DataSourceRow>().Where(r => !r.InvalidRecord);
            // Each message carries at most MaxRecipientsPerMessage recipients, and never fewer
            // than one. For example, 250 valid rows with a maximum of 100 give messages of 100,
            // 100 and 50 recipients; a maximum of 0 gives one recipient per message.
            foreach (var batch in rows.Chunk(Math.Max(channel.MaxRecipientsPerMessage, 1)))
            {
                var mailing = new XtMailing
                {
                    CampaignID = channel.GroupId,
                    TransactionId = $"{ChannelExecutionID}-{Guid.NewGuid():N}",
                    Recipient = batch.Select(row => ToRecipient(channel, row)).ToArray(),
                    SaveColumns = new ColumnNames { ColumnName = SaveColumns },
                };
                using var writer = new StringWriter();
                // An empty namespace list keeps the xsi and xsd declarations out of the XTMAILING
                // root.
                serializer.Serialize(writer, mailing, new XmlSerializerNamespaces(new[] { System.Xml.XmlQualifiedName.Empty }));
                // The method is an iterator, so each message is serialized only when the caller
                // asks for the next one.
                yield return writer.ToString();
            }
        }

        private Recipient ToRecipient(ChannelAcoustic channel, DataSourceRow row)
        {
            var fields = row.CachedFields!.OfType<EmailData>().ToList();
            // Every non-recipient field becomes a tag under its reformatted name. A null or DBNull
            // value is sent as an empty string, not omitted.
            var tags = fields.Where(f => !f.IsRecipient).Select(f => new Personalization
            {
                TagName = AcousticHelper.ReformatAttributeName(f.FieldName),
                Value = f.FieldValue == null || f.FieldValue == DBNull.Value ? string.Empty : f.FieldValueAsText,
            }).ToList();
            // Any column whose reformatted name equals a saved column, ignoring case, is removed,
            // so each of the three saved tags appears exactly once with the values set below.
            tags.RemoveAll(t => SaveColumns.Contains(t.TagName, StringComparer.InvariantCultureIgnoreCase));
            // The contact id comes from the field whose name matches the RPContactID column; when
            // there is no such field it is an empty string.
            var contactId = fields.FirstOrDefault(f => f.FieldName == RPContactID?.DatabaseColumnName)?.FieldValueAsText ?? string.Empty;
            tags.Add(new Personalization { TagName = "RPContactID", Value = contactId });
            tags.Add(new Personalization { TagName = "ChannelExecutionID", Value = ChannelExecutionID.ToString() });
            tags.Add(new Personalization { TagName = "ChannelID", Value = channel.ID.ToString() });
            return new Recipient
            {
                Email = fields.First(f => f.IsRecipient).FieldValueAsText,
                BodyType = "HTML",
                Personalization = tags.ToArray(),
            };
        }

        /// <summary>
        /// Uploads one XTMAILING message into the channel's outbound folder (under a temporary name until it is whole).
        /// </summary>
        public override void SendFulfillment(string content)
        {
            try
            {
                var channel = Channel;
                // Without a configured export location nothing is uploaded, and the same error is
                // raised as for a location missing from the database.
                if (!channel.ExportFtpLocationId.HasValue)
                {
                    throw new AcousticPelneRexException("Export FTP location not found");
                }
                // The location record is looked up in the operation database by the channel's
                // stored id.
                var location = AcousticHelper.GetLatestFtpLocation(ProcessInstance.ConnectionStrings.OperationDatabase, channel.ExportFtpLocationId.Value)
                    ?? throw new AcousticPelneRexException("Export FTP location not found");
                using var stream = new MemoryStream(Encoding.UTF8.GetBytes(content));
                // The file name is the execution id plus a fresh GUID, so uploads from the same
                // execution never overwrite each other.
                var command = location.GetSendToSFTPCommand($"{ChannelExecutionID}_{Guid.NewGuid():N}.xml", channel.OutboundUploadFolder, stream, true, true);
                channel.RequestCommand(command, out var error);
                // The transfer error itself is not passed on; a general FTP transfer failure is
                // thrown in its place.
                if (error != null)
                {
                    throw AcousticPelneRexException.FailedToTransferFileIntoFTP();
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the ones raised above, is logged and then rethrown
                // unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
