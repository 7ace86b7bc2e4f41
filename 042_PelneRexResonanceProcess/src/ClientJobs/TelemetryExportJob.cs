/*
 * Builds a telemetry spreadsheet for the current client over a date range, can email it, and keeps
 * the bytes for the job framework. Execute writes the workbook into a memory stream through
 * TelemetryHelper, attaches it to one message sent to every listed address, and then saves the
 * stream's bytes for FileAttachment. It returns a TelemetryExportResults that repeats the job's
 * settings whether or not a report was built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Xml.XPath;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class TelemetryExportJob : ClientJobBase
    {
        /// <summary>
        /// Stays null if Execute ran without a client ID, so FileAttachment then returns null.
        /// </summary>
        private byte[] _telemetryReport;
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {

            // Without a client ID, no report is built and no mail is sent, but a results object is
            // still returned.
            if (connectionDetails.ClientID != null)
            {
                MemoryStream returnStream = new MemoryStream();
                // The helper writes the workbook into the stream passed in, using the
                // client-access connection and the two dates.
                TelemetryHelper.GetExcelStream((Guid)connectionDetails.ClientID, connectionDetails.ConnectionStrings.ClientAccess, ReportStartDate, ReportEndtDate, returnStream);

                // Mail goes out only when at least one address is given; the report bytes are kept
                // either way.
                if (Emails != null && Emails.Count > 0)
                {
                    var message = new System.Net.Mail.MailMessage()
                    {
                        Subject = FileName.Replace(".xlsx", ""),
                        Body = String.Empty,
                        IsBodyHtml = true
                    };

                    foreach (var email in Emails)
                    {
                        // All recipients go on one message, so every address sees the others in
                        // the To line.
                        message.To.Add(email);
                    }
                    try
                    {
                        // Rewinding is needed because writing leaves the position at the end, and
                        // the attachment reads from the current position.
                        returnStream.Position = 0;
                        message.Attachments.Add(new System.Net.Mail.Attachment(returnStream, FileName, "application/octet-stream"));
                    }
                    catch (Exception ex)
                    {
                        // If attaching fails, the error is logged and the message is still sent
                        // without the report.
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    using (var sender = new SMTPHelper())
                    {
                        sender.Send(message);
                    }
                }

                // ToArray copies the whole buffer no matter where the position is, so the earlier
                // rewind and the attachment's reading do not change it.
                _telemetryReport = returnStream.ToArray();
            }

            // Built from the job's settings on every path, including when no client ID was
            // present.
            return new TelemetryExportResults
            {
                FileName = this.FileName,
                ReportStartDate = this.ReportStartDate,
                ReportEndtDate = this.ReportEndtDate,
                Emails = this.Emails
            };
        }

        public String FileName { get; set; }

        public DateTime ReportStartDate { get; set; }

        public DateTime ReportEndtDate { get; set; }

        public List<string> Emails { get; set; }

        /// <summary>
        /// The report bytes saved by Execute; null until Execute has produced a report.
        /// </summary>
        public override byte[] FileAttachment
        {
            get
            {
                return _telemetryReport;
            }
        }
    }
}
