/*
 * Declares an email content checker. It supplies the inbox-preview addresses, chosen by sandbox
 * mode, user and credentials, and the spam-check addresses to send to. GetResults collects the
 * outcome within a timeout.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public interface IEmailContentChecker
    {
        List<string> GetInboxPreviewEmailAddresses(bool isSandbox, Guid userID, CredentialsConfigurationItem credentials);

        List<string> GetSpamCheckEmailAddresses();

        EmailContentCheckerResult GetResults(int timeout);
    }
}
