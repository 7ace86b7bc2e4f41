/*
 * Sends event notifications as a plain-text e-mail with an HTML alternative, and checks and masks
 * e-mail addresses. SendEmail builds both bodies from the same EventNotification through
 * GetPlainContent and GetHTMLContent and passes the message to SMTPHelper, which is disposed once
 * sending ends.
 */
using System.ComponentModel;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace PelneRex.Shared.Utilities;

public static class EmailHelper
{
    public static void SendEmail(string toAddress, string subject, Events.EventNotification body)
    {
        try
        {
            // The using block disposes SMTPHelper after Send, even when building or sending
            // throws; errors are logged and rethrown.
            using (SMTPHelper smtp = new SMTPHelper())
            {
                MailMessage mail = new MailMessage();
                mail.To.Add(toAddress);
                mail.IsBodyHtml = false;
                mail.Subject = subject;

                // Both bodies are attached as alternate views with plain text first, following the
                // multipart/alternative convention of putting the preferred format last.
                AlternateView plainContent = AlternateView.CreateAlternateViewFromString(GetPlainContent(body),
                    null, "text/plain");

                mail.AlternateViews.Add(plainContent);

                AlternateView htmlContent = AlternateView.CreateAlternateViewFromString(GetHTMLContent(body),
                    null, "text/html");

                mail.AlternateViews.Add(htmlContent);

                smtp.Send(mail);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Layout is the description and a blank line, one "Key: Value" line per detail, then a blank
    /// line and the footer; an empty description or footer is left out along with its blank line.
    /// </summary>
    private static string GetPlainContent(Events.EventNotification notification)
    {
        StringBuilder ret = new(128);

        if (!string.IsNullOrEmpty(notification.Description))
        {
            ret.AppendLine(notification.Description);
            ret.AppendLine("");
        }

        if (notification.Details.Count > 0)
        {
            foreach (var det in notification.Details)
            {
                ret.AppendLine($@"{det.Key}: {det.Value}");
            }
        }

        if (!string.IsNullOrEmpty(notification.EmailFooter))
        {
            ret.AppendLine("");
            ret.AppendLine(notification.EmailFooter);
        }

        return ret.ToString();
    }

    [Localizable(false)]
    private static string GetHTMLContent(Events.EventNotification notification)
    {
        // XElement encodes text content, so the description, keys and values are written as text,
        // with any markup characters in them escaped.
        XElement htmlXml = new(@"html");
        XElement bodyXml = new(@"body");
        XElement headXml = new(@"head");
        XElement styleXml = new(@"style");

        htmlXml.Add(headXml);
        htmlXml.Add(bodyXml);
        headXml.Add(styleXml);

        StringBuilder styleSheet = new(512);
        styleSheet.AppendLine($@"p {"{"}margin:0in;margin-bottom:.0001pt;font-size:11.0pt;font-family:{'"'}Calibri{'"'},{'"'}sans-serif{'"'};{"}"}");
        styleSheet.AppendLine($@"table {"{"}font: 10.0pt Calibri, Arial, Helvetica, sans-serif;border-collapse: collapse; border: solid #005577 3px;	{"}"}");
        styleSheet.AppendLine($@"td {"{"}padding: 4 0.5em;{"}"}");

        styleXml.Value = styleSheet.ToString();

        if (!string.IsNullOrEmpty(notification.Description))
        {
            bodyXml.Add(new XElement("p", notification.Description));
            // "nbsp" is a placeholder that becomes "&nbsp" after ToString, because XElement would
            // escape a literal ampersand. Any "nbsp" in the description, details or footer text is
            // replaced as well.
            bodyXml.Add(new XElement("p", "nbsp"));
        }

        // The table is always added, so a notification with no details still gets an empty table.
        XElement tableXml = new("table");
        tableXml.SetAttributeValue("cellspacing", "2");
        tableXml.SetAttributeValue("cellpadding", "0");
        bodyXml.Add(tableXml);

        foreach (var det in notification.Details)
        {
            XElement trXml = new("tr");
            tableXml.Add(trXml);

            XElement leftXml = new("td", det.Key);
            XElement rightXml = new("td", det.Value);

            trXml.Add(leftXml);
            trXml.Add(rightXml);
        }

        if (!string.IsNullOrEmpty(notification.EmailFooter))
        {
            bodyXml.Add(new XElement("p", "nbsp"));
            bodyXml.Add(new XElement("p", notification.EmailFooter));
        }

        string ret = htmlXml.ToString().Replace("nbsp", "&nbsp");
        return ret;
    }

    public static bool IsEmailAddressValid(string inputEmail)
    {
        if (string.IsNullOrEmpty(inputEmail))
            return false;

        // Accepts a local part of letters, digits, '_', '-' and '.', then '@', then either one or
        // more dot-terminated labels or a bracketed first three IPv4 octets, and a final part of 2
        // to 10 letters or 1 to 3 digits, with an optional closing ']'.
        string strRegex = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,10}|[0-9]{1,3})(\]?)$";
        Regex re = new Regex(strRegex);
        if (re.IsMatch(inputEmail))
            return true;

        return false;
    }

    public static string GetObfuscatedEmailAddresses(List<string> emailAddresses)
    {
        List<string> ret = emailAddresses.Select(GetObfuscatedEmailAddress).ToList();

        return string.Join(",", ret);
    }

    public static string GetObfuscatedEmailAddress(string emailAddress)
    {
        // Keeps the first character, then the character just before '@' and the whole domain; a
        // local part "abcd" becomes "a****d@" followed by the domain. An empty string, a missing
        // '@' or an '@' in first position gives an invalid index or Substring start and throws.
        string ret = $"{emailAddress[0]}****{emailAddress.Substring(emailAddress.IndexOf('@') - 1)}";
        return ret;
    }
}
