/*
 * Declares a single void, parameterless mailing list generation call.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;

public interface IMailingListGenerator
{
    void GenerateMailingList();
}
