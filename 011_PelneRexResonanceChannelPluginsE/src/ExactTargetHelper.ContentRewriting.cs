/*
 * Holds part of ExactTargetHelper. One routine starts a file transfer activity and then polls SFTP
 * until the transferred file appears. The other routines rewrite email content text: SanitizeName
 * strips a name down to letters, digits, spaces and hyphens. ConvertHrefToRedirectToContent wraps
 * each href that carries AMPscript in a RedirectTo(concat(...)) expression.
 * HoistConditionalBlocksFromAttributes moves conditional blocks found inside attribute values out
 * into variable assignments, using FindMatchingEndIf, IsInsideAttributeValue and
 * BuildAssignmentScript, which calls AppendBranch, BuildContentExpression and AppendLiteral. The
 * returned assignment scripts define the variables that the inserted %%=v()=%% references read.
 */
using System.Text.RegularExpressions;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.ServiceModel;

    using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
    using System.Text.Json;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Shared.Commands;
    using PelneRex.Shared;
    using System.Linq;

    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Tries to perform a file transfer activity.
        /// </summary>
        /// <param name="actionInstance">
        /// The action instance.
        /// </param>
        /// <param name="client">
        /// The client.
        /// </param>
        /// <param name="channel">
        /// The channel.
        /// </param>
        /// <param name="encryptedFileName">
        /// The encrypted file name.
        /// </param>
        public
        static
        void
        TryPerformFileTransferActivity(
            IActionInstance actionInstance,
            SoapClient client,
            IExactTargetChannel channel,
            string encryptedFileName)
        {
            try
            {
                // Nothing is started or awaited unless the channel encrypts exports and a file
                // name was supplied; both conditions are needed because the file name drives the
                // path that is polled.
                if (!channel.EncryptExportedFile
                    || string.IsNullOrEmpty(encryptedFileName))
                {
                    return;
                }

                // The activity is identified only by its customer key, taken from the channel's
                // configured activity name.
                var fileTransferActivity =
                    new
                    FileTransferActivity()
                    {
                        CustomerKey
                            = channel.FileTransferActivityName,
                    };

                actionInstance.LogCurrentActivity(
                    String.Format(
                        PelneRex.Plugins.Globalization.Shared.PerformingFileTransferActivityTask,
                        fileTransferActivity.CustomerKey));

                string statusCode;
                string fieldErrorInformation;
                string requestID;
                // The activity is started with the "Start" action. Whatever status comes back is
                // only logged below; the method then goes on to poll for the file either way.
                PerformTaskStartRequest(
                    actionInstance,
                    client,
                    new APIObject[] { fileTransferActivity },
                    "Start",
                    1,
                    channel.APICallRetryPeriod,
                    false,
                    out statusCode,
                    out fieldErrorInformation,
                    out requestID);

                actionInstance.LogCurrentActivity(
                    String.Format(
                        PelneRex.Plugins.Globalization.Shared.FileTransferActivityTaskHasPerformedWithStatus,
                        fileTransferActivity.CustomerKey,
                        statusCode));

                // Drops the last dot-separated segment. For example, "export.csv.pgp" splits with
                // "pgp" as its last part; replacing "pgp" with the empty string gives
                // "export.csv.", and TrimEnd then yields "export.csv".
                var basename
                    = encryptedFileName.Replace(
                        encryptedFileName.Split(
                            new[] { "." },
                            StringSplitOptions.None)
                                .Last(),
                        String.Empty).TrimEnd('.');

                // The file is looked for under /Import/ on the SFTP host, named as the encrypted
                // file minus its final extension.
                var filePath = "/Import/" + basename;
                actionInstance.LogCurrentActivity(
                        String.Format(
                            PelneRex.Plugins.Globalization.Shared.WaitingForFile,
                            filePath));

                //Waits 3 hours for the CSV to be created and then tries to get its contents.

                DateTime start = DateTime.Now;
                var found = false;
                // The loop ends on the first successful check or once 180 minutes have passed
                // since start, whichever comes first.
                while (!found
                    && start.AddMinutes(180) > DateTime.Now)
                {

                    // A new command is built for each attempt, so the stored SFTP password is
                    // decrypted again every round; UseStandardFTP false asks for SFTP.
                    var workflowCommand = new FileExistsSFTPCommand
                    {
                        Host = channel.SecureFTPHost,
                        UserName = channel.SecureFTPUserName,
                        Password = channel.SecureFTPPassword.GetDecryptedPassword(),
                        UseStandardFTP = false,
                        FilePath = filePath
                    };

                    // The result arrives as an object through the out parameter.
                    RequestWorkflowCommand(actionInstance, actionInstance.ProcessInstance, workflowCommand, RetryAttemptStart, out var result);

                    // Only a boolean result updates found. Any other result, null included, leaves
                    // found false, and the loop waits and tries again.
                    if (result is bool findResult)
                    {
                        found = findResult;
                    }

                    if (!found)
                    {
                        //Waits 10 secs before trying again...
                        Thread.Sleep(10000);
                    }
                }

                actionInstance.LogCurrentActivity(
                    found ? string.Format(PelneRex.Plugins.Globalization.Shared.FileIsFound, filePath)
                    : string.Format(PelneRex.Plugins.Globalization.Shared.WaitingHasTimeoutFileWasNotFound, filePath));

                // A timeout ends in an exception rather than a silent return, so callers cannot go
                // on as if the file existed.
                if (!found)
                {
                    throw
                    ExactTargetPelneRexException
                        .WaitingHasTimedoutWasNotFound(
                            filePath);
                }
            }
            catch (System.Exception ex)
            {
                // Every failure in this method, including the timeout exception above, is logged
                // as a business error and then rethrown unchanged with its original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes troublesome characters from names.
        /// </summary>
        /// <param name="name">
        /// The name to sanitize.
        /// </param>
        /// <returns>
        /// The sanitized version of the provided name.
        /// </returns>
        public
        static
        string
        SanitizeName(
            string name,
            int maxLength = 63)
        {
            // Strips the listed punctuation. The next pattern removes a superset of these
            // characters, so this step changes no result on its own.
            name =
                new Regex(@"[\\/:.*?""<>|()=\[\],;%!^{}#$@+]")
                        .Replace(
                            name,
                            "");

            // Keeps only ASCII letters, digits, spaces and hyphens. For example, "Q3 Sale: 50%
            // off!" becomes "Q3 Sale 50 off". A null name makes Regex.Replace throw
            // ArgumentNullException.
            name =
                new Regex("[^a-zA-Z0-9 -]")
                        .Replace(
                            name,
                            "");

            // Truncation happens after cleaning, so the limit (63 by default) counts only the
            // characters that survive.
            if (name.Length > maxLength)
            {
                name = name[..maxLength];
            }

            return name;
        }

        /// <summary>
        /// Finds the end of the href attribute's quoted value, skipping over
        /// AMPscript %%= ... =%% blocks that may contain nested quotes.
        /// </summary>
        /// <param name="content">The content being scanned.</param>
        /// <param name="openBracket">The index of the href attribute in the content.</param>
        /// <returns>The index of the closing quote, or -1 if the attribute is malformed.</returns>
        private static int
        FindHrefValueEnd(string content, int openBracket)
        {
            // openBracket points at the "h" of "href=", so offset 5 holds the opening quote,
            // either double or single; the same character must close the value.
            var quote = content[openBracket + 5];

            for (var position = openBracket + 6; position < content.Length; position++)
            {
                // A %%= inside the value opens an AMPscript block whose quotes must not end the
                // attribute, so the whole block is skipped.
                if (string.CompareOrdinal(content, position, "%%=", 0, 3) == 0)
                {
                    var blockEnd = content.IndexOf("=%%", position + 3, StringComparison.Ordinal);

                    if (blockEnd < 0)
                    {
                        return -1;
                    }

                    // blockEnd points at "=%%". Setting position to blockEnd + 2 lets the loop
                    // increment land just past the three-character closing marker.
                    position = blockEnd + 2;
                    continue;
                }

                if (content[position] == quote)
                {
                    return position;
                }
            }

            // Reached when the content ends with no matching quote outside any AMPscript block.
            return -1;
        }

        /// <summary>
        /// Converts links in ExactTarget to redirect links.
        /// </summary>
        /// <param name="content">
        /// The content.
        /// </param>
        /// <returns>
        /// The updated content.
        /// </returns>
        public static string
        ConvertHrefToRedirectToContent(string content)
        {
            // Double-quoted attributes take priority: href=' is searched for only when no href="
            // exists. The same rule picks the next match inside the loop.
            var startIndex = content.IndexOf("href=\"") == -1 ? content.IndexOf("href='") : content.IndexOf("href=\"");

            var result = content;
            // Offsets are always found in the unmodified content, while edits are applied to
            // result, so replacements never shift the indices still being scanned.
            while (startIndex >= 0)
            {
                // find an href on the page
                var endIndex = FindHrefValueEnd(content, startIndex);

                // find the start index of the next href in case there are any nested %%GetURL(%%= some other href. I suppose there's no point in converting hrefs found in quotes.
                var newIndex = content.IndexOf("href=\"", startIndex + 6) == -1 ? content.IndexOf("href='", startIndex + 6) : content.IndexOf("href=\"", startIndex + 6);

                // Without a closing quote the value's extent is unknown, so the whole scan stops
                // and the edits made so far are returned.
                if (endIndex < 0)
                {
                    // malformed attribute — bail rather than loop forever
                    startIndex = -1;
                    continue;
                }

                // When another href begins before the current value ends, the outer match is
                // abandoned and scanning resumes at the inner one.
                if (newIndex >= 0 && newIndex < endIndex)
                {
                    startIndex = newIndex;
                    continue;
                }

                // The substring runs from the opening quote through the closing quote inclusive,
                // so href keeps both quote characters. For example, with startIndex 0 and endIndex
                // 10, it takes 7 characters starting at index 5.
                var href = content.Substring(startIndex + 5, endIndex - startIndex - 4);

                if (string.IsNullOrEmpty(href))
                {
                    startIndex = newIndex;
                    continue;
                }

                // Only values that contain an AMPscript %%= expression are rewritten; plain links
                // are left as they are.
                var segmentIndex = href.IndexOf("%%=");

                if (segmentIndex > -1)
                {
                    var keepGoing = true;
                    // href[0] is the opening quote, so this takes the literal text between that
                    // quote and the first %%= as the first concat argument.
                    var baseUrl = "%%=RedirectTo(concat(\"" + href.Substring(1, segmentIndex - 1) + "\",";

                    // The rewritten attribute is delimited with single quotes, so the double
                    // quotes used inside the AMPscript do not end it.
                    var redirectToArr = new List<string> { "'", baseUrl, };

                    while (segmentIndex >= 0 & keepGoing)
                    {
                        // find our %%= xxxx =%% , then do the same for strings between them (need to wrap in quotes). then we need to remove the merge tag markers.
                        // https://help.salesforce.com/articleView?id=mc_as_executing_ampscript_in_an_email_content_area.htm&type=5
                        var endSegmentIndex = href.IndexOf("=%%", segmentIndex + 3);
                        var newSegmentIndex = href.IndexOf("%%=", segmentIndex + 3);

                        // An unclosed tag stops the segmenting, but keepGoing stays true, so the
                        // pieces collected so far are still closed and applied.
                        if (endSegmentIndex < 0)
                        {
                            // Unclosed merge tag — stop segmenting.
                            segmentIndex = -1;
                            continue;
                        }
                        else if (newSegmentIndex >= 0 && newSegmentIndex < endSegmentIndex)
                        {
                            segmentIndex = newSegmentIndex;
                            continue;
                        }

                        var value = href.Substring(segmentIndex + 3, endSegmentIndex - segmentIndex - 3);

                        // Any expression starting with GetSocialPublishURL (case-insensitive)
                        // cancels the rewrite of the entire href, including segments already
                        // collected.
                        if (value.StartsWith("GetSocialPublishURL", StringComparison.InvariantCultureIgnoreCase))
                        {
                            keepGoing = false;
                            segmentIndex = newSegmentIndex;
                        }
                        else
                        {
                            // always add the inner part of the merge tag
                            redirectToArr.Add(value);

                            // Literal text between two expressions is quoted as its own concat
                            // argument; adjacent expressions are separated by a bare comma.
                            if (newSegmentIndex >= 0)
                            {
                                var mergeTag = href[(endSegmentIndex + 3)..newSegmentIndex];

                                if (mergeTag.Length > 0)
                                {
                                    redirectToArr.Add(",\"" + mergeTag + "\",");
                                }
                                else
                                {
                                    redirectToArr.Add(",");
                                }
                            }
                            else
                            {
                                // After the last expression, the text up to but excluding the
                                // closing quote (the ^1 end) becomes the final quoted argument. It
                                // is omitted when empty.
                                var subHref = href[(endSegmentIndex + 3)..^1];
                                if (subHref.Length > 0)
                                {
                                    redirectToArr.Add(",\"" + subHref + "\"");
                                }
                            }

                            segmentIndex = newSegmentIndex;
                        }
                    }

                    if (keepGoing == false)
                    {
                        startIndex = newIndex;
                        continue;
                    }

                    // Closes concat and RedirectTo, ends the AMPscript block and closes the
                    // single-quoted attribute.
                    redirectToArr.Add("))=%%'");

                    var ampScriptEncodedHref = string.Join("", redirectToArr.ToArray());

                    // String.Replace swaps every occurrence of this exact quoted value in the
                    // result, so identical links elsewhere are rewritten together.
                    result = result.Replace(href, ampScriptEncodedHref);
                }
                startIndex = newIndex;
            }

            return result;
        }

        /// <summary>
        /// Rewrites %%[IF ... ENDIF]%% blocks that sit inside HTML attribute values into
        /// AMPscript variable assignments, replacing each block with a %%=v()=%% reference
        /// to its variable.
        /// </summary>
        /// <param name="content">The rewritten document content.</param>
        /// <param name="assignments">The variable name and assignment script pairs.</param>
        /// <returns>The content with attribute-embedded conditional blocks hoisted.</returns>
        public static string
        HoistConditionalBlocksFromAttributes(
            string content,
            out List<(string VariableName, string Assignment)> assignments)
        {
            assignments = new List<(string VariableName, string Assignment)>();

            // With no opening marker at all, the content is returned unchanged and the assignment
            // list is empty.
            if (string.IsNullOrEmpty(content)
                || content.IndexOf(ConditionalBlockOpen, StringComparison.Ordinal) < 0)
            {
                return content;
            }

            var sb = new StringBuilder(content.Length);
            var position = 0;

            while (position < content.Length)
            {
                var blockStart = content.IndexOf(ConditionalBlockOpen, position, StringComparison.Ordinal);

                if (blockStart < 0)
                {
                    sb.Append(content, position, content.Length - position);
                    break;
                }

                // blockEnd is the index just past the matching close marker, which takes nesting
                // into account.
                var blockEnd = FindMatchingEndIf(content, blockStart);

                // An unmatched opener ends the walk: the rest of the content, including any later
                // blocks, is copied through unchanged.
                if (blockEnd < 0)
                {
                    sb.Append(content, position, content.Length - position);
                    break;
                }

                var block = content.Substring(blockStart, blockEnd - blockStart);

                // Blocks that contain nested conditionals, or that are not inside an
                // attribute value, are left in place.
                if (block.IndexOf(ConditionalBlockOpen, ConditionalBlockOpen.Length, StringComparison.Ordinal) >= 0
                    || !IsInsideAttributeValue(content, blockStart))
                {
                    // The whole outer block is copied, so conditionals nested inside it are not
                    // hoisted separately either.
                    sb.Append(content, position, blockEnd - position);
                    position = blockEnd;
                    continue;
                }

                // Names are numbered from 1 in order of appearance, so the first hoisted block
                // gets the prefix followed by 1.
                var variableName = HoistedVariablePrefix + (assignments.Count + 1);

                assignments.Add((variableName, BuildAssignmentScript(block, variableName)));

                sb.Append(content, position, blockStart - position);
                // The block is replaced by an inline output of its variable; everything after
                // blockEnd is copied on later rounds.
                sb.AppendFormat("%%=v(@{0})=%%", variableName);
                position = blockEnd;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the index just past the close marker that balances the opener at start, or -1.
        /// For example, open, open, close, close moves depth through 1, 2, 1, 0 and returns the
        /// index after the second close.
        /// </summary>
        private static int
        FindMatchingEndIf(string content, int start)
        {
            var depth = 0;
            var index = start;

            while (index < content.Length)
            {
                var nextOpen = content.IndexOf(ConditionalBlockOpen, index, StringComparison.Ordinal);
                var nextClose = content.IndexOf(ConditionalBlockClose, index, StringComparison.Ordinal);

                // Once no close marker remains, the opener can never be balanced.
                if (nextClose < 0)
                {
                    return -1;
                }

                if (nextOpen >= 0 && nextOpen < nextClose)
                {
                    depth++;
                    index = nextOpen + ConditionalBlockOpen.Length;
                    continue;
                }

                depth--;
                index = nextClose + ConditionalBlockClose.Length;

                if (depth == 0)
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Decides whether position falls inside a quoted attribute value of the nearest preceding
        /// tag. For example, `&lt;a title="` before it gives true, and `&lt;p&gt;` gives false.
        /// </summary>
        private static bool
        IsInsideAttributeValue(string content, int position)
        {
            // Searching backward from the character before position finds the closest tag opener;
            // the Max keeps the start index valid when position is 0.
            var tagStart = content.LastIndexOf('<', Math.Max(position - 1, 0));

            if (tagStart < 0)
            {
                return false;
            }

            var quote = '\0';

            for (var i = tagStart; i < position; i++)
            {
                var current = content[i];

                // Inside a quoted value only the same quote character closes it, so a single quote
                // inside double quotes is plain text.
                if (quote != '\0')
                {
                    if (current == quote)
                    {
                        quote = '\0';
                    }
                    continue;
                }

                if (current == '"' || current == '\'')
                {
                    quote = current;
                }
                else if (current == '>')
                {
                    // A > outside quotes means the tag closed before position, so the block sits
                    // in element text.
                    return false;
                }
            }

            return quote != '\0';
        }

        private static string
        BuildAssignmentScript(string block, string variableName)
        {
            var script = new StringBuilder(block.Length);
            var position = 0;
            var isFirstBranch = true;
            string pendingDirective = null;

            while (position < block.Length)
            {
                var tagStart = block.IndexOf("%%[", position, StringComparison.Ordinal);

                if (tagStart < 0)
                {
                    break;
                }

                var tagEnd = block.IndexOf("]%%", tagStart + 3, StringComparison.Ordinal);

                if (tagEnd < 0)
                {
                    break;
                }

                // The text between the previous tag and this one is the body of the previous
                // directive. Text before the first tag has no directive and is dropped.
                if (pendingDirective != null)
                {
                    AppendBranch(
                        script,
                        pendingDirective,
                        block.Substring(position, tagStart - position),
                        variableName,
                        ref isFirstBranch);
                }

                // The directive is emitted exactly as written in the tag, so IF, ELSEIF and ELSE
                // wording, including any THEN, is kept from the source.
                var directive = block.Substring(tagStart + 3, tagEnd - tagStart - 3).Trim();
                position = tagEnd + 3;

                if (string.Equals(directive, "ENDIF", StringComparison.OrdinalIgnoreCase))
                {
                    pendingDirective = null;
                    break;
                }

                pendingDirective = directive;
            }

            // If no ENDIF was found, the last directive takes all the remaining text as its body.
            if (pendingDirective != null)
            {
                AppendBranch(
                    script,
                    pendingDirective,
                    block.Substring(position),
                    variableName,
                    ref isFirstBranch);
            }

            // isFirstBranch stays true only when AppendBranch never ran, for example when the
            // block held no complete tag.
            if (isFirstBranch)
            {
                // A block with no branches still defines the variable as empty.
                return string.Format("SET @{0} = \"\"", variableName);
            }

            script.Append("ENDIF");

            return script.ToString();
        }

        /// <summary>
        /// Writes the directive line followed by a SET of the variable to the branch's expression,
        /// and clears the caller's first-branch flag through ref.
        /// </summary>
        private static void
        AppendBranch(
            StringBuilder script,
            string directive,
            string branchContent,
            string variableName,
            ref bool isFirstBranch)
        {
            script.AppendLine(directive);
            script.AppendFormat("SET @{0} = {1}", variableName, BuildContentExpression(branchContent))
                .AppendLine();
            isFirstBranch = false;
        }

        private static string
        BuildContentExpression(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return "\"\"";
            }

            var parts = new List<string>();
            var position = 0;

            while (position < content.Length)
            {
                var exprStart = content.IndexOf("%%=", position, StringComparison.Ordinal);

                if (exprStart < 0)
                {
                    break;
                }

                var exprEnd = content.IndexOf("=%%", exprStart + 3, StringComparison.Ordinal);

                // An unclosed %%= ends parsing, and the remainder, marker included, is then added
                // as literal text.
                if (exprEnd < 0)
                {
                    break;
                }

                AppendLiteral(parts, content.Substring(position, exprStart - position));
                parts.Add(content.Substring(exprStart + 3, exprEnd - exprStart - 3).Trim());
                position = exprEnd + 3;
            }

            AppendLiteral(parts, content.Substring(position));

            if (parts.Count == 0)
            {
                return "\"\"";
            }

            // A single part needs no Concat wrapper.
            return parts.Count == 1
                ? parts[0]
                : string.Format("Concat({0})", string.Join(", ", parts));
        }

        private static void
        AppendLiteral(List<string> parts, string literal)
        {
            if (string.IsNullOrEmpty(literal))
            {
                return;
            }

            // CRLF and lone CR are first normalised to LF, so every line break becomes exactly one
            // Char(10). For example, "a\r\nb" gives "a", Char(10), "b".
            var lines = literal.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');

            for (var i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    parts.Add("Char(10)");
                }

                // Empty line pieces add no string, but the Char(10) already added for them keeps
                // blank lines.
                if (lines[i].Length > 0)
                {
                    // AMPscript escapes a literal quote inside a string by doubling it.
                    parts.Add(string.Format("\"{0}\"", lines[i].Replace("\"", "\"\"")));
                }
            }
        }

        /// <summary>
        /// Public data type nested in ExactTargetHelper, referred to from outside as
        /// ExactTargetHelper.ExactTargetSendJob.
        /// </summary>
        public class ExactTargetSendJob
        {
            public int SendID { get; set; }
            public string ResultsTableName { get; set; }
            public int ChannelExecutionID { get; set; }
            public DateTime DateSent { get; set; }
            public string EmailName { get; set; }
        }
        /// <summary>
        /// Private and sealed, so it is reachable only from within ExactTargetHelper's partial
        /// parts. Its init-only properties are fixed once the object initializer finishes.
        /// </summary>
        private sealed class PendingSuppressionEvent
        {
            public string SubscriberKey { get; init; }
            public string StateName { get; init; }
            public int ChannelExecutionID { get; init; }
            public DateTime EventDate { get; init; }
            public string SuppressionMethod { get; init; }
        }
    }
}
