/*
 * Declares calls to the SendGrid web service for unsubscribes, optionally from a start date, and
 * for resubscribing, callback testing, account verification and sending. It also has a settable
 * RecordID.
 */
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Web;

public interface ISendGridWebAccess
{
    SendGridUnsubscribe[] GetUnsubscribes(DateTime? startDate = null);

    string Resubscribe(string emailAddress);

    TestCallbackServiceResult TestCallbackService();

    void VerifyUserAccount();

    void Send(string content);

    long RecordID { get; set; }
}
