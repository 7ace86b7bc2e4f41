/*
 * Tests a list of embedded links and sums up the outcome in one sentence. Execute asks
 * ContentHelper.TestLinks to set each link's status, counts the links in four status groups, and
 * builds LastStatusMessage from the groups that are non-zero. It then returns the same, now
 * updated, link list in a TestContentLinksResults.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Transactions;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class TestContentLinksJob : ClientJobBase
    {
        public List<EmbeddedLink> Links { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                // The counts below read LinkStatus after this call, so testing must come first.
                ContentHelper.TestLinks(this.Links);

                int validLinksCount = Links.Count(link => link.LinkStatus == eLinkTestStatus.LinkActive);
                // UnableToVerify, TestReturnedError and LinkFailed are all reported together as
                // "could not be verified".
                int verificationRequired = Links.Count(link => link.LinkStatus == eLinkTestStatus.UnableToVerify || link.LinkStatus == eLinkTestStatus.TestReturnedError || link.LinkStatus == eLinkTestStatus.LinkFailed);
                int invalidURLs = Links.Count(link => link.LinkStatus == eLinkTestStatus.InvalidURL);
                int redirects = Links.Count(link => link.LinkStatus == eLinkTestStatus.RedirectedOrMissingPage);
                // A link with a status outside these four groups still counts toward the total,
                // but appears in no group.
                if (Links.Any())
                {
                    StringBuilder sb = new StringBuilder(128);
                    // The plural is added for every count except 1, so 0 gives "0 links".
                    sb.Append($"{Links.Count} link{(Links.Count == 1 ? string.Empty : "s")} tested.");
                    if (validLinksCount > 0)
                    {
                        // A group ends with a period only when no later group follows. Each later
                        // group begins with "," or, if it is the last one, with " and".
                        bool lastSection = (verificationRequired + invalidURLs + redirects) == 0;
                        sb.Append($" {validLinksCount} verified successfully{(lastSection ? "." : string.Empty)}");
                    }

                    if (verificationRequired > 0)
                    {
                        bool firstSection = validLinksCount > 0;
                        bool lastSection = (invalidURLs + redirects) == 0;
                        // Example: 5 links, 3 active, 1 unverifiable, 1 redirected. This gives "5
                        // links tested. 3 verified successfully, 1 could not be verified and 1
                        // redirected or page not found."
                        sb.Append($"{(firstSection ? (lastSection ? " and" : ",") : string.Empty)} {verificationRequired} could not be verified{(lastSection ? "." : string.Empty)}");
                    }

                    if (invalidURLs > 0)
                    {
                        bool firstSection = validLinksCount + verificationRequired > 0;
                        bool lastSection = (redirects) == 0;
                        sb.Append($"{(firstSection ? (lastSection ? " and" : ",") : string.Empty)} {invalidURLs} invalid link{(invalidURLs == 1 ? string.Empty : "s")}{(lastSection ? "." : string.Empty)}");
                    }

                    if (redirects > 0)
                    {
                        bool firstSection = (validLinksCount + verificationRequired + invalidURLs) > 0;
                        // Redirects are always the last group, so they always end with a period
                        // and are joined with " and" when any earlier group is present.
                        sb.Append($"{(firstSection ? " and" : string.Empty)} {redirects} redirected or page not found.");
                    }

                    LastStatusMessage = sb.ToString();
                }
                else
                {
                    // Used when the list is empty.
                    LastStatusMessage = "No links were tested";
                }
                return new TestContentLinksResults
                {
                    Links = this.Links
                };
            }
            catch(Exception e)
            {
                // The error is logged and rethrown, so LastStatusMessage is not set on this path.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }

        }
    }
}
