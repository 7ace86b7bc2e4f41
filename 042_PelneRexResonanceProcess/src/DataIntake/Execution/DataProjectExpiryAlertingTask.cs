/*
 * Runs as a task that emails a list of data projects whose expiry date is close. It reads the
 * alert threshold N, the recipient list and the subject from the operations database. It then
 * searches that database for "Data Project" files expiring between now and now plus 2N days, and
 * splits the hits into those with at most N days left and the rest. Each group is rendered as
 * plain text and as HTML by the private helpers, and both renderings go into one message sent
 * through SMTPHelper. Any exception is logged under the business policy and rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared.Extensions;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    [Localizable(false)]
    public class DataProjectExpiryAlertingTask : TaskProcessorBase
    {
        /// <summary>
        /// The client ID is only tested for presence; the settings and the search both use
        /// connectionStrings.OperationDatabase.
        /// </summary>
        public override void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings)
        {
            try
            {
                if (!clientID.HasValue)
                {
                    return;
                }

                // Values are cast straight to int, ConfigurationList and string, so a setting of
                // another type throws InvalidCastException, which the catch below logs and
                // rethrows.
                var settings = ConfigurationHelper.GetValues(
                    connectionStrings.OperationDatabase,
                    new List<string>
                    {
                        "DataProjectNumberOfDaysBeforeExpiry",
                        "DataProjectExpiryAlertEmailAddresses",
                        "DataProjectExpiryAlertEmailSubject"
                    });

                var daysBeforeExpiryAlert = (int)settings["DataProjectNumberOfDaysBeforeExpiry"];
                
                var emailRecipientList =
                    (ConfigurationList)settings["DataProjectExpiryAlertEmailAddresses"];
                var emailSubject = (string)settings["DataProjectExpiryAlertEmailSubject"];

                // The window reaches twice the threshold and keeps the time of day: with N = 7 and
                // a run at 09:00, expiries before 09:00 fourteen days ahead qualify.
                var expiryDate = DateTime.Now.AddDays(daysBeforeExpiryAlert*2);
                
                var dataProjectWithExpiryAlert = new List<String>();
                var dataPracticeWithExpiryAlert = new List<String>();
                
                var mailMessage = new MailMessage();
                
                // The two criteria bound expiryDate from below by the current time and from above
                // by the window end computed above, so projects already past expiry are not
                // listed.
                var searchCriteria = new List<SearchCriteria>
                                         {
                                             new SearchCriteria
                                                 {
                                                     Field =
                                                         new SearchField
                                                             {
                                                                 FieldName = "expiryDate",
                                                                 FieldDataType = FieldDataType.DateTime
                                                             },
                                                     Operator = ExpressionOperator.LessThan,
                                                     Value = expiryDate
                                                 },
                                                             new SearchCriteria
                                                                 {
                                                                     Field = new SearchField
                                                                           {
                                                                               FieldName = "expiryDate",
                                                                               FieldDataType = FieldDataType.DateTime
                                                                           },
                                                                     Operator = ExpressionOperator.MoreThanOrEqualTo,
                                                                     Value = DateTime.Now

                                                                 }
                                                         };
                // Only the first page of "Data Project" files is requested, with a wildcard search
                // string.
                var searchRequest = new SearchRequest
                                        {
                                            CurrentPage = 1,
                                            FileMetaSearchCriteria = searchCriteria,
                                            SearchString = "*",
                                            TypeFilters = new List<string>() { "Data Project" }
                                        };

                var searchResults = FileSearchHelper.PerformSearch(connectionStrings.OperationDatabase,
                                                searchRequest, 1000, "", null);
                // With no hits the task returns before building the message, so no empty alert is
                // sent.
                if (!searchResults.Results.Any())
                {
                    return;
                }
                
               
                // Blank entries are skipped; MailAddressCollection.Add throws FormatException for
                // a malformed address, which ends the task through the catch.
                foreach(var recipient in emailRecipientList.Items)
                {
                    if (string.IsNullOrWhiteSpace(recipient.StringValue))
                    {
                        continue;
                    }
                    mailMessage.To.Add(recipient.StringValue);
                }
                
                mailMessage.Subject = emailSubject;
               
                // Days left are counted on calendar dates plus one, so an expiry today counts as
                // 1. With N = 7, expiring in 6 days gives 7 and joins the first list; expiring in
                // 7 days gives 8 and joins the second. The cast throws if a hit has no DateTime
                // expiryDate.
                foreach (var item in searchResults.Results)
                {
                    var expiredDate = (DateTime)item.FileMeta.Attribute("expiryDate");
                    var days = expiredDate.Date - DateTime.Now.Date;
                    var totalDays = days.Days + 1;
                    if (totalDays <= daysBeforeExpiryAlert)
                    {
                        dataProjectWithExpiryAlert.Add(item.Name);
                    }
                    else
                    {
                        dataPracticeWithExpiryAlert.Add(item.Name);
                    }
                }

                // The using block disposes SMTPHelper after Send, also when building or sending
                // throws.
                using (var smtp = new SMTPHelper())
                {
                   
                    // The second description names the range N + 1 to 2N days, matching the second
                    // list: with N = 7 the texts are formatted with 7, then with 8 and 14.
                    var numberOfDays = daysBeforeExpiryAlert *2;
                    // The plain view is added before the HTML view; under multipart/alternative
                    // the last part a mail client can show is preferred, so HTML-capable clients
                    // show the HTML.
                    var plainView = AlternateView.CreateAlternateViewFromString(
                        GetPlainContent(
                            string.Format(PelneRex.Shared.Globalization.Shared.DataProjectsAreScheduledToExpire, daysBeforeExpiryAlert),
                            string.Format(PelneRex.Shared.Globalization.Shared.DataProjectsAreScheduledToExpire2, daysBeforeExpiryAlert+1, numberOfDays),
                            dataProjectWithExpiryAlert,
                            dataPracticeWithExpiryAlert),
                        null,
                        "text/plain");
                    mailMessage.AlternateViews.Add(plainView);

                    var htmlView = AlternateView.CreateAlternateViewFromString(
                        GetHTMLContent(
                            string.Format(PelneRex.Shared.Globalization.Shared.DataProjectsAreScheduledToExpire, daysBeforeExpiryAlert),
                            string.Format(PelneRex.Shared.Globalization.Shared.DataProjectsAreScheduledToExpire2, daysBeforeExpiryAlert +1, numberOfDays),
                            dataProjectWithExpiryAlert,
                            dataPracticeWithExpiryAlert),
                        null,
                        "text/html");
                    mailMessage.AlternateViews.Add(htmlView);
                    smtp.Send(mailMessage);
                }
            }
            catch (Exception exception)
            {
                // The bare throw keeps the original stack trace after logging.
                LoggerHelper.HandleException(exception, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Each section appears only when its list has names; every hit lands in one of the two
        /// lists and there is at least one hit, so the result is never empty here. The second
        /// section is added with AppendLine, leaving one extra line break at the end.
        /// </summary>
        private static string GetPlainContent(string description1, string description2,
            IReadOnlyCollection<string> dataProject1, IReadOnlyCollection<string> dataProject2)
        {
            var content = new StringBuilder();

            if (dataProject1.Any())
            {
                content.Append(EmailTextContent(description1, dataProject1));
            }
            if (!dataProject2.Any())
            {
                return content.ToString();
            }
            content.AppendLine(EmailTextContent(description2, dataProject2));

            return content.ToString();
        }
        
        /// <summary>
        /// Builds an html element with a head holding one style rule for p elements, and a body
        /// with one paragraph per non-empty list and a spacer paragraph between the two.
        /// </summary>
        private static string GetHTMLContent(string description1, string description2,
            IReadOnlyCollection<string> dataProject1, IReadOnlyCollection<string> dataProject2)
        {
            var html = new XElement("html");
            var body = new XElement("body");
            var head = new XElement("head");
            var style = new XElement("style");
            html.Add(head);
            html.Add(body);
            head.Add(style);

            var builder = new StringBuilder(250);
            // Braces and quotes are passed as format arguments because literal braces would be
            // read as placeholders; the result is p
            // {margin:0in;...;font-family:"Calibri","sans-serif";}.
            builder.AppendLine(string.Format("p {0}margin:0in;margin-bottom:.0001pt;font-size:11.0pt;font-family:{1}Calibri{1},{1}sans-serif{1};{2}", "{", "\"", "}"));
       
            style.Value = builder.ToString();
            if (dataProject1.Any())
            {
                body.Add(new XElement("p", EmailHtmlContent(description1, dataProject1)));
            }
            
            if (dataProject2.Any())
            {
                body.Add(new XElement("p", "nbsp"));
                body.Add(new XElement("p", EmailHtmlContent(description2, dataProject2)));
            }
            
            // The spacer text "nbsp" is swapped only after serialization because XElement escapes
            // '&' in text, so writing the entity directly would yield "&amp;".
            var result = html.ToString().Replace("nbsp", "&nbsp");

            return result;
        }

        /// <summary>
        /// Returns a div holding the description text, one spacer paragraph, then one paragraph per
        /// project name in list order.
        /// </summary>
        private static XElement EmailHtmlContent(string description, IEnumerable<string> dataProjectList)
        {
            var div = new XElement("div", description);
            div.Add(new XElement("p", "nbsp"));
            foreach (var dataprojectemail in dataProjectList)
            {
                div.Add(new XElement("p", dataprojectemail));
            }
            return div;
        }

        /// <summary>
        /// Writes the description, a blank line, then each name followed by a blank line.
        /// </summary>
        private static string EmailTextContent(string description, IEnumerable<string> dataProjectList)
        {
            var content = new StringBuilder();

            content.AppendLine(description);
            content.AppendLine();

            foreach (var item in dataProjectList)
            {
                content.AppendLine(item);
                content.AppendLine();
            }
            return content.ToString();
        }
    }
}
